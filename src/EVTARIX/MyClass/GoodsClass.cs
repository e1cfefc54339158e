#pragma warning disable CS0168,CS0103,CS0219,CS0660,CS0661

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace EVTARIX.MyClass
{
    public class GoodsClass
    {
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

            if (String.IsNullOrEmpty(ret_httpRead) || ret_httpRead.Contains(""))
            {
                succ = false;
                return couponStartFee;
            }
            else
            {
                
                string pattern = "";
                Match m_couponStartFee = Regex.Match(ret_httpRead, pattern);
                if (m_couponStartFee.Success)
                {
                    try
                    {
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
        /// <param name="defalutPrice"></param>
        /// <param name="couponStartFee"></param>
        /// <param name="couponPrice"></param>
        /// <param name="finalPriceString"></param>
        /// <returns></returns>
        public static double GetGoodsPriceOfCouponStartFee(string goodsId, double defalutPrice, long couponStartFee,double couponPrice, out string finalPriceString)
        {
            double retValue;
            retValue = defalutPrice;
            finalPriceString = string.Empty;
            if (!string.IsNullOrEmpty(goodsId))
            {
                var httpRequest = new MyHttpRequest() { Method = "GET" };
                httpRequest.SetDefault();
                httpRequest.AllowAutoRedirect = true;
                var url = "" + goodsId + "&abbucket=9";
                httpRequest.RefererUrl = "" + goodsId;
                string srr = httpRequest.HttpRequest(url, null);
                
                if (!string.IsNullOrEmpty(srr))
                {
                    double retPriceValue = 999999999999;
                    foreach(Match skuString in  Regex.Matches(srr, ""))
                    {
                        if (skuString.Success)
                        {
                            string retValueString = skuString.Groups[1].Value;

                            double retValue1 = 0;
                            try
                            {
                                double.TryParse(retValueString, out retValue1);
                                if(retValue1>= couponStartFee)
                                {
                                    if (retValue1 < retPriceValue)
                                    {
                                        retValue = retValue1;
                                        retPriceValue = retValue1;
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
                var retPrice1 = retValue - couponPrice;
                if (retPrice1 <= 0)
                {
                    finalPriceString = string.Format("", couponStartFee.ToString("0.00").Replace(".00", string.Empty), couponPrice.ToString("0.00").Replace(".00", string.Empty));
                }
                else
                {
                    finalPriceString = retPrice1.ToString("0.00").Replace(".00", string.Empty);
                }

            }

            return retValue;
        }



        //弃用了,上面那个函数方案可以更精准
        public static double GetGoodsPriceOfCouponStartFee_old(string goodsId, double defalutPrice, long couponStartFee, double couponPrice, out string finalPriceString)
        {
            double retValue;
            retValue = defalutPrice;
            finalPriceString = string.Empty;
            if (!string.IsNullOrEmpty(goodsId))
            {
                var httpRequest = new MyHttpRequest() { Method = "GET" };
                httpRequest.SetDefault();
                string srr = httpRequest.HttpRequest("" + goodsId, null);
                bool boo = false;
                SKU_GoodsInfo skuInfo = new SKU_GoodsInfo();
                skuInfo = EVTARIX.json.JsonFormat.Str_To_Class<SKU_GoodsInfo>(srr, out boo);
                if (boo && skuInfo != null && skuInfo.Data != null && skuInfo.Data.ApiStack != null && skuInfo.Data.ApiStack.Length > 0)
                {
                    string value = skuInfo.Data.ApiStack[0].Value;
                    string pattern = "";
                    double retPriceValue = 999999999999;
                    foreach (Match skuString in Regex.Matches(value, pattern))
                    {
                        if (skuString.Success && !skuString.Groups[0].Value.Contains(""))
                        {
                            string retValueString = skuString.Groups[1].Value;
                            
                            double retValue1 = 0;
                            try
                            {
                                double.TryParse(retValueString, out retValue1);
                                if (retValue1 >= couponStartFee)
                                {
                                    if (retValue1 < retPriceValue)
                                    {
                                        retValue = retValue1;
                                        retPriceValue = retValue1;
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
                var retPrice1 = retValue - couponPrice;
                if (retPrice1 <= 0)
                {
                    finalPriceString = string.Format("", couponStartFee.ToString("0.00").Replace(".00", string.Empty), couponPrice.ToString("0.00").Replace(".00", string.Empty));
                }
                else
                {
                    finalPriceString = retPrice1.ToString("0.00").Replace(".00", string.Empty);
                }

            }

            return retValue;
        }

        //获取商品的所有SKU价格
        public static List<string> getPriceRangeOfGoods(string goodsId)
        {
            List<string> prices = new List<string>();
            var httpRequest = new MyHttpRequest() { Method = "GET" };
            httpRequest.SetDefault();
            httpRequest.AllowAutoRedirect = true;
            var url = "" + goodsId + "&abbucket=9";
            httpRequest.RefererUrl = "" + goodsId;
            string srr = httpRequest.HttpRequest(url, null);
            if (!string.IsNullOrEmpty(srr))
            {
                foreach (Match skuString in Regex.Matches(srr, ""))
                {
                    if (skuString.Success)
                    {
                        string price = skuString.Groups[1].Value;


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
            List<string> prices = new List<string>();
            var httpRequest = new MyHttpRequest() { Method = "GET" };
            httpRequest.SetDefault();
            string srr = httpRequest.HttpRequest("" + goodsId, null);
            bool boo = false;
            SKU_GoodsInfo skuInfo = new SKU_GoodsInfo();
            skuInfo = EVTARIX.json.JsonFormat.Str_To_Class<SKU_GoodsInfo>(srr, out boo);
            if (boo && skuInfo != null && skuInfo.Data != null && skuInfo.Data.ApiStack != null && skuInfo.Data.ApiStack.Length > 0)
            {
                string value = skuInfo.Data.ApiStack[0].Value;
                string pattern = "";
                foreach (Match skuString in Regex.Matches(value, pattern))
                {
                    if (skuString.Success && !skuString.Groups[0].Value.Contains(""))
                    {
                        string price = skuString.Groups[1].Value;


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
