/*
 * Turns a response body string into a typed AliyunResponse.
 */
namespace Aliyun.Api.Parser
{
    using System.Runtime.CompilerServices;

    public interface IAliyunParser
    {
        T Parse<T>(string body) where T: AliyunResponse;
    }
}
