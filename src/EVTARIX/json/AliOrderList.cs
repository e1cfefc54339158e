/*
 * Describes the shape of a paged list response so that Json.NET can turn its JSON into objects.
 * OrderList is the root: it holds a Data block, an Info block, an untyped InvalidKey and an Ok
 * flag. Data in turn carries a Paginator and an array of PaymentList records, one per entry. Every
 * class is a passive container whose public properties are matched to JSON keys by their
 * JsonProperty names, and the serializer fills them through the setters. No member validates or
 * links values, so keys absent from the JSON leave defaults such as false, 0 or null.
 */
namespace EVTARIX.json
{
    using Newtonsoft.Json;

    /// <summary>
    /// Holds only nested types and has no members of its own, so code refers to the inner classes
    /// as AliOrderList.OrderList, AliOrderList.Data and so on.
    /// </summary>
    public class AliOrderList
    {
        /// <summary>
        /// Root type to deserialize into; Paginator and PaymentList are reached from it through
        /// Data, and the status block through Info.
        /// </summary>
        public class OrderList
        {
            private Data data;

            /// <summary>
            /// The JsonProperty attribute sits on the property and not on the private field, so the
            /// serializer reads and writes through this getter and setter; every member below
            /// follows the same pattern.
            /// </summary>
            [JsonProperty("data")]
            public Data Data
            {
                get { return data; }
                set { data = value; }
            }

            private Info info;
            [JsonProperty("info")]
            public Info Info
            {
                get { return info; }
                set { info = value; }
            }
            /// <summary>
            /// Typed as object because its JSON shape is not fixed here. Json.NET stores whatever
            /// token it finds, for example a JObject for a JSON object or a primitive for a number
            /// or string, so readers must check the runtime type before use.
            /// </summary>
            private object invalidKey;
            [JsonProperty("invalidKey")]
            public object InvalidKey
            {
                get { return invalidKey; }
                set { invalidKey = value; }
            }
            /// <summary>
            /// Top-level success flag, separate from Info.Ok; nothing here keeps the two in step,
            /// and a missing key leaves it false.
            /// </summary>
            private bool ok;
            [JsonProperty("ok")]
            public bool Ok
            {
                get { return ok; }
                set { ok = value; }
            }
        }

        public class Data
        {
            /// <summary>
            /// Deserialized as is; nothing in this class checks it against the Paginator or against
            /// the length of PaymentList.
            /// </summary>
            private bool hascount;

            [JsonProperty("hascount")]
            public bool Hascount
            {
                get{ return hascount; }
                set { hascount = value; }
            }
            private Paginator paginator;
            [JsonProperty("paginator")]
            public Paginator Paginator
            {
                get { return paginator; }
                set { paginator = value; }
            }
            /// <summary>
            /// Stays null, not empty, when the JSON has no paymentList key, so loops over it need a
            /// null check.
            /// </summary>
            private PaymentList[] paymentList;
            [JsonProperty("paymentList")]
            public PaymentList[] PaymentList
            {
                get { return paymentList; }
                set { paymentList = value; }
            }
        }

        /// <summary>
        /// Status block; Message is untyped for the same reason as InvalidKey and holds whatever
        /// token the JSON gives, including null.
        /// </summary>
        public class Info
        {
            private object message;
            [JsonProperty("message")]
            public object Message
            {
                get { return message; }
                set { message = value; }
            }
            private bool ok;
            [JsonProperty("ok")]
            public bool Ok
            {
                get { return ok; }
                set { ok = value; }
            }
        }

