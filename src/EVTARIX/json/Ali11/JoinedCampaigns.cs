using Newtonsoft.Json;

namespace EVTARIX.json.Ali11
{
    public class JoinedCampaigns
    {
        [JsonProperty("data")]
        public JoinedData Data { get; set; }
    }

    public class JoinedData
    {
        [JsonProperty("pagelist")]
        public Pagelist[] Pagelist { get; set; }

        [JsonProperty("paginator")]
        public JoinedPaginator Paginator { get; set; }
    }

    public class Pagelist
    {
        [JsonProperty("campaignId")]
        public long CampaignId { get; set; }

        [JsonProperty("id")]
        public long Id { get; set; }
    }

    public class JoinedPaginator
    {
        [JsonProperty("lastPage")]
        public int LastPage { get; set; }
    }
}
