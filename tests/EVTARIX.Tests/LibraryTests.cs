using System;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;
using EVTARIX.MyClass;
using EVTARIX.MyUI;
using EVTARIX.json;
using Taobao.Top.Link.Channel.TCP;
using Top.Api;
using Top.Api.Parser;
using Top.Api.Request;
using Xunit;

namespace EVTARIX.Tests
{
    // Library pieces and helpers that a caller, not a screen, uses. Where a call rests on a hidden or
    // lost string it stops there; these tests check what runs up to that point.
    public class LibraryTests
    {
        public class FlagResponse : Qimen.Api.QimenResponse
        {
            [XmlElement("flag")]
            public string Flag { get; set; }
        }

        [Fact]
        public void QimenXmlParserReadsAReply()
        {
            string reply = "<?xml version=\"1.0\" encoding=\"utf-8\"?><response><flag>success</flag></response>";
            FlagResponse rsp = new QimenXmlParser<FlagResponse>().Parse(reply);
            Assert.Equal("success", rsp.Flag);
            Assert.Equal(reply, rsp.Body);
        }

        [Fact]
        public void TokenRequestCarriesCodeAndUuidAndRequiresTheCode()
        {
            var req = new TopAuthTokenCreateRequest { Code = "c1", Uuid = "u1" };
            Assert.Equal("taobao.top.auth.token.create", req.GetApiName());
            Assert.Equal(new Dictionary<string, string> { { "code", "c1" }, { "uuid", "u1" } }, req.GetParameters());
            req.Code = null;
            Assert.Contains("code", Assert.Throws<TopException>(() => req.Validate()).ErrorMsg);
        }

        [Fact]
        public void HttpdnsRequestHasNoParametersAndAlwaysValidates()
        {
            var req = new HttpdnsGetRequest();
            Assert.Equal("taobao.httpdns.get", req.GetApiName());
            Assert.Empty(req.GetParameters());
            req.Validate();
        }

        [Fact]
        public void TcpSenderWritesToItsPeerAndCloses()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            try
            {
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, ((IPEndPoint)listener.LocalEndpoint).Port);
                    var sender = new TcpServerChannelSender(listener.AcceptTcpClient());
                    sender.SetContext("id", 7);
                    Assert.Equal(7, sender.GetContext("id"));
                    Assert.Null(sender.GetContext("other"));

                    sender.Send(Encoding.ASCII.GetBytes("ping"));
                    var buf = new byte[4];
                    int n = 0;
                    while (n < 4)
                    {
                        n += client.GetStream().Read(buf, n, 4 - n);
                    }
                    Assert.Equal("ping", Encoding.ASCII.GetString(buf));

