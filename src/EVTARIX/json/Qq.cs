/*
 * Reads one search reply into a tree of plain classes that Newtonsoft.Json fills by matching each
 * JsonProperty name. Qqhd is the root: its Data holds the query Condition, the result Head, a
 * Paginator and the PageList array of goods, and its Info holds a second ok flag and pvid. The
 * classes hold no logic and no shared state, so nothing has to happen in any order beyond filling
 * the tree before reading it. Values the reply may send in varying shapes are typed object, while
 * counts, ids and rates have fixed types so they can be read directly.
 */
using System;

using Newtonsoft.Json;

namespace EVTARIX.json {
    /// <summary>
    /// Only a container for the nested types, with no members of its own, so other code names them
    /// as Qq.Qqhd, Qq.PageList and so on.
    /// </summary>
    public class Qq
    {
        /// <summary>
        /// Echoes the filter and sort settings of the search. Every setting except QueryType and
        /// SortType is object, so it takes a string, number, nested object or null alike;
        /// Newtonsoft stores primitives as boxed values and objects or arrays as JToken instances,
        /// so callers must check the runtime type before use.
        /// </summary>
        public class Condition
        {
            [JsonProperty("auctionTag")]
            public object AuctionTag { get; set; }

            [JsonProperty("endPrice")]
            public object EndPrice { get; set; }

            [JsonProperty("endRatesum")]
            public object EndRatesum { get; set; }

            [JsonProperty("endTkRate")]
            public object EndTkRate { get; set; }

            [JsonProperty("freeShipment")]
            public object FreeShipment { get; set; }

            [JsonProperty("hasUmpBonus")]
            public object HasUmpBonus { get; set; }

            [JsonProperty("hGoodRate")]
            public object HGoodRate { get; set; }

            [JsonProperty("hPayRate30")]
            public object HPayRate30 { get; set; }

            [JsonProperty("hSellerGoodrat")]
            public object HSellerGoodrat { get; set; }

            [JsonProperty("hSpayRate30")]
            public object HSpayRate30 { get; set; }

            [JsonProperty("includeDxjh")]
            public object IncludeDxjh { get; set; }

            [JsonProperty("isBizActivity")]
            public object IsBizActivity { get; set; }

            [JsonProperty("jhs")]
            public object Jhs { get; set; }

            [JsonProperty("loc")]
            public object Loc { get; set; }

            [JsonProperty("lRfdRate")]
            public object LRfdRate { get; set; }

            [JsonProperty("npxType")]
            public object NpxType { get; set; }

            [JsonProperty("picQuality")]
            public object PicQuality { get; set; }

            /// <summary>
            /// Unlike the object settings, an int here makes a JSON null throw a
            /// JsonSerializationException, while a missing key simply leaves 0.
            /// </summary>
            [JsonProperty("queryType")]
            public int QueryType { get; set; }

            [JsonProperty("selectedNavigator")]
            public object SelectedNavigator { get; set; }

            [JsonProperty("shopTag")]
            public object ShopTag { get; set; }

            [JsonProperty("sortType")]
            public int SortType { get; set; }

            [JsonProperty("startBiz30day")]
            public object StartBiz30day { get; set; }

            [JsonProperty("startDsr")]
            public object StartDsr { get; set; }

            [JsonProperty("startPayUv30")]
            public object StartPayUv30 { get; set; }

            [JsonProperty("startPrice")]
            public object StartPrice { get; set; }

            [JsonProperty("startQuantity")]
            public object StartQuantity { get; set; }

            [JsonProperty("startRatesum")]
            public object StartRatesum { get; set; }

            [JsonProperty("startRlRate")]
            public object StartRlRate { get; set; }

            [JsonProperty("startSpay30")]
            public object StartSpay30 { get; set; }

            [JsonProperty("startTkRate")]
            public object StartTkRate { get; set; }

            [JsonProperty("startTkTotalSales")]
            public object StartTkTotalSales { get; set; }

            [JsonProperty("subOeRule")]
            public object SubOeRule { get; set; }

            [JsonProperty("typeTagName")]
            public object TypeTagName { get; set; }

            [JsonProperty("userType")]
            public object UserType { get; set; }
        }

        /// <summary>
        /// One page of results: Head and Paginator describe the page, and PageList holds its goods.
        /// </summary>
        public class Data
        {
            [JsonProperty("condition")]
            public Condition Condition { get; set; }

            [JsonProperty("extraInfo")]
            public object ExtraInfo { get; set; }

            [JsonProperty("head")]
            public Head Head { get; set; }

            [JsonProperty("navigator")]
            public object Navigator { get; set; }

            /// <summary>
            /// A public field preset to an empty array, so a reply with no pageList key leaves it
            /// empty and a loop over it runs zero times instead of failing on null. An explicit
            /// null in the JSON still overwrites it with null under default serializer settings, so
            /// readers cannot count on it never being null.
            /// </summary>
            [JsonProperty("pageList")]
            public PageList[] PageList = new PageList[0];

            [JsonProperty("paginator")]
            public Paginator Paginator { get; set; }
        }

        /// <summary>
        /// Status, Version and Pvid are strings, while Errmsg, Fromcache, ResponseTxt and SearchUrl
        /// are object and accept null or any shape. Each int counter becomes 0 when its key is
        /// missing and throws on a JSON null.
        /// </summary>
        public class Head
        {
            [JsonProperty("docsfound")]
            public int Docsfound { get; set; }

            [JsonProperty("docsreturn")]
            public int Docsreturn { get; set; }

