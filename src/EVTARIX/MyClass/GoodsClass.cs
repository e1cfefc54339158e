/*
 * Fetches goods pages over HTTP and pulls out a coupon's minimum spend, the SKU prices of an item,
 * and the cheapest SKU price that reaches that minimum, then formats the price left after the
 * coupon. Each method builds its own MyHttpRequest, reads the reply as text and extracts values
 * with regular expressions, so no state is shared and the methods can be called in any order. The
 * long from getCouponStartFeeOfGoods fits the couponStartFee parameter of the price methods. The
 * _old variants parse the reply as SKU_GoodsInfo JSON and search the first ApiStack entry's Value
 * instead.
 */
#pragma warning disable CS0168,CS0103,CS0219,CS0660,CS0661

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace EVTARIX.MyClass
{
    public class GoodsClass
    {
        /// <summary>
        /// Returns the coupon's minimum spend for a seller and activity. A result of 0 with succ
        /// false means the reply was unusable, while 0 with succ true means a page arrived but no
        /// fee could be read from it.
        /// </summary>
        public static long getCouponStartFeeOfGoods(string sellerId,string activityId,out bool succ)
        {
            long couponStartFee = 0;
            succ = true;
            //取商品优惠券起步价
            string goods_url = "" + sellerId + "&activityId=" + activityId;
            MyHttpRequest hr = new MyHttpRequest();
            hr.SetDefault();
            hr.TimeOut = 10000;
            string ret_httpRead = hr.HttpRequest(goods_url, null);

            // A null or empty body, or one containing the marker text, ends the call with succ
            // false and a fee of 0.
            if (String.IsNullOrEmpty(ret_httpRead) || ret_httpRead.Contains(""))
            {
                succ = false;
                return couponStartFee;
            }
            else
            {
                
                string pattern = "";
                // The first capture group of the first match is taken as the fee. With no match,
                // the fee stays 0 and succ stays true.
                Match m_couponStartFee = Regex.Match(ret_httpRead, pattern);
                if (m_couponStartFee.Success)
                {
                    try
                    {
                        // Convert.ToInt32 throws on text that is not a whole number or does not
                        // fit in Int32, such as "12.5" or "3000000000". The exception is
                        // swallowed, so the fee stays 0.
                        couponStartFee = Convert.ToInt32(m_couponStartFee.Groups[1].Value);
                    }
                    catch (Exception e)
                    {

                    }
                }
            }
            return couponStartFee;
        }
        /// <summary>
        /// 获取商品优惠券金额起步价格（比如满300减20 意思是300以上的商品才能用）
        /// </summary>
        /// <param name="goodsId"></param>
        /// <param name="defaultPrice"></param>
        /// <param name="couponStartFee"></param>
        /// <param name="couponPrice"></param>
        /// <param name="finalPriceString"></param>
        /// <returns></returns>
        public static double GetGoodsPriceOfCouponStartFee(string goodsId, double defaultPrice, long couponStartFee,double couponPrice, out string finalPriceString)
        {
            // Starts from defaultPrice, which is returned unchanged when goodsId is empty, when
            // the page is empty, or when no SKU price reaches couponStartFee. finalPriceString
            // stays empty only when goodsId is null or empty.
            double retValue;
            retValue = defaultPrice;
            finalPriceString = string.Empty;
            if (!string.IsNullOrEmpty(goodsId))
            {
                var httpRequest = new MyHttpRequest() { Method = "GET" };
                httpRequest.SetDefault();
                // Follows redirects and sends a referer built from the goods id, the same request
                // that getPriceRangeOfGoods makes.
                httpRequest.AllowAutoRedirect = true;
                var url = "" + goodsId + "&abbucket=9";
                httpRequest.RefererUrl = "" + goodsId;
                string html = httpRequest.HttpRequest(url, null);
                
                if (!string.IsNullOrEmpty(html))
                {
                    // This sentinel sits above ordinary prices, so the first SKU price that passes
                    // the fee check replaces it.
                    double lowestPrice = 999999999999;
                    // Each match's first group is one SKU's price text. The loop keeps the lowest
                    // price that is at least couponStartFee: prices 250, 320 and 400 with a start
                    // fee of 300 give 320.
                    foreach(Match skuMatch in  Regex.Matches(html, ""))
                    {
                        if (skuMatch.Success)
                        {
                            string skuPriceString = skuMatch.Groups[1].Value;

                            double skuPrice = 0;
                            try
                            {
                                double.TryParse(skuPriceString, out skuPrice);
                                if(skuPrice>= couponStartFee)
                                {
                                    if (skuPrice < lowestPrice)
                                    {
                                        retValue = skuPrice;
                                        lowestPrice = skuPrice;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                }
                
                

                //计算后
                var priceAfterCoupon = retValue - couponPrice;
                // Continuing the example, 320 minus a coupon of 20 gives 300. "0.00" formatting
                // yields "300.00", and trimming ".00" leaves "300", while 300.5 stays "300.50". A
                // result of zero or below is instead shown through the start fee and the coupon
                // amount.
                if (priceAfterCoupon <= 0)
                {
                    finalPriceString = string.Format("", couponStartFee.ToString("0.00").Replace(".00", string.Empty), couponPrice.ToString("0.00").Replace(".00", string.Empty));
                }
                else
                {
                    finalPriceString = priceAfterCoupon.ToString("0.00").Replace(".00", string.Empty);
                }

            }

            return retValue;
        }



        //弃用了,上面那个函数方案可以更精准
        public static double GetGoodsPriceOfCouponStartFee_old(string goodsId, double defaultPrice, long couponStartFee, double couponPrice, out string finalPriceString)
        {
            // Follows the same flow and output as GetGoodsPriceOfCouponStartFee, but searches the
            // first ApiStack entry's Value from the SKU_GoodsInfo JSON. If parsing fails or any
            // link from Data to ApiStack is missing, defaultPrice is kept and still feeds
            // finalPriceString.
            double retValue;
            retValue = defaultPrice;
            finalPriceString = string.Empty;
            if (!string.IsNullOrEmpty(goodsId))
            {
                var httpRequest = new MyHttpRequest() { Method = "GET" };
                httpRequest.SetDefault();
                string html = httpRequest.HttpRequest("" + goodsId, null);
                bool parsed = false;
                SKU_GoodsInfo skuInfo = EVTARIX.json.JsonFormat.Str_To_Class<SKU_GoodsInfo>(html, out parsed);
                // The checks short-circuit left to right, so ApiStack[0] is read only when the
                // array exists and has an element.
                if (parsed && skuInfo != null && skuInfo.Data != null && skuInfo.Data.ApiStack != null && skuInfo.Data.ApiStack.Length > 0)
                {
                    string value = skuInfo.Data.ApiStack[0].Value;
                    string pattern = "";
                    double lowestPrice = 999999999999;
                    foreach (Match skuMatch in Regex.Matches(value, pattern))
                    {
                        // Matches whose full text contains the marker string are skipped and never
                        // take part in the minimum.
                        if (skuMatch.Success && !skuMatch.Groups[0].Value.Contains(""))
                        {
                            string skuPriceString = skuMatch.Groups[1].Value;
                            
                            double skuPrice = 0;
                            try
                            {
                                double.TryParse(skuPriceString, out skuPrice);
                                if (skuPrice >= couponStartFee)
                                {
                                    if (skuPrice < lowestPrice)
                                    {
                                        retValue = skuPrice;
                                        lowestPrice = skuPrice;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                
                            }
                        }
                    }
                    
                    

                }





                //计算后
                var priceAfterCoupon = retValue - couponPrice;
                if (priceAfterCoupon <= 0)
                {
                    finalPriceString = string.Format("", couponStartFee.ToString("0.00").Replace(".00", string.Empty), couponPrice.ToString("0.00").Replace(".00", string.Empty));
                }
                else
                {
                    finalPriceString = priceAfterCoupon.ToString("0.00").Replace(".00", string.Empty);
                }

            }

            return retValue;
        }

        //获取商品的所有SKU价格
        public static List<string> getPriceRangeOfGoods(string goodsId)
        {
            // Returns each distinct SKU price text in the order it first appears, or an empty list
            // when the page is empty. Unlike the price method, goodsId is not checked here.
            List<string> prices = new List<string>();
            var httpRequest = new MyHttpRequest() { Method = "GET" };
            httpRequest.SetDefault();
            httpRequest.AllowAutoRedirect = true;
            var url = "" + goodsId + "&abbucket=9";
            httpRequest.RefererUrl = "" + goodsId;
            string html = httpRequest.HttpRequest(url, null);
            if (!string.IsNullOrEmpty(html))
            {
                foreach (Match skuMatch in Regex.Matches(html, ""))
                {
                    if (skuMatch.Success)
                    {
                        string price = skuMatch.Groups[1].Value;


                        // Duplicates are found by exact string comparison, so "99" and "99.00" are
                        // both kept.
                        if (prices.FindIndex(p => p.Equals(price)) < 0)
                        {
                            prices.Add(price);
                        }
                    }
                }
            }
            return prices;
        }



        //获取商品的所有SKU价格
        public static List<string> getPriceRangeOfGoods_old(string goodsId)
        {
            // Gives the same result shape as getPriceRangeOfGoods, read from the first ApiStack
            // entry of the SKU_GoodsInfo JSON. Marker-containing matches are skipped, and a failed
            // parse yields an empty list.
            List<string> prices = new List<string>();
            var httpRequest = new MyHttpRequest() { Method = "GET" };
            httpRequest.SetDefault();
            string html = httpRequest.HttpRequest("" + goodsId, null);
            bool parsed = false;
            SKU_GoodsInfo skuInfo = EVTARIX.json.JsonFormat.Str_To_Class<SKU_GoodsInfo>(html, out parsed);
            if (parsed && skuInfo != null && skuInfo.Data != null && skuInfo.Data.ApiStack != null && skuInfo.Data.ApiStack.Length > 0)
            {
                string value = skuInfo.Data.ApiStack[0].Value;
                string pattern = "";
                foreach (Match skuMatch in Regex.Matches(value, pattern))
                {
                    if (skuMatch.Success && !skuMatch.Groups[0].Value.Contains(""))
                    {
                        string price = skuMatch.Groups[1].Value;


                        if (prices.FindIndex(p => p.Equals(price)) < 0)
                        {
                            prices.Add(price);
                        }
                    }
                }
            }
            return prices;
        }
    }
}
