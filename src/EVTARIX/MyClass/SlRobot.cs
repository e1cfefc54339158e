namespace EVTARIX.MyClass
{
    public class SlRobot
    {
        /// <summary>
        /// Values of DataInfo.SlType: goods offers (group messages and agent orders) are "51",
        /// plain text posts are "2".
        /// </summary>
        public static class slTypeValue
        {
            public const string product = "51";

            public const string content = "2";
        }

        /// <summary>
        /// getIndex marks a group's ad-zone setting, sendIndex a found group window.
        /// </summary>
        public enum usageTypeValue
        {
            getIndex,
            sendIndex
        }
    }
}
