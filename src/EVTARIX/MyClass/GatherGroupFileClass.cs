using System.Collections.Generic;

namespace EVTARIX.MyClass
{
    public class GatherGroupFileClass
    {
        public string uin { get; set; }

        public List<string> RevGroupList { get; set; } = new List<string>();
    }
}
