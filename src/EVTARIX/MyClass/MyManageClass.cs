/*
 * Holds a GroupNicName and a ManageWXID as plain strings, both starting as empty strings rather
 * than null.
 */
namespace EVTARIX.MyClass
{
    public class MyManageClass
    {
        private string groupNicName = string.Empty;
        private string manageWXID = string.Empty;
        public string GroupNicName
        {
            get { return this.groupNicName; }
            set { this.groupNicName = value; }
        }
        public string ManageWXID
        {
            get { return this.manageWXID; }
            set { this.manageWXID = value; }
        }
    }
}
