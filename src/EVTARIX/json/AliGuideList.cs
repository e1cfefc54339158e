/*
 * Plain data shapes that Json.NET fills from one reply listing the publisher's websites, other
 * media, tracking channels and ad-zone category trees. Deserialize the text into
 * AliGuideList.NewSelfAdzone2; that root reaches Data, whose arrays hold Channelslist, WebList and
 * OtherList rows and the WebAdzone and OtherAdzone category trees. No member runs logic, parses
 * dates or checks values. Each value keeps the type the reply sends, so the same key can be a
 * string in one class and an int in another.
 */
using Newtonsoft.Json;

namespace EVTARIX.json {
    /// <summary>
    /// Only a container: every shape is nested here, so callers write AliGuideList.NewSelfAdzone2,
    /// AliGuideList.WebList and so on.
    /// </summary>
    public class AliGuideList {
        /// <summary>
        /// One tracking channel. The row repeats the paging fields of the query that produced it,
        /// so the same page numbers appear on every channel of one reply.
        /// </summary>
        public class Channelslist {
            [JsonProperty("channelId")]
            public int ChannelId { get; set; }
            /// <summary>
            /// Typed object, so Json.NET stores whatever token arrives, or null. A caller must
            /// check the runtime type before using it.
            /// </summary>
            [JsonProperty("channelidList")]
            public object ChannelidList { get; set; }
            [JsonProperty("channelName")]
            public string ChannelName { get; set; }
            [JsonProperty("channelType")]
            public int ChannelType { get; set; }
            /// <summary>
            /// Kept as the raw string from the reply. It is never turned into a DateTime, so
            /// sorting it sorts text, not time.
            /// </summary>
            [JsonProperty("createTime")]
            public string CreateTime { get; set; }
            /// <summary>
            /// The paging values are copied as sent and never computed or checked here. A key
            /// missing from the reply leaves them at 0 or false.
            /// </summary>
            [JsonProperty("endRow")]
            public int EndRow { get; set; }
            [JsonProperty("firstPage")]
            public bool FirstPage { get; set; }
            [JsonProperty("lastPage")]
            public bool LastPage { get; set; }
            [JsonProperty("memberId")]
            public object MemberId { get; set; }
            /// <summary>
            /// The 30-day click and page-view counts are ints. A JSON null in either would make
            /// Json.NET fail the whole deserialize, because int cannot hold null.
            /// </summary>
            [JsonProperty("mixClick30day")]
            public int MixClick30day { get; set; }
            /// <summary>
            /// Unlike its click and page-view siblings this is object, so a numeric ratio arrives
            /// boxed as the number type Json.NET picks, not as int.
            /// </summary>
            [JsonProperty("mixCtr30day")]
            public object MixCtr30day { get; set; }
            [JsonProperty("mixPv30day")]
            public int MixPv30day { get; set; }
            [JsonProperty("nextPage")]
            public int NextPage { get; set; }
            [JsonProperty("orderStr")]
            public object OrderStr { get; set; }
            [JsonProperty("perPageSize")]
            public int PerPageSize { get; set; }
            [JsonProperty("previousPage")]
            public int PreviousPage { get; set; }
            [JsonProperty("rec30day")]
            public object Rec30day { get; set; }
            [JsonProperty("startRow")]
            public int StartRow { get; set; }
            /// <summary>
            /// A channel's status is an int, while WebList and OtherList keep their status as a
            /// string. Compare them accordingly.
            /// </summary>
            [JsonProperty("status")]
            public int Status { get; set; }
            [JsonProperty("toPage")]
            public int ToPage { get; set; }
            [JsonProperty("totalItem")]
            public int TotalItem { get; set; }
            [JsonProperty("totalPage")]
            public int TotalPage { get; set; }
            [JsonProperty("updateTime")]
            public object UpdateTime { get; set; }
        }

