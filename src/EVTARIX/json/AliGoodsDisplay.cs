/*
 * Newtonsoft.Json mapping for a goods display response. Display is the root: it holds a box size,
 * a code, a pattern and templet string, and a Data object with a Style and an array of Items
 * carrying the ds_-prefixed values. Some members are public fields with initializers: Items,
 * DsImg, DsTitle and DsDiscountPrice. When the JSON omits them, they hold an empty array, an empty
 * image object, an empty string or zero instead of null. Newtonsoft.Json applies JsonProperty
 * names to public fields as well as properties.
 */
namespace EVTARIX.json
{
    using Newtonsoft.Json;

    public class AliGoodsDisplay
    {
        public class Box
        {
            [JsonProperty("height")]
            public long Height { get; set; }

            [JsonProperty("width")]
            public long Width { get; set; }
        }

        public class Data
        {
            [JsonProperty("style")]
            public Style Style { get; set; }

            [JsonProperty("items")]
            public Item[] Items = new Item[0];
        }

        public class Display
        {
            [JsonProperty("box")]
            public Box Box { get; set; }

            [JsonProperty("code")]
            public long Code { get; set; }

            [JsonProperty("data")]
            public Data Data { get; set; }

            [JsonProperty("pattern")]
            public string Pattern { get; set; }

            [JsonProperty("templet")]
            public string Templet { get; set; }
        }

        public class DsImg
        {
            [JsonProperty("src")]
            public string Src = string.Empty;
        }

        public class Item
        {
            [JsonProperty("ds_cust")]
            public long DsCust { get; set; }

            [JsonProperty("ds_discount_price")]
            public double DsDiscountPrice = 0d;

            [JsonProperty("ds_discount_rate")]
            public double DsDiscountRate { get; set; }

            [JsonProperty("ds_exchange7")]
            public long DsExchange7 { get; set; }

            [JsonProperty("ds_genuine")]
            public long DsGenuine { get; set; }

            [JsonProperty("ds_img")]
            public DsImg DsImg = new DsImg();

            [JsonProperty("ds_istmall")]
            public long DsIstmall { get; set; }

            [JsonProperty("ds_item_click")]
            public string DsItemClick { get; set; }

            [JsonProperty("ds_nick")]
            public string DsNick { get; set; }

            [JsonProperty("ds_nid")]
            public long DsNid { get; set; }

            [JsonProperty("ds_post24")]
            public long DsPost24 { get; set; }

            [JsonProperty("ds_postfee")]
            public double DsPostfee { get; set; }

            [JsonProperty("ds_provcity")]
            public string DsProvcity { get; set; }

            [JsonProperty("ds_rank")]
            public long DsRank { get; set; }

            [JsonProperty("ds_reserve_price")]
            public double DsReservePrice { get; set; }

            [JsonProperty("ds_sell")]
            public long DsSell { get; set; }

            [JsonProperty("ds_shipping")]
            public long DsShipping { get; set; }

            [JsonProperty("ds_shop_click")]
            public string DsShopClick { get; set; }

            [JsonProperty("ds_shopname")]
            public string DsShopname { get; set; }

            [JsonProperty("ds_taoke")]
            public long DsTaoke { get; set; }

            [JsonProperty("ds_taoke_totalcommi")]
            public double DsTaokeTotalcommi { get; set; }

            [JsonProperty("ds_title")]
            public string DsTitle = string.Empty;

            [JsonProperty("ds_totalsales")]
            public long DsTotalsales { get; set; }

            [JsonProperty("ds_user_id")]
            public long DsUserId { get; set; }
        }

        /// <summary>
        /// Style has no members, so any content under style is skipped, since Newtonsoft.Json
        /// ignores unknown properties by default.
        /// </summary>
        public class Style
        {
        }
    }
}
