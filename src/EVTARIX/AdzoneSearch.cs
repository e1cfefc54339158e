/*
 * AdzoneSearch mirrors one page of the placement report: top-level ok flags, an Info carrying a
 * message, and Data wrapping a Page whose Result array holds one row per placement. The paging
 * fields (HasNext, NextPage, TotalPages) let a caller walk pages until HasNext is false.
 * Newtonsoft maps each property by its JsonProperty name.
 */
using Newtonsoft.Json;

namespace EVTARIX
{
    public class AdzoneSearch
    {
        [JsonProperty("data")]
        public Data data { get; set; }

        [JsonProperty("info")]
        public Info info { get; set; }

        /// <summary>
        /// Typed as object so a null, string or nested JSON value all deserialize without a type
        /// error.
        /// </summary>
        [JsonProperty("invalidKey")]
        public object invalidKey { get; set; }

        [JsonProperty("ok")]
        public bool ok { get; set; }
        public class Data
        {
            [JsonProperty("page")]
            public Page Page { get; set; }
        }

        public class Info
        {
            [JsonProperty("message")]
            public object Message { get; set; }

            [JsonProperty("ok")]
            public bool Ok { get; set; }
        }

        public class Page
        {
            [JsonProperty("hasNext")]
            public bool HasNext { get; set; }

            [JsonProperty("hasPre")]
            public bool HasPre { get; set; }

            [JsonProperty("nextPage")]
            public int NextPage { get; set; }

            [JsonProperty("pageNo")]
            public int PageNo { get; set; }

            [JsonProperty("pageSize")]
            public int PageSize { get; set; }

            [JsonProperty("prePage")]
            public int PrePage { get; set; }

            /// <summary>
            /// Stays null if the key is absent or null in the JSON, so check it before iterating.
            /// </summary>
            [JsonProperty("result")]
            public Result[] Result { get; set; }

            [JsonProperty("totalCount")]
            public int TotalCount { get; set; }

            [JsonProperty("totalPages")]
            public int TotalPages { get; set; }
        }

        public class Result
        {
            [JsonProperty("adzoneId")]
            public int AdzoneId { get; set; }

            [JsonProperty("adzoneName")]
            public string AdzoneName { get; set; }

            /// <summary>
            /// The object-typed fields accept any JSON token, including null, which a value-typed
            /// property could reject.
            /// </summary>
            [JsonProperty("adzoneSize")]
            public object AdzoneSize { get; set; }

            [JsonProperty("alipayAmt")]
            public double AlipayAmt { get; set; }

            /// <summary>
            /// Non-nullable numeric fields make deserialization throw if the JSON holds null for
            /// them.
            /// </summary>
            [JsonProperty("alipayNum")]
            public int AlipayNum { get; set; }

            [JsonProperty("alipayRec")]
            public double AlipayRec { get; set; }

            [JsonProperty("childTypeCn")]
            public object ChildTypeCn { get; set; }

            [JsonProperty("mixClick")]
            public int MixClick { get; set; }

            [JsonProperty("mixCtr")]
            public object MixCtr { get; set; }

            [JsonProperty("mixEcpm")]
            public object MixEcpm { get; set; }

            [JsonProperty("mixPv")]
            public object MixPv { get; set; }

            [JsonProperty("mixRphc")]
            public string MixRphc { get; set; }

            [JsonProperty("mixRpmc")]
            public object MixRpmc { get; set; }

            [JsonProperty("productName")]
            public object ProductName { get; set; }

            [JsonProperty("productType")]
            public int ProductType { get; set; }

            [JsonProperty("rec")]
            public double Rec { get; set; }

            /// <summary>
            /// Kept as raw text; no date parsing is applied here.
            /// </summary>
            [JsonProperty("thedate")]
            public string Thedate{ get; set; }

        }
        /// <summary>
        /// SearchResult has no JsonProperty attributes and keeps only the clicks, paid order count
        /// and income, plus a site id and name, which makes it the per-site summary row.
        /// </summary>
        public class SearchResult
        {
            public int AlipayNum
            {
                get;set;
            }

            public int MixClick { get; set; }

            public double Rec { get; set; }

            public string SiteId { get; set; }

            public string  SiteName { get; set; }
        }
    }


}
