using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace EVTARIX.MyClass
{
    /// <summary>
    /// Keeps each group's guide and ad zone. The store is GroupAdzoneList.ini in the start-up
    /// folder, one group a line: name!,adzoneName!,adzonePid!,guideId!,guideName.
    /// </summary>
    public class GroupAdzone
    {
        private const string separator = "!,";

        private static string StorePath
        {
            get { return Path.Combine(Application.StartupPath, "GroupAdzoneList.ini"); }
        }

        public List<MyWeChatGroupFormInfo> ReadGroupAdzoneList()
        {
            List<MyWeChatGroupFormInfo> list = new List<MyWeChatGroupFormInfo>();
            if (!File.Exists(StorePath))
            {
                return list;
            }
            foreach (string line in File.ReadAllLines(StorePath, Encoding.UTF8))
            {
                string[] temp = line.Split(new string[] { separator }, StringSplitOptions.None);
                if (temp.Length < 5 || string.IsNullOrEmpty(temp[0]))
                {
                    continue;
                }
                list.Add(new MyWeChatGroupFormInfo
                {
                    GroupNickname = temp[0],
                    AdzoneName = temp[1],
                    AdzonePid = temp[2],
                    GuideId = temp[3],
                    GuideName = temp[4],
                    UsageType = SlRobot.usageTypeValue.getIndex
                });
            }
            return list;
        }

        public void WriteGroupAdzoneList(List<MyWeChatGroupFormInfo> list)
        {
            List<string> lines = new List<string>();
            foreach (MyWeChatGroupFormInfo item in list)
            {
                lines.Add(item.GroupNickname + separator + item.AdzoneName + separator + item.AdzonePid + separator + item.GuideId + separator + item.GuideName);
            }
            File.WriteAllLines(StorePath, lines, Encoding.UTF8);
        }

        /// <summary>
        /// The setting of the group named groupNic. A group that has none gets one, with the
        /// default ad zone or none yet, and the list is saved.
        /// </summary>
        public MyWeChatGroupFormInfo getAdzoneInfoFromGroupNic(string groupNic, List<MyWeChatGroupFormInfo> list)
        {
            MyWeChatGroupFormInfo info = list.Find(s => s.GroupNickname == groupNic && s.UsageType == SlRobot.usageTypeValue.getIndex);
            if (info == null)
            {
                Ali_Guide.GuidePage page = MainForm.DefaultAdzone ?? new Ali_Guide.GuidePage();
                SetAdzoneOfGroup(groupNic, page.GuideId, page.GuideName, page.AdzonePid, page.AdzoneName, list);
                WriteGroupAdzoneList(list);
                info = list.Find(s => s.GroupNickname == groupNic);
            }
            return info;
        }

        public void SetAdzoneOfGroup(string groupName, string guideId, string guideName, string adzonePid, string adzoneName, List<MyWeChatGroupFormInfo> list)
        {
            MyWeChatGroupFormInfo info = list.Find(s => s.GroupNickname == groupName);
            if (info == null)
            {
                info = new MyWeChatGroupFormInfo { GroupNickname = groupName };
                list.Add(info);
            }
            info.UsageType = SlRobot.usageTypeValue.getIndex;
            info.GuideId = guideId;
            info.GuideName = guideName;
            info.AdzonePid = adzonePid;
            info.AdzoneName = adzoneName;
        }

        /// <summary>
        /// Gives the ad zone to every group, or with onlyUpdateEmpty only to the groups that have
        /// none or still have the previous default (oldAdzonePid); then saves the list.
        /// </summary>
        public List<MyWeChatGroupFormInfo> BatchSetAdzoneOfGroups(string guideId, string adzoneName, string adzonePid, string guideName, string oldAdzonePid, bool onlyUpdateEmpty, List<MyWeChatGroupFormInfo> list)
        {
            foreach (MyWeChatGroupFormInfo info in list)
            {
                if (!onlyUpdateEmpty || string.IsNullOrEmpty(info.AdzonePid) || info.AdzonePid == oldAdzonePid)
                {
                    info.UsageType = SlRobot.usageTypeValue.getIndex;
                    info.GuideId = guideId;
                    info.GuideName = guideName;
                    info.AdzonePid = adzonePid;
                    info.AdzoneName = adzoneName;
                }
            }
            WriteGroupAdzoneList(list);
            return list;
        }
    }
}
