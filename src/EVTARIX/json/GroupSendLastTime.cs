/*
 * Maps a response with message, ret and sl_time, where the JSON sl_time is read into the long
 * property Time.
 */
namespace EVTARIX.json
{
    using Newtonsoft.Json;

    public class GroupSendLastTime
    {
        [JsonProperty("message")]
        public string Message { get; set; }

        [JsonProperty("ret")]
        public string Ret { get; set; }

        [JsonProperty("sl_time")]
        public long Time { get; set; }
    }
}
