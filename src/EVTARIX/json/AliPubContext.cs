/*
 * Newtonsoft.Json models for a context response, with GetUnionPubContextInfo as the root. The root
 * holds an ok flag, an Info block with a message and its own ok flag, and a Data block of account
 * fields. The int? fields let missing or null numbers deserialize as null. Message and InvalidKey
 * are typed object, so they accept whatever JSON value arrives.
 */
using Newtonsoft.Json; 


namespace EVTARIX.json
{
    public class AliPubContext
    {
        public class Data
        {

            [JsonProperty("avatar")]
            public string Avatar { get; set; }

            [JsonProperty("env")]
            public string Env { get; set; }

            [JsonProperty("hasPubPermission")]
            public string HasPubPermission { get; set; }

            [JsonProperty("imgUrlPrefix")]
            public string ImgUrlPrefix { get; set; }

            [JsonProperty("ip")]
            public string Ip { get; set; }

            [JsonProperty("loanLimit")]
            public int? LoanLimit { get; set; }

            [JsonProperty("memberid")]
            public int? Memberid { get; set; }

            [JsonProperty("mmNick")]
            public string MmNick { get; set; }

            [JsonProperty("newVersion")]
            public int? NewVersion { get; set; }

            [JsonProperty("tkMemberRank")]
            public int? TkMemberRank { get; set; }
        }

        public class GetUnionPubContextInfo
        {
            [JsonProperty("data")]
            public Data Data { get; set; }

            [JsonProperty("info")]
            public Info Info { get; set; }

            /// <summary>
            /// Typed object, so a JSON null, string or nested object all deserialize without error.
            /// </summary>
            [JsonProperty("invalidKey")]
            public object InvalidKey { get; set; }

            [JsonProperty("ok")]
            public bool Ok { get; set; }
        }

        public class Info
        {

            [JsonProperty("message")]
            public object Message { get; set; }

            [JsonProperty("ok")]
            public bool Ok { get; set; }
        }

    }
}
