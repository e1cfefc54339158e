/*
 * Declares a client that runs an IAliyunRequest and returns its typed response, optionally with a
 * session and timestamp.
 */
namespace Aliyun.Api
{
    using System;
    using System.Runtime.CompilerServices;
    using Top.Api.Util;

    public interface IAliyunClient
    {
        T Execute<T>(IAliyunRequest<T> request) where T: AliyunResponse;
        T Execute<T>(IAliyunRequest<T> request, string session) where T: AliyunResponse;
        T Execute<T>(IAliyunRequest<T> request, string session, DateTime timestamp) where T: AliyunResponse;
    }
}
