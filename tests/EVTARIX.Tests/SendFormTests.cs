using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Text;
using EVTARIX.json;
using EVTARIX.json.MyClass3;
using EVTARIX.MyClass;
using Xunit;

namespace EVTARIX.Tests
{
    // The auto-send page against the vendor stand-in (vendor-test-data.json), the affiliate
    // stand-in (affiliate-test-data.json) and the chat-client stand-in, which "runs" while
    // $EVTARIX_CHAT_DIR/client.pid names a live process (here the test process itself).
    public class SendFormTests : IDisposable
    {
        internal const string PidA = "mm_101010101_1001_2001", PidB = "mm_101010101_1001_2002";
        internal readonly List<string> Log = new List<string>();
        internal readonly string ChatDir = Path.Combine(Path.GetTempPath(), "evtarix-chat-" + Guid.NewGuid().ToString("N"));
        internal readonly SendForm Page;
        private static readonly string SavedSendWindows = Path.Combine(Application.StartupPath, "设置", "SendGroupNicName.txt");
        private static readonly string ReceiveGroups = Path.Combine(Application.StartupPath, "设置", "DefaultUinList.txt");
        private static readonly string GroupAdzones = Path.Combine(Application.StartupPath, "GroupAdzoneList.ini");

        public SendFormTests()
        {
            Directory.CreateDirectory(ChatDir);
            Environment.SetEnvironmentVariable("EVTARIX_CHAT_DIR", ChatDir);
            File.WriteAllText(Path.Combine(ChatDir, "client.pid"), Process.GetCurrentProcess().Id.ToString());
            MainForm.SetLog = s => { lock (Log) Log.Add(s); };
            MainForm.SetMessage = s => { };
            MainForm.ShowLoginGuideForm = (v, m) => { };
            MainForm.Login = () => { };
            TimingSendForm.SetDragButtonText = s => { };
            TimingSendForm.DragForbidded = b => { };
            File.Delete(SavedSendWindows);
            Page = new SendForm();
            Priv.Set(Page, "groupAdzoneList", new List<MyWeChatGroupFormInfo>
            {
                Adzone("好物分享群", PidA), Adzone("优惠券群", PidB)
            });
        }

        public void Dispose()
        {
            File.Delete(Path.Combine(ChatDir, "client.pid"));
            _ = SendForm.PCWechat.Hwnd; // closes the stand-in's windows
            Page.Dispose();
            MainForm.AliIsLogin = false;
            MainForm.AliCookie.CookieList.Clear();
            Properties.Settings.Default.Reload();
            KeywordsSetForm.Keywords.Clear();
            Directory.Delete(ChatDir, true);
            File.Delete(SavedSendWindows);
            File.Delete(ReceiveGroups);
            File.Delete(GroupAdzones);
            MainForm.DefaultAdzone = null;
        }

        private static MyWeChatGroupFormInfo Adzone(string group, string pid)
        {
            return new MyWeChatGroupFormInfo { GroupNickname = group, AdzonePid = pid, GuideId = "1001", GuideName = "微信导购A", UsageType = SlRobot.usageTypeValue.getIndex };
        }

        internal string Record(string group)
        {
            string path = Path.Combine(ChatDir, group + ".txt");
            return File.Exists(path) ? File.ReadAllText(path) : string.Empty;
        }

        internal string[] Logged()
        {
            lock (Log) return Log.ToArray();
        }

        // The send-window names as typed into the page and saved with its button.
        internal void SetSendWindows(params string[] names)
        {
            Priv.Get<TextBox>(Page, "textBox4").Lines = names;
            Priv.Call(Page, "button1_Click", null, EventArgs.Empty);
        }

        // J3: the collect button, waiting for its worker thread.
        internal List<MyWeChatGroupFormInfo> Collect()
        {
            Priv.Call(Page, "button5_Click", null, EventArgs.Empty);
            Priv.Get<Thread>(Page, "ThreadOpen").Join();
            return Priv.Get<List<MyWeChatGroupFormInfo>>(Page, "GroupFormList");
        }

