using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace EVTARIX.Tests
{
    // The income page against the affiliate stand-in (affiliate-test-data.json).
    public class StatisticsFormTests : IDisposable
    {
        private readonly List<string> log = new List<string>();
        private readonly List<string> guide = new List<string>();
        private readonly StatisticsForm page = new StatisticsForm();

        public StatisticsFormTests()
        {
            MainForm.SetLog = log.Add;
            MainForm.ShowLoginGuideForm = (visible, message) => guide.Add(visible + " " + message);
            _ = page.Handle;
        }

        public void Dispose()
        {
            page.Dispose();
            MainForm.AliCookie.CookieList.Clear();
            MainForm.AliIsLogin = false;
            System.IO.File.Delete(AffiliateTests.CookieFile);
        }

        private void Load()
        {
            page.StartLoadData();
            Stopwatch watch = Stopwatch.StartNew();
            while (Priv.Get<bool>(page, "loading") && watch.ElapsedMilliseconds < 10000)
            {
                Application.DoEvents();
            }
        }

        private string Text(string name) => Priv.Get<Control>(page, name).Text;

        [Fact]
        public void ShowsTheAccountsEarningsAndOrders()
        {
            AffiliateTests.LogIn("secret123", out _);
            MainForm.AliIsLogin = true;
            Load();
            Assert.Equal(new[] { "123.45", "678.90", "12.30", "456.78" }, new[] { "lblCurMonth", "lblLastMonth", "lblYesterday", "lblDrawEnable" }.Select(Text));
            DataGridView grid = Priv.Get<DataGridView>(page, "orderView");
            Assert.Equal(2, grid.Rows.Count);
            Assert.Equal(new object[] { "2025-12-01 10:00:00", "保温杯", 2L, "79.80", "16.36", "订单付款" }, grid.Rows[0].Cells.Cast<DataGridViewCell>().Select(c => c.Value));
            Assert.Equal("第1/1页 共2笔", Text("lblPage"));
            Assert.Empty(guide);
        }

        [Fact]
        public void WithoutLoginShowsTheGuide()
        {
            Load();
            Assert.Equal(new[] { "True 阿里妈妈账号未登录，无法读取收入统计，请先在设置页面登录" }, guide);
            Assert.Equal(10000, page.Location.X);
        }

        [Fact]
        public void RefusedCookieIsLogged()
        {
            MainForm.AliCookie.UpDate("cookie2=stale; _tb_token_=stale");
            MainForm.AliIsLogin = true;
            Load();
            Assert.Equal(new[] { "读取收入概况失败，请检查阿里妈妈登录状态", "读取订单明细失败，请检查阿里妈妈登录状态" }, log);
            Assert.Equal("0.00", Text("lblCurMonth"));
            Assert.Equal(0, Priv.Get<DataGridView>(page, "orderView").Rows.Count);
        }
    }
}
