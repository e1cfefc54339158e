/*
 * Newtonsoft.Json shapes for a link-conversion reply. UrltransForOfficial is the root and carries
 * its own ok flag. It holds Data, with the QR code, short link, click and token strings, and Info,
 * with a second ok flag and a message.
 */
using Newtonsoft.Json;

namespace EVTARIX.json
{
    public class AliUrlTrans
    {
        public class Data
        {
            [JsonProperty("qrCodeUrl")]
            public string QrCodeUrl { get; set; }

            [JsonProperty("sclick")]
            public string Sclick { get; set; }

            [JsonProperty("shortLinkUrl")]
            public string ShortLinkUrl { get; set; }

            [JsonProperty("taoToken")]
            public string TaoToken { get; set; }
        }

        public class Info
        {
            /// <summary>
            /// Message and InvalidKey are typed object, so a string, null or nested JSON value all
            /// deserialise without error.
            /// </summary>
            [JsonProperty("message")]
            public object Message { get; set; }

            [JsonProperty("ok")]
            public bool Ok { get; set; }
        }

        public class UrltransForOfficial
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