        // Runs act while a timer hands the modal dialog it opens to onDialog, then closes it
        // and any box that dialog opens; gives that dialog.
        internal static Form WithModal(Action act, Action<Form> onDialog = null)
        {
            Form seen = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal);
                if (modal == null || modal == seen) return;
                if (seen != null) { modal.Close(); return; }
                seen = modal;
                modal.BeginInvoke(new Action(() => { onDialog?.Invoke(modal); modal.Close(); }));
            };
            timer.Start();
            act();
            timer.Stop();
            return seen;
        }

        // Logs in at the affiliate stand-in, collects the two send windows and fills the
        // source-group grid through the page's Load.
        internal void Ready()
        {
            Assert.True(AffiliateTests.LogIn("secret123", out _));
            MainForm.AliIsLogin = true;
            MainForm.DefaultAdzone = null;
            SetSendWindows("好物分享群", "优惠券群");
            Collect();
            Priv.Call(Page, "SendForm_Load", null, EventArgs.Empty);
        }

        // What the affiliate stand-in gives for the cup in one group's ad zone.
        internal static AliUrlTrans.Data Link(string pid)
        {
            return new Ali_New_Convert().Transform(Ali_New_Convert.ItemUrl("600000000001"), "1001", pid, MainForm.AliCookie);
        }

        internal static string Title(IntPtr hwnd)
        {
            var text = new StringBuilder(500);
            SystemApi.GetWindowText(hwnd, text, text.Capacity);
            return text.ToString();
        }

        internal static bool Until(Func<bool> done, int seconds)
        {
            for (int i = 0; i < seconds * 10 && !done(); i++) Thread.Sleep(100);
            return done();
        }

        [Fact]
        public void CollectRegistersTheWantedWindowsOpensTheMissingOneAndClosesOthers()
        {
            SendForm.PCWechat.CheckedGroupAndOut("好物分享群");
            SendForm.PCWechat.CheckedGroupAndOut("闲聊群");
            SetSendWindows("好物分享群", "优惠券群");
            List<MyWeChatGroupFormInfo> found = Collect();
            Assert.Equal(new[] { "好物分享群:" + PidA, "优惠券群:" + PidB }, found.Select(g => g.GroupNic + ":" + g.AdzonePid));
            Assert.All(found, g => Assert.Equal(g.GroupNic, Title(g.GroupFormHwnd)));
            Assert.Equal(IntPtr.Zero, SystemApi.FindWindow("TXGuiFoundation", "闲聊群"));
            Assert.Equal("收集", Priv.Get<Control>(Page, "button5").Text);
        }

        [Fact]
        public void ACollectedGroupWithoutASettingGetsTheDefaultAdzoneKeptInTheFile()
        {
            Priv.Set(Page, "groupAdzoneList", new List<MyWeChatGroupFormInfo> { Adzone("好物分享群", PidA) });
            MainForm.DefaultAdzone = new Ali_Guide.GuidePage { GuideId = "1001", GuideName = "微信导购A", AdzonePid = PidB, AdzoneName = "默认" };
            SetSendWindows("好物分享群", "优惠券群");
            Assert.Equal(new[] { PidA, PidB }, Collect().Select(g => g.AdzonePid));
            Assert.Equal(new[] { "好物分享群", "优惠券群" }, SendForm.groupAdzoneFormList().Select(g => g.GroupNickname));
            Assert.Contains("优惠券群!,默认!," + PidB + "!,1001!,微信导购A", File.ReadAllLines(GroupAdzones));
        }

        [Fact]
        public void RefreshShowsFoundWindowsAndDropsTheUnwantedOne()
        {
            SetSendWindows("好物分享群", "优惠券群");
            Collect();
            for (int i = 0; i < 21; i++) Priv.Call(Page, "timer1_Tick", null, EventArgs.Empty);
            DataGridView grid = Priv.Get<DataGridView>(Page, "dataGridView2");
            Assert.Equal(new[] { "已找到句柄", "已找到句柄" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
            IntPtr hwnd = SystemApi.FindWindow("TXGuiFoundation", "优惠券群");
            SetSendWindows("好物分享群");
            Assert.Equal(new object[] { "好物分享群" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value));
            Assert.Equal("", Title(hwnd));
            Assert.Equal("已找到句柄【1】个群", Priv.Get<Control>(Page, "label17").Text);
        }

        [Fact]
        public void EachRefusalLogsItsMessage()
        {
            Properties.Settings.Default.AgentShopping = false;
            Func<string> refused = () => { Assert.False((bool)Priv.Call(Page, "StartSend")); return Logged().Last(); };
            Assert.Equal("账号密码未填写，请点击登录框内的填写账号密码按钮进入账号管理界面，配置计划再来发送", refused());
            Assert.Equal(10000, Page.Location.X);
            MainForm.AliIsLogin = true;
            Assert.Equal("没有选择任何目标群...", refused());
            Priv.Call(Page, "SendForm_Load", null, EventArgs.Empty);
            Priv.Get<DataGridView>(Page, "dataGridView1").Rows[0].Cells[0].Value = true;
            Assert.Equal("请先选择需要自动发送的群窗口...", refused());
            SetSendWindows("好物分享群");
            File.Delete(Path.Combine(ChatDir, "client.pid"));
            Assert.Equal("请重新登录微信再试试吧...", refused());
            File.WriteAllText(Path.Combine(ChatDir, "client.pid"), Process.GetCurrentProcess().Id.ToString());
            Form box = WithModal(() => refused());
            Assert.Equal("开启群管理构造时，请先打开管理群，否则无法构造...", Priv.Get<string>(box, "msgbox_text"));
            Collect();
            Priv.Get<List<MyWeChatGroupFormInfo>>(Page, "groupAdzoneList")[1].GuideId = "";
            Assert.Equal("代言人或者推广位参数配置有误，此错误还可能在后续出现，如实在未找到原因，可在工具中心下载群代言人来尝试解决..", refused());
            Assert.Null(Priv.Get<Thread>(Page, "ThreadWork"));
        }

        [Fact]
        public void SendPostsEachOfferIntoEachGroupWithItsOwnLinkAndStopsOnTheSecondPress()
        {
            Properties.Settings.Default.AgentShopping = false;
            Properties.Settings.Default.SyncSpeed = 500;
            Properties.Settings.Default.sendsleep = 100;
            Properties.Settings.Default.CheckKeywords = true;
            KeywordsSetForm.Keywords.Add("广告");
            Ready();
            SendTicked(row => true);
            Assert.Equal("发送", Priv.Get<Control>(Page, "button3").Text);
            foreach (var (group, pid) in new[] { ("好物分享群", PidA), ("优惠券群", PidB) })
            {
                string record = Record(group);
                Assert.Equal(2, record.Split('\n').Count(l => l.StartsWith("保温杯") && l.EndsWith(Link(pid).ShortLinkUrl)));
                Assert.DoesNotContain("数据线", record);
                Assert.DoesNotContain("广告", record);
            }
            Assert.Contains("商家【线店】已被拉黑，不发送", Logged());
            Assert.Contains("包含屏蔽关键词【广告】，跳过", Logged());
            Assert.Contains("共收到2条", Priv.Get<DataGridView>(Page, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[3].Value));
        }

        // Sends the offers of the source-group rows that tick picks until the worker reports the
        // round done, then stops it with the second press.
        private void SendTicked(Func<DataGridViewRow, bool> tick)
        {
            var status = new List<string>();
            MainForm.SetMessage = s => { lock (status) status.Add(s); };
            foreach (DataGridViewRow row in Priv.Get<DataGridView>(Page, "dataGridView1").Rows) row.Cells[0].Value = tick(row);
            Priv.Call(Page, "button3_Click", null, EventArgs.Empty);
            Assert.True(Until(() => { lock (status) return status.Contains("数据发送完成"); }, 60));
            Priv.Call(Page, "button3_Click", null, EventArgs.Empty);
            Assert.True(Priv.Get<Thread>(Page, "ThreadWork").Join(10000));
        }

        // The first conversion finds the account logged out; the one after the re-login finds
        // the shop blacklisted.
        [Fact]
        public void AShopFoundBlacklistedAfterAReLoginIsNotPosted()
        {
            Properties.Settings.Default.AgentShopping = false;
            Properties.Settings.Default.SyncSpeed = 500;
            Properties.Settings.Default.sendsleep = 100;
            Ready();
            MainForm.AliCookie.CookieList.Clear();
            MainForm.Login = () => AffiliateTests.LogIn("secret123", out _);
            SendTicked(row => "10002".Equals(row.Cells[2].Value));
            Assert.Contains("联盟账号未登录", Logged());
            Assert.Contains("商家【线店】已被拉黑，不发送", Logged());
            Assert.DoesNotContain("数据线", Record("好物分享群") + Record("优惠券群"));
        }

        [Fact]
        public void AgentOrderReachesOnlyTheGroupOfItsPid()
        {
            Ready();
            Priv.Call(Page, "getMaxIdOfAgentShopping");
            var relay = new Thread(() => Priv.Call(Page, "ThreadFunForZP")) { IsBackground = true };
            relay.Start();
            bool sent = Until(() => Record("好物分享群").Contains(Link(PidA).TaoToken), 30);
            Priv.Set(Page, "Stop", true);
            relay.Join();
            Assert.True(sent);
            Assert.Contains("代购", Record("好物分享群"));
            Assert.Equal("", Record("优惠券群"));
        }

        // With no QQ account the choice goes to the file the send reads; the send of the source
        // group's offers then leaves the chosen window out, and the other source group's not.
        [Fact]
        public void ReceiveGroupsChosenForASourceGroupAreSavedShownAgainAndMetByItsSends()
        {
            Ready();
            Priv.Get<ToolStripItem>(Page, "tsmiSetRevGroup").Tag = "10001,SRC";
            Action open = () => Priv.Call(Page, "tsmiSetRevGroup_Click", null, EventArgs.Empty);
            Form dialog = WithModal(open, d =>
            {
                Priv.Get<CheckedListBox>(d, "clbGroups").SetItemChecked(1, true);
                Priv.Call(d, "lblOK_Click", null, EventArgs.Empty);
            });
            Assert.Equal("群【10001】的商品发送到以下群：", Priv.Get<Control>(dialog, "label1").Text);
            Assert.Equal(new[] { "好物分享群", "优惠券群" }, Priv.Get<CheckedListBox>(dialog, "clbGroups").Items.Cast<string>());
            Assert.Equal(new[] { "优惠券群" }, SendForm.MyGroupList.Find(g => g.Uin == "10001").RevGroupList);
            Assert.Equal(new[] { "优惠券群" }, Priv.Get<CheckedListBox>(WithModal(open), "clbGroups").CheckedItems.Cast<string>());
            foreach (string source in new[] { "10001", "10002" })
            {
                var offer = new GroupGoodsClass.DataInfo { SlGoodsid = "600000000001", SlGoodsurl = Ali_New_Convert.ItemUrl("600000000001"), SlGoodstitle = "保温杯", SlType = SlRobot.slTypeValue.product, SlGroupId = source };
                Priv.Call(Page, "SendFun", new MyInfoClass.SendInfoClass { AliConvert = new Ali_New_Convert(), Di = offer });
            }
            Assert.Equal(2, Record("好物分享群").Split(new[] { Link(PidA).TaoToken }, StringSplitOptions.None).Length - 1);
            Assert.Equal(1, Record("优惠券群").Split(new[] { Link(PidB).TaoToken }, StringSplitOptions.None).Length - 1);
        }

        // A chat-client event reaches its handler once.
        [Fact]
        public void AChatClientEventIsHandledOnce()
        {
            object client = Priv.Get<object>(Page, "qqClient");
            Priv.Get<EventHandler>(client, "ReceiveClusterIM")(client, EventArgs.Empty);
            Assert.Single(Logged(), "QQ事件：ReceiveClusterIM");
        }

        // A chat image is saved in the qq图片 folder under its address's last segment, with a GUID
        // in front when the address holds "uin=".
        [Fact]
        public void ADownloadedChatImageIsSavedUnderItsName()
        {
            string dir = Path.Combine(Application.StartupPath, "qq图片");
            Directory.CreateDirectory(dir);
            foreach (string url in new[] { "http://127.0.0.1:8701/?uin=1/a.png", "http://127.0.0.1:8701/?f=/b.png" })
            {
                string name = SendForm.GetQQImage(url);
                Assert.Equal(url.Contains("uin=") ? 37 : 5, name.Length);
                Assert.EndsWith(url.Substring(url.LastIndexOf('/') + 1), name);
                Assert.Contains("licence refused", File.ReadAllText(Path.Combine(dir, name)));
                File.Delete(Path.Combine(dir, name));
            }
        }

        [Fact]
        public void LastCollectionTimeIsShownOnlyForAGroupThatHasOne()
        {
            ToolStripItem watch = Priv.Get<ToolStripItem>(Page, "tsmiWatch");
            watch.Tag = "10001,好物分享群";
            Form box = WithModal(() => Priv.Call(Page, "tsmiWatch_Click", null, EventArgs.Empty));
            Assert.Equal("好物分享群", box.Text);
            Assert.Equal("采集时间:" + DateTimeOffset.FromUnixTimeSeconds(1765800000).LocalDateTime.ToString("yyyy-MM-dd HH:mm:ss"), Priv.Get<string>(box, "msgbox_text"));
            watch.Tag = "10002,优惠券群";
            Assert.Null(WithModal(() => Priv.Call(Page, "tsmiWatch_Click", null, EventArgs.Empty)));
        }

        [Fact]
        public void ScrollBarMovesTheGridByRows()
        {
            Page.Show();
            DataGridView grid = Priv.Get<DataGridView>(Page, "dataGridView1");
            for (int i = 0; i < 40; i++) grid.Rows.Add(false, "群" + i, i.ToString(), "", i.ToString(), false, false);
            SendForm.SetScroll(Priv.Get<Gdu.WinFormUI.GMVScrollBar>(Page, "gmvScrollBar1"), grid, Priv.Get<Panel>(Page, "panel1"));
            Assert.True(Priv.Get<Panel>(Page, "panel1").Visible);
            Priv.Get<Gdu.WinFormUI.GMVScrollBar>(Page, "gmvScrollBar1").Value = 10 * grid.RowTemplate.Height;
            Assert.Equal(10, grid.FirstDisplayedScrollingRowIndex);
        }

        [Fact]
        public void CtrlASelectsTheWholeSendWindowList()
        {
            TextBox box = Priv.Get<TextBox>(Page, "textBox4");
            box.Text = "好物分享群";
            Priv.Call(Page, "textBox4_KeyDown", box, new KeyEventArgs(Keys.A));
            Assert.Equal(0, box.SelectionLength);
            Priv.Call(Page, "textBox4_KeyDown", box, new KeyEventArgs(Keys.Control | Keys.A));
            Assert.Equal(box.Text.Length, box.SelectionLength);
        }

        [Fact]
        public void PriceLimitsAndTheDuplicateWindowHoldBackAnOffer()
        {
            Properties.Settings.Default.SendSetCheck2 = true;
            Properties.Settings.Default.SendSetValue2 = 20;
            Assert.False((bool)Priv.Call(Page, "AllowSend", "19.9"));
            Assert.True((bool)Priv.Call(Page, "AllowSend", "39.9"));
            Assert.Equal("商品价格19.9低于20元，不发送", Logged().Last());

            Properties.Settings.Default.SendSetCheck5 = true;
            Ready();
            var offer = new GroupGoodsClass.DataInfo { SlGoodsid = "600000000001", SlGoodsurl = Ali_New_Convert.ItemUrl("600000000001"), SlGoodstitle = "保温杯", SlType = SlRobot.slTypeValue.product };
            Assert.False((bool)Priv.Call(Page, "CheckDuplicateData", offer));
            Priv.Call(Page, "SendFun", new MyInfoClass.SendInfoClass { AliConvert = new Ali_New_Convert(), Di = offer });
            Assert.Contains(Link(PidB).TaoToken, Record("优惠券群"));
            Assert.True((bool)Priv.Call(Page, "CheckDuplicateData", offer));
        }
    }
}