            [JsonProperty("errmsg")]
            public object Errmsg { get; set; }

            [JsonProperty("fromcache")]
            public object Fromcache { get; set; }

            [JsonProperty("ha3time")]
            public int Ha3time { get; set; }

            [JsonProperty("pageNo")]
            public int PageNo { get; set; }

            [JsonProperty("pageSize")]
            public int PageSize { get; set; }

            [JsonProperty("processtime")]
            public int Processtime { get; set; }

            [JsonProperty("pvid")]
            public string Pvid { get; set; }

            [JsonProperty("responseTxt")]
            public object ResponseTxt { get; set; }

            [JsonProperty("searchUrl")]
            public object SearchUrl { get; set; }

            [JsonProperty("status")]
            public string Status { get; set; }

            [JsonProperty("version")]
            public string Version { get; set; }
        }

        /// <summary>
        /// Holds a second ok flag and pvid beside those on the root and on Head; each is filled on
        /// its own, and nothing here keeps the copies equal.
        /// </summary>
        public class Info
        {
            [JsonProperty("message")]
            public object Message { get; set; }

            /// <summary>
            /// A missing key leaves false, so a reply without this key reads as not ok.
            /// </summary>
            [JsonProperty("ok")]
            public bool Ok { get; set; }

            [JsonProperty("pvid")]
            public string Pvid { get; set; }
        }

        /// <summary>
        /// One item of the result list. AuctionId and SellerId are long, so ids above 2147483647
        /// are read without overflow, whereas an int would make the read throw. Prices, rates and
        /// fees are double, so a value such as 12.5 keeps its fraction.
        /// </summary>
        public class PageList
        {
            [JsonProperty("auctionId")]
            public long AuctionId { get; set; }

            [JsonProperty("auctionUrl")]
            public string AuctionUrl { get; set; }

            [JsonProperty("biz30day")]
            public int Biz30day { get; set; }

            [JsonProperty("dayLeft")]
            public int DayLeft { get; set; }

            [JsonProperty("debugInfo")]
            public object DebugInfo { get; set; }

            [JsonProperty("eventCreatorId")]
            public int EventCreatorId { get; set; }

            [JsonProperty("eventRate")]
            public double EventRate { get; set; }

            [JsonProperty("hasRecommended")]
            public int HasRecommended { get; set; }

            [JsonProperty("hasSame")]
            public int HasSame { get; set; }

            [JsonProperty("hasUmpBonus")]
            public object HasUmpBonus { get; set; }

            [JsonProperty("includeDxjh")]
            public int IncludeDxjh { get; set; }

            [JsonProperty("isBizActivity")]
            public object IsBizActivity { get; set; }

            [JsonProperty("leafCatId")]
            public int LeafCatId { get; set; }

            [JsonProperty("nick")]
            public string Nick { get; set; }

            [JsonProperty("pictUrl")]
            public string PictUrl { get; set; }

            [JsonProperty("reservePrice")]
            public double ReservePrice { get; set; }

            [JsonProperty("rlRate")]
            public double RlRate { get; set; }

            [JsonProperty("rootCatId")]
            public int RootCatId { get; set; }

            [JsonProperty("rootCatScore")]
            public int RootCatScore { get; set; }

            [JsonProperty("sameItemPid")]
            public string SameItemPid { get; set; }

            [JsonProperty("sellerId")]
            public long SellerId { get; set; }

            [JsonProperty("shopTitle")]
            public string ShopTitle { get; set; }

            [JsonProperty("title")]
            public string Title { get; set; }

            [JsonProperty("tk3rdRate")]
            public double Tk3rdRate { get; set; }

            [JsonProperty("tkCommFee")]
            public double TkCommFee { get; set; }

            [JsonProperty("tkRate")]
            public double TkRate { get; set; }

            /// <summary>
            /// Typed object, so a JSON map here arrives as a JObject whose keys and values must be
            /// read by hand.
            /// </summary>
            [JsonProperty("tkSpecialCampaignIdRateMap")]
            public object TkSpecialCampaignIdRateMap { get; set; }

            [JsonProperty("totalFee")]
            public double TotalFee { get; set; }

            [JsonProperty("totalNum")]
            public int TotalNum { get; set; }

            [JsonProperty("umpBonus")]
            public object UmpBonus { get; set; }

            [JsonProperty("userType")]
            public int UserType { get; set; }

            [JsonProperty("zkPrice")]
            public double ZkPrice { get; set; }
        }

        /// <summary>
        /// Paging values copied exactly as sent; nothing here checks them against each other or
        /// against Head.PageNo and Head.PageSize.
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
            /// Like PageList, a field preset to an empty array: a reply without slider yields zero
            /// entries, and a reply listing [1,2,3] gives Slider.Length 3.
            /// </summary>
            [JsonProperty("slider")]
            public int[] Slider = new int[0];
        }

        /// <summary>
        /// The root a whole reply is read into. Data and Info stay null when their keys are absent,
        /// so a reply that carries only ok and invalidKey must be checked before Data.Head or
        /// Data.PageList is read.
        /// </summary>
        public class Qqhd
        {
            [JsonProperty("data")]
            public Data Data { get; set; }

            [JsonProperty("info")]
            public Info Info { get; set; }

            /// <summary>
            /// Typed object so any value or null here is accepted without a conversion error.
            /// </summary>
            [JsonProperty("invalidKey")]
            public object InvalidKey { get; set; }

            [JsonProperty("ok")]
            public bool Ok { get; set; }
        }
    }
}
