/*
 * Two JSON string arrays, which stay empty and non-null when their keys are absent.
 */
using Newtonsoft.Json; 


namespace EVTARIX.json
{
    public class PropsMap
    {
        [JsonProperty("account1")]
        public string[] Account1 = new string[0];

        [JsonProperty("account2")]
        public string[] Account2 = new string[0];
    }
}
