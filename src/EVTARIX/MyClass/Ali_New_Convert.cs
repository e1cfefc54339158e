using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using EVTARIX.json;
using EVTARIX.Properties;
using Newtonsoft.Json.Linq;

namespace EVTARIX.MyClass
{
    /// <summary>
    /// Checks an offer at the affiliate service before it is sent (login, shop blacklist,
    /// coupon) and turns links into the account's promotion links.
    /// </summary>
    public class Ali_New_Convert
    {
        public enum ResCode
        {
            正常,
            未登录,
            商家被拉黑,
            优惠券失效
        }

        public ResCode resCode = ResCode.正常;

        internal static string ItemUrl(string goodsId)
        {
            return "https://item.taobao.com/item.htm?id=" + goodsId;
        }

        private static string Stamp(MyHttpCookie cookie)
        {
            long t = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalMilliseconds;
            return "t=" + t + "&_tb_token_=" + cookie.GetCookieValue("_tb_token_") + "&_input_charset=utf-8";
        }

        /// <summary>
        /// A reply that is no JSON (the login page) or that says "nologin" means the cookie is not
        /// logged in.
        /// </summary>
        private static bool IsNotLoggedIn(bool parsed, object message)
        {
            return !parsed || (message != null && message.ToString().Contains("nologin"));
        }

        /// <summary>
        /// Looks the goods up (url, or the goods page when goodsId is given): fills commission
        /// (rate in %) and biz30day (sales of 30 days), and sets resCode. A coupon link is also
        /// converted with the default ad zone to see that the coupon still works.
        /// </summary>
        public void ConvertUrl(string url, string goodsId, ref string commission, ref string biz30day, SetLog_ log, List<BlackShopInfo.BlackShop> blackShops)
        {
            resCode = ResCode.正常;
            string query = string.IsNullOrEmpty(goodsId) ? url : ItemUrl(goodsId);
            if (string.IsNullOrEmpty(query))
            {
                return;
            }
            MyHttpRequest request = new MyHttpRequest();
            request.SetDefault();
            string searchUrl = "https://pub.alimama.com/items/search.json?q=" + HttpUtility.UrlEncode(query, Encoding.UTF8) + "&perPageSize=40&" + Stamp(MainForm.AliCookie);
            bool success;
            Qq.Qqhd search = JsonFormat.Str_To_Class<Qq.Qqhd>(request.HttpRequest(searchUrl, MainForm.AliCookie), out success);
            if (IsNotLoggedIn(success, search.Info == null ? null : search.Info.Message))
            {
                resCode = ResCode.未登录;
                log("联盟账号未登录");
                return;
            }
            if (search.Data == null || search.Data.PageList == null || search.Data.PageList.Length < 1)
            {
                log("联盟中找不到该商品：" + query);
                return;
            }
            Qq.PageList goods = search.Data.PageList[0];
            commission = goods.TkRate.ToString();
            biz30day = goods.Biz30day.ToString();
            if (Settings.Default.FilterBlackShop && IsBlackShop(goods, blackShops))
            {
                resCode = ResCode.商家被拉黑;
                log("商家【" + goods.Nick + "】已被拉黑，不发送");
                return;
            }
            bool isCoupon = !string.IsNullOrEmpty(url) && (url.Contains("activityId=") || url.Contains("activity_id="));
            if (isCoupon && MainForm.DefaultAdzone != null)
            {
                AliUrlTrans.Data data = Transform(url, MainForm.DefaultAdzone.GuideId, MainForm.DefaultAdzone.AdzonePid, MainForm.AliCookie);
                if (data == null && resCode == ResCode.正常)
                {
                    resCode = ResCode.优惠券失效;
                    log("优惠券已失效：" + url);
                }
            }
        }

        /// <summary>
        /// A blacklist entry matches when one of its values is the seller's id, nick or shop name.
        /// </summary>
        private static bool IsBlackShop(Qq.PageList goods, List<BlackShopInfo.BlackShop> blackShops)
        {
            if (blackShops == null)
            {
                return false;
            }
            string sellerId = goods.SellerId.ToString();
            foreach (BlackShopInfo.BlackShop shop in blackShops)
            {
                foreach (JProperty p in JObject.FromObject(shop).Properties())
                {
                    string value = p.Value.ToString();
                    if (value.Length > 0 && (value == sellerId || value == goods.Nick || value == goods.ShopTitle))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Converts url into a promotion link of the ad zone adzonePid (mm_member_site_adzone;
        /// guideId, when given, is the site). Null when the service refuses; resCode turns 未登录
        /// when it says the cookie is not logged in.
        /// </summary>
        internal AliUrlTrans.Data Transform(string url, string guideId, string adzonePid, MyHttpCookie cookie)
        {
            string[] pid = (adzonePid ?? string.Empty).Split('_');
            if (pid.Length < 4)
            {
                return null;
            }
            string siteId = string.IsNullOrEmpty(guideId) ? pid[2] : guideId;
            MyHttpRequest request = new MyHttpRequest();
            request.SetDefault();
            string transUrl = "https://pub.alimama.com/urltrans/urltrans.json?siteid=" + siteId + "&adzoneid=" + pid[3]
                + "&promotionURL=" + HttpUtility.UrlEncode(url, Encoding.UTF8) + "&" + Stamp(cookie);
            bool success;
            AliUrlTrans.UrltransForOfficial reply = JsonFormat.Str_To_Class<AliUrlTrans.UrltransForOfficial>(request.HttpRequest(transUrl, cookie), out success);
            if (IsNotLoggedIn(success, reply.Info == null ? null : reply.Info.Message))
            {
                resCode = ResCode.未登录;
                return null;
            }
            if (!reply.Ok || reply.Data == null || (string.IsNullOrEmpty(reply.Data.ShortLinkUrl) && string.IsNullOrEmpty(reply.Data.TaoToken)))
            {
                return null;
            }
            return reply.Data;
        }
    }
}