        /// <summary>
        /// Paging state exactly as sent in the JSON; none of the values are computed or
        /// cross-checked here. All counters are long, so a missing key leaves 0, while an explicit
        /// JSON null for any of them makes Json.NET raise a conversion error.
        /// </summary>
        public class Paginator
        {
            private long beginIndex;
            [JsonProperty("beginIndex")]
            public long BeginIndex
            {
                get { return beginIndex; }
                set { beginIndex = value; }
            }
            private long endIndex;
            [JsonProperty("endIndex")]
            public long EndIndex
            {
                get { return endIndex; }
                set { endIndex = value; }
            }
            private long firstPage;
            [JsonProperty("firstPage")]
            public long FirstPage
            {
                get { return firstPage; }
                set { firstPage = value; }
            }
            private long items;
            [JsonProperty("items")]
            public long Items
            {
                get { return items; }
                set { items = value; }
            }
            private long itemsPerPage;
            [JsonProperty("itemsPerPage")]
            public long ItemsPerPage
            {
                get { return itemsPerPage; }
                set { itemsPerPage = value; }
            }
            private long lastPage;
            [JsonProperty("lastPage")]
            public long LastPage
            {
                get { return lastPage; }
                set { lastPage = value; }
            }
            private long length;
            [JsonProperty("length")]
            public long Length
            {
                get { return length; }
                set { length = value; }
            }
            private long nextPage;
            [JsonProperty("nextPage")]
            public long NextPage
            {
                get { return nextPage; }
                set { nextPage = value; }
            }
            private long offset;
            [JsonProperty("offset")]
            public long Offset
            {
                get { return offset; }
                set { offset = value; }
            }
            private long page;
            [JsonProperty("page")]
            public long Page
            {
                get { return page; }
                set { page = value; }
            }
            private long pages;
            [JsonProperty("pages")]
            public long Pages
            {
                get { return pages; }
                set { pages = value; }
            }
            private long previousPage;
            [JsonProperty("previousPage")]
            public long PreviousPage
            {
                get { return previousPage; }
                set { previousPage = value; }
            }
            /// <summary>
            /// Array of page numbers taken from the JSON; it is null if the key is absent.
            /// </summary>
            private long[] slider;
            [JsonProperty("slider")]
            public long[] Slider
            {
                get { return slider; }
                set { slider = value; }
            }
        }

        /// <summary>
        /// One record in Data.PaymentList. Amounts appear both as numbers (PayPrice, RealPayFee,
        /// TkShareRate) and as preformatted text (the fields ending in String). The text is stored
        /// unparsed, so any arithmetic must use the numeric fields or parse the strings itself.
        /// </summary>
        public class PaymentList
        {
            /// <summary>
            /// Id-like values typed object, here and below, keep whatever JSON token arrives, so a
            /// numeric id comes back as a boxed long rather than a string; cast with care.
            /// </summary>
            private object auctionId;
            [JsonProperty("auctionId")]
            public object AuctionId
            {
                get { return auctionId; }
                set { auctionId = value; }
            }
            private long auctionNum;
            [JsonProperty("auctionNum")]
            public long AuctionNum
            {
                get { return auctionNum; }
                set { auctionNum = value; }
            }
            private string auctionTitle;
            [JsonProperty("auctionTitle")]
            public string AuctionTitle
            {
                get { return auctionTitle; }
                set { auctionTitle = value; }
            }
            private string auctionUrl;
            [JsonProperty("auctionUrl")]
            public string AuctionUrl
            {
                get { return auctionUrl; }
                set { auctionUrl = value; }
            }
            private long bizType;
            [JsonProperty("bizType")]
            public long BizType
            {
                get { return bizType; }
                set { bizType = value; }
            }
            /// <summary>
            /// Times are kept as raw strings and no date parsing happens here, so their format is
            /// whatever the JSON carries.
            /// </summary>
            private string createTime;
            [JsonProperty("createTime")]
            public string CreateTime
            {
                get { return createTime; }
                set { createTime = value; }
            }
            private string discountAndSubsidyToString;
            [JsonProperty("discountAndSubsidyToString")]
            public string DiscountAndSubsidyToString
            {
                get { return discountAndSubsidyToString; }
                set { discountAndSubsidyToString = value; }
            }
            private string earningTime;
            [JsonProperty("earningTime")]
            public string EarningTime
            {
                get { return earningTime; }
                set { earningTime = value; }
            }
            private object exMemberId;
            [JsonProperty("exMemberId")]
            public object ExMemberId
            {
                get { return exMemberId; }
                set { exMemberId = value; }
            }
            private string exNickName;
            [JsonProperty("exNickName")]
            public string ExNickName
            {
                get { return exNickName; }
                set { exNickName = value; }
            }
            private string exShopTitle;
            [JsonProperty("exShopTitle")]
            public string ExShopTitle
            {
                get { return exShopTitle; }
                set { exShopTitle = value; }
            }
            private string feeString;
            [JsonProperty("feeString")]
            public string FeeString
            {
                get { return feeString; }
                set { feeString = value; }
            }
            private string finalDiscountToString;
            [JsonProperty("finalDiscountToString")]
            public string FinalDiscountToString
            {
                get { return finalDiscountToString; }
                set { finalDiscountToString = value; }
            }
            /// <summary>
            /// Non-nullable, unlike RealPayFee below: a missing key leaves 0.0, which cannot be
            /// told apart from a real zero price.
            /// </summary>
            private double payPrice;
            [JsonProperty("payPrice")]
            public double PayPrice
            {
                get { return payPrice; }
                set { payPrice = value; }
            }
            private long payStatus;
            [JsonProperty("payStatus")]
            public long PayStatus
            {
                get { return payStatus; }
                set { payStatus = value; }
            }
            /// <summary>
            /// Nullable, so a JSON null or a missing key gives null rather than 0; readers must
            /// check HasValue before using it.
            /// </summary>
            private double? realPayFee;
            [JsonProperty("realPayFee")]
            public double? RealPayFee
            {
                get { return realPayFee; }
                set { realPayFee = value; }
            }

