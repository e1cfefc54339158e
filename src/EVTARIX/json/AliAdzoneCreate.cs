/*
 * Newtonsoft.Json mapping for a response whose root is SelfAdzoneCreate. It holds a Data object
 * with adzoneId and siteId, an Info object with a message and an ok flag, an invalidKey, and a
 * top-level ok flag.
 */
namespace EVTARIX.json
{
    using Newtonsoft.Json;

    public class AliAdzoneCreate
    {
        public class Data
        {
            [JsonProperty("adzoneId")]
            public int AdzoneId { get; set; }

            [JsonProperty("siteId")]
            public int SiteId { get; set; }
        }

        public class Info
        {
            [JsonProperty("message")]
            public object Message { get; set; }

            [JsonProperty("ok")]
            public bool Ok { get; set; }
        }

        public class SelfAdzoneCreate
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