        /// <summary>
        /// The payload. The array members are public fields rather than properties; Json.NET binds
        /// public fields too. They start as empty arrays, so a key absent from the reply leaves an
        /// empty array instead of null and loops over them need no null check.
        /// </summary>
        public class Data {
            /// <summary>
            /// The app and soft category trees are left as object, not typed like WebAdzones and
            /// OtherAdzones. Reading them means walking raw tokens.
            /// </summary>
            [JsonProperty("appAdzones")]
            public object AppAdzones { get; set; }
            /// <summary>
            /// The app and soft lists keep untyped elements. Each element is whatever token
            /// Json.NET makes for that array entry.
            /// </summary>
            [JsonProperty("appList")]
            public object[] AppList = new object[0];
            [JsonProperty("channelslist")]
            public Channelslist[] Channelslist = new Channelslist[0];
            [JsonProperty("otherAdzones")]
            public OtherAdzone[] OtherAdzones = new OtherAdzone[0];
            [JsonProperty("otherList")]
            public OtherList[] OtherList = new OtherList[0];
            [JsonProperty("softAdzones")]
            public object SoftAdzones { get; set; }
            [JsonProperty("softList")]
            public object[] SoftList = new object[0];
            /// <summary>
            /// Category trees for placing web ad zones; each entry has a Sub array of child
            /// categories.
            /// </summary>
            [JsonProperty("webAdzones")]
            public WebAdzone[] WebAdzones = new WebAdzone[0];
            [JsonProperty("webList")]
            public WebList[] WebList = new WebList[0];
        }

        /// <summary>
        /// Status block beside the payload. It has its own Ok flag, separate from the root's Ok.
        /// </summary>
        public class Info {
            [JsonProperty("message")]
            public object Message { get; set; }
            [JsonProperty("ok")]
            public bool Ok { get; set; }
        }

        /// <summary>
        /// Root of the reply and the type to deserialize into. Data is a property with no
        /// initializer, so a reply without "data" leaves it null. Check it before reaching the
        /// arrays it holds.
        /// </summary>
        public class NewSelfAdzone2 {
            [JsonProperty("data")]
            public Data Data { get; set; }
            [JsonProperty("info")]
            public Info Info { get; set; }
            /// <summary>
            /// Untyped like the other loosely described keys; its value is passed through
            /// unchanged.
            /// </summary>
            [JsonProperty("invalidKey")]
            public object InvalidKey { get; set; }
            [JsonProperty("ok")]
            public bool Ok { get; set; }
        }

        /// <summary>
        /// A top-level category for other media. Its Id is a string, while the Sub children carry
        /// int ids.
        /// </summary>
        public class OtherAdzone {
            [JsonProperty("id")]
            public string Id { get; set; }
            [JsonProperty("name")]
            public string Name { get; set; }
            /// <summary>
            /// Starts as an empty array so a category with no "sub" key still enumerates as zero
            /// children.
            /// </summary>
            [JsonProperty("sub")]
            public Sub[] Sub = new Sub[0];
        }

