using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using EVTARIX.MyClass;
using Xunit;

namespace EVTARIX.Tests
{
    // The timed-plans page: its groups come from the auto-send page's lists, its sends go to the
    // chat-client stand-in, whose records are kept in a directory of this test's own.
    public class TimingSendFormTests : IDisposable
    {
        private readonly List<string> log = new List<string>();
        private readonly SendForm send = new SendForm();
        private readonly TimingSendForm page;
        private readonly string chatDir = Path.Combine(Path.GetTempPath(), "evtarix-chat-" + Guid.NewGuid().ToString("N"));

        public TimingSendFormTests()
        {
            MainForm.SetLog = s => { lock (log) log.Add(s); };
            TimingSendForm.PlanDataList.Clear();
            Directory.CreateDirectory(chatDir);
            File.WriteAllText(Path.Combine(chatDir, "client.pid"), Process.GetCurrentProcess().Id.ToString());
            Environment.SetEnvironmentVariable("EVTARIX_CHAT_DIR", chatDir);
            page = new TimingSendForm();
            _ = page.Handle;
        }

        public void Dispose()
        {
            page.Dispose();
            send.Dispose();
            TimingSendForm.PlanDataList.Clear();
            Environment.SetEnvironmentVariable("EVTARIX_CHAT_DIR", null);
            Directory.Delete(chatDir, true);
        }

        private T Get<T>(string name) => Priv.Get<T>(page, name);
        private DataGridView Plans => Get<DataGridView>("dataGridView2");
        private DataGridView Groups => Get<DataGridView>("dataGridView1");

        // The auto-send page's send groups, the first one with its window found.
        private void SendGroups(params string[] nicks)
        {
            SendForm.SendGroupNicNameFormList().AddRange(nicks);
            SendForm.GetGroupFormList().Add(new MyWeChatGroupFormInfo { GroupNic = nicks[0], GroupNickname = "Group " + nicks[0], GroupFormHwnd = new IntPtr(7) });
            TimingSendForm.SetSendGroupMsg();
        }

        private PlanInfo Save(string content, DateTime time, params int[] ticked)
        {
            foreach (int i in ticked) Groups.Rows[i].Cells[0].Value = true;
            Get<TextBox>("txtContent").Text = content;
            Get<DateTimePicker>("dateTimePicker1").Value = time;
            Priv.Call(page, "btnAdd_Click", null, EventArgs.Empty);
            return TimingSendForm.PlanDataList.LastOrDefault();
        }

        private void Click(int column, int row = 0)
        {
            Plans.CurrentCell = Plans.Rows[row].Cells[column];
            Priv.Call(page, "dataGridView2_CellContentClick", Plans, new DataGridViewCellEventArgs(column, row));
        }

        // Runs act while a timer answers the dialog it opens; returns what answer read from it.
        private static string Answer(Action act, Func<Form, string> answer)
        {
            string seen = null;
            var timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += (o, e) =>
            {
                Form dlg = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && (f is PreviewForm || f.GetType().Name == "MessageBoxForm"));
                if (dlg != null) { timer.Stop(); seen = answer(dlg); }
            };
            timer.Start();
            act();
            timer.Stop();
            return seen;
        }

        private static string MessageBoxText(Form box, string button)
        {
            string text = Priv.Get<string>(box, "msgbox_text");
            if (button == null) box.Close();
            else box.Controls.OfType<Button>().First(b => b.Text == button).PerformClick();
            return text;
        }

        private void RunTimer(Func<bool> until, int ms)
        {
            var timer = Get<System.Windows.Forms.Timer>("timer1");
            timer.Start();
            var watch = Stopwatch.StartNew();
            while (!until() && watch.ElapsedMilliseconds < ms) { Application.DoEvents(); Thread.Sleep(20); }
            timer.Stop();
            Get<Thread>("PlanThread")?.Join(5000);
            Application.DoEvents();
        }

        private string Record(string nick) => File.Exists(Path.Combine(chatDir, nick + ".txt")) ? File.ReadAllText(Path.Combine(chatDir, nick + ".txt")) : "";

        [Fact]
        public void ComposeStopsOnTheLostRequestTemplatesAndTheHiddenHashFormat()
        {
            Get<TextBox>("txtCouponUrl").Text = "https://uland.taobao.com/coupon/edetail?activityId=abc&itemId=123";
            Get<TextBox>("txtItemUrl").Text = "https://item.taobao.com/item.htm?id=123&activity_id=abc";
            Get<TextBox>("txtContent").Text = "old";
            Priv.Call(page, "btnConvert_Click", null, EventArgs.Empty);
            var watch = Stopwatch.StartNew();
            while (Get<Thread>("ConvertThread").IsAlive && watch.ElapsedMilliseconds < 20000) { Application.DoEvents(); Thread.Sleep(10); }
            // The start-fee lookup's addresses are lost, so the link reads as a bad coupon link; the
            // share-code request is signed with md5, whose hash format is hidden (API_New.md5).
            Assert.Contains("链接：https://item.taobao.com/item.htm?id=123&activity_id=abc优惠券地址错误", log);
            Assert.Contains(log, l => l.StartsWith("分析出错：") && l.Contains("MD5"));
            Assert.Equal("old", Get<TextBox>("txtContent").Text);
        }

