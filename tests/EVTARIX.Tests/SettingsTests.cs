using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVTARIX.MyClass;
using EVTARIX.Properties;
using Xunit;

namespace EVTARIX.Tests
{
    // The settings page (SendSetForm, built by a main window: its start-up timer is not run, its
    // steps are called) and the dialogs it opens, their modal openings left out.
    public class SettingsTests : IDisposable
    {
        private static readonly string[] Files = { "设置.dx", "UnionAccount.ini", "GuideList.ini", "GroupAdzoneList.ini", "Keywords.ini", "DefineDocument.ini", "DocKeyWords.ini" };

        private static string At(string name) => Path.Combine(Application.StartupPath, name);

        private static SendSetForm Page(MainWindow w) => (SendSetForm)Priv.Get<MainForm.FormInfo[]>(w.Main, "FormsA")[3].InfoForm;

        private static T C<T>(SendSetForm page, string name) where T : Control => Priv.Get<T>(page, name);

        public SettingsTests()
        {
            MainForm.ShowLoginGuideForm = (visible, message) => { };
            MainForm.SendTimeRange.Clear();
        }

        public void Dispose()
        {
            foreach (string f in Files) File.Delete(At(f));
            File.Delete(AffiliateTests.CookieFile);
            MainForm.AliCookie.CookieList.Clear();
            MainForm.SendTimeRange.Clear();
            KeywordsSetForm.Keywords.Clear();
            Settings.Default.Reload();
        }

        [Fact]
        public void SettingsChangedAreSavedOnCloseAndRestoredAtStartThroughTheirChangeHandlers()
        {
            MainWindow.Run(w =>
            {
                SendSetForm page = Page(w);
                C<TextBox>(page, "dtxtInterval").Text = "12";
                C<TextBox>(page, "textBox1").Text = "7";
                C<CheckBox>(page, "checkBox2").Checked = true;
                C<CheckBox>(page, "checkBox5").Checked = false;
                C<RadioButton>(page, "radioSpeed3").Checked = true;
                C<TextBox>(page, "txtAccount").Text = "demo";
                C<TextBox>(page, "txtPwd").Text = "demo123";
                SendFormTests.WithModal(() => Priv.Call(page, "linkWA_LinkClicked", null, null), d =>
                {
                    Priv.Get<TextBox>(d, "txtZDY").Text = "{goods_title}";
                    Priv.Get<TextBox>(d, "txtDocKeyWords").Text = "包邮";
                    Priv.Call(d, "lblOK_Click", null, EventArgs.Empty);
                });
                Priv.Call(page, "SendSetForm_FormClosing", null, null);
                return 0;
            });
            string account = File.ReadAllText(At("UnionAccount.ini")).Trim();
            Assert.StartsWith("demo<and>", account);
            Assert.DoesNotContain("demo123", account + File.ReadAllText(At("设置.dx")));

            string[] r = MainWindow.Run(w =>
            {
                SendSetForm page = Page(w);
                string defaults = Settings.Default.sendsleep + "," + Settings.Default.FilterBlackShop + "," + Settings.Default.SyncSpeed;
                Priv.Call(page, "ReadSendSetData");
                var s = Settings.Default;
                return new[] { defaults, s.sendsleep + "," + s.SendSetValue1 + "," + s.SendSetCheck2 + "," + s.FilterBlackShop,
                    s.sleeptime + "," + s.selectsleep + "," + s.allsleep + "," + s.SyncSpeed,
                    C<RadioButton>(page, "radioSpeed3").Checked + "," + MainForm.AliUserName + "," + MainForm.AliPassWord,
                    Priv.Get<TextBox>(new ZDYForm(), "txtZDY").Text + "," + s.DocKeyWords };
            });
            Assert.Equal(new[] { "8000,True,20000", "12000,7,True,False", "500,500,100,10000", "True,demo,demo123", "{goods_title},包邮" }, r);
        }

