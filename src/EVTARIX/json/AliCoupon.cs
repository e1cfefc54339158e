using Newtonsoft.Json;

namespace EVTARIX.json
{
    public class AliCoupon
    {
        public class Coupon
        {
            [JsonProperty("success")]
            public bool Success { get; set; }

            [JsonProperty("result")]
            public ResultInfo Result { get; set; }
        }

        public class ResultInfo
        {
            [JsonProperty("item")]
            public ItemInfo Item { get; set; }
        }

        public class ItemInfo
        {
            [JsonProperty("title")]
            public string Title { get; set; }
        }
    }
}
