using System;
using System.Collections.Generic;

namespace EVTARIX.MyClass
{
    public class PlanInfo
    {
        public string PlanName { get; set; } = string.Empty;
        public string SendContent { get; set; } = string.Empty;
        public DateTime SendTime { get; set; } = DateTime.Now;
        public bool Repeat { get; set; }
        public int SendSpeed { get; set; }
        public bool Completed { get; set; }
        public List<string> GroupList { get; set; } = new List<string>();
        public List<string> success_groupList { get; set; } = new List<string>();
        public List<string> fail_groupList { get; set; } = new List<string>();
    }
}