        [Fact]
        public void AdzonesAreListedTheChosenDefaultFillsGroupsWithoutOneAndBothAreKeptForTheNextStart()
        {
            File.WriteAllLines(At("GroupAdzoneList.ini"), new[] { "群A!,!,!,!,", "群B!,旧!,mm_1_2_3!,9!,旧导购" });
            Assert.True(AffiliateTests.LogIn("secret123", out _));
            string[] r = MainWindow.Run(w =>
            {
                SendSetForm page = Page(w);
                page.ReadGroupsAdzoneList();
                Priv.Call(page, "ReadAliCookieConfig");
                string listed = string.Join("|", C<ComboBox>(page, "cmbAdzone").Items.Cast<string>().Take(2)) + "," + MainForm.AliIsLogin;
                C<ComboBox>(page, "cmbAdzone").SelectedIndex = 1;
                page.ReadAliAdzoneFormList__(false);
                var grid = C<DataGridView>(page, "ggView");
                string rows = string.Join("|", grid.Rows.Cast<DataGridViewRow>().Select(x => x.Cells[0].Value + ":" + x.Cells[2].Value + ":" + (x.Cells[2].Style.ForeColor == Color.Red ? "red" : "ok")));
                Priv.Call(page, "SendSetForm_FormClosing", null, null);
                return new[] { listed, MainForm.DefaultAdzone.AdzonePid, rows };
            });
            Assert.Equal(new[] { "好物分享群推广位|优惠券群推广位,True", "mm_101010101_1001_2002",
                "群A:mm_101010101_1001_2002:ok|群B:mm_1_2_3:red" }, r);

            File.Delete(AffiliateTests.CookieFile);
            r = MainWindow.Run(w =>
            {
                SendSetForm page = Page(w);
                page.ReadLocalAdzoneList(C<ComboBox>(page, "cmbAdzone"));
                return new[] { C<ComboBox>(page, "cmbAdzone").Text, MainForm.DefaultAdzone.AdzonePid, SendForm.groupAdzoneFormList()[0].AdzonePid };
            });
            Assert.Equal(new[] { "优惠券群推广位", "mm_101010101_1001_2002", "mm_101010101_1001_2002" }, r);
        }

        [Fact]
        public void AGroupBeingSentToIsNotDeletedAndRemovingTheLastGroupIsSaved()
        {
            File.WriteAllLines(At("GroupAdzoneList.ini"), new[] { "群A!,甲!,mm_1_2_3!,9!,导购" });
            int[] r = MainWindow.Run(w =>
            {
                SendSetForm page = Page(w);
                page.ReadGroupsAdzoneList();
                var grid = C<DataGridView>(page, "ggView");
                grid.CurrentCell = grid.Rows[0].Cells[0];
                SendForm.SendGroupNicNameFormList().Add("群A");
                Priv.Call(page, "DeleteGroup");
                int kept = SendForm.groupAdzoneFormList().Count;
                // What DeleteGroup does once its question is answered Yes.
                SendForm.groupAdzoneFormList().Clear();
                Priv.Call(page, "SetViewDataSource", SendForm.groupAdzoneFormList());
                Priv.Call(page, "WriteGroupsAdzoneList", grid);
                return new[] { kept, new GroupAdzone().ReadGroupAdzoneList().Count };
            });
            Assert.Equal(new[] { 1, 0 }, r);
        }

        [Fact]
        public void GuideCreateFormRefusesAnEmptyNameAndCreatesTheGuideAtTheService()
        {
            Assert.True(AffiliateTests.LogIn("secret123", out _));
            var guide = new Ali_Guide();
            guide.GetGuideList(MainForm.AliCookie);
            int before = guide.guideList.Count;
            var form = new GuideCreateForm();
            Priv.Get<TextBox>(form, "txtWeixin").Text = "wx_h11";
            Priv.Call(form, "lblOK_Click", null, EventArgs.Empty);
            Assert.False(form.newGuide);
            Priv.Get<TextBox>(form, "txtGuideName").Text = "设置页导购";
            Priv.Call(form, "lblOK_Click", null, EventArgs.Empty);
            Assert.True(form.newGuide);
            Assert.Equal("导购位创建成功", Priv.Get<Control>(form, "lblInfo").Text);
            guide.GetGuideList(MainForm.AliCookie);
            Assert.Equal(before + 1, guide.guideList.Count);
            Assert.Equal("设置页导购", guide.guideList.Last().GuideName);
        }

        [Fact]
        public void GuideSetFormOffersTheGroupsAdzoneReturnsTheChosenOneAndRefusesAnEmptyNewName()
        {
            DataTable table = new DataTable();
            foreach (string c in new[] { "GuideName", "AdzoneName", "GuideId", "AdzonePid" }) table.Columns.Add(c, typeof(string));
            table.Rows.Add("导购A", "甲", "1001", "mm_1_1001_1");
            table.Rows.Add("导购A", "乙", "1001", "mm_1_1001_2");
            var form = new GuideSetForm(table, new List<Ali_Guide.GuidePage>(), "mm_1_1001_2");
            Priv.Call(form, "lblCreate_Click", null, EventArgs.Empty);
            Assert.Equal("请输入新推广位名称", Priv.Get<Control>(form, "lblInfo").Text);
            Assert.False(form.NewAdzone);
            Priv.Call(form, "lblOK_Click", null, EventArgs.Empty);
            Assert.Equal(new[] { "1001", "导购A", "mm_1_1001_2", "乙" }, new[] { form.guideId, form.guideName, form.adzonePid, form.adzoneName });
        }

