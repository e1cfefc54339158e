/*
 * The status part of the reply, read from the info key. It has its own Ok flag, separate from the
 * root one, a Message kept as whatever JSON value arrives, and a Pvid string. A missing ok key
 * leaves Ok false.
 */
using Newtonsoft.Json;

namespace EVTARIX.json
{

    
    public partial class AliAdzoneList
    {
        public class Info
        {
    
            private object _message;
    
            private bool _ok;
    
            private string _pvid;
    
            [JsonProperty("message")]
            public object Message
            {
                get { return _message; }
                set { _message = value; }
            }
    
            [JsonProperty("ok")]
            public bool Ok
            {
                get { return _ok; }
                set { _ok = value; }
            }
    
            [JsonProperty("pvid")]
            public string Pvid
            {
                get { return _pvid; }
                set { _pvid = value; }
            }
        }
    }
}
