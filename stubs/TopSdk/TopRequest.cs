// Stands in for the TOP SDK (TopSdk.dll): request contract and request base class.
using System.Collections.Generic;

namespace Top.Api
{
    public interface ITopRequest<T> where T : TopResponse
    {
        string GetApiName();
        IDictionary<string, string> GetParameters();
        void Validate();
    }

    public abstract class BaseTopRequest<T> : ITopRequest<T> where T : TopResponse
    {
        protected IDictionary<string, string> otherParams;

        public abstract string GetApiName();
        public abstract IDictionary<string, string> GetParameters();
        public abstract void Validate();
    }

    public class TopException : System.Exception
    {
        public TopException(string errorCode, string errorMsg) : base(errorCode + ":" + errorMsg)
        {
            ErrorCode = errorCode;
            ErrorMsg = errorMsg;
        }

        public string ErrorCode { get; private set; }
        public string ErrorMsg { get; private set; }
    }
}
