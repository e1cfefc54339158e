using System;
using System.Web;
using EVTARIX.json;

namespace EVTARIX.MyClass
{
    public class MyStaticClass
    {
        public static string SubString(string src, string start, string end)
        {
            return Cut(src, string.IsNullOrEmpty(start) ? 0 : (src ?? string.Empty).IndexOf(start, StringComparison.Ordinal), start, end);
        }

        public static string SubString_Last(string src, string start, string end)
        {
            return Cut(src, string.IsNullOrEmpty(start) ? 0 : (src ?? string.Empty).LastIndexOf(start, StringComparison.Ordinal), start, end);
        }

        private static string Cut(string src, int index, string start, string end)
        {
            if (src == null || index < 0)
            {
                return string.Empty;
            }
            index += (start ?? string.Empty).Length;
            if (string.IsNullOrEmpty(end))
            {
                return src.Substring(index);
            }
            int endIndex = src.IndexOf(end, index, StringComparison.Ordinal);
            return endIndex < 0 ? string.Empty : src.Substring(index, endIndex - index);
        }

        public static long UNIX_TIMESTAMP(DateTime time)
        {
            return SendForm.UNIX_TIMESTAMP(time);
        }

        public static string md5(string str, int code)
        {
            return API_New.md5(str, code);
        }

        public static string getSharePassword(long adzoneId, string activityId, string adzonePid, string goodsId, string flag, string title, string pic)
        {
            string url = "https://uland.taobao.com/coupon/edetail?activityId=" + activityId + "&itemId=" + goodsId + "&pid=" + adzonePid;
            AliUrlTrans.UrltransForOfficial result = UrlTrans(url, adzonePid, adzoneId);
            return result == null || string.IsNullOrEmpty(result.Data.TaoToken) ? string.Empty : result.Data.TaoToken;
        }

        public static string GetShortUrl(string url)
        {
            string pid = MainForm.DefaultAdzone == null ? string.Empty : MainForm.DefaultAdzone.AdzonePid;
            AliUrlTrans.UrltransForOfficial result = UrlTrans(url, pid, 0);
            return result == null || string.IsNullOrEmpty(result.Data.ShortLinkUrl) ? url : result.Data.ShortLinkUrl;
        }

        private static AliUrlTrans.UrltransForOfficial UrlTrans(string promotionUrl, string pid, long adzoneId)
        {
            string[] parts = (pid ?? string.Empty).Split('_');
            if (parts.Length < 4)
            {
                return null;
            }
            string query = "siteid=" + parts[2]
                + "&adzoneid=" + (adzoneId > 0 ? adzoneId.ToString() : parts[3])
                + "&promotionURL=" + HttpUtility.UrlEncode(promotionUrl, System.Text.Encoding.UTF8)
                + "&t=" + (UNIX_TIMESTAMP(DateTime.Now) * 1000)
                + "&_tb_token_=" + MainForm.AliCookie.GetCookieValue("_tb_token_")
                + "&_input_charset=utf-8";
            bool success;
            AliUrlTrans.UrltransForOfficial result = JsonFormat.Str_To_Class<AliUrlTrans.UrltransForOfficial>(new MyHttpRequest().HttpRequest("https://pub.alimama.com/urltrans/urltrans.json?" + query, MainForm.AliCookie), out success);
            return success && result != null && result.Ok && result.Data != null ? result : null;
        }
    }
}