        /// <summary>
        /// A non-website medium owned by the publisher. Its fields mirror WebList except where
        /// noted. The paging fields are repeated on each row as with Channelslist.
        /// </summary>
        public class OtherList {
            [JsonProperty("alexarank")]
            public object Alexarank { get; set; }
            [JsonProperty("appPlatform")]
            public object AppPlatform { get; set; }
            [JsonProperty("auditnum")]
            public int Auditnum { get; set; }
            [JsonProperty("autoGeneratedSite")]
            public bool AutoGeneratedSite { get; set; }
            [JsonProperty("channelCount")]
            public int ChannelCount { get; set; }
            [JsonProperty("clickperday")]
            public object Clickperday { get; set; }
            [JsonProperty("comments")]
            public object Comments { get; set; }
            [JsonProperty("commentsString")]
            public object CommentsString { get; set; }
            [JsonProperty("createtime")]
            public string Createtime { get; set; }
            [JsonProperty("createtimefrom")]
            public object Createtimefrom { get; set; }
            [JsonProperty("createtimeto")]
            public object Createtimeto { get; set; }
            [JsonProperty("description")]
            public object Description { get; set; }
            [JsonProperty("endRow")]
            public int EndRow { get; set; }
            [JsonProperty("firstPage")]
            public bool FirstPage { get; set; }
            [JsonProperty("flag")]
            public object Flag { get; set; }
            [JsonProperty("fromwhere")]
            public object Fromwhere { get; set; }
            /// <summary>
            /// Stored as an int, so a missing key reads as 0, which cannot be told apart from a
            /// sent 0.
            /// </summary>
            [JsonProperty("gcid")]
            public int Gcid { get; set; }
            [JsonProperty("lastPage")]
            public bool LastPage { get; set; }
            [JsonProperty("memberid")]
            public int Memberid { get; set; }
            [JsonProperty("name")]
            public string Name { get; set; }
            [JsonProperty("needRemind")]
            public bool NeedRemind { get; set; }
            [JsonProperty("nextPage")]
            public int NextPage { get; set; }
            [JsonProperty("orderStr")]
            public object OrderStr { get; set; }
            [JsonProperty("perPageSize")]
            public int PerPageSize { get; set; }
            [JsonProperty("previousPage")]
            public int PreviousPage { get; set; }
            [JsonProperty("properties")]
            public object Properties { get; set; }
            /// <summary>
            /// This row's props map is PropsMap, holding two string arrays. WebList's propsMap
            /// binds to PropsMap2 instead, so the two row types cannot share one props type.
            /// </summary>
            [JsonProperty("propsMap")]
            public PropsMap PropsMap { get; set; }
            [JsonProperty("pvperday")]
            public object Pvperday { get; set; }
            [JsonProperty("reason")]
            public object Reason { get; set; }
            /// <summary>
            /// Here the record number is object, while WebList binds the same key as a string.
            /// </summary>
            [JsonProperty("recordno")]
            public object Recordno { get; set; }
            [JsonProperty("refusereason")]
            public object Refusereason { get; set; }
            [JsonProperty("siteid")]
            public int Siteid { get; set; }
            [JsonProperty("sitestat")]
            public int Sitestat { get; set; }
            [JsonProperty("siteType")]
            public int SiteType { get; set; }
            [JsonProperty("startRow")]
            public int StartRow { get; set; }
            /// <summary>
            /// Status and Type stay strings exactly as sent. Typename carries the matching display
            /// text from the reply.
            /// </summary>
            [JsonProperty("status")]
            public string Status { get; set; }
            [JsonProperty("timefrom")]
            public object Timefrom { get; set; }
            [JsonProperty("timeto")]
            public object Timeto { get; set; }
            [JsonProperty("toPage")]
            public int ToPage { get; set; }
            [JsonProperty("totalclick")]
            public object Totalclick { get; set; }
            [JsonProperty("totalItem")]
            public int TotalItem { get; set; }
            [JsonProperty("totalPage")]
            public int TotalPage { get; set; }
            [JsonProperty("totalpv")]
            public object Totalpv { get; set; }
            [JsonProperty("type")]
            public string Type { get; set; }
            [JsonProperty("typename")]
            public string Typename { get; set; }
            [JsonProperty("unactivecount")]
            public object Unactivecount { get; set; }
            [JsonProperty("updatetime")]
            public string Updatetime { get; set; }
            [JsonProperty("updatetimeDateStr")]
            public string UpdatetimeDateStr { get; set; }
            [JsonProperty("updatetimeTimeStr")]
            public string UpdatetimeTimeStr { get; set; }
            [JsonProperty("url")]
            public string Url { get; set; }
            [JsonProperty("wirelessadzoneCount")]
            public int WirelessadzoneCount { get; set; }
        }

        /// <summary>
        /// Both arrays start empty, so a map that lacks one account key still enumerates as zero
        /// entries.
        /// </summary>
        public class PropsMap {
            [JsonProperty("account1")]
            public string[] Account1 = new string[0];
            [JsonProperty("account2")]
            public string[] Account2 = new string[0];
        }
        /// <summary>
        /// Props map for website rows, holding one recordno string in place of the account arrays.
        /// </summary>
        public class PropsMap2 {
            [JsonProperty("recordno")]
            public string Recordno { get; set; }
        }

        /// <summary>
        /// Child category under an OtherAdzone. Its id is bound as an int.
        /// </summary>
        public class Sub {
            [JsonProperty("id")]
            public int Id { get; set; }
            [JsonProperty("name")]
            public string Name { get; set; }
        }

        /// <summary>
        /// Same shape as Sub but used only under WebAdzone. Changing one does not change the other.
        /// </summary>
        public class Sub2 {
            [JsonProperty("id")]
            public int Id { get; set; }
            [JsonProperty("name")]
            public string Name { get; set; }
        }

        /// <summary>
        /// A top-level web category. Its Id is a string while its children use int ids; Sub starts
        /// empty, as in OtherAdzone.
        /// </summary>
        public class WebAdzone {
            [JsonProperty("id")]
            public string Id { get; set; }
            [JsonProperty("name")]
            public string Name { get; set; }
            [JsonProperty("sub")]
            public Sub2[] Sub = new Sub2[0];
        }