                    Assert.True(sender.IsOpen);
                    sender.Close("done");
                    Assert.False(sender.IsOpen);
                    Assert.Equal(0, client.GetStream().Read(buf, 0, 4));
                }
            }
            finally
            {
                listener.Stop();
            }
        }

        [Fact]
        public void PrettyPrintIndentsJsonAndKeepsStringsWhole()
        {
            string pretty = FastJSON.Formatter.PrettyPrint("{\"a\":[1,2],\"b\":\"x, {y}: \\\"z\\\"\"}");
            string expected = "{\n    \"a\" : [\n        1,\n        2\n    ],\n    \"b\" : \"x, {y}: \\\"z\\\"\"\n}";
            Assert.Equal(expected.Replace("\n", Environment.NewLine), pretty);
            // An unterminated string runs off the end of the text.
            Assert.Throws<IndexOutOfRangeException>(() => FastJSON.Formatter.PrettyPrint("{\"a"));
        }

        [Fact]
        public void StrToClassReportsGoodBadAndEmptyText()
        {
            bool ok;
            var good = JsonFormat.Str_To_Class<Short_Long_Address>("{\"longurl\":\"http://x/y\",\"status\":1}", out ok);
            Assert.True(ok);
            Assert.Equal("http://x/y", good.longurl);
            Assert.Equal(1, good.status);

            var bad = JsonFormat.Str_To_Class<Short_Long_Address>("{\"status\":\"one\"}", out ok);
            Assert.False(ok);
            Assert.NotNull(bad);
            Assert.Equal(0, bad.status);

            Assert.NotNull(JsonFormat.Str_To_Class<Short_Long_Address>("", out ok));
            Assert.False(ok);
        }

        [Fact]
        public void CloneIsADeepCopy()
        {
            var list = new List<GatherGroupClass> { new GatherGroupClass { uin = "g1", IsVideo = true } };
            List<GatherGroupClass> copy = ConeClass.Clone(list);
            Assert.NotSame(list[0], copy[0]);
            Assert.Equal("g1", copy[0].uin);
            Assert.True(copy[0].IsVideo);
            copy[0].uin = "g2";
            Assert.Equal("g1", list[0].uin);
        }

        [Fact]
        public void DigitBoxRefusesALetterAndTakesDigitsAndBackspace()
        {
            using (var box = new DigitTextBox())
            {
                foreach (char c in new[] { 'a', '5', '\b' })
                {
                    var e = new KeyPressEventArgs(c);
                    Priv.Call(box, "OnKeyPress", e);
                    Assert.Equal(c == 'a', e.Handled);
                }
            }
        }

        [Fact]
        public void DoubleClickFilterSwallowsOnlyLeftDoubleClicks()
        {
            var filter = new CLBUTTONDBLCLKFilter();
            Message dbl = Message.Create(IntPtr.Zero, 0x0203, IntPtr.Zero, IntPtr.Zero);
            Message down = Message.Create(IntPtr.Zero, 0x0201, IntPtr.Zero, IntPtr.Zero);
            Assert.True(filter.PreFilterMessage(ref dbl));
            Assert.False(filter.PreFilterMessage(ref down));
        }

        [Fact]
        public void EllipseCropLeavesCornersTransparent()
        {
            using (var src = new Bitmap(20, 10))
            {
                using (Graphics g = Graphics.FromImage(src))
                {
                    g.Clear(Color.Red);
                }
                using (Bitmap round = MyDrawClass.CropToEllipse(src))
                {
                    Assert.Equal(new Size(20, 10), round.Size);
                    Assert.Equal(0, round.GetPixel(0, 0).A);
                    Assert.Equal(Color.Red.ToArgb(), round.GetPixel(10, 5).ToArgb());
                }
            }
        }

        [Fact]
        public void SqliteHelperLoadsSqliteAndStopsAtTheLostFileName()
        {
            // The database file name is lost (Sqlite_helper.cs:18), so the path is the program's
            // folder: the query returns nothing, statements report failure (-1, not 0 rows), and
            // opening fails in SQLite itself, not on loading it.
            var helper = new Sqlite_helper();
            Assert.Empty(helper.Sql_Column("select 1"));
            Assert.Equal(-1, helper.Sql_Execute("delete from t"));
            Assert.Equal(-1, helper.Sql_insert(new List<string> { "insert into t values (1)" }));
            var conn = Priv.Get<SQLiteConnection>(helper, "conn");
            Assert.Contains("unable to open database file", Assert.Throws<SQLiteException>(() => conn.Open()).Message);
        }

        [Fact]
        public void GoodsPriceFallsBackToTheDefaultWhenTheLostPageGivesNothing()
        {
            string final;
            Assert.Equal(30.0, GoodsClass.GetGoodsPriceOfCouponStartFee("1", 30, 0, 5, out final));
            Assert.Equal("25", final);

            bool succ;
            Assert.Equal(0, GoodsClass.getCouponStartFeeOfGoods("s1", "a1", out succ));
            Assert.False(succ);
        }

        [Fact]
        public void HighCommissionLookupsStopAtTheirHiddenAddresses()
        {
            Assert.False(MyHighClass.GetHighData("123", null).OK);
            Assert.Null(HighAPIClass.GetHigh("123", "a1", "mm_1_2_3", "t").Result);
        }

        [Fact]
        public void TopCallsStopAtTheLostGatewayAddress()
        {
            Assert.Equal(string.Empty, TBK_API.getSharePassword("k", "s", 1, "a1", "mm_1_2_3", "9", "1", "t", "l"));
            Assert.Throws<UriFormatException>(() => TBK_API.UploadDataReport("mm_1_2_3", "", "g", 4000, "9", "o", "u", "t", "d"));
            // With no further keys listed, a failed goods lookup is not retried.
            Assert.Null(TBK_API.getGoodsDetail(new[] { "9" }));
        }

        [Fact]
        public void LongUrlLookupStopsAtTheLostHeaderName()
        {
            Assert.ThrowsAny<ArgumentException>(() => Short_Long_Address.getLongUrl("http://t.cn/x"));
        }
    }
}
