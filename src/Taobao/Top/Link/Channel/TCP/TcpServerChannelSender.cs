/*
 * Wraps one connected TcpClient as a server-side sender. Send writes raw bytes straight to its
 * network stream, IsOpen reports Connected, and a per-connection dictionary holds caller context.
 */
using System.Collections.Generic;
using System.Net.Sockets;

namespace Taobao.Top.Link.Channel.TCP
{
    public class TcpServerChannelSender : IServerChannelSender
    {
        public TcpServerChannelSender(TcpClient tcpClient)
        {
            this._tcpClient = tcpClient;
            this._context = new Dictionary<object, object>();
        }

        public void Close(string reason)
        {
            this._tcpClient.Close();
        }

        public bool IsOpen
        {
            get { return this._tcpClient.Connected; }
        }

        public object GetContext(object key)
        {
            object result;
            // An absent key returns null, so it looks the same as a key stored with a null value.
            return this._context.TryGetValue(key, out result) ? result : null;
        }

        public void Send(byte[] data)
        {
            // Writes the whole array in one blocking call on the client's stream.
            this._tcpClient.GetStream().Write(data, 0, data.Length);
        }

        public void SetContext(object key, object value)
        {
            // The indexer adds the key or overwrites its existing value.
            this._context[key] = value;
        }

        private IDictionary<object, object> _context;
        private TcpClient _tcpClient;
    }
}
