/*
 * Handles part of the send form's group data: it loads a fixed account's video groups from a
 * public video service into the first grid and the shared group list, fetches newest videos for
 * given uids, keeps the two grids in step with their custom scrollbars, and ties chat group
 * windows to promotion ad slots. The static MaxIdOfVideo is a video cursor: getVideoGroupList sets
 * it from the group response, and getVideo sends it as maxvid and then only lets it grow.
 * groupAdzoneList is the lookup table shared by the pid-to-name lookup and the window
 * registration.
 */
using Gdu.WinFormUI;
using Microsoft.Win32;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using System.Windows.Forms;
using WechatRobot;
using System.Xml.Serialization;
using EVTARIX.MyClass;
using EVTARIX.json;
using System.CodeDom.Compiler;
using static EVTARIX.json.GroupListClass;

namespace EVTARIX
{
    public partial class SendForm : Form
    {
        /// <summary>
        /// Returns the GroupNickname of the first groupAdzoneList entry whose AdzonePid equals pid,
        /// or an empty string when none matches.
        /// </summary>
        string getRevGroupNameFromPid(string pid)
        {
            MyWeChatGroupFormInfo myWeChatGroupFormInfo = this.groupAdzoneList.Find((MyWeChatGroupFormInfo p) => p.AdzonePid == pid);
            string result;
            if (myWeChatGroupFormInfo != null)
            {
                result = myWeChatGroupFormInfo.GroupNickname;
            }
            else
            {
                result = string.Empty;
            }
            return result;
        }

        /// <summary>
        /// Returns the service's video entries for the given uids, or null when groupuin is empty,
        /// nothing could be parsed, or the response holds no videos.
        /// </summary>
        private List<json.VideoDataClass.DataInfo> getVideo(string[] groupuin)
        {
            List<json.VideoDataClass.DataInfo> result;
            if (groupuin.Length != 0)
            {
                string url = "https://apip.miaopai.com/jsonp/my_video.jsonp";
                // The uids are comma-joined into one field, so {"a","b"} is sent as uid=a,b, and
                // the current MaxIdOfVideo goes along as maxvid.
                string data = "callback=jQuery112403059844532857603_1559041457016&page=1&uid=" + string.Join(",", groupuin) + "&vtype=bytime&limit=100&originaljson=1&maxvid=" + MaxIdOfVideo.ToString();
                MyHttpRequest myHttpRequest = new MyHttpRequest();
                myHttpRequest.Method = "POST";
                myHttpRequest.PostData = Encoding.UTF8.GetBytes(data);
                string response = myHttpRequest.HttpRequest(url, null);
                bool parsed = false;
                // Only a null result is checked here. The parse flag, parsed, is not looked at.
                json.VideoDataClass objClass = JsonFormat.Str_To_Class<VideoDataClass>(response, out parsed);
                ulong newMaxvid = 0uL;
                if (objClass != null)
                {
                    try
                    {
                        // A maxvid that cannot be converted leaves newMaxvid at 0. That never exceeds
                        // the stored cursor, so MaxIdOfVideo keeps its value.
                        newMaxvid = Convert.ToUInt64(objClass.maxvid);
                    }
                    catch
                    {
                    }
                }
                // The cursor only moves forward here: with 500 stored, a response maxvid of 480
                // leaves it at 500, and 520 replaces it.
                if (newMaxvid > MaxIdOfVideo)
                {
                    MaxIdOfVideo = newMaxvid;
                }
                if (objClass != null && objClass.data.Length > 0)
                {
                    result = new List<json.VideoDataClass.DataInfo>(objClass.data);
                    return result;
                }
            }
            result = null;
            return result;
        }

