/*
 * Maps one JSON reply onto plain C# types through Json.NET, with each JsonProperty attribute
 * naming the exact key it is read from. Ali2.Campaigns is the root: its Data holds the array of
 * campaign entries and the array of existing applications, and its Info carries a message and a
 * flag. Each campaign entry can carry one RptCpsShCampaign30d object with its 30-day figures. No
 * type here has any logic, so checks for missing data are left to the code that reads the result.
 */
using Newtonsoft.Json;

namespace EVTARIX.json
{
    /// <summary>
    /// Ali2 has no members of its own and only groups the nested types, so callers name them as
    /// Ali2.Campaigns, Ali2.Data and so on.
    /// </summary>
    public class Ali2
    {

        /// <summary>
        /// This is the type to pass to JsonConvert.DeserializeObject; the other types are reached
        /// only through its properties.
        /// </summary>
        public class Campaigns
        {
            [JsonProperty("data")]

            public Data Data { get; set; }

            [JsonProperty("info")]

            public Info Info { get; set; }

            /// <summary>
            /// Typed as object, so Json.NET stores whatever token arrives: a primitive for a plain
            /// value, a JToken for an object or array, or null.
            /// </summary>
            [JsonProperty("invalidKey")]

            public object InvalidKey { get; set; }

            /// <summary>
            /// A missing key leaves the bool default of false, so this cannot tell an absent flag
            /// from an explicit false; Info.Ok is a separate flag.
            /// </summary>
            [JsonProperty("ok")]

            public bool Ok { get; set; }
        }

        public class Data
        {
            /// <summary>
            /// These are public fields, not properties, which Json.NET still fills. The empty array
            /// initializers mean an absent key leaves an empty array in place, so a foreach over it
            /// runs zero times.
            /// </summary>
            [JsonProperty("campaignList")]

            public CampaignList[] CampaignList = new CampaignList[] { };

            /// <summary>
            /// The key spelling must match the JSON exactly, or the array stays empty without any
            /// error.
            /// </summary>
            [JsonProperty("exsitApplyList")]

            public ExsitApplyList[] ExsitApplyList = new ExsitApplyList[] { };
        }

        /// <summary>
        /// Despite the plural-sounding name, one instance is a single element of Data.CampaignList.
        /// </summary>
        public class CampaignList
        {
            [JsonProperty("auditScore")]

            public int AuditScore { get; set; }

            /// <summary>
            /// The nullable int keeps a JSON null apart from a real 0, which a plain int would not.
            /// The text form arrives separately in AvgCommissionToString.
            /// </summary>
            [JsonProperty("avgCommission")]

            public int? AvgCommission { get; set; }

            [JsonProperty("avgCommissionToString")]

            public string AvgCommissionToString { get; set; }

            [JsonProperty("campaignComments")]

            public string CampaignComments { get; set; }

            /// <summary>
            /// The same key appears in RptCpsShCampaign30d and ExsitApplyList, so entries from the
            /// two arrays can be related by comparing these values.
            /// </summary>
            [JsonProperty("campaignId")]

            public int CampaignId { get; set; }

            [JsonProperty("campaignName")]

            public string CampaignName { get; set; }

            [JsonProperty("campaignType")]

            public int CampaignType { get; set; }

            [JsonProperty("canAddGroup")]

            public int CanAddGroup { get; set; }

            [JsonProperty("cpsCommissionDOs")]

            public object CpsCommissionDOs { get; set; }

            /// <summary>
            /// Timestamps are held as strings, and any parsing into dates is left to the caller.
            /// </summary>
            [JsonProperty("createTime")]

            public string CreateTime { get; set; }

            /// <summary>
            /// Paging fields are repeated on every entry instead of sitting once on Data.
            /// </summary>
            [JsonProperty("endRow")]

            public int EndRow { get; set; }

            [JsonProperty("endTime")]

            public object EndTime { get; set; }

            [JsonProperty("firstPage")]

            public bool FirstPage { get; set; }

            [JsonProperty("highUserCpaCommissionDTO")]

            public object HighUserCpaCommissionDTO { get; set; }

            [JsonProperty("lastPage")]

            public bool LastPage { get; set; }

            [JsonProperty("newUserCpaCommissionDTO")]

            public object NewUserCpaCommissionDTO { get; set; }

            [JsonProperty("nextPage")]

            public int NextPage { get; set; }

            [JsonProperty("orderStr")]

            public object OrderStr { get; set; }

            [JsonProperty("perPageSize")]

            public int PerPageSize { get; set; }

            [JsonProperty("previousPage")]

            public int PreviousPage { get; set; }

            [JsonProperty("properties")]

            public int Properties { get; set; }

            /// <summary>
            /// This is null when the key is absent or null, so check it before reading its amounts.
            /// </summary>
            [JsonProperty("rptCpsShCampaign30d")]

            public RptCpsShCampaign30d RptCpsShCampaign30d { get; set; }

            [JsonProperty("shopKeeperId")]

            public int ShopKeeperId { get; set; }

