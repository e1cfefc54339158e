/*
 * Wraps Taobao Open Platform (TOP) SDK calls for item details, keyword item search, coupon lookup,
 * share-password creation, link conversion and data reporting. Each call builds a new
 * DefaultTopClient, fills one request object and runs it synchronously. The item-detail and
 * item-search front ends first try one fixed key pair, then draw random pairs from the shared
 * static AppKeyList. They stop at the first response that is non-null and not IsError. Several
 * calls set a public static AllowCall_* flag to false when the response ErrCode matches one
 * configured code, and that state lasts for the life of the process.
 */
using Qimen.Api;
using System;
using System.Collections.Generic;
using System.Linq;
using Top.Api;
using Top.Api.Request;
using Top.Api.Response;

namespace EVTARIX.MyClass
{
    public class TBK_API
    {
        /// <summary>
        /// Holds one alternate app key and secret pair for the retry loops; both fields start as
        /// empty strings rather than null.
        /// </summary>
        public class AppKeyClass
        {
            public string Appkey = string.Empty;
            public string AppSecret = string.Empty;
        }
        private const string APIURL = "http://gw.api.taobao.com/router/rest";
        private const string Appkey = "YOUR_APP_KEY";
        private const string AppSecret = "YOUR_APP_SECRET";
        private const string refresh_token = "YOUR_REFRESH_TOKEN";
        private const string session = "YOUR_SESSION_KEY";


        private const string Upload_Appkey = "YOUR_UPLOAD_APP_KEY";
        private const string Upload_AppSecret = "YOUR_UPLOAD_APP_SECRET";

        /// <summary>
        /// Process-wide pool of alternate key pairs. Both retry loops pick random entries from it
        /// on attempts two to four, and an empty pool ends those loops after the first attempt.
        /// </summary>
        public static List<AppKeyClass> AppKeyList = new List<AppKeyClass>();

        /// <summary>
        /// Every configured string in this class passes through here to
        /// QimenResponse.StringDecrypter, including endpoints, keys, field lists, separators and
        /// error codes.
        /// </summary>
        private static string StringDecrypter(string value)
        {
            return QimenResponse.StringDecrypter(value);
        }

        /// <summary>
        /// Exchanges an authorization code for a token through TopAuthTokenCreateRequest and only
        /// writes the raw response body to the console. Nothing is returned or stored.
        /// </summary>
        public static void getAccessToken()
        {
            ITopClient client = new DefaultTopClient(StringDecrypter(""), StringDecrypter(""), StringDecrypter(""));//初始化TopClient
            TopAuthTokenCreateRequest req = new TopAuthTokenCreateRequest();
            req.Code = StringDecrypter("");//授权
            req.Uuid = StringDecrypter("YWJj");//给授权标识
            TopAuthTokenCreateResponse rsp = client.Execute(req);//调用api
            Console.WriteLine(rsp.Body);
        }


        // 根据id获取优惠券连接
        public static TbkItemidCouponGetResponse getCouponFromItemId(string itemId, string pid)
        {
            // Looks up coupon data for the given item under the given pid with the fixed key pair.
            // The response is returned with no error check and no catch, so exceptions reach the
            // caller.
            ITopClient client = new DefaultTopClient(StringDecrypter(""), StringDecrypter(""), StringDecrypter(""));//初始化TopClient
            TbkItemidCouponGetRequest req = new TbkItemidCouponGetRequest();
            req.Platform = 1L;
            req.NumIids = itemId;
            req.Pid = pid;
            return client.Execute(req);
        }

        /// <param name="itemIds">商品ID数组</param>
        public static TbkItemInfoGetResponse getGoodsDetail(string[] itemIds)
        {
            // The first loop pass always overwrites this value, so the caller receives the
            // response of the last attempt made.
            TbkItemInfoGetResponse rsp = new TbkItemInfoGetResponse();

            // 先判断要使用的密钥，以便分担使用频率
            InitAppKeyList();

            string appkey = string.Empty;
            string appSecret = string.Empty;


            // Makes at most four attempts: i == 1 uses the fixed pair, and i = 2..4 use random
            // pool entries, which may repeat. Example: with a pool of 2 and every call failing,
            // there is 1 fixed call plus 3 random calls, and the fourth response is returned. With
            // an empty pool there is a single call.
            for (int i = 1; i < 5; i++)
            {
                if (i == 1)
                {
                    appkey = StringDecrypter("");
                    appSecret = StringDecrypter("");
                }
                else
                {
                    if (AppKeyList.Count == 0)
                    {
                        break;
                    }
                    int idx = new Random().Next(AppKeyList.Count);
                    appkey = AppKeyList[idx].Appkey;
                    appSecret = AppKeyList[idx].AppSecret;
                }


                // The inner overload returns null on any exception, and the check below treats
                // null the same as IsError, so the next key is tried.
                rsp = getGoodsDetail(appkey, appSecret, itemIds);

                // 出错后换应用ID和密钥再次尝试
                if (rsp != null && !rsp.IsError)
                {
                    return rsp;
                }
            }
            // Reached only when no attempt succeeded, so the result may be null or an error
            // response.
            return rsp;
        }

