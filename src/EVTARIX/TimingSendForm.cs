/*
 * Builds and manages timed promotion plans. ConvertThreadFun resolves the entered coupon and item
 * links through ConvertUrl, gets a share code and prices, and writes the finished HTML message
 * into the editor with Web_SetContent. ConvertUrl stores the activity id, commission flag, goods
 * id and coupon start fee in instance fields that ConvertThreadFun reads later, so it must run
 * before the template substitutions. The plan grid dataGridView2 mirrors the shared PlanDataList
 * by position: row N shows list index N-1. DisRefresh rebuilds that grid completely, while
 * DisPlanStatus__ updates the countdown and result cells in place. The group grid dataGridView1 is
 * scrolled by gmvScrollBar1, whose value is kept in pixels, meaning rows times the row template
 * height.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;

namespace EVTARIX
{
    public partial class TimingSendForm : Form
    {
        /// <summary>
        /// Clears the fields that ConvertUrl fills, then builds the message. The share code comes
        /// first from the coupon page response and, if that gives nothing, from getSharePassword.
        /// With no code at all, only the failure is logged and the editor content is left
        /// unchanged.
        /// </summary>
        private void ConvertThreadFun()
        {
            this.adminactivityid = string.Empty;
            TimingSendForm.pubCampaignid = string.Empty;
            TimingSendForm.pubName = string.Empty;
            TimingSendForm.pubNicname = string.Empty;
            this.admingoodsid = string.Empty;
            this.adminqq = false;
            string title = string.Empty;
            string shareCode = string.Empty;
            string fallbackUrl = string.Empty;
            // The strings returned by fip, fiq, fir and fis are used as templates: the placeholder
            // replacements below turn them into request URLs, and activityUrl becomes the activity
            // link.
            string activityUrl = this.fip();
            string shareCodeUrl = this.fiq();
            string shareCodeRetryUrl = this.fir();
            string couponInfoUrl = this.fis();
            string errMsg = string.Empty;
            // Both links go through ConvertUrl for the fields it sets. The item link is converted
            // second, so any field it sets overwrites the value taken from the coupon link.
            this.ConvertUrl(this.goods_couponUrl, out errMsg);
            this.ConvertUrl(this.goods_itemUrl, out errMsg);
            // An empty activity id is only logged and processing continues, so the activity
            // placeholder below is then replaced with an empty string.
            if (this.adminactivityid == string.Empty)
            {
                SetLog("优惠券领取失败");
            }
            // Each Replace swaps the whole query pair, key included, for a bare value; for example
            // "&itemId={goodsid}" becomes just the goods id. Which pid string is used depends on
            // adminqq, which ConvertUrl sets.
            activityUrl = activityUrl.Replace("&activityId={activityid}", this.adminactivityid).Replace("&itemId={goodsid}", this.goodsId).Replace("&pid={pid}", this.adminqq ? "mm_123456789_123456789_123456789" : "mm_123456789_123456789").Replace("&adzonePid=123456789", this.adzonePid);
            fallbackUrl = activityUrl;
            // Copies whichever title is set into the other one. If both are empty, both stay
            // empty.
            if (string.IsNullOrEmpty(this.goods_lgtitle))
            {
                this.goods_lgtitle = this.goods_title;
            }
            else if (string.IsNullOrEmpty(this.goods_title))
            {
                this.goods_title = this.goods_lgtitle;
            }
            long adzoneId = 0;
            try
            {
                // Takes the text between "adzone_id=" and "&" in adzonePid. A missing or
                // non-numeric value leaves adzoneId at 0, because the exception is swallowed.
                adzoneId = Convert.ToInt32(MyClass.MyStaticClass.SubString(this.adzonePid, "adzone_id=", "&"));
            }
            catch
            {
            }
            string pic = string.Empty;
            title = string.IsNullOrEmpty(this.goods_title) ? this.goods_lgtitle : this.goods_title;
            // The item lookup supplies the title when none is known yet, and the picture that is
            // later passed to getSharePassword.
            json.AliGoodsDisplay.Display goodsInfo = MyClass.GoodsInfoClass.GetGoodsInfo(this.goodsId);
            if (((goodsInfo != null) && (goodsInfo.Data != null)) && ((goodsInfo.Data.Items != null) && (goodsInfo.Data.Items.Length > 0)))
            {
                if (string.IsNullOrEmpty(title))
                {
                    title = goodsInfo.Data.Items[0].DsTitle;
                }
                pic = goodsInfo.Data.Items[0].DsImg.Src;
            }
            // shareCode is still empty here from its declaration, so this scraping block always
            // runs.
            if (string.IsNullOrEmpty(shareCode))
            {
                MyHttpCookie httpCookie = new MyHttpCookie();
                MyHttpRequest request = new MyHttpRequest();
                request.SetDefault();
                // This first request only collects cookies and its response text is overwritten.
                // The cna cookie value is put into the next URL in place of the fixed cna pair.
                string httpHtml = request.HttpRequest(activityUrl, httpCookie);
                string cookieValue = httpCookie.GetCookieValue("cna");
                couponInfoUrl = couponInfoUrl.Replace("&activityId={activityid}", this.adminactivityid).Replace("&itemId={goodsid}", this.goodsId).Replace("&pid={pid}", this.adminqq ? "mm_123456789_123456789_123456789" : "mm_123456789_123456789").Replace("&adzonePid=123456789", this.adzonePid).Replace("&cna=XiPDEbQDdVkCAXwpe/4u6hew", cookieValue);
                httpHtml = request.HttpRequest(couponInfoUrl, httpCookie);
                bool jsonError = false;
                // The coupon title is used only when the jsonError flag is true, the result
                // reports Success and no title is known yet.
                json.AliCoupon.Coupon couponObj = json.JsonFormat.Str_To_Class<json.AliCoupon.Coupon>(httpHtml, out jsonError);
                if (jsonError && (couponObj.Success && string.IsNullOrEmpty(title)))
                {
                    title = couponObj.Result.Item.Title;
                }
                // If the title is still empty, it falls back to the goods_title field, which may
                // itself be empty.
                if (string.IsNullOrEmpty(title))
                {
                    title = this.goods_title;
                }
                string cData = string.Empty;
                string sign = string.Empty;
                // The _tb_token_ cookie value can carry a trailing path fragment. Everything from
                // that marker onward is cut so that only the token goes into the signature.
                string token = httpCookie.GetCookieValue("_tb_token_");
                if (token.Contains("; Path=//taobao.com;;_tb_token_"))
                {
                    token = token.Substring(0, token.IndexOf("; Path=//taobao.com;;_tb_token_"));
                }
                string timestamp = MyClass.MyStaticClass.UNIX_TIMESTAMP(DateTime.Now).ToString();
                // cData is the admindata setting with the activity link and title inserted. It is
                // sent URL-encoded as cData and is also part of the signed string.
                cData = Properties.Settings.Default.admindata.Replace("{actid}", activityUrl).Replace("{title}", title);
                shareCodeUrl = shareCodeUrl.Replace("{htime}", timestamp).Replace("{cData}", HttpUtility.UrlEncode(cData, Encoding.UTF8));
                // The signature is the md5 of token, timestamp, a fixed number and the payload,
                // joined by "&". timestamp is computed once and reused so that the timestamp in the
                // URL matches the one that was signed.
                sign = MyClass.MyStaticClass.md5(token + "&" + timestamp + "&" + "12574478" + "&" + cData, 32);
                shareCodeUrl = shareCodeUrl.Replace("{sign}", sign);
                request.SetDefault();
                httpHtml = request.HttpRequest(shareCodeUrl, httpCookie);
                // If the response contains the coupon-page script marker, the request is sent
                // again using the fir template, a freshly read token and a new timestamp.
                if (httpHtml.Contains("<script type=\"text/javascript\" data-from-coupon-page=\"true\">"))
                {
                    token = httpCookie.GetCookieValue("_tb_token_");
                    if (token == string.Empty)
                    {
                        // A missing token is only logged; the request is still signed and sent
                        // with an empty token.
                        SetLog("token不存在！");
                    }
                    if (token.Contains("; Path=//taobao.com;;_tb_token_"))
                    {
                        token = token.Substring(0, token.IndexOf("; Path=//taobao.com;;_tb_token_"));
                    }
                    timestamp = MyClass.MyStaticClass.UNIX_TIMESTAMP(DateTime.Now).ToString();
                    cData = Properties.Settings.Default.admindata.Replace("{actid}", activityUrl).Replace("{title}", title);
                    shareCodeRetryUrl = shareCodeRetryUrl.Replace("{htime}", timestamp).Replace("{cData}", HttpUtility.UrlEncode(cData, Encoding.UTF8));
                    sign = MyClass.MyStaticClass.md5(token + "&" + timestamp + "&" + "12574478" + "&" + cData, 32);
                    shareCodeRetryUrl = shareCodeRetryUrl.Replace("{sign}", sign);
                    request.SetDefault();
                    httpHtml = request.HttpRequest(shareCodeRetryUrl, httpCookie);
                }
                if (httpHtml.Contains("<script type=\"text/javascript\" data-from-coupon-page=\"true\">"))
                {
                    // The share code is the text between the PASSWORD data-var and the closing
                    // quote. The window.location target, if present, replaces fallbackUrl as the
                    // fallback short link.
                    shareCode = httpHtml.Substring(httpHtml.IndexOf("data-var=\"PASSWORD = '") + "data-var=\"PASSWORD = '".Length);
                    shareCode = shareCode.Substring(0, shareCode.IndexOf("'\"></script>"));
                    if (!string.IsNullOrEmpty(httpHtml) && httpHtml.Contains("window.location=\""))
                    {
                        fallbackUrl = httpHtml.Substring(httpHtml.IndexOf("window.location=\"") + "window.location=\"".Length);
                        fallbackUrl = fallbackUrl.Substring(0, fallbackUrl.IndexOf("\""));
                    }
                }
            }
            if (string.IsNullOrEmpty(shareCode))
            {
                // Fallback when scraping gives no code: the helper builds one from the adzone
                // number, activity id, adzone pid, goods id, a flag string that depends on
                // adminqq, the title and the picture.
                shareCode = MyClass.MyStaticClass.getSharePassword(adzoneId, this.adminactivityid, this.adzonePid, this.goodsId, this.adminqq ? " 0 " : "0 ", title, pic);
            }
            if (!string.IsNullOrEmpty(shareCode))
            {
                string message;
                string midPrice = string.Empty;
                string sl_quannum = string.Empty;
                string goods_price = string.Empty;
                // The ref parameters are filled by position: midPrice receives the item's discount
                // price, sl_quannum the coupon count, and goods_price the coupon amount digits
                // scraped from the coupon page.
                this.getInfoOfGoods_coupon(this.goods_couponUrl, this.goodsId, ref midPrice, ref sl_quannum, ref goods_price);
                string shortUrl = MyClass.MyStaticClass.GetShortUrl(activityUrl);
                // When shortening returns its input unchanged, it is treated as a failure and
                // fallbackUrl is used instead. fallbackUrl is still activityUrl unless a redirect
                // target was scraped.
                if (shortUrl.Equals(activityUrl))
                {
                    shortUrl = fallbackUrl;
                }
                string template = string.Empty;
                double coupon_price = 0.0;
                double rebate_price = 0.0;
                // Strings that do not parse leave the value at 0.0.
                double.TryParse(midPrice, out coupon_price);
                double.TryParse(goods_price, out rebate_price);
                string finalPriceText = string.Empty;
                // The returned value replaces coupon_price. finalPriceText receives a text that
                // fills {goods_rebate} and is also drawn onto the QR image.
                coupon_price = MyClass.GoodsClass.GetGoodsPriceOfCouponStartFee(this.goodsId, coupon_price, this.couponStartFee, rebate_price, out finalPriceText);
                // DefineSend chooses between filling the stored goods_template and rewriting the
                // HTML already in the editor.
                if (Properties.Settings.Default.DefineSend)
                {
                    template = this.goods_template;
                    if (Properties.Settings.Default.ImgAddQRCode && System.IO.File.Exists(this.goods_imgUrl.Replace("tyImg://public/", string.Empty)))
                    {
                        this.goods_imgUrl = this.goods_imgUrl.Replace("tyImg://", string.Empty);
                        goods_price = System.IO.Path.GetDirectoryName(this.goods_imgUrl) + @"\Plan_" + this.adzonePid.Replace("&adzonePid=", string.Empty) + @"\" + System.IO.Path.GetFileName(this.goods_imgUrl);
                        if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(goods_price)))
                        {
                            System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(goods_price));
                        }
                        if (!System.IO.File.Exists(goods_price))
                        {
                            if (new MyClass.QRCode().BuildQRCode(this.goods_imgUrl, this.goods_title, finalPriceText, shortUrl, goods_price))
                            {
                                this.goods_imgUrl = goods_price;
                            }
                        }
                        else
                        {
                            this.goods_imgUrl = goods_price;
                        }
                        this.goods_imgUrl = "tyImg://" + this.goods_imgUrl;
                    }
                    if (System.IO.File.Exists(this.goods_imgUrl.Replace("tyImg://", string.Empty)))
                    {
                        string directoryName = System.IO.Path.GetDirectoryName(this.goods_imgUrl.Replace("tyImg://", string.Empty));
                        string fileName = System.IO.Path.GetFileName(this.goods_imgUrl.Replace("tyImg://", string.Empty));
                        // Directories containing the fixed folder fragment are mapped to the other
                        // fragment and given a trailing backslash, the same mapping
                        // getFileRealPath applies.
                        if (directoryName.Contains(@"EVTARIX-JalsaDex\\EVTARIX-JalsaDexv3\bin\Debug"))
                        {
                            directoryName = directoryName.Replace(@"EVTARIX-JalsaDex\\EVTARIX-JalsaDexv3\bin\Debug", @"FENDEVIA-PC9NET20");
                            if (directoryName.Substring(directoryName.Length - 1, 1) != @"\")
                            {
                                directoryName = directoryName + @"\";
                            }
                            this.goods_imgUrl = "tyImg://" + directoryName + fileName;
                        }
                    }
                    template = template.Replace("{goods_imgUrl}", string.IsNullOrEmpty(this.goods_imgUrl) ? "ty://null" : string.Format("<img src=\"file:///{0}\" height=\"100\" width=\"100\" />", this.goods_imgUrl));
                    // Only one title placeholder is filled. If {goods_title} is present it gets
                    // the title and {goods_lgtitle} is blanked; otherwise {goods_lgtitle} is
                    // filled and {goods_title} is blanked.
                    if (template.Contains("{goods_title}"))
                    {
                        template = template.Replace("{goods_title}", this.goods_title).Replace("{goods_lgtitle}", string.Empty);
                    }
                    else if (template.Contains("{goods_lgtitle}"))
                    {
                        template = template.Replace("{goods_lgtitle}", this.goods_lgtitle).Replace("{goods_title}", string.Empty);
                    }
                    // Prices use N2 with the group separators removed; for example 1234.5 gives
                    // "1,234.50" and then "1234.50". The QR image URL passes shortUrl for both of
                    // its query values. The last two placeholders receive fixed text.
                    message = template.Replace("{goods_explan}", this.goods_explan).Replace("{sl_name}", shareCode).Replace("{qrCode_url}", "<img src=\"http://pan.baidu.com/share/qrcode?w=" + shortUrl + "&h=" + shortUrl + "\" height=\"100\" width=\"100\" />").Replace("{goods_totalprice}", coupon_price.ToString("N2").Replace(",", string.Empty)).Replace("{sl_quannum}", sl_quannum).Replace("{goods_price}", rebate_price.ToString("N2").Replace(",", string.Empty)).Replace("{goods_rebate}", finalPriceText).Replace("{sl_quanneed}", "无条件限制").Replace("{goods_description}", "暂无自测卖家描述");
                    if (!string.IsNullOrEmpty(message))
                    {
                        this.Web_SetContent(message);
                    }
                }
                else
                {
                    // Every local img source in the editor HTML is checked for QR stamping or path
                    // mapping. The substitutions are collected during the scan and applied only
                    // after it finishes.
                    message = this.web_html;
                    List<MyClass.ReplaceClass> list = new List<MyClass.ReplaceClass>();
                    foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(message, "img src=\"file:///(?<img>(.*?))\""))
                    {
                        if (match.Success)
                        {
                            bool pathChanged = false;
                            // goods_imgUrl is overwritten for each match, so afterwards it holds
                            // the last image processed.
                            this.goods_imgUrl = match.Groups[1].Value;
                            if (System.IO.File.Exists(this.goods_imgUrl))
                            {
                                string directoryName = System.IO.Path.GetDirectoryName(this.goods_imgUrl);
                                string fileName = System.IO.Path.GetFileName(this.goods_imgUrl);
                                if (Properties.Settings.Default.ImgAddQRCode)
                                {
                                    goods_price = directoryName + @"\Plan_" + this.adzonePid.Replace("&adzonePid=", string.Empty) + @"\" + fileName;
                                    if (!System.IO.Directory.Exists(System.IO.Path.GetDirectoryName(goods_price)))
                                    {
                                        System.IO.Directory.CreateDirectory(System.IO.Path.GetDirectoryName(goods_price));
                                    }
                                    if (!System.IO.File.Exists(goods_price))
                                    {
                                        if (new MyClass.QRCode().BuildQRCode(this.goods_imgUrl, this.goods_title, finalPriceText, shortUrl, goods_price))
                                        {
                                            this.goods_imgUrl = goods_price;
                                            pathChanged = true;
                                        }
                                    }
                                    else
                                    {
                                        this.goods_imgUrl = goods_price;
                                        pathChanged = true;
                                    }
                                }
                                directoryName = System.IO.Path.GetDirectoryName(this.goods_imgUrl);
                                fileName = System.IO.Path.GetFileName(this.goods_imgUrl);
                                if (directoryName.Contains(@"EVTARIX-JalsaDex\\EVTARIX-JalsaDexv3\bin\Debug"))
                                {
                                    directoryName = directoryName.Replace(@"EVTARIX-JalsaDex\\EVTARIX-JalsaDexv3\bin\Debug", @"FENDEVIA-PC9NET20");
                                    this.goods_imgUrl = directoryName + @"\" + fileName;
                                    pathChanged = true;
                                }
                                // Only paths that actually changed are recorded as source and
                                // target pairs.
                                if (pathChanged)
                                {
                                    MyClass.ReplaceClass pair = new MyClass.ReplaceClass {
                                        source = match.Groups[1].Value,
                                        target = this.goods_imgUrl
                                    };
                                    list.Add(pair);
                                }
                            }
                        }
                    }
                    foreach (MyClass.ReplaceClass pair in list)
                    {
                        // Replace changes every occurrence of the source path in the text, not
                        // only the matched tag.
                        message = message.Replace(pair.source, pair.target);
                    }
                    // Removes each URL in goods_sourceUrl_list from the message text.
                    foreach (string sourceUrl in this.goods_sourceUrl_list)
                    {
                        message = message.Replace(sourceUrl, string.Empty);
                    }
                    // Appends the recommendation paragraph with the share code, followed by a QR
                    // image of the short link.
                    message = message + "<p>推荐理由：</p><p><font color=\"#ff0066\">" + shareCode + "</font></p>" + "<p><img src=\"http://pan.baidu.com/share/qrcode?w=" + shortUrl + "&h=" + shortUrl + "\" height=\"100\" width=\"100\" /></p>";
                    this.Web_SetContent(message);
                }
            }
            else
            {
                SetLog("获取淘口令失败");
            }
            // Logged on every path, including failure.
            SetLog("-----分析完成-----");
        }
        private string ConvertUrl(string url, out string errMsg)
        {
            errMsg = string.Empty;
            int index = 0;
            if (!url.ToLower().StartsWith("http"))
            {
                url = "http://" + url;
            }
            bool clickFollowed = false;
            string resolvedUrl = string.Empty;
            string responseHtml = string.Empty;
            MyHttpRequest request = new MyHttpRequest();
            // RefererData is the request's redirect history. Its last entry holds the final URL
            // and response body after automatic redirects.
            List<RefererInfo> refererData = request.RefererData;
            // Known desktop and mobile item-page shapes are used as given. Anything else is
            // fetched with redirects followed, and replaced by the URL where the redirects ended.
            if ((url.ToLower().Contains("detail.tmall.com/") || url.ToLower().Contains("item.taobao.com/")) && (url.ToLower().Contains("item.htm?") || url.ToLower().Contains("taobao.htm?")))
            {
                resolvedUrl = url;
            }
            else if (url.Contains("h5.m.taobao.com/") && (url.Contains("detail.html?") || url.Contains("detail2.html?")))
            {
                resolvedUrl = url;
            }
            else
            {
                request.AllowAutoRedirect = true;
                responseHtml = request.HttpRequest(url, null);
                if (refererData.Count > 0)
                {
                    resolvedUrl = refererData[refererData.Count - 1].Url;
                    responseHtml = refererData[refererData.Count - 1].ResData;
                }
            }
            // Runs at most twice. An item link carrying both ids returns from inside the loop. A
            // click link with activity_id is followed once, and clickFollowed stops a second
            // follow. Anything else leaves the loop.
            while (true)
            {
                if ((resolvedUrl.ToLower().Contains("item.htm?") || resolvedUrl.ToLower().Contains("taobao.htm?")) && (resolvedUrl.ToLower().Contains("&id=") || resolvedUrl.ToLower().Contains("&activity_id=")))
                {
                    // Lower-casing lets the itemid and activityid fallback patterns also match
                    // mixed-case forms such as itemId.
                    resolvedUrl = resolvedUrl.ToLower();
                    string itemid = string.Empty;
                    string activityId = string.Empty;
                    System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(resolvedUrl, @"(\&|\?)id=\d+");
                    System.Text.RegularExpressions.Match match2 = System.Text.RegularExpressions.Regex.Match(resolvedUrl, @"(\&|\?)activity_id=[A-Za-z0-9]+");
                    if (match.Success)
                    {
                        itemid = match.Groups[0].Value.Replace("&id=", string.Empty).Replace("?id=", string.Empty);
                    }
                    else
                    {
                        match = System.Text.RegularExpressions.Regex.Match(resolvedUrl, @"(\&|\?)itemid=\d+");
                        if (match.Success)
                        {
                            itemid = match.Groups[0].Value.Replace("&itemid=", string.Empty).Replace("?itemid=", string.Empty);
                        }
                    }
                    if (match2.Success)
                    {
                        activityId = match2.Groups[0].Value.Replace("&activity_id=", string.Empty).Replace("?activity_id=", string.Empty);
                    }
                    else
                    {
                        match2 = System.Text.RegularExpressions.Regex.Match(resolvedUrl, @"(\&|\?)activityid=[A-Za-z0-9]+");
                        if (match2.Success)
                        {
                            activityId = match2.Groups[0].Value.Replace("&activityid=", string.Empty).Replace("?activityid=", string.Empty);
                        }
                    }
                    // Both ids are required. Without them the normalized input is returned and no
                    // field is set.
                    if ((itemid == string.Empty) || (activityId == string.Empty))
                    {
                        return url;
                    }
                    this.adminactivityid = activityId;
                    bool error = false;
                    // A true error flag from the start-fee lookup is treated as success. False
                    // logs the link as a bad coupon address, fills errMsg and returns the input.
                    this.couponStartFee = MyClass.GoodsClass.getCouponStartFeeOfGoods(itemid, this.adminactivityid, out error);
                    if (!error)
                    {
                        SetLog("链接：" + url + "优惠券地址错误");
                        errMsg = "链接：" + url + "优惠券地址错误";
                        return url;
                    }
                    if (index == 0)
                    {
                        return string.Empty;
                    }
                    return resolvedUrl;
                }
                if (clickFollowed || !resolvedUrl.Contains("s.click.taobao.com/") || !resolvedUrl.Contains("&activity_id="))
                {
                    break;
                }
                // The target is everything after &activity_id=, URL-decoded. It is requested with
                // the click link as referer, and the last redirect entry becomes the new
                // resolvedUrl.
                string targetUrl = System.Web.HttpUtility.UrlDecode(resolvedUrl.Substring(resolvedUrl.IndexOf("&activity_id=") + "&activity_id=".Length), Encoding.UTF8);
                // Clearing the list first means the last entry read afterwards comes from this
                // request and not from the first fetch.
                refererData.Clear();
                request.SetDefault();
                request.RefererUrl = resolvedUrl;
                request.AllowAutoRedirect = true;
                responseHtml = request.HttpRequest(targetUrl, null);
                refererData = request.RefererData;
                if (refererData.Count > 0)
                {
                    resolvedUrl = refererData[refererData.Count - 1].Url;
                    responseHtml = refererData[refererData.Count - 1].ResData;
                }
                clickFollowed = true;
            }
            // Stage activity links: the digits after spu_id= are used for the commission lookup. A
            // Type of "4" sets adminqq, which later selects the pid string and the flag passed to
            // getSharePassword.
            if (resolvedUrl.Contains("stage.taobao.com/") && (resolvedUrl.Contains("bao/coupon.htm?") || resolvedUrl.Contains("coupon.html?") || resolvedUrl.Contains(this.fnv())))
            {
                string spuId = string.Empty;
                string pattern = @"(?<=(spu_id=))\d+";
                spuId = System.Text.RegularExpressions.Regex.Match(resolvedUrl, pattern, System.Text.RegularExpressions.RegexOptions.IgnoreCase).Value;
                if (spuId == string.Empty)
                {
                    SetLog("活动链接解析出错！");
                    return resolvedUrl;
                }
                json.HighInfo data = MyClass.MyHighClass.GetHighData(spuId, MainForm.AliCookie);
                if (data.OK)
                {
                    SetLog("淘宝高佣解析成功");
                }
                else
                {
                    SetLog("淘宝高佣解析出错");
                }
                this.adminqq = data.Type == "4";
                this.admingoodsid = spuId;
                string commissionText = string.Empty;
                try
                {
                    // The commission is divided by 100 and shown with one decimal, so 1550 gives
                    // "15.5%". A value that is not an integer leaves the text empty.
                    commissionText = ((Convert.ToInt32(data.Commission) / 100.0)).ToString("N1") + "%";
                }
                catch
                {
                }
                this.SetYJ("平台：" + data.Campaignname + ", 佣金" + commissionText);
                return resolvedUrl;
            }
            return url;
        }
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        private void dataGridView1_Scroll(object sender, ScrollEventArgs e)
        {
            // Converts the grid's row offset to pixels; for example row 3 with 22-pixel rows gives
            // 66. gmvScrollBar1_ValueChanged divides by the same height to go back.
            this.gmvScrollBar1.Value = this.dataGridView1.RowTemplate.Height * e.NewValue;
        }
        private void dataGridView2_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Column indexes match the cells DisRefresh fills: 2 opens a preview, 6 loads the plan
            // for editing, 7 deletes, 8 sets Completed and 9 clears it. The plan index is the
            // row's number column minus one.
            if (e.ColumnIndex == 2)
            {
                int index = ((int) this.dataGridView2.Rows[e.RowIndex].Cells[0].Value) - 1;
                if (this.EditIndex < PlanDataList.Count)
                {
                    new PreviewForm(PlanDataList[index]) { StartPosition = FormStartPosition.CenterParent }.ShowDialog();
                }
            }
            else if (e.ColumnIndex == 6)
            {
                this.EditIndex = ((int) this.dataGridView2.Rows[e.RowIndex].Cells[0].Value) - 1;
                if (this.EditIndex < PlanDataList.Count)
                {
                    // The title is read from column 1, which includes the repeat marker or the two
                    // spaces that DisRefresh puts in front of the name.
                    this.goods_title = this.dataGridView2.Rows[e.RowIndex].Cells[1].Value.ToString();
                    this.Web_SetContent(this.dataGridView2.Rows[e.RowIndex].Cells[10].Value.ToString());
                    this.chbRepeat.Checked = PlanDataList[this.EditIndex].Repeat;
                    if (PlanDataList[this.EditIndex].Repeat)
                    {
                        this.txtInterval.Text = PlanDataList[this.EditIndex].SendSpeed.ToString();
                    }
                    // A group row is ticked when FindIndex with the GroupNickMatch predicate, built
                    // from that row's nick, finds an entry in the plan's GroupList. A DBNull nick
                    // is compared as "null".
                    for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                    {
                        GroupNickMatch match = new GroupNickMatch {
                            groupNick = (this.dataGridView1.Rows[i].Cells[1].Value == DBNull.Value) ? "null" : this.dataGridView1.Rows[i].Cells[1].Value.ToString()
                        };
                        this.dataGridView1.Rows[i].Cells[0].Value = PlanDataList[this.EditIndex].GroupList.FindIndex(new Predicate<string>(match.IsGroupNick)) >= 0;
                    }
                    this.ChangePanel(true);
                    // The send time comes from column 3 of the current row, or from the current
                    // time when that cell is empty.
                    this.dateTimePicker1.Value = (this.dataGridView2.CurrentRow.Cells[3].Value == DBNull.Value) ? DateTime.Now : Convert.ToDateTime(this.dataGridView2.CurrentRow.Cells[3].Value);
                    this.btnSave.Enabled = true;
                    // The Tag and caption put the add button into modify mode for this plan.
                    this.btnAdd.Tag = "true";
                    this.btnAdd.Text = "修改";
                }
            }
            else if (e.ColumnIndex == 7)
            {
                this.DelPlan(((int) this.dataGridView2.Rows[e.RowIndex].Cells[0].Value) - 1);
                this.InitEditStatus();
            }
            else if (e.ColumnIndex == 8)
            {
                this.EditIndex = ((int) this.dataGridView2.Rows[e.RowIndex].Cells[0].Value) - 1;
                if (this.EditIndex < PlanDataList.Count)
                {
                    PlanDataList[this.EditIndex].Completed = true;
                }
            }
            else if (e.ColumnIndex == 9)
            {
                this.EditIndex = ((int) this.dataGridView2.Rows[e.RowIndex].Cells[0].Value) - 1;
                // Clearing Completed on a plan whose send time has already passed asks for
                // confirmation first; a plan with a future send time is cleared without asking.
                if (((this.EditIndex < PlanDataList.Count) && ((PlanDataList[this.EditIndex].SendTime > DateTime.Now) || (MessageBox.Show("是否要继续发送方案？", "询问", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes))) && (this.EditIndex < PlanDataList.Count))
                {
                    PlanDataList[this.EditIndex].Completed = false;
                }
            }
        }
        /// <summary>
        /// After removal the grid is rebuilt, and the row that took the deleted one's place is
        /// selected, or the new last row if the deleted one was last. For example, deleting index 4
        /// of 5 selects index 3. An out-of-range index does nothing.
        /// </summary>
        private void DelPlan(int index)
        {
            if ((index >= 0) && (index < PlanDataList.Count))
            {
                PlanDataList.RemoveAt(index);
                this.DisRefresh();
                if (index < this.dataGridView2.Rows.Count)
                {
                    this.dataGridView2.Rows[index].Selected = true;
                    this.dataGridView2.CurrentCell = this.dataGridView2.Rows[index].Cells[7];
                    this.dataGridView2.FirstDisplayedScrollingRowIndex = index;
                }
                else if (((index - 1) < this.dataGridView2.Rows.Count) && ((index - 1) >= 0))
                {
                    this.dataGridView2.Rows[index - 1].Selected = true;
                    this.dataGridView2.CurrentCell = this.dataGridView2.Rows[index - 1].Cells[7];
                    this.dataGridView2.FirstDisplayedScrollingRowIndex = index - 1;
                }
            }
        }
        /// <summary>
        /// When called off the UI thread, it invokes the static DisPlanStatus delegate on the UI
        /// thread unless the form is being disposed; errors there are swallowed. On the UI thread
        /// it updates the time, countdown and result cells of existing rows without rebuilding
        /// them.
        /// </summary>
        private void DisPlanStatus__()
        {
            if (this.dataGridView2.InvokeRequired)
            {
                try
                {
                    if (!base.Disposing && !this.IsDisposed)
                    {
                        this.Invoke(TimingSendForm.DisPlanStatus);
                    }
                }
                catch
                {
                }
            }
            else
            {
                int totalSeconds = 0;
                for (int i = 0; i < PlanDataList.Count; i++)
                {
                    if (i < this.dataGridView2.Rows.Count)
                    {
                        try
                        {
                            totalSeconds = (int) (PlanDataList[i].SendTime - DateTime.Now).TotalSeconds;
                            this.dataGridView2.Rows[i].Cells[3].Value = PlanDataList[i].SendTime.ToString("yyyy-MM-dd HH:mm:ss");
                            // The countdown shows 0 for completed plans and for send times that
                            // have already passed.
                            this.dataGridView2.Rows[i].Cells[4].Value = PlanDataList[i].Completed ? 0 : ((totalSeconds < 0) ? 0 : totalSeconds);
                            string result = "0/0";
                            if (PlanDataList[i].Completed)
                            {
                                int successCount = PlanDataList[i].success_groupList.Count;
                                int failCount = PlanDataList[i].fail_groupList.Count;
                                // The result reads "成功" when there are no failures, otherwise
                                // failures over total; for example 2 failed and 3 succeeded gives
                                // "2/5组失败".
                                result = (failCount > 0) ? (failCount.ToString() + "/" + (successCount + failCount).ToString() + "组失败") : "成功";
                            }
                            this.dataGridView2.Rows[i].Cells[5].Value = result;
                        }
                        catch
                        {
                        }
                    }
                }
            }
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Clears and refills the plan grid from PlanDataList. It also strips the 〖定时〗 marker and
        /// line breaks from each plan name in the list itself, so the stored names change too.
        /// Column 10 holds the content that the edit button loads.
        /// </summary>
        private void DisRefresh()
        {
            this.dataGridView2.Rows.Clear();
            int totalSeconds = 0;
            for (int i = 0; i < PlanDataList.Count; i++)
            {
                totalSeconds = (int) (PlanDataList[i].SendTime - DateTime.Now).TotalSeconds;
                PlanDataList[i].PlanName = PlanDataList[i].PlanName.Replace("〖定时〗", string.Empty).Replace("\r\n", string.Empty);
                this.dataGridView2.Rows.Add(new object[] { 
                    i + 1, ((PlanDataList[i].Repeat ? "🔄" : "  ")) + PlanDataList[i].PlanName, "预览", PlanDataList[i].SendTime.ToString("yyyy/MM/dd HH:mm:ss"), PlanDataList[i].Completed ? 0 : ((totalSeconds < 0) ? 0 : totalSeconds), PlanDataList[i].Completed ? "成功" : "0/0", "编辑", "删除", "手动取消", "手动激活", PlanDataList[i].SendContent
                 });
            }
            this.SetDefault();
        }
        private int downloadPic(ref string imgPath, Size imgSize, string childDirName, bool getRealPath)
        {
            int result = -1;
            MyHttpRequest request = new MyHttpRequest();
            string saveDir = this.PlanImageFilePath;
            if (!System.IO.Directory.Exists(saveDir))
            {
                System.IO.Directory.CreateDirectory(saveDir);
            }
            if (!string.IsNullOrEmpty(childDirName))
            {
                saveDir = this.PlanImageFilePath + childDirName;
                if (!System.IO.Directory.Exists(saveDir))
                {
                    System.IO.Directory.CreateDirectory(saveDir);
                }
                saveDir = saveDir + @"\";
            }
            string filename = Guid.NewGuid().ToString("N") + ".jpeg";
            Image image = null;
            if (imgPath.Replace("file:///", string.Empty).Replace("/", @"\").Replace("\\\\", @"\").Contains(System.Windows.Forms.Application.StartupPath))
            {
                if (System.IO.File.Exists(imgPath.Replace(@"file:///", string.Empty).Replace("/", @"\")))
                {
                    // With getRealPath set, an existing application-folder file is returned
                    // through getFileRealPath's folder mapping.
                    if (getRealPath)
                    {
                        imgPath = @"file:///" + this.getFileRealPath(imgPath);
                    }
                    return 0;
                }
                imgPath = string.Empty;
                return -1;
            }
            if (imgPath.ToLower().StartsWith("http://"))
            {
                if (!System.IO.File.Exists(imgPath.Replace("file:///", string.Empty)))
                {
                    byte[] buffer = request.HttpFileRequest(imgPath, null);
                    if ((buffer != null) && (buffer.Length > 0))
                    {
                        System.IO.MemoryStream stream = new System.IO.MemoryStream(buffer);
                        image = Image.FromStream(stream);
                        // A smaller image is not saved, so result stays -1 and imgPath is emptied
                        // at the end.
                        if ((image.Width >= imgSize.Width) && (image.Height >= imgSize.Height))
                        {
                            imgPath = saveDir + filename;
                            image.Save(imgPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                            stream.Close();
                            imgPath = @"file:///" + imgPath;
                            result = 1;
                        }
                    }
                }
                else if (!imgPath.Replace("file:///", string.Empty).Replace("/", @"\").Contains(System.Windows.Forms.Application.StartupPath))
                {
                    string path = imgPath.Replace("file:///", string.Empty).Replace("/", @"\");
                    image = Image.FromFile(path);
                    if ((image.Width >= imgSize.Width) && (image.Height >= imgSize.Height))
                    {
                        try
                        {
                            imgPath = saveDir + filename;
                            System.IO.File.Copy(path, imgPath, true);
                            imgPath = @"file:///" + imgPath;
                            result = 1;
                        }
                        catch
                        {
                            imgPath = string.Empty;
                        }
                    }
                }
            }
            else
            {
                request.SetDefault();
                request.AllowAutoRedirect = true;
                // Any other input is fetched as an image with redirects followed, and has to meet
                // the same minimum size.
                image = request.HttpRequestImg(imgPath, null);
                if (((image != null) && (image.Width >= imgSize.Width)) && (image.Height >= imgSize.Height))
                {
                    imgPath = saveDir + filename;
                    image.Save(imgPath, System.Drawing.Imaging.ImageFormat.Jpeg);
                    imgPath = "file:///" + imgPath;
                    result = 1;
                }
            }
            // The early returns above never load an image, so disposing it here covers every
            // loaded image.
            if (image != null)
            {
                image.Dispose();
            }
            if (result < 0)
            {
                imgPath = string.Empty;
            }
            return result;
        }
        private void DragForbidded__(bool isForbidded)
        {
            this.btnDragGroups.Forbidded = isForbidded;
        }
        /// <summary>
        /// Replaces the plan at EditIndex and rebuilds the grid. An index out of range does
        /// nothing.
        /// </summary>
        private void EditPlan(MyClass.PlanInfo p)
        {
            if ((this.EditIndex >= 0) && (this.EditIndex < PlanDataList.Count))
            {
                PlanDataList[this.EditIndex] = p;
                this.DisRefresh();
            }
        }
        private string getFileRealPath(string localUrl)
        {
            string path = localUrl.Replace("file:///", string.Empty);
            string directoryName = System.IO.Path.GetDirectoryName(path);
            string fileName = System.IO.Path.GetFileName(path);
            if (!directoryName.Contains(@"EVTARIX-JalsaDex\\EVTARIX-JalsaDexv3\bin\Debug"))
            {
                return path;
            }
            directoryName = directoryName.Replace(@"EVTARIX-JalsaDex\\EVTARIX-JalsaDexv3\bin\Debug", @"FENDEVIA-PC9NET20");
            if (directoryName.Substring(directoryName.Length - 1, 1) != @"\")
            {
                directoryName = directoryName + @"\";
            }
            return (directoryName + fileName);
        }
        private string getGoodsTemplate()
        {
            return Properties.Settings.Default.DefineDocument;
        }
        /// <summary>
        /// Scrapes the coupon page for the count (after "var quanCount="), the amount (the first
        /// digits of the "price" value) and a validity text. It then reads the item page; when the
        /// parsed data has items, it sets discountPrice to the discount price in N2, replaces
        /// goods_lgtitle, and fills goods_title and goods_imgUrl only when they are empty.
        /// </summary>
        private void getInfoOfGoods_coupon(string sl_quanurl, string goodsId, ref string discountPrice, ref string sl_quannum, ref string sl_quanprice)
        {
            // For these two coupon hosts the scheme is replaced by https://.
            if (sl_quanurl.ToLower().Contains("uland.taobao.com/"))
            {
                sl_quanurl = "https://" + System.Text.RegularExpressions.Regex.Replace(sl_quanurl, "^[a-zA-Z]+://", string.Empty);
            }
            else if (sl_quanurl.ToLower().Contains("taoquan.taobao.com/"))
            {
                sl_quanurl = "https://" + System.Text.RegularExpressions.Regex.Replace(sl_quanurl, "^[a-zA-Z]+://", string.Empty);
            }
            MyHttpRequest request = new MyHttpRequest();
            request.SetDefault();
            string httpHtml = request.HttpRequest(sl_quanurl, null);
            sl_quannum = this.SubString(httpHtml, "var quanCount=", ";");
            int quanCount = 0;
            try
            {
                // A count that does not parse as an int is shown as 无限制.
                quanCount = Convert.ToInt32(sl_quannum);
            }
            catch
            {
                sl_quannum = "无限制";
            }
            sl_quanprice = this.SubString(httpHtml, "\"price\":\"", "\"");
            System.Text.RegularExpressions.Match match = System.Text.RegularExpressions.Regex.Match(sl_quanprice, @"\d+");
            if (match.Success)
            {
                sl_quanprice = match.Groups[0].Value;
            }
            else
            {
                sl_quanprice = "0";
            }
            match = System.Text.RegularExpressions.Regex.Match(this.SubString_Last(httpHtml, "&nbsp;有效期&nbsp; ", "天"), @"\d+");
            string validity = string.Empty;
            if (match.Success)
            {
                validity = match.Groups[0].Value + "天";
            }
            else
            {
                validity = "无限";
            }
            DateTime time = new DateTime(1997, 1, 1);
            if (!string.IsNullOrEmpty(validity))
            {
                try
                {
                    time = DateTime.ParseExact(validity, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture);
                    validity = this.UNIX_TIMESTAMP_10(time).ToString();
                }
                catch
                {
                    validity = "无限";
                }
            }
            else
            {
                validity = "无限";
            }
            string edetailUrl = "https://uland.taobao.com/item/edetail?itemId=" + goodsId;
            request.SetDefault();
            httpHtml = request.HttpRequest(edetailUrl, null);
            // Cuts the page down around the embedded g_page_config object before JSON parsing. The
            // values are used only when the jsonError flag comes back true.
            if (httpHtml.Contains("g_page_config = ") && httpHtml.Contains(",g_srp_loadCss"))
            {
                httpHtml = httpHtml.Substring(httpHtml.IndexOf("g_page_config = ") + "g_page_config = ".Length);
                if (httpHtml.Contains("};"))
                {
                    httpHtml = httpHtml.Substring(0, httpHtml.LastIndexOf("};") + 1);
                }
            }
            bool jsonError = false;
            json.AliGoodsDisplay.Display display = json.JsonFormat.Str_To_Class<json.AliGoodsDisplay.Display>(httpHtml, out jsonError);
            if ((jsonError && (display != null)) && ((display.Data != null) && (display.Data.Items != null)) && display.Data.Items.Length > 0)
            {
                discountPrice = display.Data.Items[0].DsDiscountPrice.ToString("N2");
                this.goods_lgtitle = display.Data.Items[0].DsTitle;
                if (string.IsNullOrEmpty(this.goods_title))
                {
                    this.goods_title = display.Data.Items[0].DsTitle;
                }
                if (string.IsNullOrEmpty(this.goods_imgUrl))
                {
                    this.goods_imgUrl = display.Data.Items[0].DsImg.Src;
                }
            }
        }
        /// <summary>
        /// Removes the first fir-spliter br tag from webHtml and passes its pic group value to
        /// downloadPic, with a 100x5 minimum size and the Plan folder. The result is stored in
        /// goods_FilePath as a plain backslash path. Then, for each of the two patterns, the first
        /// match is replaced by its first capture group, so the recommendation label keeps its text
        /// without the surrounding tags.
        /// </summary>
        private void getSendSplitContent(ref string goods_FilePath, ref string webHtml)
        {
            string pattern = "<br[\r\n a-zA-Z=;:\\-&#]{0,100}class=[\\\" ]{0,3}fir-spliter[\\\" ]{0,3}[\r\n a-zA-Z=;:\\-&#]{0,100}/?></?p?[a-z]?>";
            string[] labelPatterns = new string[] { @"<p[\r\n a-zA-Z=:#&;(\\\/)]{0,100}>(推荐理由ㅤ：|推荐理由：)[\r\n a-zA-Z=;:\-&#]{0,100}</?[pdivh \/\(\) a-zA-Z]{0,10}?[a-zA-Z]{0,2}>", "<[pdivh]{1}|[pdivh]?[ a-zA-Z=&#;\\\']{1,100}><b>" };
            foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(webHtml, pattern))
            {
                if (match.Success)
                {
                    string splitterTag = match.Groups[0].Value;
                    goods_FilePath = match.Groups["pic"].Value;
                    this.downloadPic(ref goods_FilePath, new Size(100, 5), "Plan", true);
                    goods_FilePath = goods_FilePath.Replace(@"file:///", string.Empty).Replace("/", @"\");
                    webHtml = webHtml.Replace(splitterTag, string.Empty);
                    break;
                }
            }
            foreach (string labelPattern in labelPatterns)
            {
                foreach (System.Text.RegularExpressions.Match match in System.Text.RegularExpressions.Regex.Matches(webHtml, labelPattern))
                {
                    if (match.Success)
                    {
                        webHtml = webHtml.Replace(match.Groups[0].Value, match.Groups[1].Value);
                        break;
                    }
                }
            }
        }
        private void gmvScrollBar1_ValueChanged(object sender, EventArgs e)
        {
            try
            {
                // Turns the pixel value back into a row index. Exceptions, for example from an
                // index past the last row, are ignored.
                this.dataGridView1.FirstDisplayedScrollingRowIndex = this.gmvScrollBar1.Value / this.dataGridView1.RowTemplate.Height;
            }
            catch
            {
            }
        }
        private void groupDataGridView_CellValueChanged(int rowIndex, int columnIndex, string value)
        {
            // The value columns are shifted by one because column 0 holds the tick box.
            this.dataGridView1.Rows[rowIndex].Cells[columnIndex + 1].Value = value;
        }
        private void groupDataGridView_RowRemove(int rowIndex)
        {
            this.dataGridView1.Rows.RemoveAt(rowIndex);
            this.SetScroll(this.gmvScrollBar1, this.dataGridView1, this.panel1);
        }
        private void groupDataGridView_RowsAdded(string[] values)
        {
            // New group rows start unticked; the scrollbar is resized after each change to the row
            // count.
            this.dataGridView1.Rows.Add(new object[] { false, values[0], values[1] });
            this.SetScroll(this.gmvScrollBar1, this.dataGridView1, this.panel1);
        }
    }
}
