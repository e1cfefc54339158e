/*
 * Mutable holder for a string identifier and an integer tally, with no validation on either.
 */
namespace EVTARIX.MyClass
{
   public class GatherStatisticsClass
    {
        private int _count;
        public int count { get => _count; set => _count = value; }
        private string _uin;
        public string uin { get => _uin; set => _uin = value; }

        /// <summary>
        /// Leaves count at zero and uin null until a caller sets them.
        /// </summary>
        public GatherStatisticsClass()
        {
        }
    }

}
