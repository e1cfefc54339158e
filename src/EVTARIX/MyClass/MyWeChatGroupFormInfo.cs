using System;
using System.Collections.Generic;

namespace EVTARIX.MyClass
{
    /// <summary>
    /// One chat group: either a found group window (GroupNic is the window title) or a group's
    /// ad-zone setting (GroupNickname is the group name). A window title and a group name denote
    /// the same group, so each name falls back on the other.
    /// </summary>
    [Serializable]
    public class MyWeChatGroupFormInfo
    {
        private string groupNickname = string.Empty;

        public string AdzoneName { get; set; } = string.Empty;

        public string AdzonePid { get; set; } = string.Empty;

        public IntPtr GroupFormHwnd { get; set; } = IntPtr.Zero;

        public string GroupNic { get; set; } = string.Empty;

        public string GroupNickname
        {
            get { return string.IsNullOrEmpty(groupNickname) ? GroupNic : groupNickname; }
            set { groupNickname = value; }
        }

        public string GuideId { get; set; } = string.Empty;

        public string GuideName { get; set; } = string.Empty;

        public List<object> SendListData { get; set; } = new List<object>();

        public string WindowName
        {
            get { return string.IsNullOrEmpty(GroupNic) ? GroupNickname : GroupNic; }
        }

        public SlRobot.usageTypeValue UsageType { get; set; } = SlRobot.usageTypeValue.sendIndex;
    }
}
