using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using EVTARIX.MyClass;
using Xunit;

namespace EVTARIX.Tests
{
    // Against the affiliate stand-in started by stubs/affiliate.sh with affiliate-test-data.json.
    public class AffiliateTests : IDisposable
    {
        internal static readonly string CookieFile = Path.Combine(Application.StartupPath, "QR&CODE&WH.ini");
        private readonly List<string> log = new List<string>();

        public AffiliateTests()
        {
            MainForm.SetLog = log.Add;
            MainForm.ShowLoginGuideForm = (visible, message) => { };
            MainForm.DefaultAdzone = null;
        }

        public void Dispose()
        {
            MainForm.AliCookie.CookieList.Clear();
            MainForm.AliIsLogin = false;
            File.Delete(CookieFile);
        }

        // The login dialog's own code: posts the account and password, fills MainForm.AliCookie
        // and writes the cookie file.
        internal static bool LogIn(string password, out string msg)
        {
            object[] args = { "tester", password, null };
            bool ok = (bool)Priv.Call(new J_AliLoginForm(), "PostLogin", args);
            msg = (string)args[2];
            return ok;
        }

        // The settings page of a main window, after it has read the cookie file: the login label,
        // MainForm.AliIsLogin, then the ad zones listed.
        private static string[] SettingsPageAtStart()
        {
            return MainWindow.Run(w =>
            {
                SendSetForm page = (SendSetForm)Priv.Get<MainForm.FormInfo[]>(w.Main, "FormsA")[3].InfoForm;
                Priv.Call(page, "ReadAliCookieConfig");
                return new[] { Priv.Get<Control>(page, "lblLoginInfo").Text, MainForm.AliIsLogin.ToString() }
                    .Concat(Priv.Get<ComboBox>(page, "cmbAdzone").Items.Cast<string>()).ToArray();
            });
        }

        [Fact]
        public void LoginDialogWritesTheCookieFileTheSettingsPageReadsAtStart()
        {
            Assert.True(LogIn("secret123", out _));
            Assert.Equal(new[] { "测试联盟号", "True", "好物分享群推广位", "优惠券群推广位" }, SettingsPageAtStart().Take(4));
        }

        [Fact]
        public void WrongPasswordOrCookieIsRefused()
        {
            Assert.False(LogIn("wrong", out string msg));
            Assert.Equal("登录失败：账号或密码错误", msg);
            Assert.False(File.Exists(CookieFile));

            File.WriteAllText(CookieFile, "cookie2=stale; _tb_token_=stale");
            Assert.Equal(new[] { "设置登录", "False" }, SettingsPageAtStart().Take(2));

            DataTable table = new Ali_Guide().GetAdzoneList(MainForm.AliCookie, out string why, null);
            Assert.Equal(0, table.Rows.Count);
            Assert.Equal("nologin", why);
            Ali_New_Convert conv = new Ali_New_Convert();
            string commission = "", biz = "";
            conv.ConvertUrl("", "600000000001", ref commission, ref biz, log.Add, null);
            Assert.Equal(Ali_New_Convert.ResCode.未登录, conv.resCode);
        }

        [Fact]
        public void GuidesAndAdzonesAreListedAndCreated()
        {
            LogIn("secret123", out _);
            Ali_Guide guide = new Ali_Guide();
            DataTable table = guide.GetAdzoneList(MainForm.AliCookie, out string msg, null);
            Assert.Equal("", msg);
            Assert.Contains(table.Rows.Cast<DataRow>(), r => (string)r["AdzonePid"] == "mm_101010101_1001_2001" && (string)r["GuideName"] == "微信导购A");

            Assert.True(guide.CreateGuide("新导购", "wx001", MainForm.AliCookie, out msg));
            guide.GetGuideList(MainForm.AliCookie);
            Ali_Guide.GuidePage created = guide.guideList.Last();
            Assert.Equal("新导购", created.GuideName);

            GuideSetForm form = new GuideSetForm(table, guide.guideList, string.Empty);
            Priv.Get<ComboBox>(form, "cmbGuide").SelectedIndex = guide.guideList.Count - 1;
            Priv.Get<TextBox>(form, "txtAdzoneName").Text = "新推广位";
            Priv.Call(form, "lblCreate_Click", null, EventArgs.Empty);
            Assert.True(form.NewAdzone);
            Assert.StartsWith("mm_101010101_" + created.GuideId + "_", form.adzonePid);
            table = guide.GetAdzoneList(MainForm.AliCookie, out msg, null);
            Assert.Contains(table.Rows.Cast<DataRow>(), r => (string)r["AdzonePid"] == form.adzonePid && (string)r["AdzoneName"] == "新推广位");
        }

        [Fact]
        public void GoodsAreLookedUpAndLinksConverted()
        {
            LogIn("secret123", out _);
            MainForm.DefaultAdzone = new Ali_Guide.GuidePage { GuideId = "1001", AdzonePid = "mm_101010101_1001_2001" };
            Ali_New_Convert conv = new Ali_New_Convert();
            string commission = "", biz = "";
            conv.ConvertUrl("", "600000000001", ref commission, ref biz, log.Add, null);
            Assert.Equal(Ali_New_Convert.ResCode.正常, conv.resCode);
            Assert.Equal(("20.5", "1500"), (commission, biz));

            conv.ConvertUrl("https://uland.taobao.com/coupon/edetail?activityId=gone&itemId=600000000001", "", ref commission, ref biz, log.Add, null);
            Assert.Equal(Ali_New_Convert.ResCode.优惠券失效, conv.resCode);

            Assert.Equal("保温杯", GoodsInfoClass.GetGoodsInfo("600000000001").Data.Items[0].DsTitle);
            string code = MyStaticClass.getSharePassword(2002, "act001", "mm_101010101_1001_2002", "600000000001", "0", "保温杯", "");
            Assert.Matches("^￥\\w+￥$", code);
            Assert.NotEqual(code, MyStaticClass.getSharePassword(2001, "act001", "mm_101010101_1001_2001", "600000000001", "0", "保温杯", ""));
            Assert.StartsWith("https://s.click.taobao.com/", MyStaticClass.GetShortUrl("https://item.taobao.com/item.htm?id=600000000002"));
        }
    }
}
