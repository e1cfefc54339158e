/*
 * Holds the data shapes that Newtonsoft.Json fills from three kinds of JSON reply, each grouped as
 * nested classes under an outer class with no members of its own. Ali17 describes a display block
 * whose data carries item records with prices, sales, shop and image details. AgentShoppingClass
 * holds a reply with a code and an array of id records, and JsonAPIHighClass a request id plus a
 * result with a coupon link and commission rate. JsonProperty maps each lowercase key to its
 * member, and Json.NET fills public fields as well as properties.
 */
using System;

namespace EVTARIX.json {
    public class Ali17 {
        public class Box {
            [Newtonsoft.Json.JsonProperty("height")]
            public long Height { get; set; }
            [Newtonsoft.Json.JsonProperty("width")]
            public long Width { get; set; }
        }
        public class Data {
            [Newtonsoft.Json.JsonProperty("style")]
            public Style Style { get; set; } = null;
            [Newtonsoft.Json.JsonProperty("items")]
            public Item[] Items = new Item[] { };
        }
        public class Display {
            [Newtonsoft.Json.JsonProperty("box")]
            public Box Box { get; set; }
            [Newtonsoft.Json.JsonProperty("code")]
            public long Code { get; set; }
            [Newtonsoft.Json.JsonProperty("data")]
            public Data Data { get; set; } = null;
            [Newtonsoft.Json.JsonProperty("pattern")]
            public string Pattern { get; set; }
            [Newtonsoft.Json.JsonProperty("templet")]
            public string Templet { get; set; }
        }
        public class DsImg
        {
            [Newtonsoft.Json.JsonProperty("src")]
            public string Src = String.Empty;
        }
        public class Item {
            [Newtonsoft.Json.JsonProperty("ds_cust")]
            public long DsCust { get; set; }
            /// <summary>
            /// A field defaulting to 0, so a missing key reads the same as a price of 0.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("ds_discount_price")]
            public double DsDiscountPrice = 0;
            [Newtonsoft.Json.JsonProperty("ds_discount_rate")]
            public double DsDiscountRate { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_exchange7")]
            public long DsExchange7 { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_genuine")]
            public long DsGenuine { get; set; }
            /// <summary>
            /// Starts as an empty DsImg whose Src is String.Empty, so DsImg.Src can be read without
            /// a null check when "ds_img" is absent.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("ds_img")]
            public DsImg DsImg = new DsImg();
            [Newtonsoft.Json.JsonProperty("ds_istmall")]
            public long DsIstmall { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_item_click")]
            public string DsItemClick { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_nick")]
            public string DsNick { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_nid")]
            public long DsNid { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_post24")]
            public long DsPost24 { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_postfee")]
            public double DsPostfee { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_provcity")]
            public string DsProvcity { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_rank")]
            public long DsRank { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_reserve_price")]
            public double DsReservePrice { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_sell")]
            public long DsSell { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_shipping")]
            public long DsShipping { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_shop_click")]
            public string DsShopClick { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_shopname")]
            public string DsShopname { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_taoke")]
            public long DsTaoke { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_taoke_totalcommi")]
            public double DsTaokeTotalcommi { get; set; }
            /// <summary>
            /// Defaults to String.Empty, so a missing title gives an empty string rather than null.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("ds_title")]
            public string DsTitle =String.Empty;
            [Newtonsoft.Json.JsonProperty("ds_totalsales")]
            public long DsTotalsales { get; set; }
            [Newtonsoft.Json.JsonProperty("ds_user_id")]
            public long DsUserId { get; set; }
        }
        /// <summary>
        /// Has no members, so whatever object appears under "style" is read as an empty instance
        /// and its contents are dropped.
        /// </summary>
        public class Style {
        }
    }
    public class AgentShoppingClass
    {
        public class DataInfo
        {
            /// <summary>
            /// Every id here is a string, so Json.NET accepts either numbers or text for these keys
            /// without a conversion error.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("dtkgoodsid")]
            public string Dtkgoodsid { get; set; }
            [Newtonsoft.Json.JsonProperty("gid")]
            public string Gid { get; set; }
            [Newtonsoft.Json.JsonProperty("gtkid")]
            public string Gtkid { get; set; }
            [Newtonsoft.Json.JsonProperty("guid")]
            public string Guid { get; set; }
            [Newtonsoft.Json.JsonProperty("pid")]
            public string Pid { get; set; }
            [Newtonsoft.Json.JsonProperty("taogoodsid")]
            public string Taogoodsid { get; set; }
        }
        public class Returngoods
        {
            [Newtonsoft.Json.JsonProperty("code")]
            public int Code = 0;
            [Newtonsoft.Json.JsonProperty("data")]
            public DataInfo[] Data { get; set; }
            [Newtonsoft.Json.JsonProperty("maxid")]
            public string Maxid { get; set; }
            [Newtonsoft.Json.JsonProperty("res")]
            public string Res { get; set; }
        }
    }
    public class JsonAPIHighClass
    {
        public class Data
        {
            [Newtonsoft.Json.JsonProperty("category_id")]
            public string CategoryId { get; set; }
            [Newtonsoft.Json.JsonProperty("coupon_click_url")]
            public string CouponClickUrl { get; set; }
            [Newtonsoft.Json.JsonProperty("item_id")]
            public string ItemId { get; set; }
            [Newtonsoft.Json.JsonProperty("max_commission_rate")]
            public string MaxCommissionRate { get; set; }
        }
        public class JsonAPIHighInfo
        {
            [Newtonsoft.Json.JsonProperty("request_id")]
            public string RequestId { get; set; }
            /// <summary>
            /// Result and its Data can each be null when their keys are missing, so reading
            /// CouponClickUrl needs both checks first.
            /// </summary>
            [Newtonsoft.Json.JsonProperty("result")]
            public Result Result { get; set; }
        }
        public class Result
        {
            [Newtonsoft.Json.JsonProperty("data")]
            public Data Data { get; set; }
        }
    }
}
