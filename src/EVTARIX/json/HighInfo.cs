using Newtonsoft.Json;

namespace EVTARIX.json
{
    public class HighInfo
    {
        [JsonProperty("code")]
        public string Code { get; set; }

        [JsonProperty("ok")]
        public bool OK { get; set; }

        [JsonProperty("type")]
        public string Type { get; set; }

        [JsonProperty("goodsid")]
        public string Goodsid { get; set; }

        [JsonProperty("campaignid")]
        public string Campaignid { get; set; }

        [JsonProperty("campaignname")]
        public string Campaignname { get; set; }

        [JsonProperty("keeperid")]
        public string Keeperid { get; set; }

        [JsonProperty("commission")]
        public string Commission { get; set; }

        [JsonProperty("activityid")]
        public string Activityid { get; set; }

        [JsonProperty("sellerid")]
        public string Sellerid { get; set; }

        [JsonProperty("quanprice")]
        public string Quanprice { get; set; }

        [JsonProperty("couponstartfee")]
        public string Couponstartfee { get; set; }

        [JsonProperty("biz30day")]
        public string Biz30day { get; set; }

        [JsonProperty("hDstitle")]
        public string HDstitle { get; set; }

        [JsonProperty("hImgsrc")]
        public string HImgsrc { get; set; }

        [JsonProperty("nick")]
        public string Nick { get; set; }
    }
}
