using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using EVTARIX.json;

namespace EVTARIX.MyClass
{
    /// <summary>
    /// The account's guides (promotion sites) and their ad zones at the affiliate service.
    /// </summary>
    public class Ali_Guide
    {
        public class GuidePage
        {
            public string GuideId { get; set; }

            public string GuideName { get; set; }

            public string AdzonePid { get; set; }

            public string AdzoneName { get; set; }
        }

        public List<GuidePage> guideList = new List<GuidePage>();

        private static string Stamp(MyHttpCookie cookie)
        {
            long t = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            return "t=" + t + "&_tb_token_=" + cookie.GetCookieValue("_tb_token_") + "&_input_charset=utf-8";
        }

        /// <summary>
        /// All ad zones of the account, one row each (GuideName, AdzoneName, GuideId, AdzonePid);
        /// guideList gets the guides they belong to. On failure the table is empty and msg says why.
        /// </summary>
        public DataTable GetAdzoneList(MyHttpCookie cookie, out string msg, object arg3)
        {
            msg = string.Empty;
            DataTable table = new DataTable();
            table.Columns.Add("GuideName", typeof(string));
            table.Columns.Add("AdzoneName", typeof(string));
            table.Columns.Add("GuideId", typeof(string));
            table.Columns.Add("AdzonePid", typeof(string));
            List<GuidePage> guides = new List<GuidePage>();
            MyHttpRequest request = new MyHttpRequest();
            int page = 1;
            int pages = 1;
            while (page <= pages)
            {
                request.SetDefault();
                string url = "https://pub.alimama.com/common/adzone/adzoneManage.json?tab=3&toPage=" + page + "&perPageSize=40&gcid=8&" + Stamp(cookie);
                bool success;
                AliAdzoneList.AdzoneManage reply = JsonFormat.Str_To_Class<AliAdzoneList.AdzoneManage>(request.HttpRequest(url, cookie), out success);
                if (!success || !reply.Ok || reply.Data == null)
                {
                    msg = (success && reply.Info != null && reply.Info.Message != null) ? reply.Info.Message.ToString() : "读取推广位失败，请重新登录";
                    break;
                }
                if (reply.Data.Pagelist != null)
                {
                    foreach (AliAdzoneList.Pagelist item in reply.Data.Pagelist)
                    {
                        string guideId = item.Siteid.ToString();
                        table.Rows.Add(item.Sitename, item.Name, guideId, item.AdzonePid);
                        if (guides.FindIndex(g => g.GuideId == guideId) < 0)
                        {
                            guides.Add(new GuidePage { GuideId = guideId, GuideName = item.Sitename });
                        }
                    }
                }
                pages = reply.Data.Paginator == null ? page : reply.Data.Paginator.Pages;
                page++;
            }
            if (string.IsNullOrEmpty(msg))
            {
                guideList = guides;
            }
            return table;
        }

        public void GetGuideList(MyHttpCookie cookie)
        {
            MyHttpRequest request = new MyHttpRequest();
            request.SetDefault();
            string url = "https://pub.alimama.com/common/adzone/newSelfAdzone2.json?tag=29&" + Stamp(cookie);
            bool success;
            AliGuideList.NewSelfAdzone2 reply = JsonFormat.Str_To_Class<AliGuideList.NewSelfAdzone2>(request.HttpRequest(url, cookie), out success);
            if (!success || !reply.Ok || reply.Data == null)
            {
                return;
            }
            List<GuidePage> guides = new List<GuidePage>();
            foreach (AliGuideList.OtherList site in reply.Data.OtherList)
            {
                guides.Add(new GuidePage { GuideId = site.Siteid.ToString(), GuideName = site.Name });
            }
            guideList = guides;
        }

        /// <summary>
        /// Creates a guide named name for the chat account weixin; msg is the outcome to show.
        /// </summary>
        public bool CreateGuide(string name, string weixin, MyHttpCookie cookie, out string msg)
        {
            MyHttpRequest request = new MyHttpRequest();
            request.SetDefault();
            request.Method = "POST";
            request.PostData = Encoding.UTF8.GetBytes("name=" + HttpUtility.UrlEncode(name, Encoding.UTF8) + "&categoryId=14&account1=" + HttpUtility.UrlEncode(weixin, Encoding.UTF8) + "&" + Stamp(cookie));
            bool success;
            AliAdzoneCreate.SelfAdzoneCreate reply = JsonFormat.Str_To_Class<AliAdzoneCreate.SelfAdzoneCreate>(request.HttpRequest("https://pub.alimama.com/common/site/generalize/guideAdd.json", cookie), out success);
            if (success && reply.Ok && reply.Data != null && reply.Data.SiteId > 0)
            {
                msg = "导购位创建成功";
                return true;
            }
            msg = (success && reply.Info != null && reply.Info.Message != null) ? reply.Info.Message.ToString() : "导购位创建失败";
            return false;
        }
    }
}
