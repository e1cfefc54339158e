// Stands in for the TOP SDK (TopSdk.dll): the Top.Api.Response classes the program reads, and the
// result domain of taobao.tbk.spread.get.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Top.Api.Domain;

namespace Top.Api.Response
{
    public class HttpdnsGetResponse : TopResponse
    {
    }

    public class TopAuthTokenCreateResponse : TopResponse
    {
    }

    public class TbkItemidCouponGetResponse : TopResponse
    {
    }

    public class TbkItemInfoGetResponse : TopResponse
    {
    }

    public class TbkItemGetResponse : TopResponse
    {
    }

    public class WirelessShareTpwdCreateResponse : TopResponse
    {
        [JsonProperty("model")]
        public string Model { get; set; }
    }

    public class TbkSpreadGetResponse : TopResponse
    {
        [JsonProperty("results")]
        [JsonConverter(typeof(TopListConverter<TbkSpreadDomain>))]
        public List<TbkSpreadDomain> Results { get; set; }
    }

    public class TbkDataReportResponse : TopResponse
    {
    }

    /// <summary>TOP wraps a list in an object named after its item type ({"tbk_spread":[…]}); a plain array is read too.</summary>
    public class TopListConverter<T> : JsonConverter
    {
        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(List<T>);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            JToken token = JToken.Load(reader);
            if (token.Type == JTokenType.Object)
            {
                foreach (JProperty p in ((JObject)token).Properties())
                {
                    if (p.Value.Type == JTokenType.Array)
                    {
                        return p.Value.ToObject<List<T>>(serializer);
                    }
                }
                return new List<T>();
            }
            return token.Type == JTokenType.Array ? token.ToObject<List<T>>(serializer) : null;
        }

        public override bool CanWrite
        {
            get { return false; }
        }

        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            throw new NotSupportedException();
        }
    }
}

namespace Top.Api.Domain
{
    public class TbkSpreadDomain
    {
        [JsonProperty("content")]
        public string Content { get; set; }
    }
}
