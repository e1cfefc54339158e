/*
 * Nested classes that Newtonsoft.Json fills from a search-result JSON document, with
 * searchAuctionList as the root type to deserialize into. Its Data holds a Paginator and an array
 * of Pagelist entries, one per item, and Info carries the status fields. Each member is tied to a
 * JSON key through JsonProperty, so renaming a C# member is safe but changing the string breaks
 * matching. Keys with no matching member are ignored, and missing keys leave members at their
 * defaults.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace EVTARIX.json
{
    public class Ali
    {
        /// <summary>
        /// Payload of a successful response: the paging state, the returned items, and the query
        /// and URL strings that came back with them.
        /// </summary>
        public class Data
        {
            [JsonProperty("paginator")]
            public Paginator Paginator { get; set; }

            /// <summary>
            /// This is a field, not a property, and Json.NET fills it the same way. The empty-array
            /// default means a response without "pagelist" gives zero items rather than null, but
            /// an explicit JSON null still sets it to null.
            /// </summary>
            [JsonProperty("pagelist")]
            public Pagelist[] Pagelist = new Pagelist[] { };

            [JsonProperty("rewriteQuery")]
            public string RewriteQuery { get; set; }

            [JsonProperty("searchUrl")]
            public string SearchUrl { get; set; }
        }

        /// <summary>
        /// Status block of the response; Message is typed as object so any JSON shape (string,
        /// object or null) is accepted without failing deserialization.
        /// </summary>
        public class Info
        {
            [JsonProperty("message")]
            public object Message { get; set; }

            [JsonProperty("ok")]
            public bool Ok { get; set; }

            [JsonProperty("pvid")]
            public string Pvid { get; set; }
        }

        /// <summary>
        /// One item of the result list. IDs are long because values such as auctionId and
        /// userNumberId can exceed the int range.
        /// </summary>
        public class Pagelist
        {
            [JsonProperty("auctionId")]
            public long AuctionId { get; set; }

            [JsonProperty("auctionUrl")]
            public string AuctionUrl { get; set; }

            [JsonProperty("biz30day")]
            public int Biz30day { get; set; }

            [JsonProperty("calCommission")]
            public double CalCommission { get; set; }

            /// <summary>
            /// Kept as a string, unlike the numeric fields around it, so it must be parsed before
            /// any arithmetic or sorting.
            /// </summary>
            [JsonProperty("commentCount")]
            public string CommentCount { get; set; }

            [JsonProperty("commissionRate")]
            public double CommissionRate { get; set; }

            [JsonProperty("commissionRatePercent")]
            public double CommissionRatePercent { get; set; }

            [JsonProperty("groupCommission")]
            public double GroupCommission { get; set; }

            [JsonProperty("groupId")]
            public int GroupId { get; set; }

            [JsonProperty("groupRate")]
            public double GroupRate { get; set; }

            [JsonProperty("hasCommonCampaign")]
            public bool HasCommonCampaign { get; set; }

            [JsonProperty("nick")]
            public string Nick { get; set; }

            [JsonProperty("pictUrl")]
            public string PictUrl { get; set; }

            [JsonProperty("reservePrice")]
            public double ReservePrice { get; set; }

            [JsonProperty("rootCat")]
            public int RootCat { get; set; }

            [JsonProperty("specialAuctionCommission")]
            public bool SpecialAuctionCommission { get; set; }

            [JsonProperty("title")]
            public string Title { get; set; }

            [JsonProperty("totalFee")]
            public double TotalFee { get; set; }

            [JsonProperty("totalNum")]
            public int TotalNum { get; set; }

            [JsonProperty("userNumberId")]
            public long UserNumberId { get; set; }

            [JsonProperty("userType")]
            public int UserType { get; set; }

            [JsonProperty("useSpecialCampaignCommission")]
            public bool UseSpecialCampaignCommission { get; set; }

            [JsonProperty("zkPrice")]
            public double ZkPrice { get; set; }

            [JsonProperty("zkRate")]
            public double ZkRate { get; set; }

            [JsonProperty("zkType")]
            public string ZkType { get; set; }
        }
        /// <summary>
        /// Paging numbers exactly as the server sends them; nothing here checks that BeginIndex,
        /// EndIndex, Page and Pages agree with each other.
        /// </summary>
        public class Paginator
        {
            [JsonProperty("beginIndex")]
            public int BeginIndex { get; set; }

            [JsonProperty("endIndex")]
            public int EndIndex { get; set; }

            [JsonProperty("firstPage")]
            public int FirstPage { get; set; }

            [JsonProperty("items")]
            public int Items { get; set; }

            [JsonProperty("itemsPerPage")]
            public int ItemsPerPage { get; set; }

            [JsonProperty("lastPage")]
            public int LastPage { get; set; }

            [JsonProperty("length")]
            public int Length { get; set; }

            [JsonProperty("nextPage")]
            public int NextPage { get; set; }

            [JsonProperty("offset")]
            public int Offset { get; set; }

            [JsonProperty("page")]
            public int Page { get; set; }

            [JsonProperty("pages")]
            public int Pages { get; set; }

            [JsonProperty("previousPage")]
            public int PreviousPage { get; set; }

            /// <summary>
            /// Empty-array default, so a response lacking "slider" can be iterated without a null
            /// check.
            /// </summary>
            [JsonProperty("slider")]
            public int[] Slider = new int[] { };
        }

        /// <summary>
        /// Root object. Its own Ok is separate from Info.Ok, and the two are not reconciled here.
        /// </summary>
        public class searchAuctionList
        {
            [JsonProperty("data")]
            public Data Data { get; set; }

            [JsonProperty("info")]
            public Info Info { get; set; }

            [JsonProperty("invalidKey")]
            public object InvalidKey { get; set; }

            [JsonProperty("ok")]
            public bool Ok { get; set; }
        }
    }
}
