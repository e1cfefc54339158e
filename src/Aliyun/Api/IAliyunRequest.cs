/*
 * Describes a request by API name and string parameters, with Validate for checking them; T fixes
 * the response type.
 */
namespace Aliyun.Api
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;

    public interface IAliyunRequest<T> where T: AliyunResponse
    {
        string GetApiName();
        IDictionary<string, string> GetParameters();
        void Validate();
    }
}
