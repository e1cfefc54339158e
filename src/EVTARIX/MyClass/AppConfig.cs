using EVTARIX.Properties;

namespace EVTARIX.MyClass
{
    public class AppConfig
    {
        public static string UrlHead
        {
            get { return Settings.Default.ServerPath; }
        }

        public static string AgentShoppingId
        {
            get { return Settings.Default.ServerPath + "AgentShoppingId"; }
        }
    }
}
