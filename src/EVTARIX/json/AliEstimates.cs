/*
 * Maps the JSON reply for an asset summary through Newtonsoft.Json: Estimates is the root, holding
 * an ok flag, an Info block with a message, and a Data block with the totals. Each JsonProperty
 * name ties a JSON key to its member.
 */
using Newtonsoft.Json;

namespace EVTARIX.json
{
    /// <summary>
    ///  我的资产页面专用JSON
    /// </summary>
    public class AliEstimates
    {
        #region Nested type: Data

        public class Data
        {
            /// <summary>
            /// CurMonthTotal, LastMonthTotal and YesterdayTotal are public fields, not properties;
            /// JsonProperty still binds them, and each stays 0 when its key is absent.
            /// </summary>
            [JsonProperty("curMonthTotal")] public double CurMonthTotal = 0;

            [JsonProperty("drawEnable")] public double DrawEnable { get; set; }

            [JsonProperty("isbound")] public string Isbound { get; set; }

            [JsonProperty("lastMonthTotal")] public double LastMonthTotal = 0;

            [JsonProperty("yesterdayTotal")] public double YesterdayTotal = 0;
        }

        #endregion

        #region Nested type: Estimates

        public class Estimates
        {
            [JsonProperty("data")] public Data Data { get; set; }

            [JsonProperty("info")] public Info Info { get; set; }

            /// <summary>
            /// Typed as object, so any JSON value binds: objects and arrays become JToken
            /// instances, and primitives become boxed values.
            /// </summary>
            [JsonProperty("invalidKey")] public object InvalidKey { get; set; }

            [JsonProperty("ok")] public bool Ok { get; set; }
        }

        #endregion

        #region Nested type: Info

        public class Info
        {
            [JsonProperty("message")] public object Message { get; set; }

            [JsonProperty("ok")] public bool Ok { get; set; }
        }

        #endregion
    }
}
