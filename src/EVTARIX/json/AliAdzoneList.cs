/*
 * Root of the whole reply. Deserializing text into it with Newtonsoft.Json fills Data from the
 * data key, Info from info, and Ok and InvalidKey from keys at the top level. Its sibling types
 * can be named directly because all of them sit inside the partial AliAdzoneList class.
 */
using Newtonsoft.Json;

namespace EVTARIX.json
{

    public partial class AliAdzoneList
    {
        public class AdzoneManage
        {
    
            private Data _data;

            private Info _info;

            private object _invalidKey;

            private bool _ok;

            [JsonProperty("data")]
            public Data Data
            {
                get { return _data; }
                set { _data = value; }
            }

            [JsonProperty("info")]
            public Info Info
            {
                get { return _info; }
                set { _info = value; }
            }

            [JsonProperty("invalidKey")]
            public object InvalidKey
            {
                get { return _invalidKey; }
                set { _invalidKey = value; }
            }

            /// <summary>
            /// If the root ok key is missing, Ok reads false, the same as an explicit false. It is
            /// a separate value from Info.Ok, and neither one is derived from the other.
            /// </summary>
            [JsonProperty("ok")]
            public bool Ok
            {
                get { return _ok; }
                set { _ok = value; }
            }
        }
    }
}
