/*
 * Request for taobao.top.auth.token.create. It sends the authorisation code and device uuid,
 * merged with any extra parameters from the base request. Validation requires only the code.
 */
using System.Collections.Generic;

using Top.Api;
using Top.Api.Response;
using Top.Api.Util;

using Qimen.Api;

namespace Top.Api.Request
{
    /// <summary>
    /// TOP API: taobao.top.auth.token.create request
    /// 
    /// 根据授权码生成新token
    /// </summary>
    public class TopAuthTokenCreateRequest : BaseTopRequest<TopAuthTokenCreateResponse>
    {
        /// <summary>
        /// 授权码
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// 设备的唯一标识
        /// </summary>
        public string Uuid { get; set; }

        public override string GetApiName()
        {
            return "taobao.top.auth.token.create";
        }

        public override IDictionary<string, string> GetParameters()
        {
            TopDictionary parameters = new TopDictionary();
            parameters.Add("code", this.Code);
            parameters.Add("uuid", this.Uuid);
            if (this.otherParams != null)
            {
                // Extras are added after code and uuid, so what happens on a clashing key is
                // decided by AddAll.
                parameters.AddAll(this.otherParams);
            }
            return parameters;
        }

        public override void Validate()
        {
            // Only Code is checked, so a request without Uuid still passes validation.
            RequestValidator.ValidateRequired("code", this.Code);
        }
    }
}