        public static TbkItemInfoGetResponse getGoodsDetail(string appkey, string appSecret, string[] itemIds)
        {
            TbkItemInfoGetResponse rsp = null;
            // Exceptions are swallowed and yield null, including the ArgumentNullException that
            // string.Join throws when itemIds is null. The outer loop then moves on to another
            // key.
            try
            {
                ITopClient client = new DefaultTopClient(StringDecrypter(""), appkey, appSecret);//初始化TopClient
                TbkItemInfoGetRequest req = new TbkItemInfoGetRequest();
                req.Fields = StringDecrypter("");
                req.Platform = 1L;
                // All ids go out in one request as a single joined string, so one failure affects
                // the whole batch.
                req.NumIids = string.Join(StringDecrypter("LA=="), itemIds);
                rsp = client.Execute(req);

                if (rsp != null)
                {
                    // IsNullOrEmpty is checked first so Equals is never called on null. On the
                    // matching code the shared flag is lowered, and nothing in this class raises
                    // it again.
                    if (!string.IsNullOrEmpty(rsp.ErrCode) && rsp.ErrCode.Equals(StringDecrypter("Nw==")))
                    {
                        // 当遇到该错误， 则不允许继续调用
                        AllowCall_getGoodsDetail = false;
                    }
                }
            }
            catch
            {
            }
            return rsp;
        }

        /// <summary>
        /// Starts true and is only ever set to false in this class; there is no reset path here.
        /// </summary>
        public static bool AllowCall_getGoodsDetail = true;

        public static TbkItemGetResponse getGoodsList(string keywords)
        {
            // Runs before the loop so the pool-size check at i >= 2 sees the pool. The attempt
            // rules match getGoodsDetail(string[]).
            InitAppKeyList();
            TbkItemGetResponse rsp = new TbkItemGetResponse();

            string appkey = string.Empty;
            string appSecret = string.Empty;

            for (int i = 1; i < 5; i++)
            {
                if (i == 1)
                {
                    appkey = StringDecrypter("");
                    appSecret = StringDecrypter("");
                }
                else
                {
                    if (AppKeyList.Count == 0)
                    {
                        break;
                    }
                    int idx = new Random().Next(AppKeyList.Count);
                    appkey = AppKeyList[idx].Appkey;
                    appSecret = AppKeyList[idx].AppSecret;
                }


                // Unlike the item-detail overload, this call has no try/catch. An exception from
                // any attempt escapes the loop instead of moving on to another key.
                rsp = getGoodsList(appkey, appSecret, keywords);

                // 出错后换应用ID和密钥再次尝试
                if (rsp != null && !rsp.IsError)
                {
                    return rsp;
                }
            }
            return rsp;
        }
        public static TbkItemGetResponse getGoodsList(string appkey, string appSecret, string keywords)
        {
            // Passes "json" as the response format, unlike the other clients in this class, which
            // leave the format to the SDK default.
            ITopClient client = new DefaultTopClient(StringDecrypter(""), appkey, appSecret, "json");//初始化TopClient
            TbkItemGetRequest req = new TbkItemGetRequest();
            req.Fields = StringDecrypter("");
            req.Q = keywords;
            req.Sort = StringDecrypter("");
            req.Platform = 1L;
            return client.Execute(req);
        }




