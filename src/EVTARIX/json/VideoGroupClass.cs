using Newtonsoft.Json;

namespace EVTARIX.json
{
    public class VideoGroupClass
    {
        [JsonProperty("code")]
        public int code = 0;

        [JsonProperty("maxvid")]
        public string maxvid = string.Empty;

        [JsonProperty("groups")]
        public GroupInfo[] groups = new GroupInfo[0];

        public class GroupInfo
        {
            [JsonProperty("uin")]
            public string uin = string.Empty;

            [JsonProperty("gid")]
            public string gid = string.Empty;

            [JsonProperty("name")]
            public string name = string.Empty;
        }
    }
}
