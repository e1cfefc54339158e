using Newtonsoft.Json;

namespace EVTARIX.json.Ali4
{
    public class Search
    {
        [JsonProperty("data")]
        public SearchData Data { get; set; }
    }

    public class SearchData
    {
        [JsonProperty("pageList")]
        public Qq.PageList[] PageList { get; set; }
    }

    public class GetCommonCampaignByItemId
    {
        [JsonProperty("data")]
        public Datum[] Data { get; set; }
    }

    public class Datum
    {
        [JsonProperty("campaignName")]
        public string CampaignName { get; set; }

        [JsonProperty("exist")]
        public bool Exist { get; set; }

        [JsonProperty("existStatus")]
        public int ExistStatus { get; set; }

        [JsonProperty("campaignID")]
        public long CampaignID { get; set; }

        [JsonProperty("commissionRate")]
        public double CommissionRate { get; set; }

        [JsonProperty("shopKeeperID")]
        public long ShopKeeperID { get; set; }

        [JsonProperty("properties")]
        public string Properties { get; set; }
    }
}