        /// <summary>
        /// Creates a share password with the fixed key pair and returns the whole response; nothing
        /// is caught, so exceptions propagate. The target url is built by joining activityId, pid,
        /// itemId and dx between configured fragments, and a null argument adds nothing to the
        /// text.
        /// </summary>
        public static WirelessShareTpwdCreateResponse getSharePassword(long userId, string activityId, string pid, string itemId, string dx, string title, string logoUrl)
        {
            string url = StringDecrypter("") + activityId + StringDecrypter("") + pid + StringDecrypter("") + itemId + StringDecrypter("") + dx;
            ITopClient client = new DefaultTopClient(StringDecrypter(""), StringDecrypter(""), StringDecrypter(""));//初始化TopClient
            WirelessShareTpwdCreateRequest req = new WirelessShareTpwdCreateRequest();
            WirelessShareTpwdCreateRequest.IsvTpwdInfoDomain tpwd_param_ = new WirelessShareTpwdCreateRequest.IsvTpwdInfoDomain
            {
                Ext = StringDecrypter(""),
                Logo = logoUrl,
                Text = title,
                Url = url,
                UserId = userId,
            };
            req.TpwdParam_ = tpwd_param_;
            WirelessShareTpwdCreateResponse rsp = client.Execute(req);

            if (rsp != null)
            {
                if (!string.IsNullOrEmpty(rsp.ErrCode) && rsp.ErrCode.Equals(StringDecrypter("Nw==")))
                {
                    // 当遇到该错误， 则不允许继续调用
                    AllowCall_getSharePassword = false;
                }
            }

            return rsp;
        }
        /// <summary>
        /// Sends the same request as the overload above but with caller-chosen keys, and returns
        /// only rsp.Model. An exception, a null response or a null Model all give string.Empty, so
        /// an empty result does not show which failure happened.
        /// </summary>
        public static string getSharePassword(string appkey, string appSecret, long userId, string activityId, string pid, string itemId, string dx, string title, string logoUrl)
        {
            string url = StringDecrypter("") + activityId + StringDecrypter("") + pid + StringDecrypter("") + itemId + StringDecrypter("") + dx;

            string password = string.Empty;


            try
            {
                ITopClient client = new DefaultTopClient(StringDecrypter(""), appkey, appSecret);//初始化TopClient
                WirelessShareTpwdCreateRequest req = new WirelessShareTpwdCreateRequest();
                WirelessShareTpwdCreateRequest.IsvTpwdInfoDomain tpwd_param_ = new WirelessShareTpwdCreateRequest.IsvTpwdInfoDomain
                {
                    Ext = StringDecrypter(""),
                    Logo = logoUrl,
                    Text = title,
                    Url = url,
                    UserId = userId,
                };
                req.TpwdParam_ = tpwd_param_;
                WirelessShareTpwdCreateResponse rsp = client.Execute(req);

                if (rsp != null)
                {
                    if (!string.IsNullOrEmpty(rsp.ErrCode) && rsp.ErrCode.Equals(StringDecrypter("Nw==")))
                    {
                        // 当遇到该错误， 则不允许继续调用
                        AllowCall_getSharePassword = false;
                    }
                }
                password = (rsp == null || rsp.Model == null) ? string.Empty : rsp.Model;

            }
            catch
            {
            }
            return password;
        }
        public static bool AllowCall_getSharePassword = true;



        /// <summary>
        /// Returns adminurl unchanged without any API call; the three-argument overload is the one
        /// that calls TbkSpreadGetRequest.
        /// </summary>
        public static string getShortLink(string adminurl)
        {
            return adminurl;
        }
        /// <summary>
        /// 链接转淘口令(将淘宝自营的URL转成淘口令)
        /// </summary>
        /// <param name="url"> URL仅支持taoken,手机塔潭、蚂蚁森林、亲宝宝和拉新h5页面，其他链接返回错误</param>
        /// <returns></returns>
        public static string getShortLink(string appkey, string appSecret, string url)
        {
            // Sends one spread request for url and returns the Content of the first result. It
            // returns string.Empty when the response or its Results is null or empty, or when an
            // exception was swallowed.
            string content = string.Empty;

            try
            {
                ITopClient client = new DefaultTopClient(StringDecrypter(""), appkey, appSecret); //初始化TopClient
                TbkSpreadGetRequest req = new TbkSpreadGetRequest();
                List<TbkSpreadGetRequest.TbkSpreadRequestDomain> requests = new List<TbkSpreadGetRequest.TbkSpreadRequestDomain>();
                TbkSpreadGetRequest.TbkSpreadRequestDomain spreadRequest = new TbkSpreadGetRequest.TbkSpreadRequestDomain();
                // The request object is added to the list before its Url is set. This works
                // because the list holds a reference to the same instance.
                requests.Add(spreadRequest);
                spreadRequest.Url = url;
                req.Requests_ = requests;

                TbkSpreadGetResponse rsp = client.Execute(req);

                if (rsp != null)
                {
                    if (!string.IsNullOrEmpty(rsp.ErrCode) && rsp.ErrCode.Equals(StringDecrypter("Nw==")))
                    {
                        // 当遇到该错误， 则不允许继续调用
                        AllowCall_getShortLink = false;
                    }
                }
                content = (rsp != null && rsp.Results != null && rsp.Results.Count > 0) ? rsp.Results[0].Content : string.Empty;

            }
            catch
            {
            }
            return content;
        }

