using System.Net.Sockets;
using Taobao.Top.Link.Util;

namespace Taobao.Top.Link.Channel.WebSocket
{
    /// <summary>
    /// Client类操作的帮助类。
    /// </summary>
    internal class WebSocketClientHelper
    {
    }
}
