using Newtonsoft.Json;

namespace EVTARIX.json
{
    public class BlackShopInfo
    {
        [JsonProperty("list")]
        public BlackShop[] List = new BlackShop[0];

        public class BlackShop
        {
            [JsonProperty("sellerid")]
            public string Sellerid { get; set; }

            [JsonProperty("nick")]
            public string Nick { get; set; }
        }
    }
}
