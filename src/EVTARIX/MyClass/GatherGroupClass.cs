using System;

namespace EVTARIX.MyClass
{
    [Serializable]
    public class GatherGroupClass
    {
        public string uin { get; set; }

        public bool isLocal { get; set; }

        public bool IsVideo { get; set; }
    }
}