        /// <summary>
        /// Fills the first grid and MyGroupList with video groups not yet listed, then loads the
        /// group sets.
        /// </summary>
        private void getVideoGroupList()
        {
            MyHttpRequest myHttpRequest = new MyHttpRequest();
            myHttpRequest.Method = "GET";
            string url = "https://apip.miaopai.com/jsonp/my_group.jsonp?callback=jQuery112408763897661704612_1558952937502&uid=5013911449&jsonp=jQuery112408763897661704612_1558952937502&_=1558952937505";
            string response = myHttpRequest.HttpRequest(url, null);
            bool parsed = false;
            VideoGroupClass objClass = JsonFormat.Str_To_Class<VideoGroupClass>(response, out parsed);
            // Rows are added only when parsing succeeded, the code is 1001 and at least one group
            // came back. Otherwise nothing changes and the group sets are not loaded.
            if (parsed && objClass is VideoGroupClass && objClass.code == 1001 && objClass.groups.Length > 0)
            {
                if (SendForm.MyGroupList == null)
                {
                    SendForm.MyGroupList = new List<GroupInfo>();
                }
                //获取对应的视频maxid
                try
                {
                    // Unlike getVideo, this overwrites the cursor even with a smaller value. A
                    // failed conversion keeps the old one.
                    SendForm.MaxIdOfVideo = Convert.ToUInt64(objClass.maxvid);
                }
                catch
                {

                }
                // rowIndex is the grid insert index and listIndex the list insert index. Both start
                // at 0, so new groups go to the top in response order: new A and B above existing X
                // give A, B, X.
                int rowIndex = 0;
                int listIndex = 0;
                foreach (VideoGroupClass.GroupInfo groupInfo in objClass.groups)
                {
                    // An empty uin falls back to gid. Because each added item goes straight into
                    // MyGroupList, repeats are skipped both against earlier groups and within one
                    // response.
                    string uin = string.IsNullOrEmpty(groupInfo.uin) ? groupInfo.gid : groupInfo.uin;
                    if (MyGroupList.FindIndex((GroupInfo p) => p.Uin == uin) < 0)
                    {
                        DataGridViewRow dataGridViewRow = new DataGridViewRow();
                        // The values must follow dataGridView1's column order. The uin fills two
                        // columns, and the last two flags mark the row as not local and as video.
                        dataGridViewRow.CreateCells(this.dataGridView1, new object[]
                        {
                                false,
                                groupInfo.name,
                                uin,
                                string.Empty,
                                uin,
                                false,
                                true
                        });
                        this.dataGridView1.Rows.Insert(rowIndex, dataGridViewRow);
                        // Gives video group rows their own text colour so they stand out from the
                        // other rows.
                        this.dataGridView1.Rows[rowIndex].DefaultCellStyle.ForeColor = Color.FromArgb(192, 0, 192);
                        GroupInfo item = new GroupInfo
                        {
                            Uin = uin,
                            Name = groupInfo.name,
                            Markname = groupInfo.name,
                            IsLocal = false,
                            IsVideo = true
                        };
                        SendForm.MyGroupList.Insert(listIndex, item);
                        rowIndex++;
                        listIndex++;
                    }
                }
                this.GetGroupSetOfServer();//获取分组
            }
        }

        private void gmvScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // The scrollbar value is in pixels and is turned into a row index: value 250 with
                // 25-pixel rows shows row 10 first. An index the grid rejects is swallowed and the
                // view stays put.
                this.dataGridView1.FirstDisplayedScrollingRowIndex = this.gmvScrollBar1.Value / this.dataGridView1.RowTemplate.Height;
            }
            catch
            {
            }
        }

        private void gmvScrollBar2_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Same pixel-to-row mapping as above, for the second grid and its scrollbar.
                this.dataGridView2.FirstDisplayedScrollingRowIndex = this.gmvScrollBar2.Value / this.dataGridView2.RowTemplate.Height;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Hands out the live list itself, so any change the caller makes also changes
        /// groupAdzoneList.
        /// </summary>
        private List<MyWeChatGroupFormInfo> groupAdzoneFormList__()
        {
            return this.groupAdzoneList;
        }

        private void GroupFormList_Add(IntPtr hWnd, string groupNic)
        {
            // Finds the ad slot data for the nickname and copies its guide and adzone fields into
            // a new entry with the window handle.
            MyWeChatGroupFormInfo adzoneInfoFromGroupNic = this.groupAdzone.getAdzoneInfoFromGroupNic(groupNic, this.groupAdzoneList);
            MyWeChatGroupFormInfo item = new MyWeChatGroupFormInfo
            {
                GroupFormHwnd = hWnd,
                GroupNic = groupNic,
                GuideId = adzoneInfoFromGroupNic.GuideId,
                GuideName = adzoneInfoFromGroupNic.GuideName,
                AdzonePid = adzoneInfoFromGroupNic.AdzonePid,
                AdzoneName = adzoneInfoFromGroupNic.AdzoneName
            };
            // Entries are appended without a duplicate check, so registering the same window twice
            // leaves two entries.
            this.GroupFormList.Add(item);
        }
    }
}
