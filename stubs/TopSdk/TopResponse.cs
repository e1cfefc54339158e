// Stands in for the TOP SDK (TopSdk.dll): base response of every TOP API call.
using Newtonsoft.Json;

namespace Top.Api
{
    public abstract class TopResponse
    {
        [JsonProperty("code")]
        public string ErrCode { get; set; }

        [JsonProperty("msg")]
        public string ErrMsg { get; set; }

        [JsonProperty("sub_code")]
        public string SubErrCode { get; set; }

        [JsonProperty("sub_msg")]
        public string SubErrMsg { get; set; }

        [JsonIgnore]
        public string Body { get; set; }

        [JsonIgnore]
        public bool IsError
        {
            get { return !string.IsNullOrEmpty(ErrCode) || !string.IsNullOrEmpty(SubErrCode); }
        }
    }
}
