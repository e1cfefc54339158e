// Stands in for the TOP SDK link layer (Taobao.Top.Link): the base exception, the server channel
// sender and the endpoint identity contracts.
using System;

namespace Taobao.Top.Link
{
    public class LinkException : Exception
    {
        public LinkException(string message) : base(message)
        {
        }

        public LinkException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }
}

namespace Taobao.Top.Link.Channel
{
    public interface IServerChannelSender
    {
        void Send(byte[] data);
        void Close(string reason);
        bool IsOpen { get; }
        object GetContext(object key);
        void SetContext(object key, object value);
    }
}

namespace Taobao.Top.Link.Endpoints
{
    public interface Identity
    {
        Identity Parse(object data);
        void Render(object to);
        bool Equals(Identity id);
    }
}
