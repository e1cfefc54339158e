/*
 * Holds data types for group lists. GroupInfo maps the JSON keys of one group entry to string
 * properties and adds untagged fields for local state, and MaxIdOfGroup pairs a group id with a
 * max id.
 */
namespace EVTARIX.json
{
    using System;
    using System.Collections.Generic;
    using Newtonsoft.Json;
    public  class GroupListClass
    {
        [Serializable]
        public class GroupInfo
        {

            [JsonProperty("groupid")]
            public string Groupid { get; set; }

            [JsonProperty("gz")]
            public string Gz { get; set; }

            [JsonProperty("markname")]
            public string Markname { get; set; }

            [JsonProperty("maxid")]
            public string Maxid { get; set; }

            [JsonProperty("name")]
            public string Name { get; set; }


            [JsonProperty("type")]
            public string Type
            {
                get { return type; }
                // A null from the JSON or from a caller is ignored, so Type keeps its previous
                // value, which starts as an empty string; with "type": null in the JSON, Type
                // stays empty.
                set
                {
                    if (value != null)
                        type = value;
                }
            }

            [JsonProperty("uin")]
            public string Uin { get; set; }

            public bool IsLocal = false;
            public bool IsVideo = false;
            public List<string> RevGroupList = new List<string>();
            private string type = string.Empty;

        }
        public class MaxIdOfGroup
        {
            public string GroupId = string.Empty;
            public string MaxId = string.Empty;
        }
    }
}
