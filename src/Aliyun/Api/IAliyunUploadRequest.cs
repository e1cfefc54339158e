/*
 * Extends a request with named FileItem parameters, kept apart from its string parameters.
 */
namespace Aliyun.Api
{
    using Newtonsoft.Json;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using Top.Api.Util;

    public interface IAliyunUploadRequest<T> : IAliyunRequest<T> where T: AliyunResponse
    {
        IDictionary<string, FileItem> GetFileParameters();
    }
}
