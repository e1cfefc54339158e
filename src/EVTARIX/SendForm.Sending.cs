/*
 * Runs the send side of the group-posting form. SendFun1 waits until timed and editing tasks are
 * idle, then assembles images, converted promotion text and trailers for one DataInfo item, and
 * hands the per-group lists to PCWechat for posting. StartSend checks login, selected groups,
 * window handles and promotion settings before it starts the background ThreadWork that drives
 * these sends. Stop, IsSendOnce, SentRecordList and GroupFormList are the state shared between
 * that thread and the UI. The double-underscore methods check InvokeRequired and go through their
 * delegates so worker code can update logs, buttons and grids. SetSendGroupMsg__ and
 * SetSendGroupMsg2__ reconcile dataGridView2's wanted group windows against found handles, and
 * SetScroll sizes a grid's custom scroll bar.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using EVTARIX.json;
using Newtonsoft.Json.Linq;
using QQ.Framework;
using static EVTARIX.json.GroupGoodsClass;
using EVTARIX.MyClass;
using static EVTARIX.json.AliGoodsDisplay;

namespace EVTARIX
{
    public partial class SendForm : Form
    {


        #region 发送线程
        /// <summary>
        /// Builds and posts one DataInfo item to every eligible group window. aliConvert and each
        /// group's GuideId and AdzonePid feed the link conversion, and the method returns early
        /// when no target window remains.
        /// </summary>
        private void SendFun1(Ali_New_Convert aliConvert, DataInfo di)
        {
            // Reassigned through the out parameter of every GetConvertInfo call, so it only
            // reflects the group currently in the loop.
            bool isHaveGetInfo = false;
            // editLogged and timingLogged make each waiting message log once per call instead of
            // on every 100 ms poll.
            bool editLogged = false;
            bool timingLogged = false;
            // Blocks this sending thread while a timed send or an editing task holds its settings
            // flag, polling every 100 ms. Work continues only once both flags are false.
            while (Properties.Settings.Default.ISTimingSend || Properties.Settings.Default.IsEdit)
            {
                if (Properties.Settings.Default.ISTimingSend)
                {
                    if (!timingLogged)
                    {
                        timingLogged = true;
                        SetLog.Invoke("开启定时发送，详情请点击右下角的定时任务...");
                    }
                }

                if (Properties.Settings.Default.IsEdit)
                {
                    if (!editLogged)
                    {
                        editLogged = true;
                        SetLog.Invoke("收到自动转入通知，开始执行...");
                    }
                }

                Thread.Sleep(100);
            }

            // sendGoodsInfo carries the trailer or video-gather messages and sendImageInfo the
            // images. Either may stay null, and the loop below checks both before use.
            MySendInfo sendGoodsInfo = null;
            MySendInfo sendImageInfo = null;
            string sendContentedInfoJson = string.Empty;

            SendInfoClass sendInfo = new SendInfoClass();
            // Video-gather items use only getVideoGatherData. Other items get images, plus a
            // trailer from GetTrailer unless they are agent shopping. sendContentedInfoJson from
            // GetImages is later passed to every GetConvertInfo call.
            if (di.IsVideoGather)
            {
                sendGoodsInfo = sendInfo.getVideoGatherData(di, SetLog);
            }
            else
            {
                sendImageInfo = sendInfo.GetImages(di, SetLog, Properties.Settings.Default.DefineSend,
                    out sendContentedInfoJson);
                if (!di.IsAgentShopping)
                {
                    sendGoodsInfo = sendInfo.GetTrailer(di, SetLog, Properties.Settings.Default.GLZB);
                }
            }

            // noSendGroup collects the excluded group names joined by '、' for the log shown when
            // nothing is left to send. Msg builds a diagnostic trace that is written to a file in
            // that case.
            string noSendGroup = string.Empty;

            string Msg = "任务编号为：【" + di.IndexID + "】的任务执行完毕；";
            // All per-send changes (SendListData, promotion fields, removals) are made on the list
            // returned by ConeClass.Clone, not on GroupFormList itself.
            List<MyWeChatGroupFormInfo> revGroupFormList = ConeClass.Clone(GroupFormList);
            foreach (var item in revGroupFormList)
            {
                Msg += item.GroupNickname + "】找到群昵称：【" + item.GroupNic + "】；";
            }

            // Agent-shopping sends go only to the groups of the order's PID (di.RevGroupList) and
            // drop windows whose nickname equals FirstProduceSendData.NoAuth. Other sends drop every
            // window whose nickname is listed in the RevGroupList of the send group named by di.SlGroupId.
            if (di.IsAgentShopping)
            {
                revGroupFormList.RemoveAll(info => info.GroupNickname == FirstProduceSendData.NoAuth.ToString() || !di.RevGroupList.Contains(info.GroupNickname));
            }
            else
            {
                string sendGroupId = di.SlGroupId;
                List<string> revGroupList = new List<string>();
                // An unknown SlGroupId leaves revGroupList empty, so no window is excluded.
                int groupIndex = MyGroupList.FindIndex(g => g.Uin == sendGroupId);
                if (groupIndex >= 0)
                {
                    revGroupList = MyGroupList[groupIndex].RevGroupList;
                    Msg += "发送分组：" + sendGroupId + "包含群：";

                    // Example: a RevGroupList of A and B gives noSendGroup 'A、B' and appends
                    // 'A、B、' to Msg.
                    foreach (string revGroup in revGroupList)
                    {
                        Msg += revGroup + "、";
                        if (String.IsNullOrEmpty(noSendGroup))
                        {
                            noSendGroup = revGroup;
                        }
                        else
                        {
                            noSendGroup += "、" + revGroup;
                        }
                    }
                }

                if (revGroupList.Count >= 1)
                {
                    List<MyWeChatGroupFormInfo> successInfoList =
                        revGroupFormList.FindAll(info => revGroupList.Contains(info.GroupNickname));
                    Msg += "从目标中找到" + FirstProduceSendData.SelGroupList.ToString();
                    foreach (MyWeChatGroupFormInfo item in successInfoList)
                    {
                        Msg += item.GroupNickname + "】聊天窗口句柄为" + item.GroupNic + "；";
                    }

                    // Entries are removed by nickname, so every window sharing a listed nickname
                    // is excluded, not just the first.
                    revGroupFormList.RemoveAll(info => revGroupList.Contains(info.GroupNickname));
                    Msg += "从目标中排除" + FirstProduceSendData.ExcludeGroupList.ToString();
                    foreach (MyWeChatGroupFormInfo item in revGroupFormList)
                    {
                        Msg += item.GroupNickname + "】聊天窗口句柄为" + item.GroupNic + "；";
                    }
                }
            }

            // With no windows left, the reason and the excluded names are logged. Msg is written
            // to a FindGroupWindowErrorFile text file in the startup folder, named with the
            // current time to the second. A failed write is ignored, and the method returns
            // without sending.
            if (revGroupFormList.Count < 1)
            {
                SetLog.Invoke(FirstProduceSendData.NoSendDesc.ToString() + noSendGroup);
                StreamWriter streamWriter = new StreamWriter(Application.StartupPath + "\\FindGroupWindowErrorFile" +
                                                             DateTime.Now.ToString("yyyy.MM.dd HH.mm.ss") + ".txt");
                try
                {
                    streamWriter.Write(Msg);
                }
                catch
                {
                }

                streamWriter.Close();
                return;
            }

            string goodsTitle = string.Empty;
            string main_image = string.Empty;
            // The title and main image of the first returned item are passed to every group's
            // conversion. When the lookup yields nothing, both stay empty strings.
            Display goodsInfo = GoodsInfoClass.GetGoodsInfo(di.SlGoodsid);
            if (goodsInfo != null && goodsInfo.Data != null && goodsInfo.Data.Items != null && goodsInfo.Data.Items.Length > 0)
            {
                goodsTitle = goodsInfo.Data.Items[0].DsTitle;
                main_image = goodsInfo.Data.Items[0].DsImg.Src;
            }

            // For each group: reset its message list, attach its promotion settings, then fill
            // SendListData in the order images, converted content, trailer.
            List<object> sourceImages = sendImageInfo == null ? null : new List<object>(sendImageInfo.SendListData);
            for (int i = 0; i < revGroupFormList.Count; i++)
            {
                revGroupFormList[i].SendListData.Clear();
                // Promotion settings come from the groupAdzoneList entry with the same nickname
                // and usage type getIndex, else from MainForm.DefaultAdzone. If neither exists,
                // the fields keep whatever the cloned entry held.
                MyWeChatGroupFormInfo adzoneSetting = groupAdzoneList.Find(item =>
                    item.GroupNickname == revGroupFormList[i].GroupNickname &&
                    item.UsageType == SlRobot.usageTypeValue.getIndex);
                if (adzoneSetting != null)
                {
                    revGroupFormList[i].GuideName = adzoneSetting.GuideName;
                    revGroupFormList[i].GuideId = adzoneSetting.GuideId;
                    revGroupFormList[i].AdzonePid = adzoneSetting.AdzonePid;
                    revGroupFormList[i].AdzoneName = adzoneSetting.AdzoneName;
                }
                else if (MainForm.DefaultAdzone != null)
                {
                    revGroupFormList[i].GuideName = MainForm.DefaultAdzone.GuideName;
                    revGroupFormList[i].GuideId = MainForm.DefaultAdzone.GuideId;
                    revGroupFormList[i].AdzonePid = MainForm.DefaultAdzone.AdzonePid;
                    revGroupFormList[i].AdzoneName = MainForm.DefaultAdzone.AdzoneName;
                }


                // A product item cannot be converted without an AdzonePid. Such a group keeps an
                // empty list and is dropped by the RemoveAll after the loop.
                if (di.SlType.Equals(SlRobot.slTypeValue.product) && string.IsNullOrEmpty(revGroupFormList[i].AdzonePid))
                {
                    SetLog.Invoke("群【" + revGroupFormList[i].GroupNickname + "】的代言人或者渠道配置有误，将不发送该群...");
                }
                else
                {
                    // Find returns the first entry with the same nickname and AdzonePid. If that
                    // is an earlier entry rather than this one, its finished messages are copied
                    // and no second conversion or report is made.
                    MyWeChatGroupFormInfo sameEntry = revGroupFormList.Find(item =>
                        item.GroupNickname == revGroupFormList[i].GroupNickname &&
                        item.AdzonePid == revGroupFormList[i].AdzonePid);
                    if (sameEntry != null && sameEntry != revGroupFormList[i])
                    {
                        revGroupFormList[i].SendListData.AddRange(sameEntry.SendListData);
                    }
                    else
                    {
                        string shorturl = string.Empty;
                        string img = string.Empty;
                        bool convertShortUrlSucc = false;
                        // Returns the converted text messages. Through out parameters it also
                        // gives whether data was fetched, the short link and image used for the QR
                        // code, and whether short-link conversion succeeded.
                        MySendInfo sendContentInfo = sendInfo.GetConvertInfo(MainForm.AliCookie, di, SetLog, aliConvert
                            , revGroupFormList[i].GuideId, revGroupFormList[i].AdzonePid,
                            Properties.Settings.Default.DefineSend, sendContentedInfoJson,
                            out isHaveGetInfo, out shorturl, out img, out convertShortUrlSucc,
                            goodsTitle, main_image);

                        // Images and the data report are added only when conversion produced at
                        // least one message. Otherwise the group can still receive the trailer
                        // below.
                        if (isHaveGetInfo && sendContentInfo != null && sendContentInfo.SendListData.Count > 0)
                        {
                            if (sendImageInfo != null && sendImageInfo.SendListData.Count > 0)
                            {
                                // With ImgAddQRCode on, each image path is replaced by a
                                // QR-stamped copy under a 二维码图片 folder. The copy sits in a
                                // subfolder named after the AdzonePid without its 'mm_' prefix
                                // (for example 'mm_abc' gives 'abc'), so each promotion setting
                                // keeps its own stamped images.
                                if (Properties.Settings.Default.ImgAddQRCode)
                                {
                                    sendImageInfo.SendListData = new List<object>(sourceImages);
                                    string adzoneFolder = revGroupFormList[i].AdzonePid.Replace("mm_", string.Empty);
                                    for (int j = 0; j < sendImageInfo.SendListData.Count; j++)
                                    {
                                        string path = (string) sendImageInfo.SendListData[j];
                                        string fileName = Path.GetFileName(path);
                                        // For cached chat images, both the file name and the
                                        // folder are cut with MyStaticClass helpers. Other paths
                                        // simply lose their last '\file' segment, leaving the
                                        // containing folder.
                                        if (path.Contains("\\QQ消息缓存"))
                                        {
                                            fileName = MyStaticClass.SubString_Last(fileName, "_qq图片_", string.Empty);
                                            path = MyStaticClass.SubString(path, string.Empty, "Screenshot\\");
                                        }
                                        else
                                        {
                                            path = path.Replace(Path.DirectorySeparatorChar + fileName,
                                                string.Empty);
                                        }

                                        string newPath = path + "\\二维码图片\\" + adzoneFolder + "\\" + fileName;
                                        if (!Directory.Exists(path + @"\二维码图片"))
                                        {
                                            Directory.CreateDirectory(path + @"\二维码图片");
                                        }

                                        // A stamped image already present for this AdzonePid is
                                        // reused without rebuilding. Otherwise BuildQRCode runs
                                        // only when the source image exists in the 二维码图片 folder,
                                        // because && short-circuits, and it uses the short title
                                        // when set, else the full title. If neither case applies,
                                        // the list entry keeps its current path.
                                        if (File.Exists(newPath))
                                        {
                                            sendImageInfo.SendListData[j] = newPath;
                                        }
                                        else if (File.Exists(path + @"\二维码图片\" + fileName) && new QRCode().BuildQRCode(
                                                     path + @"\二维码图片\" + fileName,
                                                     string.IsNullOrEmpty(di.SlGoodsShortTitle)
                                                         ? di.SlGoodstitle
                                                         : di.SlGoodsShortTitle, img, shorturl, newPath))
                                        {
                                            sendImageInfo.SendListData[j] = newPath;
                                        }
                                    }
                                }

                                // Adds the image paths as they now stand; each group's stamping
                                // starts again from the original paths.
                                revGroupFormList[i].SendListData.AddRange(sendImageInfo.SendListData);
                            }

                            revGroupFormList[i].SendListData.AddRange(sendContentInfo.SendListData);
                            // The report runs only after a successful short-link conversion. Any
                            // exception from it is swallowed, so reporting cannot stop the send.
                            try
                            {
                                if (convertShortUrlSucc)
                                {
                                    TBK_API.UploadDataReport(revGroupFormList[i].AdzonePid, revGroupFormList[i].GuideId,
                                        revGroupFormList[i].GuideName, 4000, di.SlGoodsid, di.SlGoodsurl, shorturl,
                                        di.SlGoodstitle, di.SlGoodstitle);
                                }
                            }
                            catch
                            {
                            }
                        }

                        // The trailer or video-gather messages are appended for every group that
                        // reached this branch, even when conversion produced nothing.
                        if (sendGoodsInfo != null && sendGoodsInfo.SendListData.Count > 0)
                        {
                            revGroupFormList[i].SendListData.AddRange(sendGoodsInfo.SendListData);
                        }
                    }
                }
            }

            // Groups whose message list is still empty are dropped before posting, so PCWechat
            // only receives groups with content.
            revGroupFormList.RemoveAll(info => info.SendListData.Count == 0);
            // Posting requires that Stop is unset and that AllowSendData agrees. The else branches
            // tell the two refusals apart, and the last one logs that too little time has passed
            // since the previous send.
            if (!Stop && AllowSendData())
            {
                if (revGroupFormList.Count > 0)
                {
                    // WholeSend selects SendPCWechat_Gradually, otherwise SendPCWechat. Both
                    // receive the filtered list and the agent-shopping flag.
                    if (Properties.Settings.Default.WholeSend)
                    {
                        PCWechat.SendPCWechat_Gradually(revGroupFormList, di.IsAgentShopping);
                    }
                    else
                    {
                        PCWechat.SendPCWechat(revGroupFormList, di.IsAgentShopping);
                    }

                    // With SendSetCheck5 on, the sent item is recorded in SentRecordList. Content
                    // posts are stored as their text with the #商品ID# and #商品简称# placeholders
                    // removed, skipped when GLZB is set; product posts are stored as their goods
                    // id.
                    if (Properties.Settings.Default.SendSetCheck5)
                    {
                        if (di.SlType.Equals(SlRobot.slTypeValue.content) && !string.IsNullOrEmpty(di.SlContent) && !Properties.Settings.Default.GLZB)
                        {
                            SentRecordClass item2 = new SentRecordClass
                            {
                                Content = di.SlContent.Replace("#商品ID#", string.Empty)
                                    .Replace("#商品简称#", string.Empty), SlType = di.SlType
                            };
                            SentRecordList.Add(item2);
                        }
                        else if (di.SlType.Equals(SlRobot.slTypeValue.product))
                        {
                            SentRecordClass item = new SentRecordClass() {Content = di.SlGoodsid, SlType = di.SlType};
                            SentRecordList.Add(item);
                        }
                    }

                    // Set only when something was handed to PCWechat; StartSend resets it to
                    // false.
                    IsSendOnce = true;
                }
                else
                {
                    SetLog.Invoke("不需要发送的内容...");
                }
            }
            else if (Stop)
            {
                SetLog.Invoke("发送被手动结束...");
            }
            else
            {
                SetLog.Invoke("距离上一次发送完成所经历的时间过短，请等待一段时间...");
            }
        }


        /// <summary>
        /// Passes straight to the PCWechat overload that posts one piece of data with the given
        /// sleep time and message to the listed groups.
        /// </summary>
        private void SendFun2(List<MyWeChatGroupFormInfo> selGroups, int sleepTime, string sendData, string msg)
        {
            PCWechat.SendPCWechat(selGroups, sleepTime, sendData, msg);
        }


        /// <summary>
        /// From another thread, invokes the SetBtnText delegate on the UI thread; on the UI thread,
        /// sets button3's text directly.
        /// </summary>
        private void SetBtnText__(string str)
        {
            if (button3.InvokeRequired)
            {
                Invoke(SetBtnText, new object[] {str});
            }
            else
            {
                button3.Text = str;
            }
        }

        /// <summary>
        /// Updates the status cell (column 3) and its colour on the first dataGridView1 row whose
        /// column 4 equals groupuin; with no matching row, nothing changes. Cross-thread calls go
        /// through the SetDGVMsg delegate, and any exception from Invoke is ignored.
        /// </summary>
        private void SetDGVMsg__(string groupuin, string msg, Color textColor)
        {
            if (dataGridView1.InvokeRequired)
            {
                try
                {
                    Invoke(SetDGVMsg, new object[] {groupuin, msg, textColor});
                }
                catch
                {
                }
            }
            else
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells[4].Value != DBNull.Value &&
                        dataGridView1.Rows[i].Cells[4].Value.ToString() == groupuin)
                    {
                        dataGridView1.Rows[i].Cells[3].Value = msg;
                        dataGridView1.Rows[i].Cells[3].Style.ForeColor = textColor;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Forwards to MainForm.SetLog, so this form's messages appear in the main log.
        /// </summary>
        private void SetLog__(string str)
        {
            MainForm.SetLog.Invoke(str);
        }

        /// <summary>
        /// Forwards msg to MainForm.SetMessage.
        /// </summary>
        private void SetDGVMsg2__(string groupuin, string msg)
        {
            MainForm.SetMessage.Invoke(msg);
        }
        /// <summary>
        /// Returns the SendGroupNicName list object itself, so callers see, and can change, the
        /// live list.
        /// </summary>
        private List<string> SendGroupNicNameFormList__()
        {
            return SendGroupNicName;
        }

        /// <summary>
        /// Lets sending code poll the Stop flag, which StartSend clears and SendFun1 checks before
        /// posting.
        /// </summary>
        public bool SendStopped__()
        {
            return Stop;
        }

        #endregion

        #region QQ相关事件

        /// <summary>
        /// Attaches the QQPlus handlers to qqClient's licence, login, keep-alive, connection-loss
        /// and group-message events.
        /// </summary>
        private void setQQPlusEvent()
        {
            qqClient.Licence += QQPlus_Licence;
            qqClient.LoginStatusChanged += QQPlus_LoginStatusChanged;
            qqClient.LoginSuccessed += QQPlus_LoginSuccessed;
            qqClient.KeepAlive += QQPlus_KeepAlive;
            qqClient.LostConnection += QQPlus_LostConnection;
            qqClient.ReceiveClusterIM += QQPlus_ReceiveClusterIM;
        }

        private void SetQQStatus__(string str)
        {
            this.Invoke(new MethodInvoker(delegate
            {
            }));
        }

        #endregion


        #region 方法

        /// <summary>
        /// Sizes the custom scroll bar from row counts and RowTemplate.Height, and hides parent
        /// when every row fits. Example: 20 rows, 8 displayed, row height 25, grid height 250 and
        /// header 25 give Maximum (20 - 8 + 2) * 25 = 350, a capacity of 225 / 25 = 9 rows and a
        /// thumb of 100 * 9 / 20 = 45 percent.
        /// </summary>
        internal static void SetScroll(Gdu.WinFormUI.GMVScrollBar scrollBar, DataGridView gView, Panel parent)
        {
            int rowCount = gView.RowCount; //总行数
            int displayedRowCount = gView.DisplayedRowCount(false); //显示的行数
            float totalRowCount = (gView.Height - gView.ColumnHeadersHeight) / gView.RowTemplate.Height;

            scrollBar.Maximum = (rowCount - displayedRowCount + 2) * gView.RowTemplate.Height;
            // Steps are one row for small changes and two rows for large ones. The thumb
            // percentage below treats zero rows as one to avoid dividing by zero.
            scrollBar.Minimum = 0;
            //滚动块显示列表内容的百分百    
            scrollBar.MiddleButtonLengthPercentage =
                (int) (100f * totalRowCount / (gView.RowCount == 0 ? 1 : gView.RowCount));
            scrollBar.SmallChange = gView.RowTemplate.Height;
            scrollBar.LargeChange = gView.RowTemplate.Height * 2;

            // The bar's panel shows only when there are more rows than fit, and the grid's own
            // vertical scroll bar is switched on or off in step with it.
            bool enabled = gView.RowCount > totalRowCount;
            parent.Visible = enabled;
            if (!enabled)
            {
                gView.ScrollBars = ScrollBars.None;
            }
            else
            {
                gView.ScrollBars = ScrollBars.Vertical;
            }
        }

        /// <summary>
        /// Reconciles dataGridView2 (column 0 group name, column 1 status) with SendGroupNicName.
        /// Wanted rows get a status, unwanted rows have their window closed and are deleted, and
        /// wanted names without a row are appended. It first enumerates top-level windows with
        /// EnumWindowsProc4, passing the window found by class name and title as the callback
        /// parameter.
        /// </summary>
        private void SetSendGroupMsg__()
        {
            if (dataGridView2.InvokeRequired)
            {
                Invoke(SetSendGroupMsg);
            }
            else
            {
                SystemApi.EnumWindows(EnumWindowsProc4,
                    SystemApi.FindWindow("TXGuiFoundation", "发送消息组设置")); //寻找小窗口

                //枚举所有窗口,寻找群窗口句柄
                List<string> oldList = new List<string>();
                // oldList starts with every wanted name. Names already in the grid are removed
                // from it, so whatever remains needs new rows.
                oldList.AddRange(SendGroupNicName.ToArray()); //要找的新的名单 

                MyWeChatGroupFormInfo groupFormInfo = new MyWeChatGroupFormInfo();
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    // A row counts as found only if GroupFormList holds an entry with that
                    // GroupNic and usage type sendIndex.
                    if (dataGridView2.Rows[i].Cells[0].Value != null &&
                        oldList.Contains(dataGridView2.Rows[i].Cells[0].Value.ToString()))
                    {
                        //处理已经找到的
                        if (GroupFormList.FindIndex(info => info.GroupNic == dataGridView2.Rows[i].Cells[0].Value.ToString() &&
                                                            info.UsageType == SlRobot.usageTypeValue.sendIndex) >= 0)
                        {
                            dataGridView2.Rows[i].Cells[1].Value = "已找到句柄";
                        }
                        else
                        {
                            dataGridView2.Rows[i].Cells[1].Value = "将检查当前群是否有管理员权限";
                        }

                        oldList.Remove(dataGridView2.Rows[i].Cells[0].Value.ToString());
                    }
                    else if (dataGridView2.Rows[i].Cells[0].Value != null &&
                             !oldList.Contains(dataGridView2.Rows[i].Cells[0].Value.ToString()))
                    {
                        //处理已经不需要的
                        groupFormInfo =
                            GroupFormList.Find(info => info.GroupNic == dataGridView2.Rows[i].Cells[0].Value.ToString() &&
                                                       info.UsageType == SlRobot.usageTypeValue.sendIndex);
                        // The group window gets WM_CLOSE only when a non-zero handle is known; the
                        // row is removed either way.
                        if (groupFormInfo != null)
                        {
                            if (groupFormInfo != null && groupFormInfo.GroupFormHwnd != IntPtr.Zero)
                            {
                                SystemApi.SendMessage(groupFormInfo.GroupFormHwnd, SystemApi.WM_CLOSE, 0, 0);
                            }
                            GroupFormList.Remove(groupFormInfo);
                        }

                        dataGridView2.Rows.RemoveAt(i);
                        // Stepping i back keeps the row that moved into this index from being
                        // skipped.
                        i--;
                        continue;
                    }

                    // With fkms off, every remaining row's status is overwritten with the prompt
                    // to open the management group, replacing the status set above.
                    if (!fkms)
                    {
                        //标记为未处理
                        dataGridView2.Rows[i].Cells[1].Value = "请打开指定管理群";
                    }
                }

                // New rows always show the not-opened prompt while fkms is off. While it is on,
                // they show found or waiting, depending on GroupFormList.
                if (oldList.Count > 0)
                {
                    string[] strs = oldList.ToArray();
                    for (int i = 0; i < strs.Length; i++)
                    {
                        string str = strs[i];
                        if (!fkms)
                        {
                            dataGridView2.Rows.Add(str, "未打开指定管理群");
                        }
                        else
                        {
                            if (GroupFormList.FindIndex(info =>
                                    info.GroupNic == str && info.UsageType == SlRobot.usageTypeValue.sendIndex) >= 0)
                            {
                                dataGridView2.Rows.Add(str, "已找到句柄");
                            }
                            else
                            {
                                dataGridView2.Rows.Add(str, "等待打开群窗口找句柄....");
                            }
                        }
                    }
                }

                // Entries without a GroupNic are purged before the label reports how many handles
                // were found.
                GroupFormList.RemoveAll(mwg => string.IsNullOrEmpty(mwg.GroupNic));
                label17.Text = "已找到句柄【" + GroupFormList.Count + "】个群";
            }
        }

        /// <summary>
        /// Same reconciliation as SetSendGroupMsg__, but windows are enumerated with
        /// EnumWindowsProc and any exception from the cross-thread Invoke is ignored.
        /// </summary>
        private void SetSendGroupMsg2__()
        {
            if (dataGridView2.InvokeRequired)
            {
                try
                {
                    Invoke(SetSendGroupMsg2);
                }
                catch
                {
                }
            }
            else
            {
                SystemApi.EnumWindows(EnumWindowsProc,
                    SystemApi.FindWindow("TXGuiFoundation", "发送消息组设置")); //寻找小窗口

                //枚举所有窗口,寻找群窗口句柄
                List<string> oldList = new List<string>();
                oldList.AddRange(SendGroupNicName.ToArray()); //要找的新的名单 

                MyWeChatGroupFormInfo groupFormInfo = new MyWeChatGroupFormInfo();
                for (int i = 0; i < dataGridView2.Rows.Count; i++)
                {
                    if (dataGridView2.Rows[i].Cells[0].Value != null &&
                        oldList.Contains(dataGridView2.Rows[i].Cells[0].Value.ToString()))
                    {
                        //处理已经找到的
                        if (GroupFormList.FindIndex(info => info.GroupNic == dataGridView2.Rows[i].Cells[0].Value.ToString() &&
                                                            info.UsageType == SlRobot.usageTypeValue.sendIndex) >= 0)
                        {
                            dataGridView2.Rows[i].Cells[1].Value = "已找到句柄";
                        }
                        else
                        {
                            dataGridView2.Rows[i].Cells[1].Value = "将检查当前群是否有管理员权限";
                        }

                        oldList.Remove(dataGridView2.Rows[i].Cells[0].Value.ToString());
                    }
                    else if (dataGridView2.Rows[i].Cells[0].Value != null &&
                             !oldList.Contains(dataGridView2.Rows[i].Cells[0].Value.ToString()))
                    {
                        //处理已经不需要的
                        groupFormInfo =
                            GroupFormList.Find(info => info.GroupNic == dataGridView2.Rows[i].Cells[0].Value.ToString() &&
                                                       info.UsageType == SlRobot.usageTypeValue.sendIndex);
                        if (groupFormInfo != null)
                        {
                            if (groupFormInfo != null && groupFormInfo.GroupFormHwnd != IntPtr.Zero)
                            {
                                SystemApi.SendMessage(groupFormInfo.GroupFormHwnd, SystemApi.WM_CLOSE, 0, 0);
                            }
                            GroupFormList.Remove(groupFormInfo);
                        }

                        // Same index step-back after a removal as in SetSendGroupMsg__.
                        dataGridView2.Rows.RemoveAt(i);
                        i--;
                        continue;
                    }

                    if (!fkms)
                    {
                        //标记为未处理
                        dataGridView2.Rows[i].Cells[1].Value = "请打开指定管理群";
                    }
                }

                if (oldList.Count > 0)
                {
                    string[] strs = oldList.ToArray();
                    for (int i = 0; i < strs.Length; i++)
                    {
                        string str = strs[i];
                        if (!fkms)
                        {
                            dataGridView2.Rows.Add(str, "未打开指定管理群");
                        }
                        else
                        {
                            if (GroupFormList.FindIndex(info =>
                                    info.GroupNic == str && info.UsageType == SlRobot.usageTypeValue.sendIndex) >= 0)
                            {
                                dataGridView2.Rows.Add(str, "已找到句柄");
                            }
                            else
                            {
                                dataGridView2.Rows.Add(str, "等待打开群窗口找句柄....");
                            }
                        }
                    }
                }

                GroupFormList.RemoveAll(mwg => string.IsNullOrEmpty(mwg.GroupNic));
                label17.Text = "已找到句柄【" + GroupFormList.Count + "】个群";
            }
        }

        /// <summary>
        /// Checks each precondition in order and returns false at the first failure, usually after
        /// logging why. On success it starts ThreadWork running ThreadFun and returns true; a live
        /// ThreadWork makes it refuse, so two sending threads never run at once.
        /// </summary>
        private bool StartSend()
        {
            // Cleared even when the method then refuses to start.
            IsSendOnce = false;
            if (ThreadWork != null && ThreadWork.IsAlive)
            {
                return false;
            }

            //检查阿里妈妈是否已登录
            if (!MainForm.AliIsLogin)
            {
                // Without stored credentials, the login guide is shown instead of logging in, and
                // the form is first moved to x = 10000.
                if (string.IsNullOrEmpty(MainForm.AliUserName) || string.IsNullOrEmpty(MainForm.AliPassWord))
                {
                    string message = "账号密码未填写，请点击登录框内的填写账号密码按钮进入账号管理界面，配置计划再来发送";
                    SetLog.Invoke(message);
                    Location = new Point(10000, 0);
                    MainForm.ShowLoginGuideForm.Invoke(true, message);
                    return false;
                }

                // MainForm.Login runs on this thread. AliIsLogin is checked again afterwards, and
                // a failed login ends the start.
                SetLog.Invoke("内部登录中，请稍等片刻...");
                MainForm.Login.Invoke();
                if (!MainForm.AliIsLogin)
                {
                    return false;
                }
            }


            //获取选择的发送群
            dataGridView1.EndEdit();
            CheckedGroupList.Clear();
            // A row is selected when column 0 is checked and columns 2 and 4 are non-empty. Column
            // 2 becomes uin, and columns 5 and 6 become the local and video flags.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if ((bool) dataGridView1.Rows[i].Cells[0].Value &&
                    dataGridView1.Rows[i].Cells[2].Value != null &&
                    !String.IsNullOrEmpty(dataGridView1.Rows[i].Cells[2].Value.ToString()) &&
                    !String.IsNullOrEmpty(dataGridView1.Rows[i].Cells[4].Value.ToString()))
                {
                    GatherGroupClass checkedGroup = new GatherGroupClass()
                    {
                        uin = dataGridView1.Rows[i].Cells[2].Value.ToString(),
                        isLocal = (bool) dataGridView1.Rows[i].Cells[5].Value,
                        IsVideo = (bool) dataGridView1.Rows[i].Cells[6].Value
                    };
                    CheckedGroupList.Add(checkedGroup);
                    //选中提示
                    SetLog.Invoke("准备向目标群:【" + dataGridView1.Rows[i].Cells[1].Value.ToString() + "】发送...");
                }
            }

            // With the AgentShopping setting on, an empty selection is allowed.
            if (CheckedGroupList.Count < 1 && !Properties.Settings.Default.AgentShopping)
            {
                SetLog.Invoke("没有选择任何目标群...");
                return false;
            }

            //没有需要发送的群窗口名称
            if (SendGroupNicName.Count < 1)
            {
                SetLog.Invoke("请先选择需要自动发送的群窗口...");
                return false;
            }

            // A zero PCWechat.Hwnd ends the start with a prompt to log in again.
            if (PCWechat.Hwnd == IntPtr.Zero)
            {
                SetLog.Invoke("请重新登录微信再试试吧...");
                return false;
            }

            // With fkms on, at least one management group window must already be in GroupFormList.
            if (fkms && GroupFormList.Count < 1)
            {
                MessageBox.Show("开启群管理构造时，请先打开管理群，否则无法构造...", "警告", MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
                return false;
            }

            // Any groupAdzoneList entry missing GuideId or AdzonePid blocks the whole start, not
            // just that group.
            int index = groupAdzoneList.FindIndex(item =>
                string.IsNullOrEmpty(item.GuideId) || string.IsNullOrEmpty(item.AdzonePid));

            if (index >= 0)
            {
                SetLog.Invoke("代言人或者推广位参数配置有误，此错误还可能在后续出现，如实在未找到原因，可在工具中心下载群代言人来尝试解决..");
                return false;
            }

            // Stop is cleared only after every check has passed.
            Stop = false;
            // ResetStartTimeOfSent is used up once: it restarts StartTimeOfSent and empties
            // SentRecordList, which SendFun1 fills.
            if (ResetStartTimeOfSent)
            {
                ResetStartTimeOfSent = false;
                StartTimeOfSent = DateTime.Now;
                SentRecordList.Clear();
            }

            // These run on the calling thread before ThreadWork starts.
            MainForm.IsSyncSending = true;
            GetGroupList(true);
            getMaxIdOfAgentShopping();
            //启动线程获取淘宝客链接,并循环发送
            ThreadWork = new Thread(ThreadFun);
            // As a background thread, ThreadWork does not keep the process alive after the forms
            // close.
            ThreadWork.IsBackground = true;
            ThreadWork.Start();
            //禁用群管理构造按钮
            button5.Forbidded = true;
            //禁用群管理构造按钮
            button1.Forbidded = true;
            //设置管理界面不允许拖动
            TimingSendForm.DragForbidded(true);
            return true;
        }

       

        #endregion

        /// <summary>
        /// Ctrl+A selects the whole text of textBox4.
        /// </summary>
        private void textBox4_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.Control && e.KeyCode == Keys.A)
            {
                textBox4.SelectAll();
            }
        }
    }
}