        public static bool AllowCall_getShortLink = true;

        public static void gg()
        {
        }

        public static void InitAppKeyList()
        {
            if (AppKeyList.Count <= 0)
            {
            }
        }

        /// <summary>
        /// 数据效果上报， 采用默认类型
        /// </summary>
        /// <param name="pid">pid</param>
        /// <param name="mediumId">媒体ID</param>
        /// <param name="mediumName">媒体名称</param>
        /// <param name="memberNum">媒体粉丝数</param>
        /// <param name="itemId">商品ID</param>
        /// <param name="originUrl">来源URL</param>
        /// <param name="tbkUrl">转链URL</param>
        /// <param name="itemTitle">标题</param>
        /// <param name="itemDescription">描述</param>
        public static void UploadDataReport(string pid, string mediumId,
            string mediumName, int memberNum,
            string itemId, string originUrl, string tbkUrl, string itemTitle, string itemDescription)
        {
            // A single timestamp feeds both TID and createdDate, so the two values describe the
            // same moment.
            DateTime now = DateTime.Now;
            // releaseStamp is taken from pid by MyStaticClass.SubString between two configured
            // delimiters, and it becomes the prefix of the report id TID.
            string releaseStamp = MyStaticClass.SubString(pid, StringDecrypter("bW1f"), StringDecrypter("Xw=="));
            string TID = releaseStamp + now.ToString(StringDecrypter(""));

            //媒体id
            if (string.IsNullOrEmpty(mediumId))
            {
                // Fallback: remove the prefix plus releaseStamp from pid, then take the segment
                // between two copies of the same delimiter. pid.Replace throws
                // NullReferenceException when pid is null, and nothing here catches it.
                mediumId = MyStaticClass.SubString(pid.Replace(StringDecrypter("bW1f") + releaseStamp, string.Empty), StringDecrypter("Xw=="), StringDecrypter("Xw=="));
            }

            //媒体名称
            if ((string.IsNullOrEmpty(mediumName)))
            {
                // The fallback name comes from the first group whose AdzonePid equals pid. With no
                // match, mediumName keeps its null or empty value and adds nothing to Data.
                var group = SendForm.groupAdzoneFormList().Find(g => g.AdzonePid.Equals(pid));
                if (group != null)
                {
                    mediumName = group.GuideName;
                }
            }



            string userNick = MainForm.AliUserName;
            string sourceType = StringDecrypter("");
            string dataStamp = StringDecrypter("");
            string dataSrc = StringDecrypter("");
            string createdDate = now.ToString(StringDecrypter(""));
            string dataType = StringDecrypter("");
            string dataExtra = string.Empty;
            string op_key = string.Empty;

            Top.Api.ITopClient client = new DefaultTopClient(StringDecrypter(""), StringDecrypter(""), StringDecrypter(""));
            // Data is one flat string of labelled pieces joined in a fixed order; memberNum is
            // appended with its default int formatting.
            var req = new TbkDataReportRequest
            {
                Data = StringDecrypter("ZGF0YUlkPQ==") + TID + StringDecrypter("") + sourceType + StringDecrypter("fHNyYz0=") + dataStamp + StringDecrypter("fHNyY05hbWU9") + dataSrc + StringDecrypter("") + pid + StringDecrypter("") + userNick + StringDecrypter("") + createdDate + StringDecrypter("") + dataType + StringDecrypter("") + mediumName + StringDecrypter("") + mediumId + StringDecrypter("") + memberNum + StringDecrypter("") + itemId + StringDecrypter("") + originUrl + StringDecrypter("fHRia1VybD0=") + tbkUrl + StringDecrypter("") + itemTitle + StringDecrypter("") + itemDescription + StringDecrypter("") + dataExtra + StringDecrypter("") + op_key,
                Type = StringDecrypter("MQ=="),
            };

            // Nothing is caught here, so transport errors reach the caller. The response is not
            // returned, so an API error only shows through AllowCall_UploadDataReport.
            var rsp = client.Execute(req);
            if (rsp != null)
            {
                if (!string.IsNullOrEmpty(rsp.ErrCode) && rsp.ErrCode.Equals(StringDecrypter("Nw==")))
                {
                    // 当遇到该错误， 则不允许继续调用
                    AllowCall_UploadDataReport = false;
                }
            }
        }

        public static bool AllowCall_UploadDataReport = true;
    }
}
