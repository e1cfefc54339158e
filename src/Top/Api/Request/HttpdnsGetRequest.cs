/*
 * Request for the taobao.httpdns.get call. It declares no fields, so its parameters are only the
 * extras held by the base request, and Validate accepts everything.
 */
using System.Collections.Generic;

using Top.Api;
using Top.Api.Response;
using Top.Api.Util;

using Qimen.Api;

namespace Top.Api.Request
{
    /// <summary>
    /// TOP API: taobao.httpdns.get request
    /// 
    /// 域名解析服务
    /// </summary>
    public class HttpdnsGetRequest : BaseTopRequest<HttpdnsGetResponse>
    {

        public override string GetApiName()
        {
            return "taobao.httpdns.get";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            // When otherParams is null, an empty dictionary is returned.
            if (this.otherParams != null)
            {
                parameters.AddAll(this.otherParams);
            }
            return parameters;
        }

        public override void Validate()
        {
        }
    }
}
