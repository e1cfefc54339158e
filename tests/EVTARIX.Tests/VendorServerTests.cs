using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using EVTARIX.json;
using EVTARIX.MyClass;
using Xunit;

namespace EVTARIX.Tests
{
    // The auto-send page's calls to the vendor stand-in started with vendor-test-data.json.
    public class VendorServerTests : IDisposable
    {
        private readonly SendFormTests page = new SendFormTests();
        private SendForm Page => page.Page;

        public void Dispose()
        {
            page.Dispose();
        }

        private static List<GatherGroupClass> Groups(params string[] uins)
        {
            return uins.Select(u => new GatherGroupClass { uin = u }).ToList();
        }

        [Fact]
        public void LoadFillsTheSourceGridFromTheGroupList()
        {
            Priv.Call(Page, "SendForm_Load", null, EventArgs.Empty);
            Assert.Equal(new[] { "好物分享群:10001", "优惠券群:10002" },
                Priv.Get<DataGridView>(Page, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[1].Value + ":" + r.Cells[2].Value));
            Assert.Equal(new[] { "10001:0", "10002:0" }, Priv.Get<List<GroupListClass.MaxIdOfGroup>>(Page, "requestGoodsParamsList").Select(m => m.GroupId + ":" + m.MaxId));
            Assert.Equal("共获取到2个群", page.Logged().Last());
        }

        [Fact]
        public void GroupOffersComeOnlyAfterEachGroupsCursor()
        {
            Priv.Call(Page, "GetGroupList", true);
            var first = (List<GroupGoodsClass.DataInfo>)Priv.Call(Page, "GetGoodsList", null, Groups("10001", "10002"));
            Assert.Equal(new[] { "10001:600000000001", "10001:", "10002:600000000002", "10002:600000000001" }, first.Select(d => d.SlGroupId + ":" + d.SlGoodsid));
            Assert.Equal(new[] { "10001:4", "10002:3" }, Priv.Get<List<GroupListClass.MaxIdOfGroup>>(Page, "requestGoodsParamsList").Select(m => m.GroupId + ":" + m.MaxId));
            Assert.Empty((List<GroupGoodsClass.DataInfo>)Priv.Call(Page, "GetGoodsList", null, Groups("10001", "10002")));
        }

        [Fact]
        public void BlacklistIsReadOnceUntilAnEmptyPage()
        {
            Priv.Call(Page, "GetAllBlackShops");
            Priv.Call(Page, "GetAllBlackShops");
            Assert.Equal(new[] { "88002:线店" }, Priv.Get<List<BlackShopInfo.BlackShop>>(Page, "AllBlackShopList").Select(b => b.Sellerid + ":" + b.Nick));
        }

        [Fact]
        public void AgentOrdersOfOpenGroupsAfterTheCursorComeWithTheirGoods()
        {
            Priv.Call(Page, "getMaxIdOfAgentShopping");
            ulong cursor = Priv.Get<ulong>(Page, "MaxIdOfAgentShopping");
            Assert.Equal(1UL, cursor);
            Priv.Call(Page, "GroupFormList_Add", new IntPtr(1), "好物分享群");
            var orders = (List<GroupGoodsClass.DataInfo>)Priv.Call(Page, "getAgentShopping", cursor);
            Assert.Equal(new[] { "600000000001:保温杯:19.9:好物分享群" }, orders.Select(d => d.SlGoodsid + ":" + d.SlGoodstitle + ":" + d.SlGoodsprice + ":" + string.Join(",", d.RevGroupList)));
            Assert.Equal(2UL, Priv.Get<ulong>(Page, "MaxIdOfAgentShopping"));
        }

        [Fact]
        public void LastCollectionTimeIsReadPerGroup()
        {
            Assert.Equal("1765800000", Priv.Call(Page, "GetGroupUpdateTime", "10001"));
            Assert.Equal("0", Priv.Call(Page, "GetGroupUpdateTime", "10002"));
        }

        // Both licence calls stop before they post: the key's Guid format is a hidden string.
        [Fact]
        public void LicenceCallsNeverPass()
        {
            Assert.Throws<FormatException>(() => new API_New().PostByLogin("user", "pass", "", out _));
            Assert.Throws<FormatException>(() => new API_New().PostBySafe());
        }
    }
}
