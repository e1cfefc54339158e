/*
 * Works out the commission data for one goods id and returns it as a HighInfo. It first posts the
 * id to a lookup endpoint and accepts that answer as-is when its Code equals a fixed constant.
 * Otherwise it queries a search list, a per-item campaign list and an event list through the
 * shared MainForm.AliCookie session, compares their rates as percentages, and keeps the highest
 * candidate. Depending on the winner it may send campaign application requests or look up an
 * already-joined campaign record and post against it. A chosen result is pushed to a remote
 * endpoint by Update. One MyHttpRequest object carries every call, each reuse starting with
 * SetDefault, and all progress is reported through SendForm.SetLog.
 */
using EVTARIX.json;
using EVTARIX.json.Ali4;
using EVTARIX.json.Ali11;
using static EVTARIX.json.Qq;
using System;
using System.Collections.Generic;

namespace EVTARIX.MyClass
{
    /// <summary>
    /// Holds only static methods, so any state shared between calls lives in MainForm (AliCookie,
    /// Reason) rather than here.
    /// </summary>
    public class MyHighClass
    {
        /// <summary>
        /// Returns a HighInfo whose OK flag is true when a campaign or an event rate was chosen,
        /// and false when lookups failed or nothing qualified. The AliCookie argument is used only
        /// for the first lookup; every later request, and every cookie value read, goes through the
        /// static MainForm.AliCookie instead. Apart from the early return on an empty search, each
        /// path sets OK explicitly before it returns.
        /// </summary>
        public static HighInfo GetHighData(String goodsid, MyHttpCookie AliCookie)
        {
            // Running rate in percent, such as 4.5 for 4.5 percent. It is overwritten by each
            // candidate that wins a comparison and reassigned before it is written into
            // Commission, where it is multiplied by 100.
            double commissionRate;
            String rateText = "";
            bool parseOk = false;
            Boolean isOk = false;
            String searchUrl = "";
            Boolean searchFound = false;
            String existCampaignName = "";
            String existCampaignId = "";
            String cookieValue = "";
            String joinedId = "";
            String result = "";
            String pvid = "";
            bool hasQqhd = false;
            PageList bestPageList;
            Qqhd qqhdata;
            JoinedCampaigns joinedcampaigns;
            HighInfo highinfo = new HighInfo();
            // A single request object is reused for every call below; each reuse begins with
            // SetDefault and then sets only what that call needs, such as Method, PostData or
            // AllowAutoRedirect.
            MyHttpRequest request = new MyHttpRequest();
            var url = Qimen.Api.QimenResponse.StringDecrypter("");
            // The goods id is appended to the form body without URL encoding, so it is expected to
            // be a plain numeric id.
            var postdata = Qimen.Api.QimenResponse.StringDecrypter("Z29vZHNpZD0=") + goodsid;
            request.SetDefault();
            request.Method = Qimen.Api.QimenResponse.StringDecrypter("UE9TVA==");
            request.PostData = System.Text.Encoding.UTF8.GetBytes(postdata);
            var html = request.HttpRequest(url, AliCookie);
            // The null-coalescing fallback means highinfo is never null after this line, so the
            // null test on the next line cannot fire; parseOk is not consulted for this first
            // response.
            highinfo = JsonFormat.Str_To_Class<HighInfo>(html, out parseOk) ?? new HighInfo();
            // isOk selects between the two large branches below: a matching Code means the lookup
            // answer is trusted and returned almost unchanged.
            if (highinfo == null || highinfo.Code != Qimen.Api.QimenResponse.StringDecrypter("MTAwMQ=="))
            {
                isOk = false;
            }
            else
            {
                isOk = true;
            }

            if (isOk == true)
            {
                try
                {
                    // Commission is read as an integer and divided by 100 for display, so a value
                    // of "450" logs as 4.50 percent; a non-numeric value makes Convert.ToInt32
                    // throw, and the empty catch keeps a logging failure from aborting the lookup.
                    SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("") + highinfo.Campaignname + Qimen.Api.QimenResponse.StringDecrypter("XeiuoeWIkiDkvaPph5E6") + (Convert.ToInt32(highinfo.Commission) / 100.0).ToString(Qimen.Api.QimenResponse.StringDecrypter("RjI=")) + Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                }
                catch
                { }
                // An application request is sent only when Type equals this constant and a
                // campaign id is present; any other type is returned without further requests.
                if (highinfo.Type == Qimen.Api.QimenResponse.StringDecrypter("MQ==") && highinfo.Campaignid != "")
                {
                    // The cookie value is read from the static MainForm.AliCookie, not from the
                    // AliCookie parameter, and is appended as the last form field.
                    cookieValue = MainForm.AliCookie.GetCookieValue(Qimen.Api.QimenResponse.StringDecrypter(""));
                    postdata = "";
                    request.SetDefault();
                    request.Method = Qimen.Api.QimenResponse.StringDecrypter("UE9TVA==");
                    // The body combines campaign id, keeper id, MainForm.Reason, a Unix timestamp
                    // of the current time and the cookie value, in this order.
                    postdata =
                        string.Concat(new object[]
                        {
                            "",Qimen.Api.QimenResponse.StringDecrypter("Y2FtcElkPQ=="),highinfo.Campaignid,Qimen.Api.QimenResponse.StringDecrypter(""),highinfo.Keeperid,Qimen.Api.QimenResponse.StringDecrypter(""),MainForm.Reason,
                            Qimen.Api.QimenResponse.StringDecrypter("JnQ9"),MyStaticClass.UNIX_TIMESTAMP(DateTime.Now),Qimen.Api.QimenResponse.StringDecrypter(""),cookieValue
                        });
                    request.PostData = System.Text.Encoding.UTF8.GetBytes(postdata);
                    result = request.HttpRequest(Qimen.Api.QimenResponse.StringDecrypter(""), MainForm.AliCookie);
                    // The response is only checked for markers to choose a log message; neither
                    // outcome changes the HighInfo that is returned.
                    if (result.Contains(Qimen.Api.QimenResponse.StringDecrypter("Im9rIjp0cnVl")))
                    {
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("") + highinfo.Campaignname + Qimen.Api.QimenResponse.StringDecrypter(""));
                    }
                    else if (result.Contains(Qimen.Api.QimenResponse.StringDecrypter("")))
                    {
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("Ww==")+highinfo.Campaignname+ Qimen.Api.QimenResponse.StringDecrypter("XeaCqOW3sue7j+WcqOeUs+ivt+ivpeiuoeWIkuaIluaCqOW3sue7j+eUs+ivt+i/h+ivpeaOjOafnOiuoeWIkijml6DpnIDlrqHmoLgp"));
                    }
                }
                // OK is set to true whether or not the application above succeeded, because the
                // lookup result itself already counts as the answer.
                highinfo.OK = true;
                return highinfo;
            }
            else
            {
                request.SetDefault();
                // The goods id is URL-encoded as UTF-8 between a fixed prefix and suffix to build
                // the search request.
                searchUrl = Qimen.Api.QimenResponse.StringDecrypter("")+System.Web.HttpUtility.UrlEncode(Qimen.Api.QimenResponse.StringDecrypter("")+goodsid, System.Text.Encoding.UTF8)+Qimen.Api.QimenResponse.StringDecrypter("");
                // Redirects are followed so the final page is parsed; RefererData is read right
                // after the request and later replaced by the campaign-list request.
                request.AllowAutoRedirect = true;
                html = request.HttpRequest(searchUrl, MainForm.AliCookie);
                Search searchdata = JsonFormat.Str_To_Class<Search>(html, out parseOk);
                List<RefererInfo> refererlist = request.RefererData;

                // With no search entries there is nothing to compare, so the HighInfo from the
                // first lookup is returned as it is; Goodsid has not been set yet on this path.
                if (searchdata == null || searchdata.Data == null || searchdata.Data.PageList==null || searchdata.Data.PageList.Length == 0)
                {
                    searchFound = false;
                    return highinfo;
                }
                searchFound = true;
                highinfo.Goodsid = goodsid;
                if(searchdata!=null && searchdata.Data != null && searchdata.Data.PageList != null && searchdata.Data.PageList.Length < 1)
                {
                    commissionRate = 0;
                    hasQqhd = false;
                    double firstLimit = 0;
                    double secondLimit = 0;
                    bestPageList = new PageList();
                    request.SetDefault();
                    html = request.HttpRequest(Qimen.Api.QimenResponse.StringDecrypter("") + System.Web.HttpUtility.UrlEncode(Qimen.Api.QimenResponse.StringDecrypter("")+goodsid, System.Text.Encoding.UTF8) + Qimen.Api.QimenResponse.StringDecrypter(""), MainForm.AliCookie);
                    qqhdata = JsonFormat.Str_To_Class<Qqhd>(html, out parseOk);
                    if (parseOk ==false || qqhdata == null || qqhdata.Data==null || qqhdata.Data.PageList == null || qqhdata.Data.PageList.Length < 1)
                    {
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+ goodsid + Qimen.Api.QimenResponse.StringDecrypter("XeaXoOm5iuahpeS/oeaBrw=="));
                    }
                    else
                    {
                        foreach (PageList dPageList in qqhdata.Data.PageList)
                        {
                            if ((((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100) * 100) > firstLimit)
                            {
                                hasQqhd = true;
                                bestPageList = dPageList;
                                commissionRate = ((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100);
                                rateText = ((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ==");
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                            }
                            else if ((((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100) * 100) > secondLimit)
                            {
                                hasQqhd = true;
                                bestPageList = dPageList;
                                rateText = ((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ==");
                                commissionRate = ((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100);
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("6L2s5o2i6YCJ5oupDQrpuYrmoaUNCuS9o+mHkTo=")+((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                            }
                            else
                            {
                                commissionRate = ((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100);
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                            }
                        }
                    }
                    if (!hasQqhd)
                    {
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+goodsid+Qimen.Api.QimenResponse.StringDecrypter("XeaXoOaOqOW5v+a0u+WKqCEhIQ=="));
                        highinfo.OK = false;
                        return highinfo;
                    }
                    else
                    {
                        highinfo.Campaignname = Qimen.Api.QimenResponse.StringDecrypter("");
                        highinfo.Type = Qimen.Api.QimenResponse.StringDecrypter("Mg==");
                        highinfo.Commission = (commissionRate * 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("RjA="));
                        highinfo.OK = true;
                        Update(highinfo);
                        return highinfo;
                    }
                }
                // All display fields come from the first search entry only; the title is passed
                // through ReplaceHtmlTag before being stored.
                highinfo.Biz30day = searchdata.Data.PageList[0].Biz30day.ToString();
                highinfo.HDstitle = MyConvertClass.ReplaceHtmlTag(searchdata.Data.PageList[0].Title, 0);
                highinfo.HImgsrc = searchdata.Data.PageList[0].PictUrl;
                highinfo.Nick = searchdata.Data.PageList[0].Nick;
                highinfo.Campaignid = "";
                highinfo.Campaignname = "";
                // Campaign fields are reset before the comparisons so that every later failure
                // return carries cleared campaign data with OK false.
                highinfo.Commission = Qimen.Api.QimenResponse.StringDecrypter("MA==");
                highinfo.Keeperid = Qimen.Api.QimenResponse.StringDecrypter("");
                highinfo.Type = Qimen.Api.QimenResponse.StringDecrypter("MA==");
                highinfo.OK = false;
                commissionRate = 0;
                // bestRate and matchRate hold percentages times 100 as integers, and the cast
                // truncates: a rate of 4.567 becomes 456, which reads back as 4.56 through
                // bestRate / 100.0.
                int bestRate = 0;
                String bestCampaignId = "";
                String bestCampaignName = "";
                String bestKeeperId = "";
                // Starts false; it becomes true when the item's own rate is taken as best below,
                // and is recomputed from Properties every time a campaign beats bestRate.
                bool bestPropertiesMatch = false;
                int matchRate = 0;
                String matchCampaignId = "";
                String matchCampaignName = "";
                String matchKeeperId = "";
                // bestExist and matchExist record the Exist flag of the chosen candidate and
                // decide later whether an application request is sent.
                bool bestExist = false;
                bool matchExist = false;
                hasQqhd = false;
                // The seller nick of the first entry is kept for the joined-campaign page queries
                // further down.
                String nick = searchdata.Data.PageList[0].Nick;
                // Because bestRate starts at 0, this holds whenever TkRate is above 0; the item's
                // own rate then becomes the baseline every campaign must beat, for example TkRate
                // 3.0 gives bestRate 300.
                if ((((double)searchdata.Data.PageList[0].TkRate) * 100) > bestRate)
                {
                    bestCampaignId = Qimen.Api.QimenResponse.StringDecrypter("");
                    bestRate = (int)(searchdata.Data.PageList[0].TkRate * 100);
                    bestExist = true;
                    bestCampaignName = Qimen.Api.QimenResponse.StringDecrypter("");
                    bestPropertiesMatch = true;
                    commissionRate = (bestRate / 100.0);
                    SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("W+mAmueUqOiuoeWIkl3kvaPph5E6")+ (bestRate / 100.0).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                }
                // matchRate is still 0 here, so this test also reduces to TkRate above 0 and seeds
                // the match candidate with the same rate.
                if ((((double)searchdata.Data.PageList[0].TkRate) * 100) > (matchRate / 100.0))
                {
                    matchCampaignId = Qimen.Api.QimenResponse.StringDecrypter("");
                    matchRate = (int)(searchdata.Data.PageList[0].TkRate * 100);
                    matchExist = true;
                    matchCampaignName = Qimen.Api.QimenResponse.StringDecrypter("");
                    // Unlike the best branch, commissionRate takes the untruncated TkRate here, so
                    // the two may differ in the third decimal.
                    commissionRate = searchdata.Data.PageList[0].TkRate;
                    SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("W+mAmueUqOiuoeWIkl3kvaPph5E6")+searchdata.Data.PageList[0].TkRate.ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                }
                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+goodsid+Qimen.Api.QimenResponse.StringDecrypter(""));
                GetCommonCampaignByItemId cmcampaignlist;
                request.SetDefault();
                request.AllowAutoRedirect = true;
                // The goods id is appended to this URL without encoding, unlike the search and
                // event queries.
                searchUrl = Qimen.Api.QimenResponse.StringDecrypter("") + goodsid;
                html = request.HttpRequest(searchUrl, MainForm.AliCookie);
                // refererlist now reflects this request, and its Count is what the failure logging
                // below inspects.
                refererlist = request.RefererData;
                cmcampaignlist = JsonFormat.Str_To_Class<GetCommonCampaignByItemId>(html, out parseOk);
                // An empty or unparsable campaign list is handled here; when neither inner test
                // returns, execution falls through with only the item's own rate as candidate.
                if (parseOk==false || cmcampaignlist == null || cmcampaignlist.Data == null || cmcampaignlist.Data.Length < 1)
                {
                    // When the body contains neither of the two markers the response is treated as
                    // a failure: a cause is logged and the method returns with OK false.
                    if (html.Contains(Qimen.Api.QimenResponse.StringDecrypter("Im9rIjp0cnVl")) == false && html.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) == false)
                    {
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+goodsid+Qimen.Api.QimenResponse.StringDecrypter(""));
                        // More than one referer entry selects one log message; otherwise an empty
                        // body or either of two markers selects another, and in other cases only
                        // the first message is logged.
                        if (refererlist.Count > 1)
                        {
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter(""));
                        }
                        else if (String.IsNullOrEmpty(html) || html.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) || html.Contains(Qimen.Api.QimenResponse.StringDecrypter("")))
                        {
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter(""));
                        }
                        highinfo.OK = false;
                        return highinfo;
                    }
                    // When both markers are present the text between them is logged as a code and
                    // the lookup stops with OK false.
                    if (html.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) == true && html.Contains(Qimen.Api.QimenResponse.StringDecrypter("")) == true)
                    {
                        // Start is the first marker's index plus its length and length is the
                        // second marker's index minus that start; for a first marker of length 5
                        // at index 10 and a second at index 20 this takes Substring(15, 5). It
                        // needs the second marker after the first, otherwise the length is
                        // negative and Substring throws.
                        var code = html.Substring(html.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("")) + Qimen.Api.QimenResponse.StringDecrypter("").Length, html.IndexOf(Qimen.Api.QimenResponse.StringDecrypter(""))- html.IndexOf(Qimen.Api.QimenResponse.StringDecrypter("")) - Qimen.Api.QimenResponse.StringDecrypter("").Length);
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+goodsid+Qimen.Api.QimenResponse.StringDecrypter("XeiOt+WPluWumuWQkeiuoeWIkuWksei0pSEtPg==") + code);
                        highinfo.OK = false;
                        return highinfo;
                    }
                }
                else
                {
                    // The campaign count is logged before the scan; each campaign can update the
                    // joined record, the best candidate and the match candidate independently.
                    SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+goodsid+Qimen.Api.QimenResponse.StringDecrypter("")+cmcampaignlist.Data.Length.ToString()+Qimen.Api.QimenResponse.StringDecrypter("XeS4qg=="));
                    foreach (Datum cmlistdata in cmcampaignlist.Data)
                    {

                        // A campaign whose name differs from the constant, with Exist true and
                        // ExistStatus 2, is recorded as already joined; if several qualify, the
                        // last one in the list wins.
                        if (cmlistdata.CampaignName != Qimen.Api.QimenResponse.StringDecrypter("") && cmlistdata.Exist == true && cmlistdata.ExistStatus == 2)
                        {
                            existCampaignId = cmlistdata.CampaignID.ToString();
                            existCampaignName = cmlistdata.CampaignName;
                        }
                        // Both sides are in percent here: with bestRate 300 a campaign at 5.5
                        // passes and sets bestRate to 550. The comparison is strict, so a later
                        // campaign at an equal rate does not replace the earlier one.
                        if (cmlistdata.CommissionRate > (bestRate / 100.0))
                        {
                            bestRate = (int)(cmlistdata.CommissionRate * 100);
                            bestCampaignId = cmlistdata.CampaignID.ToString();
                            bestExist = cmlistdata.Exist;
                            bestCampaignName = cmlistdata.CampaignName;
                            bestKeeperId = cmlistdata.ShopKeeperID.ToString();
                            // bestPropertiesMatch follows whichever campaign is currently best, so
                            // after the scan it describes the highest-rate campaign only.
                            bestPropertiesMatch = (cmlistdata.Properties == Qimen.Api.QimenResponse.StringDecrypter("5ZCm") ? true : false);
                            rateText = cmlistdata.CommissionRate.ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ==");
                            commissionRate = cmlistdata.CommissionRate;
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("Ww==") + cmlistdata.CampaignName + Qimen.Api.QimenResponse.StringDecrypter("XeS9o+mHkTo=") + cmlistdata.CommissionRate.ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                        }
                        // The match candidate is the highest-rate campaign whose Properties equals
                        // the constant: after TkRate 3.0, a campaign at 4.2 with that value gives
                        // matchRate 420 even if a 5.5 campaign without it became best.
                        if (cmlistdata.CommissionRate > (matchRate / 100.0) && cmlistdata.Properties == Qimen.Api.QimenResponse.StringDecrypter("5ZCm"))
                        {
                            matchRate = (int)(cmlistdata.CommissionRate * 100);
                            matchCampaignId = cmlistdata.CampaignID.ToString();
                            matchExist = cmlistdata.Exist;
                            matchCampaignName = cmlistdata.CampaignName;
                            matchKeeperId = cmlistdata.ShopKeeperID.ToString(); 
                            // commissionRate ends up as the rate of whichever candidate was
                            // updated last, not necessarily the highest; it is reassigned from
                            // bestRate or matchRate before being stored.
                            commissionRate = cmlistdata.CommissionRate;
                            rateText = cmlistdata.CommissionRate.ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ==");
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("Ww==") + cmlistdata.CampaignName + Qimen.Api.QimenResponse.StringDecrypter("XeS9o+mHkTo=") + cmlistdata.CommissionRate.ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                        }
                    }
                }
                bestPageList = new PageList();
                request.SetDefault();
                // Event data for the item is queried with the goods id URL-encoded the same way as
                // the search request.
                html = request.HttpRequest(Qimen.Api.QimenResponse.StringDecrypter("") + System.Web.HttpUtility.UrlEncode(Qimen.Api.QimenResponse.StringDecrypter("")+ goodsid, System.Text.Encoding.UTF8) + Qimen.Api.QimenResponse.StringDecrypter(""), MainForm.AliCookie);
                qqhdata = JsonFormat.Str_To_Class<Qqhd>(html, out parseOk);
                if (parseOk==false || qqhdata == null || qqhdata.Data==null || qqhdata.Data.PageList == null || qqhdata.Data.PageList.Length < 1)
                {
                    SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+goodsid+Qimen.Api.QimenResponse.StringDecrypter("XeaXoOm5iuahpeS/oeaBrw=="));
                }
                else
                {
                    // pvid is read from Info of the event response; this requires Info to be
                    // present whenever the page list is non-empty.
                    pvid = qqhdata.Info.Pvid.ToString();
                    foreach (PageList dPageList in qqhdata.Data.PageList)
                    {
                        // The effective event rate is EventRate scaled by (100 - Tk3rdRate) / 100;
                        // EventRate 10 with Tk3rdRate 10 gives 9.0, compared as 900 against
                        // bestRate and, once an event has won, against the current winner times
                        // 100.
                        if ((((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100) * 100) > Math.Max(bestRate, hasQqhd ? commissionRate * 100 : 0))
                        {
                            hasQqhd = true;
                            bestPageList = dPageList;
                            commissionRate = ((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100);
                            rateText = ((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ==");
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                        }
                        else if ((((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100) * 100) > Math.Max(matchRate, hasQqhd ? commissionRate * 100 : 0))
                        {
                            // An event that fails against bestRate can still win against
                            // matchRate, which is never higher than bestRate; either way it
                            // becomes the current winner and raises the bar for the entries after
                            // it.
                            hasQqhd = true;
                            bestPageList = dPageList;
                            rateText = ((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ==");
                            commissionRate = ((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100);
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                        }
                        else
                        {
                            // Entries that beat neither threshold are only logged and do not
                            // change the chosen candidate.
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+((dPageList.EventRate * (100 - dPageList.Tk3rdRate)) / 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                        }
                    }
                }
                //判断
                if (hasQqhd)
                {
                    // A winning event takes priority over every campaign: campaign id and keeper
                    // id are cleared and Type is set to its own constant.
                    highinfo.Type = Qimen.Api.QimenResponse.StringDecrypter("Mg==");
                    highinfo.Campaignid = "";
                    highinfo.Campaignname = Qimen.Api.QimenResponse.StringDecrypter("");
                    // The event rate is multiplied by 100 before formatting, so 9.0 percent is
                    // stored from the value 900.
                    highinfo.Commission = (commissionRate * 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("RjA="));
                    highinfo.Keeperid = "";
                    highinfo.OK = true;
                    // The event result is pushed through Update before returning, so this path
                    // never reaches the campaign requests below.
                    Update(highinfo);
                    return highinfo;
                }
                // From here no event won, so the result comes from either the match or the best
                // campaign candidate.
                highinfo.OK = false;
                postdata = Qimen.Api.QimenResponse.StringDecrypter("");
                // The session cookie value is read once and reused in each request body assembled
                // below.
                cookieValue = MainForm.AliCookie.GetCookieValue(Qimen.Api.QimenResponse.StringDecrypter(""));
                // When the best campaign does not carry the required Properties value, the match
                // candidate is preferred if one was found; otherwise the best rate is still used
                // for the commission.
                if (!bestPropertiesMatch)
                {
                    // A non-empty matchCampaignId means a campaign with the required Properties
                    // value beat the baseline; commissionRate is rebuilt from the truncated
                    // integer rate.
                    if (matchCampaignId!="")
                    {
                        commissionRate = matchRate / 100.0;
                        rateText = (matchRate / 100.0).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ==");
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+matchCampaignName+Qimen.Api.QimenResponse.StringDecrypter("XeS9o+mHkTo=")+ (matchRate / 100.0).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                    }
                    else
                    {
                        commissionRate = bestRate / 100.0;
                        rateText = (bestRate / 100.0).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ==");
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+ bestCampaignName + Qimen.Api.QimenResponse.StringDecrypter("XeS9o+mHkTo=") +(bestRate / 100.0).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                    }
                    // When the match name equals the constant and an already-joined campaign was
                    // recorded, the joined campaign's id is stored and its joined record is looked
                    // up below.
                    if ((matchCampaignName == Qimen.Api.QimenResponse.StringDecrypter("")) && (existCampaignId != ""))
                    {
                        highinfo.Campaignid = existCampaignId;
                        highinfo.Campaignname = matchCampaignName;
                        highinfo.Commission = ((commissionRate * 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("RjA=")));
                        highinfo.Keeperid = "";
                        highinfo.Type = Qimen.Api.QimenResponse.StringDecrypter("MA==");
                        highinfo.OK = true;

                        joinedId = "";
                        int page = 1;
                        bool found = false;
                        // Pages are requested from 1 up to at most 99; the loop also stops on an
                        // empty or unparsable page, on the last page reported by the paginator, or
                        // once the record is found.
                        for (int i = 1; i < 100; i++)
                        {
                            page = i;
                            request.SetDefault();
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+page+Qimen.Api.QimenResponse.StringDecrypter("XemhtS4uLg=="));
                            // The assembled string carries page number, timestamp, cookie value
                            // and the URL-encoded seller nick, and is passed as the request URL
                            // rather than as a POST body.
                            postdata = Qimen.Api.QimenResponse.StringDecrypter("")+page+Qimen.Api.QimenResponse.StringDecrypter("")+MyStaticClass.UNIX_TIMESTAMP(DateTime.Now)+Qimen.Api.QimenResponse.StringDecrypter("")+cookieValue+Qimen.Api.QimenResponse.StringDecrypter("")+System.Web.HttpUtility.UrlEncode(nick, System.Text.Encoding.UTF8);
                            joinedcampaigns = JsonFormat.Str_To_Class<JoinedCampaigns>(request.HttpRequest(postdata, MainForm.AliCookie), out parseOk);
                            if (parseOk != true || joinedcampaigns == null || joinedcampaigns.Data == null || joinedcampaigns.Data.Pagelist==null || joinedcampaigns.Data.Pagelist.Length < 1)
                            {
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter(""));
                                break;
                            }
                            foreach (Pagelist joined in joinedcampaigns.Data.Pagelist)
                            {
                                // Ids are compared as strings, and the first matching entry on a
                                // page supplies the joined record id.
                                if (joined.CampaignId.ToString() == existCampaignId)
                                {
                                    joinedId = joined.Id.ToString();
                                    found = true;
                                    break;
                                }
                            }
                            // Comparing LastPage with the current page ends paging when the server
                            // reports no further pages, even if the record was not found.
                            if (joinedcampaigns.Data.Paginator.LastPage == page || found == true)
                            {
                                break;
                            }
                        }

                        // joinedId is non-empty only when a matching joined record was found;
                        // otherwise no request is sent for the joined campaign.
                        if (joinedId != "")
                        {
                            request.SetDefault();
                            request.Method = Qimen.Api.QimenResponse.StringDecrypter("UE9TVA==");
                            postdata = Qimen.Api.QimenResponse.StringDecrypter("")+joinedId+Qimen.Api.QimenResponse.StringDecrypter("JnQ9")+MyStaticClass.UNIX_TIMESTAMP(DateTime.Now)+Qimen.Api.QimenResponse.StringDecrypter("")+cookieValue;
                            request.PostData = System.Text.Encoding.UTF8.GetBytes(postdata);
                            // The marker check only chooses between success and failure log
                            // messages; highinfo is not changed by the outcome.
                            if (request.HttpRequest(Qimen.Api.QimenResponse.StringDecrypter(""), MainForm.AliCookie).Contains(Qimen.Api.QimenResponse.StringDecrypter("Im9rIjp0cnVl")))
                            {
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+existCampaignName+Qimen.Api.QimenResponse.StringDecrypter("XeiuoeWIki0t5oiQ5Yqf"));
                            }
                            else
                            {
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("6YCA5Ye6Ww==")+existCampaignName+Qimen.Api.QimenResponse.StringDecrypter("XeiuoeWIkuWksei0pSEhIQ=="));
                            }
                        }
                    }
                    else if (matchCampaignName == Qimen.Api.QimenResponse.StringDecrypter(""))
                    {
                        // When the match name equals the constant but no joined campaign was
                        // recorded, the match candidate is stored with the same Type constant as
                        // the joined case.
                        highinfo.Campaignid = matchCampaignId;
                        highinfo.Campaignname = matchCampaignName;
                        highinfo.Commission = ((commissionRate * 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("RjA=")));
                        highinfo.Keeperid = matchKeeperId;
                        highinfo.Type = Qimen.Api.QimenResponse.StringDecrypter("MA==");
                        highinfo.OK = true;
                    }
                    else
                    {
                        // Any other match name stores Type as the constant that the first branch
                        // compares against before sending an application request.
                        highinfo.Campaignid = matchCampaignId;
                        highinfo.Campaignname = matchCampaignName;
                        highinfo.Commission = ((commissionRate * 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("RjA=")));
                        highinfo.Keeperid = matchKeeperId;
                        highinfo.Type = Qimen.Api.QimenResponse.StringDecrypter("MQ==");
                        highinfo.OK = true;
                    }

                    // An application for the match campaign is sent only when it has an id and its
                    // Exist flag was false; otherwise a message is logged instead.
                    if (matchExist == false && matchCampaignId != "")
                    {
                        request.SetDefault();
                        request.Method = Qimen.Api.QimenResponse.StringDecrypter("UE9TVA==");
                        // The body uses the same field order as the first-branch application:
                        // campaign id, keeper id, MainForm.Reason, timestamp and cookie value.
                        postdata = Qimen.Api.QimenResponse.StringDecrypter("Y2FtcElkPQ==")+matchCampaignId+Qimen.Api.QimenResponse.StringDecrypter("")+matchKeeperId+Qimen.Api.QimenResponse.StringDecrypter("")+MainForm.Reason+Qimen.Api.QimenResponse.StringDecrypter("JnQ9")+MyStaticClass.UNIX_TIMESTAMP(DateTime.Now)+Qimen.Api.QimenResponse.StringDecrypter("")+cookieValue;
                        request.PostData = System.Text.Encoding.UTF8.GetBytes(postdata);
                        html = request.HttpRequest(Qimen.Api.QimenResponse.StringDecrypter(""), MainForm.AliCookie);
                        if (html.Contains(Qimen.Api.QimenResponse.StringDecrypter("Im9rIjp0cnVl")))
                        {
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+matchCampaignName+Qimen.Api.QimenResponse.StringDecrypter(""));
                        }
                        else if (html.Contains(Qimen.Api.QimenResponse.StringDecrypter("")))
                        {
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("Ww==")+matchCampaignName+Qimen.Api.QimenResponse.StringDecrypter("XeaCqOW3sue7j+WcqOeUs+ivt+ivpeiuoeWIkuaIluaCqOW3sue7j+eUs+ivt+i/h+ivpeaOjOafnOiuoeWIkijml6DpnIDlrqHmoLgp"));
                        }
                    }
                    else
                    {
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+matchCampaignName+Qimen.Api.QimenResponse.StringDecrypter(""));
                    }

                    // The best campaign is also posted whenever its id is non-empty, independent
                    // of its Exist flag, so this path can send two application requests.
                    if (bestCampaignId != "")
                    {
                        request.SetDefault();
                        request.Method = Qimen.Api.QimenResponse.StringDecrypter("UE9TVA==");
                        postdata = Qimen.Api.QimenResponse.StringDecrypter("Y2FtcElkPQ==")+bestCampaignId+Qimen.Api.QimenResponse.StringDecrypter("")+bestKeeperId+Qimen.Api.QimenResponse.StringDecrypter("")+MainForm.Reason+Qimen.Api.QimenResponse.StringDecrypter("JnQ9")+MyStaticClass.UNIX_TIMESTAMP(DateTime.Now)+Qimen.Api.QimenResponse.StringDecrypter("")+cookieValue;
                        request.PostData = System.Text.Encoding.UTF8.GetBytes(postdata);
                        html = request.HttpRequest(Qimen.Api.QimenResponse.StringDecrypter(""), MainForm.AliCookie);
                        if (html.Contains(Qimen.Api.QimenResponse.StringDecrypter("Im9rIjp0cnVl")))
                        {
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+bestCampaignName+Qimen.Api.QimenResponse.StringDecrypter(""));
                        }
                        else if (html.Contains(Qimen.Api.QimenResponse.StringDecrypter("")))
                        {
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("Ww==")+bestCampaignName+Qimen.Api.QimenResponse.StringDecrypter("XeaCqOW3sue7j+WcqOeUs+ivt+ivpeiuoeWIkuaIluaCqOW3sue7j+eUs+ivt+i/h+ivpeaOjOafnOiuoeWIkijpnIDopoHlrqHmoLgp"));
                        }
                    }
                    else
                    {
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+bestCampaignName+Qimen.Api.QimenResponse.StringDecrypter(""));
                    }
                }
                else
                {
                    // The best campaign carries the required Properties value, so it is used
                    // directly with its truncated integer rate.
                    commissionRate = bestRate / 100.0;
                    rateText = (bestRate / 100.0).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA==")) + Qimen.Api.QimenResponse.StringDecrypter("JQ==");
                    SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+ bestCampaignName + Qimen.Api.QimenResponse.StringDecrypter("DQrkvaPph5E6") + (bestRate / 100.0).ToString(Qimen.Api.QimenResponse.StringDecrypter("MC4wMA=="))+Qimen.Api.QimenResponse.StringDecrypter("JQ=="));
                    // The joined-campaign handling mirrors the match branch above, but keyed on
                    // the best campaign's name and keeping bestKeeperId in Keeperid.
                    if ((bestCampaignName == Qimen.Api.QimenResponse.StringDecrypter("")) && (existCampaignId != ""))
                    {
                        highinfo.Campaignid = existCampaignId;
                        highinfo.Campaignname = bestCampaignName;
                        highinfo.Commission = ((commissionRate * 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("RjA=")));
                        highinfo.Keeperid = bestKeeperId;
                        highinfo.Type = Qimen.Api.QimenResponse.StringDecrypter("MA==");
                        highinfo.OK = true;

                        joinedId = "";
                        int page = 1;
                        bool found = false;
                        // Same paging limits as above: at most 99 pages, stopping on an empty
                        // page, the last page or a found record.
                        for (int i = 1; i < 100; i++)
                        {
                            page = i;
                            request.SetDefault();
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+page+Qimen.Api.QimenResponse.StringDecrypter("XemhtS4uLg=="));
                            // The query string is passed as the request URL, carrying the
                            // URL-encoded seller nick of the first search entry.
                            postdata = Qimen.Api.QimenResponse.StringDecrypter("")+page+Qimen.Api.QimenResponse.StringDecrypter("")+MyStaticClass.UNIX_TIMESTAMP(DateTime.Now)+Qimen.Api.QimenResponse.StringDecrypter("")+cookieValue+Qimen.Api.QimenResponse.StringDecrypter("")+System.Web.HttpUtility.UrlEncode(nick, System.Text.Encoding.UTF8);
                            joinedcampaigns = JsonFormat.Str_To_Class<JoinedCampaigns>(request.HttpRequest(postdata, MainForm.AliCookie), out parseOk);
                            if (parseOk != true || joinedcampaigns == null || joinedcampaigns.Data == null || joinedcampaigns.Data.Pagelist==null || joinedcampaigns.Data.Pagelist.Length < 1)
                            {
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter(""));
                                break;
                            }
                            foreach (Pagelist joined in joinedcampaigns.Data.Pagelist)
                            {
                                if (joined.CampaignId.ToString() == existCampaignId)
                                {
                                    joinedId = joined.Id.ToString();
                                    found = true;
                                    break;
                                }
                            }
                            if (joinedcampaigns.Data.Paginator.LastPage == page || found == true)
                            {
                                break;
                            }
                        }

                        if (joinedId != "")
                        {
                            request.SetDefault();
                            request.Method = Qimen.Api.QimenResponse.StringDecrypter("UE9TVA==");
                            postdata = Qimen.Api.QimenResponse.StringDecrypter("")+joinedId+Qimen.Api.QimenResponse.StringDecrypter("JnQ9")+MyStaticClass.UNIX_TIMESTAMP(DateTime.Now)+Qimen.Api.QimenResponse.StringDecrypter("")+cookieValue;
                            request.PostData = System.Text.Encoding.UTF8.GetBytes(postdata);
                            if (request.HttpRequest(Qimen.Api.QimenResponse.StringDecrypter(""), MainForm.AliCookie).Contains(Qimen.Api.QimenResponse.StringDecrypter("Im9rIjp0cnVl")))
                            {
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+existCampaignName+Qimen.Api.QimenResponse.StringDecrypter("XeiuoeWIki0t5oiQ5Yqf"));
                            }
                            else
                            {
                                SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("6YCA5Ye6Ww==")+existCampaignName+Qimen.Api.QimenResponse.StringDecrypter("XeiuoeWIkuWksei0pSEhIQ=="));
                            }
                        }
                    }
                    else if (bestCampaignName == Qimen.Api.QimenResponse.StringDecrypter(""))
                    {
                        // When the best name equals the constant and no joined campaign was
                        // recorded, the best candidate is stored with the same Type constant as
                        // the joined case.
                        highinfo.Campaignid = bestCampaignId;
                        highinfo.Campaignname = bestCampaignName;
                        highinfo.Commission = ((commissionRate * 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("RjA=")));
                        highinfo.Keeperid = bestKeeperId;
                        highinfo.Type = Qimen.Api.QimenResponse.StringDecrypter("MA==");
                        highinfo.OK = true;
                    }
                    else
                    {
                        // Any other best name stores the same Type constant that triggers the
                        // application request in the first branch.
                        highinfo.Campaignid = bestCampaignId;
                        highinfo.Campaignname = bestCampaignName;
                        highinfo.Commission = ((commissionRate * 100).ToString(Qimen.Api.QimenResponse.StringDecrypter("RjA=")));
                        highinfo.Keeperid = bestKeeperId;
                        highinfo.Type = Qimen.Api.QimenResponse.StringDecrypter("MQ==");
                        highinfo.OK = true;
                    }
                    // An application is sent only when the best campaign's Exist flag is false;
                    // bestExist is true when the item's own rate stayed the best candidate.
                    if (bestExist==false)
                    {
                        request.SetDefault();
                        request.Method = Qimen.Api.QimenResponse.StringDecrypter("UE9TVA==");
                        // Same body layout as the other application requests, built from the best
                        // candidate's id and keeper id.
                        postdata = Qimen.Api.QimenResponse.StringDecrypter("Y2FtcElkPQ==")+bestCampaignId+Qimen.Api.QimenResponse.StringDecrypter("")+bestKeeperId+Qimen.Api.QimenResponse.StringDecrypter("")+MainForm.Reason+Qimen.Api.QimenResponse.StringDecrypter("JnQ9")+MyStaticClass.UNIX_TIMESTAMP(DateTime.Now)+Qimen.Api.QimenResponse.StringDecrypter("")+cookieValue;
                        request.PostData = System.Text.Encoding.UTF8.GetBytes(postdata);
                        html = request.HttpRequest(Qimen.Api.QimenResponse.StringDecrypter(""), MainForm.AliCookie);
                        if (html.Contains(Qimen.Api.QimenResponse.StringDecrypter("Im9rIjp0cnVl")))
                        {
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+bestCampaignName+Qimen.Api.QimenResponse.StringDecrypter(""));
                        }
                        else if (html.Contains(Qimen.Api.QimenResponse.StringDecrypter("")))
                        {
                            SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("Ww==")+bestCampaignName+Qimen.Api.QimenResponse.StringDecrypter("XeaCqOW3sue7j+WcqOeUs+ivt+ivpeiuoeWIkuaIluaCqOW3sue7j+eUs+ivt+i/h+ivpeaOjOafnOiuoeWIkijml6DpnIDlrqHmoLgp"));
                        }
                    }
                    else
                    {
                        SendForm.SetLog(Qimen.Api.QimenResponse.StringDecrypter("")+bestCampaignName+Qimen.Api.QimenResponse.StringDecrypter(""));
                    }
                }
                // isOk is always false inside this branch, so the test reduces to highinfo.OK: a
                // chosen campaign result is pushed through Update before returning.
                if (highinfo.OK && isOk == false)
                {
                    Update(highinfo);
                }
                return highinfo;
            }
        }

        /// <summary>
        /// Sends the chosen HighInfo to a fixed endpoint as a URL-encoded form; it is called only
        /// after OK has been set to true.
        /// </summary>
        private static void Update(HighInfo h)
        {
            // All three locals start empty; only url and postdata are filled before the request.
            string url = "", postdata = "",result = "";
            MyHttpRequest request = new MyHttpRequest();
            // The endpoint is fixed and not affected by the caller or by MainForm.
            url = Qimen.Api.QimenResponse.StringDecrypter("aHR0cDovL2dhby4wMG8uY24vYXBpMi5waHA=");

            // Fields are sent in this fixed order; only campaign name, title and image source are
            // URL-encoded, so the other values must not contain ampersands or equals signs.
            postdata = postdata + Qimen.Api.QimenResponse.StringDecrypter("Z29vZHNpZD0=") + h.Goodsid
                               + Qimen.Api.QimenResponse.StringDecrypter("JnR5cGU9") + h.Type
                               + "&campaignid=" + h.Campaignid
                               + "&campaignname=" + MyConvertClass.UrlEncoding(h.Campaignname, System.Text.Encoding.UTF8)
                               + "&keeperid=" + h.Keeperid
                               + "&commission=" + h.Commission
                               + "&activityid=" + h.Activityid
                               + "&Sellerid=" + h.Sellerid
                               + "&couponprice=" + h.Quanprice
                               + "&couponstartpricce=" + h.Couponstartfee
                               + Qimen.Api.QimenResponse.StringDecrypter("JmJpejMwZGF5PQ==") + h.Biz30day
                               + "&title=" + MyConvertClass.UrlEncoding(h.HDstitle, System.Text.Encoding.UTF8)
                               + Qimen.Api.QimenResponse.StringDecrypter("JmltZ3NyYz0=") + MyConvertClass.UrlEncoding(h.HImgsrc, System.Text.Encoding.UTF8);
            // The request is reset and switched to POST before the body is attached, in the same
            // order as the other POST calls in this class.
            request.SetDefault();
            request.Method = Qimen.Api.QimenResponse.StringDecrypter("UE9TVA==");
            request.PostData = System.Text.Encoding.UTF8.GetBytes(postdata);
            // No cookie is passed for this request, and the response is stored in result but never
            // read, so a failed upload does not change the HighInfo returned by GetHighData.
            result = request.HttpRequest(url, null);
        }

    }
}