        /// <summary>
        /// One of the publisher's own websites, with traffic, audit and paging fields as sent.
        /// Siteid is the int key for the site, and Url and Name are kept as given.
        /// </summary>
        public class WebList {
            [JsonProperty("alexarank")]
            public object Alexarank { get; set; }
            [JsonProperty("appPlatform")]
            public object AppPlatform { get; set; }
            [JsonProperty("auditnum")]
            public int Auditnum { get; set; }
            [JsonProperty("autoGeneratedSite")]
            public bool AutoGeneratedSite { get; set; }
            [JsonProperty("channelCount")]
            public int ChannelCount { get; set; }
            [JsonProperty("clickperday")]
            public object Clickperday { get; set; }
            [JsonProperty("comments")]
            public object Comments { get; set; }
            [JsonProperty("commentsString")]
            public object CommentsString { get; set; }
            [JsonProperty("createtime")]
            public string Createtime { get; set; }
            [JsonProperty("createtimefrom")]
            public object Createtimefrom { get; set; }
            [JsonProperty("createtimeto")]
            public object Createtimeto { get; set; }
            [JsonProperty("description")]
            public string Description { get; set; }
            [JsonProperty("endRow")]
            public int EndRow { get; set; }
            [JsonProperty("firstPage")]
            public bool FirstPage { get; set; }
            [JsonProperty("flag")]
            public object Flag { get; set; }
            [JsonProperty("fromwhere")]
            public object Fromwhere { get; set; }
            [JsonProperty("gcid")]
            public int Gcid { get; set; }
            [JsonProperty("lastPage")]
            public bool LastPage { get; set; }
            [JsonProperty("memberid")]
            public int Memberid { get; set; }
            [JsonProperty("name")]
            public string Name { get; set; }
            [JsonProperty("needRemind")]
            public bool NeedRemind { get; set; }
            [JsonProperty("nextPage")]
            public int NextPage { get; set; }
            [JsonProperty("orderStr")]
            public object OrderStr { get; set; }
            [JsonProperty("perPageSize")]
            public int PerPageSize { get; set; }
            [JsonProperty("previousPage")]
            public int PreviousPage { get; set; }
            [JsonProperty("properties")]
            public object Properties { get; set; }
            /// <summary>
            /// Binds the "propsMap" key to PropsMap2, so any account1 or account2 keys in a
            /// website's map are dropped.
            /// </summary>
            [JsonProperty("propsMap")]
            public PropsMap2 PropsMap { get; set; }
            [JsonProperty("pvperday")]
            public object Pvperday { get; set; }
            [JsonProperty("reason")]
            public object Reason { get; set; }
            /// <summary>
            /// Typed string here, so a record number sent as a JSON number would be read as its
            /// text form.
            /// </summary>
            [JsonProperty("recordno")]
            public string Recordno { get; set; }
            [JsonProperty("refusereason")]
            public object Refusereason { get; set; }
            [JsonProperty("siteid")]
            public int Siteid { get; set; }
            [JsonProperty("sitestat")]
            public int Sitestat { get; set; }
            [JsonProperty("siteType")]
            public int SiteType { get; set; }
            [JsonProperty("startRow")]
            public int StartRow { get; set; }
            [JsonProperty("status")]
            public string Status { get; set; }
            [JsonProperty("timefrom")]
            public object Timefrom { get; set; }
            [JsonProperty("timeto")]
            public object Timeto { get; set; }
            [JsonProperty("toPage")]
            public int ToPage { get; set; }
            [JsonProperty("totalclick")]
            public object Totalclick { get; set; }
            [JsonProperty("totalItem")]
            public int TotalItem { get; set; }
            [JsonProperty("totalPage")]
            public int TotalPage { get; set; }
            [JsonProperty("totalpv")]
            public object Totalpv { get; set; }
            [JsonProperty("type")]
            public string Type { get; set; }
            [JsonProperty("typename")]
            public string Typename { get; set; }
            [JsonProperty("unactivecount")]
            public object Unactivecount { get; set; }
            [JsonProperty("updatetime")]
            public string Updatetime { get; set; }
            [JsonProperty("updatetimeDateStr")]
            public string UpdatetimeDateStr { get; set; }
            [JsonProperty("updatetimeTimeStr")]
            public string UpdatetimeTimeStr { get; set; }
            [JsonProperty("url")]
            public string Url { get; set; }
            /// <summary>
            /// The wireless ad-zone count is an int like ChannelCount. A missing key leaves both at
            /// 0.
            /// </summary>
            [JsonProperty("wirelessadzoneCount")]
            public int WirelessadzoneCount { get; set; }
        }
    }
}
