/*
 * The middle layer of the reply, filled from AdzoneManage's data key. It holds one AdzonesDO, a
 * Pagelist array with one instance per element of pagelist, and a Paginator. Any of the three
 * stays null when its key is missing or null.
 */
using Newtonsoft.Json;

namespace EVTARIX.json
{

    
    public partial class AliAdzoneList
    {
        public class Data
        {
    
            private AdzonesDO _adzonesDO;

            private Pagelist[] _pagelist;

            private Paginator _paginator;
    
            [JsonProperty("adzonesDO")]
            public AdzonesDO AdzonesDO
            {
                get { return _adzonesDO; }
                set { _adzonesDO = value; }
            }
    
            [JsonProperty("pagelist")]
            public Pagelist[] Pagelist
            {
                get { return _pagelist; }
                set { _pagelist = value; }
            }
    
            [JsonProperty("paginator")]
            public Paginator Paginator
            {
                get { return _paginator; }
                set { _paginator = value; }
            }
        }
    }
}
