/*
 * Maps a video list response onto public fields for Json.NET: code, an array of DataInfo entries,
 * maxvid and res, with each DataInfo holding the strings of one item.
 */
using Newtonsoft.Json;

namespace EVTARIX.json
{
    public class VideoDataClass
    {
        [JsonProperty("code")]
        public long code = 0;

        /// <summary>
        /// This array starts empty and every string starts empty, so an absent key leaves an empty
        /// value instead of null; an explicit JSON null still sets null.
        /// </summary>
        [JsonProperty("data")]
        public DataInfo[] data = new DataInfo[] { };

        [JsonProperty("maxvid")]
        public string maxvid = string.Empty;

        [JsonProperty("res")]
        public string res = string.Empty;

        public class DataInfo
        {

            [JsonProperty("dstime")]
            public string dstime = string.Empty;

            [JsonProperty("gid")]
            public string gid = string.Empty;

            [JsonProperty("imgurl")]
            public string imgurl = string.Empty;

            [JsonProperty("text")]
            public string text = string.Empty;

            [JsonProperty("type")]
            public string type = string.Empty;

            [JsonProperty("vid")]
            public string vid = string.Empty;

            [JsonProperty("videourl")]
            public string videourl = string.Empty;
        }
    }
}
