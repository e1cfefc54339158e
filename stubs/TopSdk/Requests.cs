// Stands in for the TOP SDK (TopSdk.dll): the Top.Api.Request classes the program calls, with their
// parameters under TOP's names.
using System.Collections.Generic;
using Newtonsoft.Json;
using Top.Api.Response;
using Top.Api.Util;

namespace Top.Api.Request
{
    public class TbkItemidCouponGetRequest : BaseTopRequest<TbkItemidCouponGetResponse>
    {
        public long? Platform { get; set; }
        public string NumIids { get; set; }
        public string Pid { get; set; }

        public override string GetApiName()
        {
            return "taobao.tbk.itemid.coupon.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("platform", this.Platform);
            parameters.Add("num_iids", this.NumIids);
            parameters.Add("pid", this.Pid);
            parameters.AddAll(this.otherParams);
            return parameters;
        }

        public override void Validate()
        {
            RequestValidator.ValidateRequired("num_iids", this.NumIids);
            RequestValidator.ValidateRequired("pid", this.Pid);
        }
    }

    public class TbkItemInfoGetRequest : BaseTopRequest<TbkItemInfoGetResponse>
    {
        public string Fields { get; set; }
        public long? Platform { get; set; }
        public string NumIids { get; set; }

        public override string GetApiName()
        {
            return "taobao.tbk.item.info.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            parameters.Add("platform", this.Platform);
            parameters.Add("num_iids", this.NumIids);
            parameters.AddAll(this.otherParams);
            return parameters;
        }

        public override void Validate()
        {
            RequestValidator.ValidateRequired("num_iids", this.NumIids);
        }
    }

    public class TbkItemGetRequest : BaseTopRequest<TbkItemGetResponse>
    {
        public string Fields { get; set; }
        public string Q { get; set; }
        public string Sort { get; set; }
        public long? Platform { get; set; }

        public override string GetApiName()
        {
            return "taobao.tbk.item.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("fields", this.Fields);
            parameters.Add("q", this.Q);
            parameters.Add("sort", this.Sort);
            parameters.Add("platform", this.Platform);
            parameters.AddAll(this.otherParams);
            return parameters;
        }

        public override void Validate()
        {
            RequestValidator.ValidateRequired("fields", this.Fields);
        }
    }

    public class WirelessShareTpwdCreateRequest : BaseTopRequest<WirelessShareTpwdCreateResponse>
    {
        public IsvTpwdInfoDomain TpwdParam_ { get; set; }

        public override string GetApiName()
        {
            return "taobao.wireless.share.tpwd.create";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            if (this.TpwdParam_ != null)
            {
                parameters.Add("tpwd_param", JsonConvert.SerializeObject(this.TpwdParam_, Formatting.None,
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
            }
            parameters.AddAll(this.otherParams);
            return parameters;
        }

        public override void Validate()
        {
            RequestValidator.ValidateRequired("tpwd_param", this.TpwdParam_);
        }

        public class IsvTpwdInfoDomain
        {
            [JsonProperty("ext")]
            public string Ext { get; set; }

            [JsonProperty("logo")]
            public string Logo { get; set; }

            [JsonProperty("text")]
            public string Text { get; set; }

            [JsonProperty("url")]
            public string Url { get; set; }

            [JsonProperty("user_id")]
            public long? UserId { get; set; }
        }
    }

    public class TbkSpreadGetRequest : BaseTopRequest<TbkSpreadGetResponse>
    {
        public List<TbkSpreadRequestDomain> Requests_ { get; set; }

        public override string GetApiName()
        {
            return "taobao.tbk.spread.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            if (this.Requests_ != null)
            {
                parameters.Add("requests", JsonConvert.SerializeObject(this.Requests_, Formatting.None,
                    new JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore }));
            }
            parameters.AddAll(this.otherParams);
            return parameters;
        }

        public override void Validate()
        {
            RequestValidator.ValidateRequired("requests", this.Requests_);
        }

        public class TbkSpreadRequestDomain
        {
            [JsonProperty("url")]
            public string Url { get; set; }
        }
    }

    public class TbkDataReportRequest : BaseTopRequest<TbkDataReportResponse>
    {
        public string Data { get; set; }
        public string Type { get; set; }

        public override string GetApiName()
        {
            return "taobao.tbk.data.report";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("data", this.Data);
            parameters.Add("type", this.Type);
            parameters.AddAll(this.otherParams);
            return parameters;
        }

        public override void Validate()
        {
            RequestValidator.ValidateRequired("data", this.Data);
        }
    }
}
