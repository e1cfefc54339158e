using EVTARIX.Properties;

namespace EVTARIX.MyClass
{
    public class UrlClass
    {
        public static string ReadGroupMsgUrl
        {
            get { return Settings.Default.ServerPath + "ReadGroupMsg"; }
        }

        public static string GetGroupListUrl
        {
            get { return Settings.Default.ServerPath + "GetGroupList?user="; }
        }

        public static string GetGroupNewTimeUrl
        {
            get { return Settings.Default.ServerPath + "GetGroupNewTime?uin="; }
        }
    }
}
