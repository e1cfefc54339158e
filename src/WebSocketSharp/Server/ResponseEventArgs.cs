/*
 * Event data built from an HttpListenerContext. It exposes that context's request and response,
 * which are set once by the constructor.
 */
using System;
using WebSocketSharp.Net;

namespace WebSocketSharp.Server
{
	public class ResponseEventArgs : EventArgs
	{
		public HttpListenerRequest Request { get; private set; }

		public HttpListenerResponse Response { get; private set; }

		public ResponseEventArgs(HttpListenerContext context)
		{
			Request = context.Request;
			Response = context.Response;
		}
	}
}