        [Fact]
        public void CouponPageGivesItsCountAndAmount()
        {
            var server = new TcpListener(IPAddress.Loopback, 0);
            server.Start();
            new Thread(() =>
            {
                using (var c = server.AcceptTcpClient())
                {
                    c.GetStream().Read(new byte[4096], 0, 4096);
                    byte[] reply = Encoding.UTF8.GetBytes("HTTP/1.0 200 OK\r\n\r\nvar quanCount=50;{\"price\":\"20.00\"}");
                    c.GetStream().Write(reply, 0, reply.Length);
                }
            }).Start();
            var a = new object[] { "http://127.0.0.1:" + ((IPEndPoint)server.LocalEndpoint).Port + "/c", "1", "", "", "" };
            Priv.Call(page, "getInfoOfGoods_coupon", a);
            server.Stop();
            Assert.Equal(new object[] { "50", "20" }, new[] { a[3], a[4] });
        }

        [Fact]
        public void SplitContentKeepsTheRecommendationLabelWithoutItsTags()
        {
            var a = new object[] { "", "<p>推荐理由：</p>好物" };
            Priv.Call(page, "getSendSplitContent", a);
            Assert.Equal("推荐理由：好物", a[1]);
        }

        [Fact]
        public void GroupListMirrorsTheAutoSendPagesSendGroups()
        {
            SendGroups("g1", "g2");
            Assert.Equal(new[] { "g1:Group g1", "g2:" }, Groups.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + ":" + r.Cells[2].Value));
            SendForm.SendGroupNicNameFormList().Remove("g1");
            TimingSendForm.SetSendGroupMsg();
            Assert.Equal(new object[] { "g2" }, Groups.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value));
        }

        [Fact]
        public void SaveStoresThePlanWithItsTickedGroupsAndListsIt()
        {
            SendGroups("g1", "g2");
            Get<TextBox>("txtTitle").Text = "早安";
            Get<CheckBox>("chbRepeat").Checked = true;
            Get<TextBox>("txtInterval").Text = "2";
            DateTime time = DateTime.Today.AddHours(25);
            PlanInfo p = Save("好物推荐", time, 1);
            Assert.Equal(new object[] { "早安", "好物推荐", time, true, 2, "g2" }, new object[] { p.PlanName, p.SendContent, p.SendTime, p.Repeat, p.SendSpeed, string.Join(",", p.GroupList) });
            Assert.Equal(new object[] { 1, "🔄早安", "预览", time.ToString("yyyy/MM/dd HH:mm:ss"), "0/0", "手动取消", "手动激活" },
                new[] { 0, 1, 2, 3, 5, 8, 9 }.Select(c => Plans.Rows[0].Cells[c].Value));
            Assert.Equal("", Get<TextBox>("txtContent").Text);
        }

        [Fact]
        public void SaveIsRefusedWithNoGroupOrNoContent()
        {
            SendGroups("g1");
            string noGroup = Answer(() => Save("text", DateTime.Now.AddHours(1)), b => MessageBoxText(b, null));
            string noContent = Answer(() => Save(" ", DateTime.Now.AddHours(1), 0), b => MessageBoxText(b, null));
            Assert.Equal(new[] { "请选择要发送的群！", "发送内容不能为空！" }, new[] { noGroup, noContent });
            Assert.Empty(TimingSendForm.PlanDataList);
        }

        [Fact]
        public void RepeatPlanSavedWithAPastTimeIsMovedToTheNextDay()
        {
            SendGroups("g1");
            Get<CheckBox>("chbRepeat").Checked = true;
            DateTime past = DateTime.Now.AddMinutes(-5);
            Assert.Equal(past.AddDays(1), Save("text", past, 0).SendTime);
        }

        [Fact]
        public void PreviewShowsThePlan()
        {
            SendGroups("g1");
            Save("预览内容", new DateTime(2030, 1, 2, 3, 4, 5), 0);
            string shown = Answer(() => Click(2), f => { string t = f.Controls.OfType<TextBox>().First().Text; f.Close(); return f.GetType().Name + ":" + t; });
            Assert.Equal("PreviewForm:方案名称：text\r\n发送时间：2030-01-02 03:04:05\r\n\r\n预览内容".Replace("text", "方案1"), shown);
        }

        [Fact]
        public void EditLoadsThePlanAndSavesItInPlace()
        {
            SendGroups("g1", "g2");
            Save("first", DateTime.Today.AddDays(2), 0);
            Groups.Rows[0].Cells[0].Value = false;
            Save("second", DateTime.Today.AddDays(3), 1);
            Click(6, 1);
            Assert.Equal(new object[] { "second", false, true, "修改", DateTime.Today.AddDays(3).ToString() },
                new object[] { Get<TextBox>("txtContent").Text, Groups.Rows[0].Cells[0].Value, Groups.Rows[1].Cells[0].Value, Get<Control>("btnAdd").Text, Get<DateTimePicker>("dateTimePicker1").Value.ToString() });
            Get<TextBox>("txtContent").Text = "changed";
            Priv.Call(page, "btnAdd_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "first", "changed" }, TimingSendForm.PlanDataList.Select(p => p.SendContent));
            Assert.Equal("方案2", TimingSendForm.PlanDataList[1].PlanName);
            Assert.Equal("保存设置", Get<Control>("btnAdd").Text);
        }

        [Fact]
        public void DeleteRemovesThePlanAndRenumbersTheGrid()
        {
            SendGroups("g1");
            Save("first", DateTime.Today.AddDays(2), 0);
            Save("second", DateTime.Today.AddDays(2), 0);
            Click(7, 0);
            Assert.Equal(new[] { "second" }, TimingSendForm.PlanDataList.Select(p => p.SendContent));
            Assert.Equal(new object[] { 1, "  方案2" }, new[] { 0, 1 }.Select(c => Plans.Rows[0].Cells[c].Value));
        }

        [Fact]
        public void CancelStopsAPlanAndActivateAsksOnceItsTimeHasPassed()
        {
            SendGroups("g1");
            PlanInfo p = Save("text", DateTime.Now.AddHours(1), 0);
            Click(8);
            bool cancelled = p.Completed;
            Click(9);
            bool future = p.Completed;
            p.SendTime = DateTime.Now.AddMinutes(-1);
            Click(8);
            string asked = Answer(() => Click(9), b => MessageBoxText(b, "No"));
            bool kept = p.Completed;
            Answer(() => Click(9), b => MessageBoxText(b, "Yes"));
            Assert.Equal(new object[] { true, false, "是否要继续发送方案？", true, false }, new object[] { cancelled, future, asked, kept, p.Completed });
        }

        [Fact]
        public void PlanIsSentOnTimeIntoItsGroupsAndACancelledPlanIsNot()
        {
            SendGroups("g1", "g2");
            PlanInfo cancelled = Save("不发", DateTime.Now.AddSeconds(1), 0);
            Click(8);
            Get<TextBox>("txtInterval").Text = "0";
            PlanInfo p = Save("第一行<br>第二行&amp;", DateTime.Now.AddSeconds(2), 0);
            Assert.False(p.Completed);
            RunTimer(() => p.Completed, 10000);
            Assert.Contains("第一行\r\n第二行&", Record("g1"));
            Assert.DoesNotContain("不发", Record("g1"));
            Assert.Equal("成功", Plans.Rows[1].Cells[5].Value);
            Assert.False(Properties.Settings.Default.ISTimingSend);
        }

        [Fact]
        public void GroupsWithoutAWindowFailAndARepeatPlanMovesToTheNextDay()
        {
            SendGroups("g1", "g2");
            Get<CheckBox>("chbRepeat").Checked = true;
            Get<TextBox>("txtInterval").Text = "0";
            DateTime time = DateTime.Now.AddSeconds(1);
            PlanInfo p = Save("text", time, 0, 1);
            RunTimer(() => p.SendTime > time, 10000);
            Assert.Equal(new object[] { time.AddDays(1), false, "g1", "g2" }, new object[] { p.SendTime, p.Completed, string.Join(",", p.success_groupList), string.Join(",", p.fail_groupList) });
            Assert.Contains("定时方案：群“g2”未打开，发送失败", log);
            Assert.Contains("text", Record("g1"));
            p.Completed = true;
            TimingSendForm.DisPlanStatus();
            Assert.Equal("1/2组失败", Plans.Rows[0].Cells[5].Value);
        }

        [Fact]
        public void DragButtonIsLockedWhileTheAutoSendPageSends()
        {
            var button = Get<LabelEx>("btnDragGroups");
            var worker = new Thread(() => { TimingSendForm.DragForbidded(true); TimingSendForm.SetDragButtonText("停止"); });
            worker.Start();
            while (worker.IsAlive) { Application.DoEvents(); Thread.Sleep(10); }
            Priv.Call(button, "OnClick", EventArgs.Empty);
            Assert.Equal(new object[] { true, "停止" }, new object[] { button.Forbidded, button.Text });
            Assert.Empty(log);
        }

        [Fact]
        public void GroupListScrollsWithItsScrollBar()
        {
            page.Show();
            SendForm.SendGroupNicNameFormList().AddRange(Enumerable.Range(1, 40).Select(i => "g" + i));
            TimingSendForm.SetSendGroupMsg();
            var bar = Get<Gdu.WinFormUI.GMVScrollBar>("gmvScrollBar1");
            bar.Value = 5 * Groups.RowTemplate.Height;
            Assert.Equal(5, Groups.FirstDisplayedScrollingRowIndex);
            Priv.Call(page, "dataGridView1_Scroll", Groups, new ScrollEventArgs(ScrollEventType.SmallIncrement, 3));
            Assert.Equal(3 * Groups.RowTemplate.Height, bar.Value);
        }
    }
}
