/*
 * Runs the form's background work. The main loop waits out a configurable countdown, then gathers
 * deals from the checked groups. It drops duplicates and items with banned keywords, turns each
 * remaining item into a promotion link and passes it to SendFun. A second loop, which the main
 * loop starts, polls the agent-shopping feed about every ten and a half seconds and sends those
 * items the same way. Smaller helpers close stale chat windows and open missing ones, drive the
 * periodic status refresh, handle two context-menu actions and convert Unix times. All workers
 * share the Stop flag, CheckedGroupList, the commission and biz30day refs and the status delegates
 * SetLog, SetDGVMsg and SetDGVMsg2, so status text reaches the grid only through those delegates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Net;
using System.IO;
using System.Net.Security;
using System.Web;
using EVTARIX.json;
using System.Security.Cryptography.X509Certificates;
using System.Text.RegularExpressions;
using System.Security.Cryptography;
using System.Threading;
using EVTARIX.MyClass;
using static EVTARIX.json.GroupGoodsClass;
using EVTARIX.json.MyClass3;
namespace EVTARIX
{
    public partial class SendForm : Form
    {
        private void ThreadFun()
        {
            // running goes true before the blacklist fetch and goes false only after the loop
            // exits, so it covers the whole life of this worker.
            running = true;
            SetBtnText.Invoke("发送中");
            SetLog.Invoke("开始启动");
            SetDGVMsg2.Invoke(DateTime.Now.ToString(), "正在获取超级拉黑商家列表");
            // Called once per start, before the loop; AllBlackShopList is then passed to every
            // ConvertUrl call in this file.
            GetAllBlackShops();

            List<EVTARIX.json.GroupGoodsClass.DataInfo> goodsList = new List<EVTARIX.json.GroupGoodsClass.DataInfo>();
            qqplus_goodsList.Clear();
            // Only the idle branch leaves this value untouched; every pass through the active
            // branch overwrites it with SyncSpeed before counting down.
            int remainingsleepTime = sleeptime2;
            bool hasgoodsData = false;
            // Counts active passes down from 3. When a pass brings no goods, an earlier item set
            // hasgoodsData, and the count is below zero, both reset. Example: after a pass with an
            // SlType 0 item, empty passes take it 2, 1, 0, -1, and the -1 pass resets it to 3.
            int subagentNum = 3;
            // Records that the loop has been idle (sending closed), so the first pass allowed to
            // send again reloads the group list and the agent-shopping start id only once.
            bool wasIdle = false;
            bool bAllowSendData = false;

            // Background thread with no join; it watches the same Stop flag and ends on its own
            // when this loop stops.
            Thread my_thread = new Thread(ThreadFunForZP) { IsBackground = true };
            my_thread.Start();
            while (!Stop)
            {
                // Evaluated once per pass for the branch choice and again for every item below, so
                // a send window that closes mid-batch stops the remaining non-agent items.
                bAllowSendData = AllowSendData();
                // The idle branch runs only when sending is not allowed and agent shopping is off.
                // With agent shopping on, the active branch runs even outside the send window.
                if (!bAllowSendData && !Properties.Settings.Default.AgentShopping)
                {
                    SetDGVMsg2.Invoke(DateTime.Now.ToString(), "代购关闭");
                    Thread.Sleep(200);
                    // Status cells are reset to "-" only on the first idle pass, not on every 200
                    // ms spin.
                    if (!wasIdle)
                    {
                        wasIdle = true;
                        List<EVTARIX.MyClass.GatherGroupClass> clone_CheckedGroupList = ConeClass.Clone<List<EVTARIX.MyClass.GatherGroupClass>>(CheckedGroupList);
                        foreach (EVTARIX.MyClass.GatherGroupClass item in clone_CheckedGroupList)
                        {
                            SetDGVMsg.Invoke(item.uin, "-", Color.FromArgb(83, 83, 83));
                        }
                    }
                    // CanGatherData follows the branch: false while idle or outside the send
                    // window, true once a send-window pass begins.
                    CanGatherData = false;
                }
                else
                {
                    // SyncSpeed is taken as milliseconds. Each countdown tick sleeps 500 and
                    // subtracts 500, so 30000 gives 60 ticks.
                    remainingsleepTime = Properties.Settings.Default.SyncSpeed;
                    List<EVTARIX.MyClass.GatherGroupClass> clone_CheckedGroupList = ConeClass.Clone<List<EVTARIX.MyClass.GatherGroupClass>>(CheckedGroupList);
                    if (bAllowSendData)
                    {
                        // Resuming after idle empties qqplus_goodsList and clears IsSendOnce,
                        // which makes the first item wait 5000 ms rather than sendsleep. It also
                        // refreshes the group list and reloads the agent-shopping max id.
                        if (wasIdle)
                        {
                            qqplus_goodsList.Clear();

                            IsSendOnce = false;
                            GetGroupList(true);//获得我的群列表

                            getMaxIdOfAgentShopping();
                        }
                        CanGatherData = true;
                        wasIdle = false;
                        // Stop is polled every 500 ms. The group list is re-read on each tick, so
                        // groups checked during the countdown get their status text straight away.
                        while (remainingsleepTime > 0)
                        {
                            Thread.Sleep(500);
                            remainingsleepTime -= 500;
                            if (Stop)
                            {
                                break;
                            }
                            clone_CheckedGroupList = ConeClass.Clone<List<EVTARIX.MyClass.GatherGroupClass>>(CheckedGroupList);
                            foreach (EVTARIX.MyClass.GatherGroupClass item in clone_CheckedGroupList)
                            {
                                // Integer division floors the display: 1500 ms remaining shows
                                // 倒计时1秒.
                                SetDGVMsg2.Invoke(item.uin, "倒计时" + (remainingsleepTime / 1000) + "秒");
                                // Non-local groups are labelled as receiving instructions, local
                                // ones as receiving data.
                                if (!item.isLocal)
                                {
                                    SetDGVMsg.Invoke(item.uin, "接收指令", Color.FromArgb(83, 83, 83));
                                }
                                else
                                {
                                    SetDGVMsg.Invoke(item.uin, "接收中", Color.FromArgb(83, 83, 83));
                                }
                            }
                            if (Stop)
                            {
                                break;
                            }
                        }
                        if (Stop)
                        {
                            break;
                        }

                        // With fkms on and no send windows, nothing is gathered. continue goes
                        // back to the outer loop, which resets the countdown, so a full SyncSpeed
                        // passes before the next check.
                        if (fkms && GroupFormList.Count < 1)
                        {
                            SetLog.Invoke("没有选择发送窗口，跳过收集数据。");
                            continue;
                        }

                        // Rebuilt on every pass, keeping only the checked groups whose uin equals
                        // a Groupid in MyGroupList.
                        CheckedPrivateGroupList.Clear();
                        int groupIndex = -1;
                        foreach (EVTARIX.MyClass.GatherGroupClass group in clone_CheckedGroupList)
                        {
                            try
                            {
                                // Reset before FindIndex so that a thrown exception leaves -1 and
                                // the group is skipped, rather than a previous group's index being
                                // reused.
                                groupIndex = -1;
                                groupIndex = MyGroupList.FindIndex((EVTARIX.json.GroupListClass.GroupInfo g) => group.uin == g.Groupid);
                            }
                            catch
                            {
                            }
                            if (groupIndex >= 0)
                            {
                                CheckedPrivateGroupList.Add(group.uin);
                            }
                        }
                        // GetGoodsList receives both the matched uins and the checked groups that
                        // are not local.
                        goodsList = GetGoodsList(CheckedPrivateGroupList, clone_CheckedGroupList.FindAll((EVTARIX.MyClass.GatherGroupClass g) => !g.isLocal));
                    }
                    else
                    {
                        
                        // Outside the send window with agent shopping on. goodsList is not
                        // refetched here, and it is emptied after MergeGoods because
                        // bAllowSendData is false, so this branch sends nothing itself; agent
                        // items go out through ThreadFunForZP.
                        foreach (EVTARIX.MyClass.GatherGroupClass item in clone_CheckedGroupList)
                        {
                            SetDGVMsg.Invoke(item.uin, "-", Color.FromArgb(83, 83, 83));
                        }
                        SetDGVMsg2.Invoke(DateTime.Now.ToString(), "没有领券时间");
                        // Setting wasIdle makes the next allowed pass run the full resume step.
                        wasIdle = true;
                        CanGatherData = false;
                        while (remainingsleepTime > 0)
                        {
                            Thread.Sleep(500);
                            SetDGVMsg2.Invoke("Stop时间设置未开启", "倒计时" + (remainingsleepTime / 1000) + "秒");
                            remainingsleepTime -= 500;
                            if (Stop)
                            {
                                break;
                            }
                        }
                        if (Stop)
                        {
                            break;
                        }

                        if (fkms && GroupFormList.Count < 1)
                        {
                            SetLog.Invoke("没有选择发送窗口，跳过收集数据。");
                            continue;
                        }
                    }
                    if (Stop)
                    {
                        break;
                    }

                    // goodsList is passed by ref, so MergeGoods may replace the list, null
                    // included, which the null checks that follow allow for.
                    MergeGoods(ref goodsList, new List<DataInfo>());
                    if (!bAllowSendData)
                    {
                        if (goodsList != null)
                        {
                            goodsList.Clear();
                        }
                        qqplus_goodsList.Clear();
                    }
                    // Decremented on every non-idle pass, with or without goods; see the reset
                    // rule where it is declared.
                    subagentNum--;
                    if (goodsList == null || goodsList.Count == 0)
                    {
                        if (hasgoodsData && subagentNum < 0)
                        {
                            subagentNum = 3;
                            hasgoodsData = false;
                        }
                    }
                    else
                    {
                        // ClearDateTime is stamped both when a batch arrives and after it has been
                        // sent.
                        this.ClearDateTime = System.DateTime.Now;
                        SetLog.Invoke("一共收集到" + goodsList.Count + "条数据");
                        SetDGVMsg2.Invoke("获得结果", "一共收集到" + goodsList.Count + "条数据");
                        if (bAllowSendData)
                        {
                            // Counts non-agent items per source group (SlGroupId) and writes the
                            // total in pink on that group's row. Example: three items from group A
                            // and one from B show 共收到3条 and 共收到1条; groups with no items keep their
                            // countdown text.
                            List<GatherStatisticsClass> groupCounts = new List<GatherStatisticsClass>();
                            foreach (DataInfo goods in goodsList)
                            {
                                if (!goods.IsAgentShopping)
                                {
                                    int countIndex = -1;
                                    try
                                    {
                                        // Reset to -1 each item so a failed lookup adds a new
                                        // entry instead of bumping another group's count.
                                        countIndex = groupCounts.FindIndex((GatherStatisticsClass d) => goods.SlGroupId == d.uin);

                                    }
                                    catch
                                    {
                                    }
                                    if (countIndex < 0)
                                    {
                                        GatherStatisticsClass groupCount = new GatherStatisticsClass();
                                        groupCount.uin = goods.SlGroupId;
                                        groupCount.count = 1;
                                        groupCounts.Add(groupCount);
                                    }
                                    else
                                    {
                                        groupCounts[countIndex].count++;
                                    }
                                }
                            }
                            foreach (EVTARIX.MyClass.GatherGroupClass group in clone_CheckedGroupList)
                            {
                                try
                                {
                                    GatherStatisticsClass groupCount = groupCounts.Find((GatherStatisticsClass d) => group.uin == d.uin);
                                    if (groupCount != null)
                                    {
                                        SetDGVMsg.Invoke(group.uin, "共收到" + groupCount.count.ToString() + "条", Color.FromArgb(255, 128, 128));
                                    }
                                }
                                catch
                                {
                                }
                            }
                        }

                        // With SendSetCheck5 off, the sent record is cleared before every batch.
                        // With it on, it is cleared once SendSetValue5 minutes have elapsed.
                        if (!EVTARIX.Properties.Settings.Default.SendSetCheck5 ||
                            (DateTime.Now - StartTimeOfSent).TotalMinutes >= EVTARIX.Properties.Settings.Default.SendSetValue5)
                        {
                            StartTimeOfSent = System.DateTime.Now;
                            SentRecordList.Clear();
                        }

                        foreach (EVTARIX.json.GroupGoodsClass.DataInfo data in goodsList)
                        {
                            if (Stop)
                            {
                                break;
                            }
                            // Rechecked per item: once the window closes, the remaining non-agent
                            // items are skipped while agent items still go through.
                            if (!AllowSendData() && !data.IsAgentShopping)
                            {
                                continue;
                            }
                            //开始处理
                            if (!data.IsAgentShopping)
                            {
                                // SlType 0 logs title and id, 1 logs the image URL, 2 logs the
                                // text content; other non-agent types log nothing at this step.
                                if (data.SlType == "0")
                                {
                                    SetLog.Invoke("【解析】\r\n" + data.SlGoodstitle + "\r\n宝贝ID：" + data.SlGoodsid);
                                }
                                else if (data.SlType == "1")
                                {
                                    SetLog.Invoke("【解析】\r\n" + data.SlGoodsImgUrl);
                                }
                                else if (data.SlType == SlRobot.slTypeValue.content)
                                {
                                    SetLog.Invoke("【解析】\r\n" + data.SlContent);
                                }
                            }
                            else
                            {
                                SetLog.Invoke("【解析】\r\n" + data.SlGoodstitle + "【代购哦】\r\n宝贝ID：" + data.SlGoodsid);
                            }
                            // Overwritten for every item, so after the batch it reflects only the
                            // last item processed; it is true only for SlType 0.
                            hasgoodsData = (data.SlType == "0");
                            // With GLZB on, SlType 0 items skip conversion and sending entirely.
                            if (hasgoodsData && Properties.Settings.Default.GLZB)
                            {
                                SetLog.Invoke("校联好物，跳过转链");
                                SetDGVMsg2.Invoke("跳过转链", "P审核：");
                                continue;
                            }
                            #region 去重
                            // Duplicate and keyword checks run before any network call, so
                            // rejected items cost no conversion request.
                            if (CheckDuplicateData(data) || CheckKeywords(data))
                            {
                                continue;
                            }
                            #endregion

                            // Starts as 正常, so an item that skips conversion (SlType 0 with GLZB
                            // off, or SlType 3) is still sent with this default result.
                            Ali_New_Convert aliconvert = new Ali_New_Convert
                            {
                                resCode = Ali_New_Convert.ResCode.正常,
                            };
                            //******这里获取淘口令**********/
                            if (!hasgoodsData && data.SlType != "3")
                            {
                                SetDGVMsg2.Invoke("获取推广链接", "获取中");
                                SetLog.Invoke("开始获取推广链接。");

                                // First conversion uses the item's coupon URL. A blacklisted shop
                                // or an expired coupon drops the item before the fallback or any
                                // wait.
                                aliconvert.ConvertUrl(data.SlQuanurl, string.IsNullOrEmpty(data.SlGoodsid) ? string.Empty : data.SlGoodsid, ref commission, ref biz30day, SetLog, AllBlackShopList);
                                if (aliconvert.resCode == Ali_New_Convert.ResCode.商家被拉黑 || aliconvert.resCode == Ali_New_Convert.ResCode.优惠券失效)
                                {
                                    continue;
                                }
                                // Fallback path, taken when apiFailnum is negative or the high API
                                // is off or not logged in. It converts again from a URL built from
                                // the goods id, retrying while the result is 未登录. Example with
                                // retries = 2: attempt, wait 3–9 s, login, 1; attempt, wait, login,
                                // 0; the third attempt breaks whatever the result, so there are at
                                // most three attempts and two logins.
                                if ((apiFailnum < 0) || (!Properties.Settings.Default.usingHighAPI || !Properties.Settings.Default.HighAPIIsLogin))
                                {
                                    int retries = 2;
                                    while (true)
                                    {
                                        SetLog.Invoke("无凭证获取淘口令");

                                        aliconvert.ConvertUrl("http://weixin.i.itaoquan.com/pdl.php?id=" + data.SlGoodsid, string.IsNullOrEmpty(data.SlGoodsid) ? string.Empty : data.SlGoodsid, ref commission, ref biz30day, SetLog, AllBlackShopList);
                                        //0,1可以不登录
                                        if (aliconvert.resCode != Ali_New_Convert.ResCode.未登录 || retries <= 0)
                                        {
                                            break;
                                        }
                                        Random random = new Random();
                                        //数据随机等待时间
                                        int retryWait = random.Next(3, 10) * 1000;
                                        while (retryWait > 0)
                                        {
                                            Thread.Sleep(100);
                                            SetDGVMsg2.Invoke("登录后重试获取淘口令", string.Format("{0}秒后登录并重试", (retryWait / 1000)));
                                            retryWait -= 100;
                                        }
                                        retries--;
                                        MainForm.Login.Invoke();
                                    }
                                    if (aliconvert.resCode == Ali_New_Convert.ResCode.商家被拉黑 || aliconvert.resCode == Ali_New_Convert.ResCode.优惠券失效)
                                    {
                                        continue;
                                    }
                                }
                                else if (Properties.Settings.Default.usingHighAPI && Properties.Settings.Default.HighAPIIsLogin)
                                {
                                    // On the high-API path the first conversion's code is
                                    // overwritten with 正常; blacklist and expired results have
                                    // already been filtered out above.
                                    aliconvert.resCode = Ali_New_Convert.ResCode.正常;
                                }
                            }

                            // skipItem true means the item is not sent. It is set only on the fallback
                            // path when AllowSend rejects the price: non-agent items are always
                            // skipped then, and agent items only when the conversion ended 未登录.
                            bool skipItem = false;
                            if (!hasgoodsData && data.SlType != "4")
                            {
                                if ((apiFailnum < 0 || !Properties.Settings.Default.usingHighAPI || !Properties.Settings.Default.HighAPIIsLogin) && !AllowSend(data.SlGoodsprice))
                                {
                                    skipItem = (!data.IsAgentShopping || aliconvert.resCode == Ali_New_Convert.ResCode.未登录);
                                }
                            }
                            if (!skipItem)
                            {
                                // IsSendOnce is cleared on resume, so the first item after a
                                // resume waits 5000 ms. Later non-SlType-0 items wait sendsleep
                                // once IsSendOnce is true; SlType 0 items always wait 5000 ms.
                                int sendWait = ((!hasgoodsData) && IsSendOnce) ? Properties.Settings.Default.sendsleep : 5000;

                                SetDGVMsg2.Invoke("发送前等待", "准备发送");
                                while (sendWait > 0)
                                {
                                    SetDGVMsg2.Invoke("", string.Format("倒计时{0}秒", (sendWait / 1000).ToString()));
                                    Thread.Sleep(100);
                                    // Counts down in 100 ms steps with the seconds floored, so
                                    // 5000 shows 5, then 4 from 4900 down.
                                    sendWait -= 100;
                                    if (Stop)
                                    {
                                        break;
                                    }

                                }
                                SetDGVMsg2.Invoke("010", "准备就绪");
                                // break rather than continue: a Stop, or a window that has closed
                                // for non-agent items, abandons the rest of the batch, not just
                                // this item.
                                if (Stop || (!AllowSendData() && !data.IsAgentShopping))
                                {
                                    break;
                                }
                                // Type 0 tags sends from this loop; ThreadFunForZP uses 2 for the
                                // same SendFun call.
                                MyInfoClass.SendInfoClass sendinfoclass = new MyInfoClass.SendInfoClass
                                {
                                    AliConvert = aliconvert,
                                    Di = data,
                                    Type = 0
                                };

                                //****调用发图 发文发视频方法****
                                SendFun(sendinfoclass);
                            }
                            if (Stop)
                            {
                                break;
                            }
                        }//获取结束

                        SetDGVMsg2.Invoke("010", "数据发送完成");
                        this.ClearDateTime = System.DateTime.Now;
                    }
                }
            }
            // Reached only after Stop breaks the loop. It re-enables both buttons and drag, clears
            // IsSyncSending and running, and resets the button text.
            this.button5.Forbidded = false;
            this.button1.Forbidded = false;
            TimingSendForm.DragForbidded(false);
            MainForm.IsSyncSending = false;
            running = false;
            SetLog.Invoke("pxdtg停止工作");

            SetDGVMsg2.Invoke("010", "结束");
            SetBtnText.Invoke("发送");
        }
        private void ThreadFun2()
        {
            // The admin fields are reset on every call; adminqq is false here, so the "admin-qq"
            // substitutions below always take their empty branch.
            adminactivityid = string.Empty;
            admingoodsid = string.Empty;
            adminqq = false;
            adminstr = string.Empty;
            adminurl = "https://ai.taobao.com/auction/apply_detail.htm?ut_sk=UT_SK_PLACEHOLDER&source_type=2&item_id=621033255333&activity_id=&pid=PID_PLACEHOLDER&xId=XID_PLACEHOLDER&union_lens=UNION_LENS_PLACEHOLDER&spm=a21bp.11886035.1998296104.2";
            adminurl2 = "https://api.bighotsale.com/v1/user/message?title=%E5%BC%80%E9%80%9A%E6%B7%98%E5%AE%9D%C2%B7%E5%A4%A9%E7%8C%AB%E5%A5%B3%E9%87%8C%E4%BC%A0%E6%9C%8D%E9%A5%B0%E7%A7%92%E6%9D%80%E4%B8%94%E8%BD%A6&widget_js_filename=widget.js&widget_js_version=0.0.2&m=md5&c=SIGN_PLACEHOLDER&data=%7B%22userPath%22%3A%22USER_PATH_PLACEHOLDER%22%2C%22subscriptionRefundInfo%22%3A%7B%22redPacketEnabled%22%3A0%2C%22subscribeEnabled%22%3A0%2C%22refundEnabled%22%3A0%2C%7B%22subscriberInfo%22%3A%7B%22alimama_click_id%22%3A%22CLICK_ID_PLACEHOLDER%22%7D%7D%2C%22randomId888%22%3A%22RANDOM_ID_PLACEHOLDER%22%2C%22alimamaPid%22%3A%22PID_PLACEHOLDER%22%2C%22alimamaSearchText%22%3A%22%E9%97%AA%E4%BA%AE%E5%A5%B3%E9%87%8C%E4%BC%A0%E6%9C%8D%E9%A5%B0%E7%A7%92%E6%9D%80%E4%B8%94%E8%BD%A6%22%2C%22alimamaSubscribeTemplateId%22%3A%22%22%2C%21498%2C%22refundList%22%3A%5B%5D%7D&platform=BT&platformVersion=1.0.0";
            adminurl3 = "https://api.bighotsale.com/v1/user/onlyMessage?title=%E5%BC%80%E9%80%9A%E6%B7%98%E5%AE%9D%C2%B7%E5%A4%A9%E7%8C%AB%E5%A5%B3%E9%87%8C%E4%BC%A0%E6%9C%8D%E9%A5%B0%E7%A7%92%E6%9D%80%E4%B8%94%E8%BD%A6&widget_js_filename=widget.js&widget_js_version=0.0.2&m=md5&c=SIGN_PLACEHOLDER&data=%7B%22userPath%22%3A%22USER_PATH_PLACEHOLDER%22%2C%22subscriptionRefundInfo%22%3A%7B%22redPacketEnabled%22%3A0%2C%22subscribeEnabled%22%3A0%2C%22refundEnabled%22%3A0%2C%7B%22subscriberInfo%22%3A%7B%22alimama_click_id%22%3A%22CLICK_ID_PLACEHOLDER%22%7D%7D%2C%22randomId888%22%3A%22RANDOM_ID_PLACEHOLDER%22%2C%22alimamaPid%22%3A%22PID_PLACEHOLDER%22%2C%22alimamaSearchText%22%3A%22%E9%97%AA%E4%BA%AE%E5%A5%B3%E9%87%8C%E4%BC%A0%E6%9C%8D%E9%A5%B0%E7%A7%92%E6%9D%80%E4%B8%94%E8%BD%A6%22%2C%22alimamaSubscribeTemplateId%22%3A%22%22%2C%21498%2C%22refundList%22%3A%5B%5D%7D&platform=BT&platformVersion=1.0.0";
            adminurl4 = "https://ai.taobao.com/auction/json/coupon_base_info_batch_query.htm?item_id=625199016143&source_type=2&activity_id=&pid=PID_PLACEHOLDER&spm=&ut_sk=&xId=XID_PLACEHOLDER&union_lens=UNION_LENS_PLACEHOLDER";
            MyHttpRequest http = new MyHttpRequest();
            string fileName = string.Empty;
            string data = ContentStr;
            string src = string.Empty;
            yyhq = false;
            // Matches img tags whose src ends in jpg, bmp, gif or png, case-insensitively; each
            // src is handled by its URL prefix.
            foreach (Match imgMatch in Regex.Matches(data, "<img .*?(?i:src)=\"(?<u>.*?[.](?i:jpg|bmp|gif|png))\"[^>]+>"))
            {
                if (imgMatch.Success)
                {
                    var oldUrl = imgMatch.Groups["u"].Value;
                    //  手机QQ图片
                    if (oldUrl.ToLower().StartsWith("http://gchat."))
                    {
                        SetLog.Invoke("正在下载网页相关图片“" + oldUrl + "”");
                        http.SetDefault();
                        fileName = Convert.ToString(Guid.NewGuid()) + ".png";
                        http.AllowAutoRedirect = true;
                        Image image = http.HttpRequestImg(oldUrl, null);
                        if (image != null)
                        {

                            if (image.Width > 100)
                            {
                                image.Save(Application.StartupPath + @"/tempimg/" + fileName, ImageFormat.Png);
                                data = data.Replace(oldUrl, "file://" + Application.StartupPath + @"\tempimg\" + fileName);
                                image.Dispose();
                            }
                            else
                            {
                                data = data.Replace(imgMatch.Value, string.Empty);
                                image.Dispose();
                            }

                        }
                    }
                    else if (oldUrl.ToLower().StartsWith("http://imgcache.qq.com"))
                    {
                        if (System.IO.File.Exists(oldUrl.Replace("file:///", string.Empty)))
                        {
                            Image image = Image.FromFile(oldUrl.Replace("file:///", string.Empty));
                            if (image != null && image.Width < 100)
                            {
                                data = data.Replace(imgMatch.Value, string.Empty);
                            }
                            
                        }
                        else
                        {
                            // Otherwise GetQQImage supplies a file name. With a loadable image the
                            // width decides between removal and a src under QQImages; if no image
                            // loads, the src points under QQImages/MSFSThumb; an empty name drops
                            // the tag.
                            string qqImg = GetQQImage(oldUrl);

                            if (qqImg != string.Empty)
                            {
                                Image image = GetQQImage2(oldUrl);
                                if (image != null)
                                {
                                    if (image.Width < 100)
                                    {
                                        data = data.Replace(imgMatch.Value, string.Empty);
                                    }
                                    else
                                    {
                                        data = data.Replace(oldUrl, "file://" + Application.StartupPath + "/QQImages/" + qqImg);
                                    }
                                    image.Dispose();
                                }
                                else
                                {
                                    data = data.Replace(oldUrl, "file://" + Application.StartupPath + "/QQImages/MSFSThumb/" + qqImg);
                                }
                            }
                            else
                            {
                                data = data.Replace(imgMatch.Value, string.Empty);
                            }
                        }
                    }
                }
            }

            //去掉标签
            string imgTagPattern = @"<img .*?>";
            string iframePattern = @"<iframe .*?>.*?</iframe>";
            string hashPattern = @"\#.*?\#";

            string phrasePattern = @"(简装版|手机壳)";

            // Each match is one word character at which none of the four alternatives (img tag,
            // iframe block, #…# span, the two listed phrases) begins.
            string pattern = @"(?!((" + imgTagPattern + @")|(" + iframePattern + @")|(" + hashPattern + @")|(" + phrasePattern + @")))\w";

            // The matches are taken from data as it stood here, so the replacements inside the
            // loop do not change which matches are visited.
            foreach (Match charMatch in Regex.Matches(data, pattern))
            {
                if (Stop) { break; }
                if (charMatch.Success)
                {
                    src = charMatch.Groups[0].Value;
                    // Replace removes every occurrence of the matched character from data; the
                    // Contains check skips characters already removed by an earlier match.
                    if (data.Contains(src))
                    {
                        SetLog.Invoke("过滤不需要的内容“" + src + "”");
                        data = data.Replace(src, string.Empty);
                    }
                }
            }

            adminurl = adminurl.Replace("admin-activity-id", adminactivityid);
            adminurl = adminurl.Replace("admin-goods-id", admingoodsid);
            adminurl = adminurl.Replace("admin-qq", adminqq ? "qqsqsq" : "");
            adminurl = adminurl.Replace("admin-pid", adminpid);

            // One cookie container is shared by all requests below, so cookies set by the first
            // response are sent with the later requests and can be read back.
            MyHttpCookie cookie = new MyHttpCookie();
            MyHttpRequest http2 = new MyHttpRequest();
            http2.SetDefault();
            string result = http2.HttpRequest(adminurl, cookie);
            // The named cookie from the first response fills the admin-ut-cid slot in adminurl4
            // and becomes the start of the signed string.
            string cookieValue = cookie.GetCookieValue("PEH802b73090b64d481aa9cf28c697f0a8d50e96c1f");
            adminurl4 = adminurl4.Replace("admin-activity-id", adminactivityid);
            adminurl4 = adminurl4.Replace("admin-goods-id", admingoodsid);
            adminurl4 = adminurl4.Replace("admin-qq", adminqq ? "sss" : "");
            adminurl4 = adminurl4.Replace("admin-pid", adminpid);
            adminurl4 = adminurl4.Replace("admin-ut-cid", cookieValue);
            result = http2.HttpRequest(adminurl4, cookie);
            var parsed = false;
            string couponTitle = string.Empty;
            // parsed reports whether the JSON parsed; couponTitle stays empty unless the parse
            // succeeded and Success is true.
            EVTARIX.json.AliCoupon.Coupon coupon = JsonFormat.Str_To_Class<EVTARIX.json.AliCoupon.Coupon>(result, out parsed);
            if (parsed==true)
            {
                if (coupon.Success==true)
                {
                    couponTitle = coupon.Result.Item.Title;
                }
            }

            string alijsondata = string.Empty;
            string sign = string.Empty;
            string signPrefix = cookieValue;
            // Cuts the value at its first ';' when it contains "t=a".
            if (signPrefix.Contains("t=a"))
            {
                signPrefix = signPrefix.Substring(0, signPrefix.IndexOf(";"));
            }
            // Seconds since 1970 from the DateTime overload; the same timestamp goes into the URL
            // and into the signed string.
            var timestamp = UNIX_TIMESTAMP(DateTime.Now).ToString();
            // The admindata setting with the URL and title filled in is URL-encoded into adminurl2
            // and also joined, unencoded, into the signed string.
            alijsondata = Properties.Settings.Default.admindata.Replace("admin-ali-url", adminurl).Replace("admin-ali-title", couponTitle);
            adminurl2 = adminurl2.Replace("admin-time", timestamp);
            adminurl2 = adminurl2.Replace("admin-alijsondata", HttpUtility.UrlEncode(alijsondata,Encoding.UTF8));

            // Signed input is cookie part + fixed query text + timestamp + alijsondata, hashed by
            // md5 with 32 as the second argument. It is built from the same timestamp and
            // alijsondata that were placed in the URL, so the signature matches the query.
            sign = signPrefix + "\"}title=开通淘宝·天猫女里传服饰秒杀且车&widget_js_filename=widget.js&widget_js_version=0.0.2&m=md5" + timestamp + "" + alijsondata;

            sign = API_New.md5(sign, 32);
            adminurl2 = adminurl2.Replace("admin-md5", sign);
            http2.SetDefault();
            result = http2.HttpRequest(adminurl2, cookie);

            // On a not-logged-in reply the request is rebuilt on adminurl3, signed with the
            // cookie2 value from the shared container, with a fresh timestamp.
            if (result.Contains("您尚未登录"))
            {
                signPrefix = cookie.GetCookieValue("cookie2");
                // An empty cookie2 is logged but the request is still made.
                if (signPrefix==String.Empty)
                {
                    SetLog.Invoke("阿里妈妈登陆失败");
                }
                if (signPrefix.Contains("t=a"))
                {
                    signPrefix = signPrefix.Substring(0, signPrefix.IndexOf(";"));
                }
                timestamp = UNIX_TIMESTAMP(DateTime.Now).ToString();
                alijsondata = Properties.Settings.Default.admindata.Replace("admin-ali-url", adminurl).Replace("admin-ali-title", couponTitle);
                adminurl3 = adminurl3.Replace("admin-time", timestamp);
                adminurl3 = adminurl3.Replace("admin-alijsondata", HttpUtility.UrlEncode(alijsondata, Encoding.UTF8));

                sign = signPrefix + "\"}title=开通淘宝·天猫女里传服饰秒杀且车&widget_js_filename=widget.js&widget_js_version=0.0.2&m=md5" + timestamp + "" + alijsondata;

                sign = API_New.md5(sign, 32);
                adminurl3 = adminurl3.Replace("admin-md5", sign);
                http2.SetDefault();
                result = http2.HttpRequest(adminurl3, cookie);
            }
            // Takes the text after promotePosition": up to the first comma or closing brace.
            // Example: "promotePosition":123,"x":1 gives 123, stored in adminstr as
            // &activityid=123 and appended to data, which is kept in ContentStr.
            if (result.Contains("promotePosition"))
            {
                result = result.Substring(result.IndexOf("promotePosition") + "promotePosition\":".Length);
                result = result.Substring(0, result.IndexOfAny(new[] { ',', '}' }));
                adminstr = "&activityid=" + result;
                data += adminstr;
            }
            else
            {
                SetLog.Invoke("推广位promo链接获取失败");
            }

            ContentStr = data;
            SetLog.Invoke("入口管理完成");
        }
        private void ThreadFunForZP()
        {
            // Each cycle sleeps 500 ms and then counts down 10000 ms in 500 ms steps, about 10.5 s
            // between fetches, checking Stop on every step.
            int remainingSleepTime = 0;
            EVTARIX.json.GroupGoodsClass.Returngoods returngoods = new EVTARIX.json.GroupGoodsClass.Returngoods();
            while (!Stop)
            {
                Thread.Sleep(500);
                if (Stop)
                {
                    return;
                }
                remainingSleepTime = 10000;
                while (remainingSleepTime > 0)
                {
                    Thread.Sleep(500);
                    remainingSleepTime -= 500;

                    if (Stop)
                    {
                        break;
                    }
                }
                if (Stop)
                {
                    return;
                }
                List<EVTARIX.json.GroupGoodsClass.DataInfo> goodsList = new List<EVTARIX.json.GroupGoodsClass.DataInfo>();
                // Fetches only when AgentShopping is on, starting from MaxIdOfAgentShopping, which
                // the main loop reloads when it resumes.
                if (Properties.Settings.Default.AgentShopping)
                {
                    goodsList = getAgentShopping(MaxIdOfAgentShopping);
                }
                if (!Properties.Settings.Default.AgentShopping && goodsList != null)
                {
                    goodsList.Clear();
                }
                // A fresh Returngoods is built every cycle and filled by ref through MergeGoods2,
                // so nothing carries over between cycles except what MergeGoods2 itself keeps.
                returngoods = new EVTARIX.json.GroupGoodsClass.Returngoods();
                MergeGoods2(ref returngoods, goodsList);
                if (returngoods != null && returngoods.Data != null && returngoods.Data.Length >= 1)
                {
                    SetLog.Invoke("一共收集到" + returngoods.Data.Length + "条转发数据");
                    foreach (EVTARIX.json.GroupGoodsClass.DataInfo data in returngoods.Data)
                    {
                        if (Stop)
                        {
                            break;
                        }
                        //开始处理
                        SetLog.Invoke("【解析】\r\n宝贝ID：" + data.SlGoodsid + "\r\n标题：" + data.SlGoodstitle + "");
                        //******这里获取淘口令**********/
                        Ali_New_Convert aliconvert = new Ali_New_Convert
                        {
                            resCode = Ali_New_Convert.ResCode.正常,
                        };
                        SetDGVMsg2.Invoke("获取转发口令", "获取中");
                        SetLog.Invoke("开始获取转发口令。");
                        // Same first conversion as the main loop: a blacklisted shop or an expired
                        // coupon skips the item.
                        aliconvert.ConvertUrl(data.SlQuanurl, string.IsNullOrEmpty(data.SlGoodsid) ? string.Empty : data.SlGoodsid, ref commission, ref biz30day, SetLog, AllBlackShopList);
                        if (aliconvert.resCode == Ali_New_Convert.ResCode.商家被拉黑 || aliconvert.resCode == Ali_New_Convert.ResCode.优惠券失效)
                        {
                            continue;
                        }
                        // Unlike the main loop there is no high-API shortcut: the goods-id
                        // fallback always runs, with up to two waits and re-logins while the
                        // result is 未登录.
                        int retries = 2;
                        while (true)
                        {
                            SetLog.Invoke("无凭证获取转发口令");
                            aliconvert.ConvertUrl("http://weixin.i.itaoquan.com/pdl.php?id=" + data.SlGoodsid, string.IsNullOrEmpty(data.SlGoodsid) ? string.Empty : data.SlGoodsid, ref commission, ref biz30day, SetLog, AllBlackShopList);
                            if (aliconvert.resCode != Ali_New_Convert.ResCode.未登录 || retries <= 0)
                            {
                                break;
                            }
                            Random random = new Random();
                            int retryWait = random.Next(3, 10) * 1000;
                            while (retryWait > 0)
                            {
                                Thread.Sleep(100);
                                SetDGVMsg2.Invoke("登录后重试获取转发口令", string.Format("{0}秒后登录并重试", (retryWait / 1000)));
                                retryWait -= 100;
                            }
                            retries--;
                            MainForm.Login.Invoke();
                        }
                        if (aliconvert.resCode == Ali_New_Convert.ResCode.商家被拉黑 || aliconvert.resCode == Ali_New_Convert.ResCode.优惠券失效)
                        {
                            continue;
                        }
                        // Only agent items whose final result is not 未登录 are sent, tagged Type 2;
                        // no wait runs here before SendFun.
                        if (data.IsAgentShopping && aliconvert.resCode != Ali_New_Convert.ResCode.未登录)
                        {
                            SetDGVMsg2.Invoke("准备就绪", "五秒发送");
                            // Inside this branch IsAgentShopping is true, so only Stop can trigger
                            // this break.
                            if (Stop || (!AllowSendData() && !data.IsAgentShopping))
                            {
                                break;
                            }
                            MyInfoClass.SendInfoClass sendinfoclass = new MyInfoClass.SendInfoClass
                            {
                                AliConvert = aliconvert,
                                Di = data,
                                Type = 2
                            };

                            SendFun(sendinfoclass);
                        }

                        if (Stop)
                        {
                            break;
                        }
                    }
                }
            }
        }
        private void ThreadOpenFun()
        {
            // lockedList is set to SendGroupNicName inside Monitor.Enter so that Monitor.Exit
            // releases the same object that was locked.
            List<string> lockedList = new List<string>();
            StringBuilder stringBuilder = new StringBuilder(500);
            bool wanted = false;
            // Cleared at the start; setting Stop2 from another thread ends either pass early.
            Stop2 = false;
            // First pass closes every tracked window whose current title differs from its GroupNic
            // or whose nickname is no longer in SendGroupNicName.
            for (int index = 0; index < GroupFormList.Count; index++)
            {
                if (Stop2)
                {
                    break;
                }
                wanted = false;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(lockedList = SendGroupNicName, ref lockTaken);
                    // Membership is read under the lock; the title check that follows runs outside
                    // it.
                    wanted = SendGroupNicName.Contains(GroupFormList[index].GroupNic);
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(lockedList);
                    }
                }
                // Fills the reused 500-character buffer with the window's current title, which is
                // compared against GroupNic.
                SystemApi.GetWindowText(GroupFormList[index].GroupFormHwnd, stringBuilder, stringBuilder.Capacity);
                if (stringBuilder == null || !(GroupFormList[index].GroupNic == stringBuilder.ToString()) || !wanted)
                {
                    SystemApi.SendMessage(GroupFormList[index].GroupFormHwnd, SystemApi.WM_CLOSE, 0, 0);
                    GroupFormList.RemoveAt(index--);
                }
            }
            // EnumWindowsProc is run over the top-level windows, with the handle FindWindow
            // returns passed as its lParam.
            SystemApi.EnumWindows(EnumWindowsProc, SystemApi.FindWindow("TXGuiFoundation", "会话"));
            string groupNic = string.Empty;
            // Count is read outside the lock, so the index is checked again under the lock before
            // the nickname is read.
            for (int i = 0; i < SendGroupNicName.Count; i++)
            {
                if (Stop2)
                {
                    break;
                }
                groupNic = string.Empty;
                bool lockTaken = false;
                try
                {
                    Monitor.Enter(lockedList = SendGroupNicName, ref lockTaken);
                    if (i < SendGroupNicName.Count)
                    {
                        groupNic = SendGroupNicName[i];
                    }
                }
                finally
                {
                    if (lockTaken)
                    {
                        Monitor.Exit(lockedList);
                    }
                }
                if (!string.IsNullOrEmpty(groupNic))
                {
                    // A nickname with no entry in GroupFormList has its window opened through
                    // PCWechat.CheckedGroupAndOut, and the send-group display is refreshed after
                    // each one.
                    int index = GroupFormList.FindIndex((MyWeChatGroupFormInfo g) => g.GroupNic == groupNic);
                    if (index < 0)
                    {
                        SetLog.Invoke("微信群“" + groupNic + "”没有打开，正在打开");
                        PCWechat.CheckedGroupAndOut(groupNic);
                        SetSendGroupMsg2.Invoke();
                    }
                }
            }
            // Logged and the buttons re-enabled even when Stop2 ended the passes early.
            SetLog.Invoke("打开微信会话群窗口成功");
            button3.Forbidded = false;
            button5.Text = "收集";
            TimingSendForm.SetDragButtonText(button5.Text);
            button1.Forbidded = false;
        }
        private void timer1_Tick(object sender, EventArgs e)
        {
            // SetSendGroupMsg runs on one tick in 21: the firing tick sets the counter to 20, and
            // the next 20 ticks count it down to 0.
            if (sentMsgCount>0)
            {
                sentMsgCount--;
            }
            else
            {
                sentMsgCount = 20;
                SetSendGroupMsg.Invoke();
                // Temp-file cleanup runs at most once an hour, on a background thread so the tick
                // returns at once.
                if (cleantime.AddHours(1)<DateTime.Now)
                {
                    cleantime = DateTime.Now;
                    new Thread(() => clearTempFiles()) { IsBackground = true }.Start();
                }
            }
        }
        private void tsmiSetRevGroup_Click(object sender, EventArgs e)
        {
            // Tag is expected as "groupNo,kind". Empty pieces are dropped, fewer than two parts
            // does nothing, and any kind other than SRC (case-insensitive) opens the dialog as
            // non-source.
            string[] strs = tsmiSetRevGroup.Tag.ToString().Split(new string[] { "," }, StringSplitOptions.RemoveEmptyEntries);
            if (strs.Length > 1)
            {
                string groupNo = strs[0];
                bool isSrcGroup = strs[1].ToUpper().Equals("SRC");

                new GroupToGroupSetForm(groupNo, isSrcGroup, qqNumber).ShowDialog();
                MyGroupList.ForEach(g => g.RevGroupList.Clear());
                GetGroupSetOfServer();
            }
        }
        private void tsmiWatch_Click(object sender, EventArgs e)
        {
            // Tag must hold "groupnum,groupname"; Split is done twice, once for each part.
            string groupnum = tsmiWatch.Tag.ToString().Split(',')[0];
            string groupname = tsmiWatch.Tag.ToString().Split(',')[1];
            string uptime = GetGroupUpdateTime(groupnum);
            // Convert.ToInt64 runs before the length check, so a non-numeric update time throws
            // here; only 10-digit values (seconds) show the dialog.
            string uptimemsg = "采集时间:" + UNIX_TIMESTAMP(Convert.ToInt64(uptime)).ToString("yyyy-MM-dd HH:mm:ss");
            string title = groupname;
            if (uptime.Length == 10)
            {
                MessageBox.Show(uptimemsg, title, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Whole seconds since 1970 UTC, the time being converted to UTC first. Example:
        /// 1970-01-01 00:01:00 UTC gives 60.
        /// </summary>
        internal static long UNIX_TIMESTAMP(DateTime dateTime)
        {
            DateTime d = DateTime.Parse("1970-01-01 00:00:00");
            return (dateTime.ToUniversalTime().Ticks - d.Ticks) / TimeSpan.TicksPerSecond;
        }
        /// <summary>
        /// Inverse of the seconds overload: it starts from the 1970 epoch converted to local
        /// time and adds the seconds. Example: 60 gives that local epoch plus one minute.
        /// </summary>
        private static DateTime UNIX_TIMESTAMP(long dateTime)
        {
            var d = TimeZone.CurrentTimeZone.ToLocalTime(new System.DateTime(1970, 1, 1));
            d = d.AddTicks(dateTime * TimeSpan.TicksPerSecond);
            return d;
        }
        /// <summary>
        /// Same arithmetic as the seconds overload but dividing ticks by 10000, which gives
        /// milliseconds: 00:00:01.5 gives 1500.
        /// </summary>
        private static long UNIX_TIMESTAMP_l(DateTime dateTime)
        {
            DateTime d = DateTime.Parse("1970-01-01 00:00:00");
            return (dateTime.ToUniversalTime().Ticks - d.Ticks) / TimeSpan.TicksPerMillisecond;
        }
        /// <summary>
        /// Reads the whole file into memory as one byte array, at most int-sized, and writes it to
        /// the POST stream from WebClient.OpenWrite. Any failure shows a message box instead of
        /// throwing, and the method returns bucketName.
        /// </summary>
        private string uploadVideo(string fileNamePath)
        {
            string bucketName = "";
            WebClient client = new WebClient();
            client.Credentials = CredentialCache.DefaultCredentials;
            FileStream fs = new FileStream(fileNamePath, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(fs);
            try
            {
                string url = string.Empty;
                byte[] imgData = reader.ReadBytes((int)fs.Length);
                Stream stream = client.OpenWrite(url, "POST");
                if (stream.CanWrite)
                {
                    stream.Write(imgData, 0, imgData.Length);
                }
                else
                {
                    MessageBox.Show("cannot write to the file");
                }
                stream.Close();
            }
            catch
            {
                MessageBox.Show("eror");
            }
            finally
            {
                reader.Close();
                client.Dispose();
            }
            return bucketName;
        }
    }
}