            [JsonProperty("shopKeeperIds")]

            public object ShopKeeperIds { get; set; }

            [JsonProperty("startRow")]

            public int StartRow { get; set; }

            [JsonProperty("startTime")]

            public string StartTime { get; set; }

            [JsonProperty("status")]

            public int Status { get; set; }

            [JsonProperty("stopTime")]

            public object StopTime { get; set; }

            [JsonProperty("toPage")]

            public int ToPage { get; set; }

            [JsonProperty("totalItem")]

            public int TotalItem { get; set; }

            [JsonProperty("totalPage")]

            public int TotalPage { get; set; }

            [JsonProperty("updateTime")]

            public string UpdateTime { get; set; }
        }

        public class RptCpsShCampaign30d
        {
            [JsonProperty("campaignId")]

            public int CampaignId { get; set; }

            [JsonProperty("ninetyPubNum")]

            public int NinetyPubNum { get; set; }

            /// <summary>
            /// Amounts are doubles, so sums of many entries can pick up binary rounding. Round
            /// before displaying or comparing them.
            /// </summary>
            [JsonProperty("thirtyCmCommisionAmt")]

            public double ThirtyCmCommisionAmt { get; set; }

            [JsonProperty("thirtyCmSettleAmt")]

            public double ThirtyCmSettleAmt { get; set; }

            [JsonProperty("thirtyCmSettleNum")]

            public int ThirtyCmSettleNum { get; set; }
        }

        /// <summary>
        /// Message is an object, so a text message arrives as a string and anything structured
        /// arrives as a JToken.
        /// </summary>
        public class Info
        {
            [JsonProperty("message")]

            public object Message { get; set; }

            [JsonProperty("ok")]

            public bool Ok { get; set; }
        }

        /// <summary>
        /// One element of Data.ExsitApplyList, describing an application with its own Id, separate
        /// from the CampaignId it refers to.
        /// </summary>
        public class ExsitApplyList
        {
            [JsonProperty("campaignId")]

            public int CampaignId { get; set; }

            /// <summary>
            /// Unlike CampaignList, several descriptive fields here are object, so their runtime
            /// type depends on the JSON token received.
            /// </summary>
            [JsonProperty("campaignName")]

            public object CampaignName { get; set; }

            [JsonProperty("campaignStatus")]

            public object CampaignStatus { get; set; }

            [JsonProperty("campaignType")]

            public object CampaignType { get; set; }

            [JsonProperty("createTime")]

            public string CreateTime { get; set; }

            [JsonProperty("endRow")]

            public int EndRow { get; set; }

            [JsonProperty("firstPage")]

            public bool FirstPage { get; set; }

            [JsonProperty("highUserCpaCommissionDTO")]

            public object HighUserCpaCommissionDTO { get; set; }

            [JsonProperty("id")]

            public int Id { get; set; }

            [JsonProperty("invalideCampaign")]

            public bool InvalideCampaign { get; set; }

            [JsonProperty("keeperExtName")]

            public object KeeperExtName { get; set; }

            [JsonProperty("lastPage")]

            public bool LastPage { get; set; }

            [JsonProperty("newUserCpaCommissionDTO")]

            public object NewUserCpaCommissionDTO { get; set; }

            [JsonProperty("nextPage")]

            public int NextPage { get; set; }

            [JsonProperty("orderStr")]

            public object OrderStr { get; set; }

            [JsonProperty("oriMemberId")]

            public object OriMemberId { get; set; }

            [JsonProperty("perPageSize")]

            public int PerPageSize { get; set; }

            [JsonProperty("previousPage")]

            public int PreviousPage { get; set; }

            [JsonProperty("pubId")]

            public int PubId { get; set; }

            /// <summary>
            /// Reason is a string, while RefuseComments is an object, so the two must be read
            /// differently.
            /// </summary>
            [JsonProperty("reason")]

            public string Reason { get; set; }

            [JsonProperty("refuseComments")]

            public object RefuseComments { get; set; }

            [JsonProperty("sbegintime")]

            public object Sbegintime { get; set; }

            [JsonProperty("sendtime")]

            public object Sendtime { get; set; }

            [JsonProperty("shopKeeperId")]

            public int ShopKeeperId { get; set; }

            [JsonProperty("shopName")]

            public object ShopName { get; set; }

            [JsonProperty("startRow")]

            public int StartRow { get; set; }

            /// <summary>
            /// Status is an int, but CampaignStatus above is an object, so the two are not directly
            /// comparable.
            /// </summary>
            [JsonProperty("status")]

            public int Status { get; set; }

            [JsonProperty("tbknickname")]

            public object Tbknickname { get; set; }

            [JsonProperty("toPage")]

            public int ToPage { get; set; }

            [JsonProperty("totalItem")]

            public int TotalItem { get; set; }

            [JsonProperty("totalPage")]

            public int TotalPage { get; set; }

            [JsonProperty("updateTime")]

            public string UpdateTime { get; set; }
        }
    }
}
