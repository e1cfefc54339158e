using System.Text;
using System.Web;
using EVTARIX.json;
using Newtonsoft.Json;

namespace EVTARIX.MyClass
{
    public class DataokeInfo
    {
        public class DocumentInfo
        {
            [JsonProperty("status")]
            public int Status { get; set; }

            [JsonProperty("goodsImgUrl")]
            public string GoodsImgUrl { get; set; }

            [JsonProperty("goodsUrl")]
            public string GoodsUrl { get; set; }

            [JsonProperty("couponLink")]
            public string CouponLink { get; set; }

            [JsonProperty("goodsTitle")]
            public string GoodsTitle { get; set; }

            [JsonProperty("sellingpoint")]
            public string Sellingpoint { get; set; }

            [JsonProperty("documentText")]
            public string DocumentText { get; set; }

            [JsonProperty("goodsPrice")]
            public string GoodsPrice { get; set; }

            [JsonProperty("couponPrice")]
            public string CouponPrice { get; set; }

            [JsonProperty("couponCount")]
            public string CouponCount { get; set; }
        }

        /// <summary>
        /// Asks the vendor server for the goods of an agent order; null when the reply does not
        /// parse.
        /// </summary>
        public static DocumentInfo getGoodsInfo(string dtkGoodsId, string taoGoodsId)
        {
            MyHttpRequest request = new MyHttpRequest();
            request.Method = "GET";
            string url = AppConfig.UrlHead + "goodsInfo?dtk=" + HttpUtility.UrlEncode(dtkGoodsId ?? string.Empty, Encoding.UTF8)
                + "&tao=" + HttpUtility.UrlEncode(taoGoodsId ?? string.Empty, Encoding.UTF8);
            bool success;
            DocumentInfo info = JsonFormat.Str_To_Class<DocumentInfo>(request.HttpRequest(url, null), out success);
            return success ? info : null;
        }
    }
}
