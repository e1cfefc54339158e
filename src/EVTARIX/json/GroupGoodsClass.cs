/*
 * Describes the shapes of two server replies so Json.NET can fill them: Returngoods wraps an array
 * of goods records (DataInfo) with message, ret and time, and ServerGroupMsg wraps pages of stored
 * group messages, each page holding its own message records. Every serialized member is tied to a
 * reply key by JsonProperty, so renaming a C# member is harmless while changing a key string
 * breaks the mapping. The outer class holds no state and only groups these types;
 * JsonFormat.Str_To_Class is what turns reply text into them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace EVTARIX.json
{
    public class GroupGoodsClass
    {
        public GroupGoodsClass()
        {
        }

        /// <summary>
        /// One goods entry of a Returngoods reply. Members backed by private fields start as null,
        /// while the public fields start as empty strings, false or an empty list, so a key missing
        /// from the reply leaves the two groups in different states and readers must check for both
        /// null and empty.
        /// </summary>
        [Serializable]
        public class DataInfo
        {
            /// <summary>
            /// Typed object so the commission keeps whatever JSON token the reply holds; Json.NET
            /// stores an integer as long, a fraction as double, text as string and a nested value
            /// as a JToken, so readers must check the runtime type before converting.
            /// </summary>
            private object commission;

            private string content;

            private string goodsPrice;

            private string sellingPoint;

            private string shortTitle;

            private string goodsTitle;

            private string goodsUrl;

            private string groupId;

            private string couponNum;

            private string couponPrice;

            private string couponTime;

            /// <summary>
            /// Object for the same reason as commission: the token type of the send count is kept
            /// as sent.
            /// </summary>
            private object sendNum;

            private string time;

            private string type;

            /// <summary>
            /// These flags have no JsonProperty, so Json.NET reads and writes them under their C#
            /// names; a reply using sl_ keys never sets them, and they stay false unless code sets
            /// them.
            /// </summary>
            public bool IsAgentShopping = false;

            public bool IsDelete = false;

            public bool IsLocal = false;

            public bool IsVideoGather = false;

            /// <summary>
            /// Starts as an empty list so callers can add to it at once; if the text does carry a
            /// RevGroupList key, Json.NET by default appends to this existing list instead of
            /// replacing it.
            /// </summary>
            public List<string> RevGroupList = new List<string>();

            [JsonProperty("sl_goodsid")]
            public string SlGoodsid = string.Empty;

            [JsonProperty("sl_goodsimg")]
            public string SlGoodsimg = string.Empty;

            /// <summary>
            /// The keys sl_goodsimg and sl_goods_img fill two separate fields and neither is copied
            /// into the other, so a reader needing the image must look at both.
            /// </summary>
            [JsonProperty("sl_goods_img")]
            public string SlGoodsImg = string.Empty;

            /// <summary>
            /// No JsonProperty here, so no sl_ key ever fills it; it stays empty until set in code
            /// or read back under its own name.
            /// </summary>
            public string SlGoodsImgUrl = string.Empty;

            public string IndexID = string.Empty;

            [JsonProperty("sl_quanurl")]
            public string SlQuanurl = string.Empty;

            [JsonProperty("sl_commission")]
            public object SlCommission
            {
                get
                {
                    return commission;
                }
                set
                {
                    commission = value;
                }
            }

            [JsonProperty("sl_content")]
            public string SlContent
            {
                get
                {
                    return content;
                }
                set
                {
                    content = value;
                }
            }

            [JsonProperty("sl_goodsprice")]
            public string SlGoodsprice
            {
                get
                {
                    return goodsPrice;
                }
                set
                {
                    goodsPrice = value;
                }
            }

            /// <summary>
            /// Fed by the reply key sl_example, which does not match the property name; keep that
            /// key string if the property is renamed.
            /// </summary>
            [JsonProperty("sl_example")]
            public string SlGoodsSellingpoint
            {
                get
                {
                    return sellingPoint;
                }
                set
                {
                    sellingPoint = value;
                }
            }

            [JsonProperty("sl_dstitle")]
            public string SlGoodsShortTitle
            {
                get
                {
                    return shortTitle;
                }
                set
                {
                    shortTitle = value;
                }
            }

            [JsonProperty("sl_goodstitle")]
            public string SlGoodstitle
            {
                get
                {
                    return goodsTitle;
                }
                set
                {
                    goodsTitle = value;
                }
            }

            [JsonProperty("sl_goodsurl")]
            public string SlGoodsurl
            {
                get
                {
                    return goodsUrl;
                }
                set
                {
                    goodsUrl = value;
                }
            }

            [JsonProperty("sl_fg_id")]
            public string SlGroupId
            {
                get
                {
                    return groupId;
                }
                set
                {
                    groupId = value;
                }
            }

            /// <summary>
            /// Coupon count, price and time are held as text; Json.NET turns a numeric token into
            /// its string form here, so any arithmetic needs an explicit parse first.
            /// </summary>
            [JsonProperty("sl_quannum")]
            public string SlQuannum
            {
                get
                {
                    return couponNum;
                }
                set
                {
                    couponNum = value;
                }
            }

            [JsonProperty("sl_quanprice")]
            public string SlQuanprice
            {
                get
                {
                    return couponPrice;
                }
                set
                {
                    couponPrice = value;
                }
            }

            [JsonProperty("sl_quantime")]
            public string SlQuantime
            {
                get
                {
                    return couponTime;
                }
                set
                {
                    couponTime = value;
                }
            }

            [JsonProperty("sl_sendnum")]
            public object SlSendnum
            {
                get
                {
                    return sendNum;
                }
                set
                {
                    sendNum = value;
                }
            }

            [JsonProperty("sl_time")]
            public string SlTime
            {
                get
                {
                    return time;
                }
                set
                {
                    time = value;
                }
            }

            [JsonProperty("sl_type")]
            public string SlType
            {
                get
                {
                    return type;
                }
                set
                {
                    type = value;
                }
            }
        }

        /// <summary>
        /// Top-level goods reply. Data stays null when the reply has no data key and is an empty
        /// array when it is [], so callers must handle both before looping.
        /// </summary>
        public class Returngoods
        {
            private DataInfo[] data;

            private string message;

            private string ret;

            private long time;

            [JsonProperty("data")]
            public DataInfo[] Data
            {
                get
                {
                    return data;
                }
                set
                {
                    data = value;
                }
            }

            [JsonProperty("message")]
            public string Message
            {
                get
                {
                    return message;
                }
                set
                {
                    message = value;
                }
            }

            [JsonProperty("ret")]
            public string Ret
            {
                get
                {
                    return ret;
                }
                set
                {
                    ret = value;
                }
            }

            /// <summary>
            /// Unlike ret, which is text, time must convert to long: a non-numeric value makes
            /// Json.NET throw, which Str_To_Class turns into a failed conversion and a fresh
            /// Returngoods with every member unset.
            /// </summary>
            [JsonProperty("time")]
            public long Time
            {
                get
                {
                    return time;
                }
                set
                {
                    time = value;
                }
            }
        }

        /// <summary>
        /// Reply holding stored group messages split into pages; each PageInfolist pairs a groupuin
        /// and maxid value with that page's message records.
        /// </summary>
        public class ServerGroupMsg
        {
            private int code;

            private PageInfolist[] pageList;

            private string res;

            /// <summary>
            /// Code is an int, so a code that cannot convert to int makes the whole deserialization
            /// fail rather than leaving just this member unset.
            /// </summary>
            [JsonProperty("code")]
            public int Code
            {
                get
                {
                    return code;
                }
                set
                {
                    code = value;
                }
            }

            [JsonProperty("pagelist")]
            public PageInfolist[] Pagelist
            {
                get
                {
                    return pageList;
                }
                set
                {
                    pageList = value;
                }
            }

            [JsonProperty("res")]
            public string Res
            {
                get
                {
                    return res;
                }
                set
                {
                    res = value;
                }
            }

            /// <summary>
            /// This nested DataInfo hides GroupGoodsClass.DataInfo inside ServerGroupMsg, so
            /// PageInfolist.Data holds these four-string message records, not goods records; code
            /// outside must name it ServerGroupMsg.DataInfo.
            /// </summary>
            public class DataInfo
            {
                private string gid;

                private string id;

                private string msg;

                private string time;

                [JsonProperty("gid")]
                public string Gid
                {
                    get
                    {
                        return gid;
                    }
                    set
                    {
                        gid = value;
                    }
                }

                [JsonProperty("id")]
                public string Id
                {
                    get
                    {
                        return id;
                    }
                    set
                    {
                        id = value;
                    }
                }

                [JsonProperty("msg")]
                public string Msg
                {
                    get
                    {
                        return msg;
                    }
                    set
                    {
                        msg = value;
                    }
                }

                [JsonProperty("time")]
                public string Time
                {
                    get
                    {
                        return time;
                    }
                    set
                    {
                        time = value;
                    }
                }
            }

            public class PageInfolist
            {
                private DataInfo[] data;

                private string groupUin;

                private string maxId;

                /// <summary>
                /// Null when a page has no data key; an empty page still yields an empty array.
                /// </summary>
                [JsonProperty("data")]
                public DataInfo[] Data
                {
                    get
                    {
                        return data;
                    }
                    set
                    {
                        data = value;
                    }
                }

                [JsonProperty("groupuin")]
                public string Groupuin
                {
                    get
                    {
                        return groupUin;
                    }
                    set
                    {
                        groupUin = value;
                    }
                }

                [JsonProperty("maxid")]
                public string Maxid
                {
                    get
                    {
                        return maxId;
                    }
                    set
                    {
                        maxId = value;
                    }
                }
            }
        }
    }
}
