// Stands in for the QQ protocol client (QQ.Framework.QQClient); it never connects, so it raises none
// of its events.
using System;

#pragma warning disable 67

namespace QQ.Framework
{
    public class QQClient
    {
        public event EventHandler Licence;
        public event EventHandler LoginStatusChanged;
        public event EventHandler LoginSuccessed;
        public event EventHandler KeepAlive;
        public event EventHandler LostConnection;
        public event EventHandler ReceiveClusterIM;
    }
}