        [Fact]
        public void TimeWindowsKeepTheirContainmentRules()
        {
            var form = new SendTimeSetForm();
            int Add(string from, string to) => (int)Priv.Call(form, "AddTimeRange", from, to, 0);
            Assert.Equal(1, Add("8:00", "12:00"));
            Assert.Equal(1, Add("14:00", "18:00"));
            Assert.Equal(-1, Add("9:00", "10:00"));
            Assert.Equal(0, Add("7:30", "12:30"));
            Assert.Equal(new[] { "7:30-12:30", "14:00-18:00" }, MainForm.SendTimeRange.Select(s => s.StartTime + "-" + s.EndTime));

            Priv.Set(form, "EditId", 2);
            Assert.False((bool)Priv.Call(form, "EditTimeRange", "7:00", "13:00"));
            Assert.False((bool)Priv.Call(form, "EditTimeRange", "8:00", "9:00"));
            // An edit that keeps the rules replaces the window, then its grid refresh writes to the lost file name.
            Assert.Throws<UnauthorizedAccessException>(() => Priv.Call(form, "EditTimeRange", "13:00", "20:00"));
            Assert.Equal("13:00-20:00", MainForm.SendTimeRange[1].StartTime + "-" + MainForm.SendTimeRange[1].EndTime);
        }

        [Fact]
        public void TimeWindowsAddAndEditStopOnTheHiddenTimeFormatAndTheLostFileNameIsTheStartFolder()
        {
            MainForm.SendTimeRange.Add(new SendTimeRangeClass { Id = 1, StartTime = "8:00", EndTime = "9:00", StartMinute = 28800, EndMinute = 32400 });
            var form = new SendTimeSetForm();
            // The dialog's file name is StartupPath + a lost string: the start-up folder, no file.
            Assert.Equal(Application.StartupPath, Priv.Get<string>(form, "configFilePath"));
            Assert.Single(MainForm.SendTimeRange);
            Assert.Throws<FormatException>(() => Priv.Call(form, "lblOK_Click", null, EventArgs.Empty));
            Assert.Throws<UnauthorizedAccessException>(() => Priv.Call(form, "SetDataGridViewDataSource"));
            Assert.Throws<FormatException>(() => Priv.Call(form, "ggView_CellContentClick", null, new DataGridViewCellEventArgs(3, 0)));
            Assert.Single(MainForm.SendTimeRange);
        }

        [Fact]
        public void KeywordsAreSavedTrimmedWithoutRepeatsAndReadBackByTheStartUpConstructor()
        {
            var form = new KeywordsSetForm();
            Priv.Get<TextBox>(form, "txtKeywords").Text = " 假货 \r\n\r\n二手\r\n假货";
            Priv.Call(form, "lblOK_Click", null, EventArgs.Empty);
            KeywordsSetForm.Keywords.Clear();
            new KeywordsSetForm(false);
            Assert.Equal(new[] { "假货", "二手" }, KeywordsSetForm.Keywords);
        }

        [Fact]
        public void CustomDocumentFormShowsTheSettingsAndHandsBackWhatWasTyped()
        {
            Settings.Default.DefineDocument = "{goods_title}";
            var form = new ZDYForm();
            Assert.Equal("{goods_title}", Priv.Get<TextBox>(form, "txtZDY").Text);
            Priv.Get<TextBox>(form, "txtZDY").Text = "{goods_title} {goods_price}";
            Priv.Get<TextBox>(form, "txtDocKeyWords").Text = "包邮";
            Priv.Call(form, "lblOK_Click", null, EventArgs.Empty);
            Assert.Equal((true, "{goods_title} {goods_price}", "包邮"), (form.Save, form.ZDYStr, form.DocKeyWords));
        }

        [Fact]
        public void AdvancedApiLoginRefusesAnEmptyCodeAndStopsOnTheHiddenApiAddress()
        {
            var form = new APILoginForm();
            Priv.Call(form, "lblOK_Click", null, EventArgs.Empty);
            Assert.Equal("请输入高级接口授权码", Priv.Get<Control>(form, "lblInfo").Text);
            Priv.Get<TextBox>(form, "txtToken").Text = "code";
            Priv.Call(form, "lblOK_Click", null, EventArgs.Empty);
            Assert.Equal("登录失败，请检查授权码", Priv.Get<Control>(form, "lblInfo").Text);
            Assert.False(Settings.Default.HighAPIIsLogin);
        }

        [Fact]
        public void ButtonLabelGetsItsOwnColourBackWhenUnforbidden()
        {
            var withLook = new LabelEx { ForbidImage = new Bitmap(1, 1), ForeColor = Color.Red };
            withLook.Forbidded = true;
            withLook.Forbidded = true;
            Assert.Equal(Color.Silver, withLook.ForeColor);
            withLook.Forbidded = false;
            var withoutLook = new LabelEx { ForeColor = Color.Red };
            withoutLook.Forbidded = true;
            withoutLook.Forbidded = false;
            Assert.Equal((Color.Red, Color.Red), (withLook.ForeColor, withoutLook.ForeColor));
        }
    }
}