            private string realPayFeeString;
            [JsonProperty("realPayFeeString")]
            public string RealPayFeeString
            {
                get { return realPayFeeString; }
                set { realPayFeeString = value; }
            }
            /// <summary>
            /// Rate as text. TkShareRate below holds a numeric rate and TkShareRateToString a text
            /// one, and nothing here keeps the three consistent.
            /// </summary>
            private string shareRate;
            [JsonProperty("shareRate")]
            public string ShareRate
            {
                get { return shareRate; }
                set { shareRate = value; }
            }
            private object taobaoTradeParentId;
            [JsonProperty("taobaoTradeParentId")]
            public object TaobaoTradeParentId
            {
                get { return taobaoTradeParentId; }
                set { taobaoTradeParentId = value; }
            }
            private string terminalType;
            [JsonProperty("terminalType")]
            public string TerminalType
            {
                get { return terminalType; }
                set { terminalType = value; }
            }
            /// <summary>
            /// Stored as long, while most other fee values in this record are strings or doubles.
            /// </summary>
            private long tk3rdPubShareFee;
            [JsonProperty("tk3rdPubShareFee")]
            public long Tk3rdPubShareFee
            {
                get { return tk3rdPubShareFee; }
                set { tk3rdPubShareFee = value; }
            }
            private object tk3rdTypeStr;
            [JsonProperty("tk3rdTypeStr")]
            public object Tk3rdTypeStr
            {
                get { return tk3rdTypeStr; }
                set { tk3rdTypeStr = value; }
            }
            private long tkBizTag;
            [JsonProperty("tkBizTag")]
            public long TkBizTag
            {
                get { return tkBizTag; }
                set { tkBizTag = value; }
            }
            private string tkPubShareFeeString;
            [JsonProperty("tkPubShareFeeString")]
            public string TkPubShareFeeString
            {
                get { return tkPubShareFeeString; }
                set { tkPubShareFeeString = value; }
            }
            private double tkShareRate;
            [JsonProperty("tkShareRate")]
            public double TkShareRate
            {
                get { return tkShareRate; }
                set { tkShareRate = value; }
            }
            private string tkShareRateToString;
            [JsonProperty("tkShareRateToString")]
            public string TkShareRateToString
            {
                get { return tkShareRateToString; }
                set { tkShareRateToString = value; }
            }
            private string totalAlipayFeeString;
            [JsonProperty("totalAlipayFeeString")]
            public string TotalAlipayFeeString
            {
                get { return totalAlipayFeeString; }
                set { totalAlipayFeeString = value; }
            }
        }
    }
}
