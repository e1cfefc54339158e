using System.Net.Sockets;

namespace Taobao.Top.Link.Channel.WebSocket
{
    /// <summary>
    /// Client类操作的帮助类。
    /// </summary>
    internal class WebSocketClientHelper
    {
    }
}
