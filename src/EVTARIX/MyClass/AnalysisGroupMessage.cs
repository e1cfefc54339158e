using System;
using System.Text.RegularExpressions;
using EVTARIX.json;

namespace EVTARIX.MyClass
{
    /// <summary>
    /// Reads a goods offer out of a group message: the goods id of a taobao/tmall link, a coupon
    /// link, the price after coupon, the coupon amount, a title and an image.
    /// </summary>
    public class AnalysisGroupMessage
    {
        public class GroupMessageResult
        {
            public string ImageUrl { get; set; } = string.Empty;

            public string ImageName { get; set; } = string.Empty;

            public string GoodsId = string.Empty;

            public string GoodsUrl = string.Empty;

            public string CouponUrl = string.Empty;

            public string Title = string.Empty;

            public string Price = string.Empty;

            public string CouponPrice = string.Empty;

            public string Text = string.Empty;

            public string GroupUin = string.Empty;
        }

        private static readonly Regex urlRegex = new Regex(@"https?://[^\s<>""'，。]+", RegexOptions.IgnoreCase);

        private static readonly Regex goodsUrlRegex = new Regex(@"https?://[^\s]*(?:taobao|tmall)\.com/[^\s]*?[?&](?:id|itemId|item_id)=(\d+)", RegexOptions.IgnoreCase);

        private static readonly Regex couponUrlRegex = new Regex(@"https?://[^\s]*(?:activityId|activity_id)=[^\s]+", RegexOptions.IgnoreCase);

        private static readonly Regex imageUrlRegex = new Regex(@"https?://[^\s<>""']+?\.(?:jpg|jpeg|png|gif)", RegexOptions.IgnoreCase);

        private static readonly Regex priceRegex = new Regex(@"(?:券后|到手价?|折后)\s*[:：]?\s*[￥¥]?\s*(\d+(?:\.\d+)?)");

        private static readonly Regex couponPriceRegex = new Regex(@"(\d+(?:\.\d+)?)\s*元?\s*(?:优惠)?券(?!后)");

        public static GroupGoodsClass.DataInfo GetGoodsInfoFromGroupMessage(string msg, string groupUin, string groupNic)
        {
            bool succ;
            GroupMessageResult result = GetGroupMessageResult(msg, out succ, groupUin, groupNic);
            if (succ)
            {
                return getGoodsInfoFromGroupMessageResult(result);
            }
            return new GroupGoodsClass.DataInfo
            {
                SlContent = msg,
                SlType = SlRobot.slTypeValue.content,
                SlGroupId = groupUin
            };
        }

        /// <summary>
        /// succ is true when the text holds a goods link or a coupon link.
        /// </summary>
        public static GroupMessageResult GetGroupMessageResult(string text, out bool succ, string groupUin, string groupNic)
        {
            GroupMessageResult result = new GroupMessageResult { Text = text ?? string.Empty, GroupUin = groupUin ?? string.Empty };
            Match goods = goodsUrlRegex.Match(result.Text);
            if (goods.Success)
            {
                result.GoodsUrl = goods.Value;
                result.GoodsId = goods.Groups[1].Value;
            }
            Match coupon = couponUrlRegex.Match(result.Text);
            if (coupon.Success)
            {
                result.CouponUrl = coupon.Value;
                Match itemId = Regex.Match(coupon.Value, @"[?&](?:itemId|item_id|id)=(\d+)", RegexOptions.IgnoreCase);
                if (string.IsNullOrEmpty(result.GoodsId) && itemId.Success)
                {
                    result.GoodsId = itemId.Groups[1].Value;
                }
            }
            Match image = imageUrlRegex.Match(result.Text);
            if (image.Success)
            {
                result.ImageUrl = image.Value;
                result.ImageName = MyStaticClass.SubString_Last(image.Value, "/", string.Empty);
            }
            Match price = priceRegex.Match(result.Text);
            if (price.Success)
            {
                result.Price = price.Groups[1].Value;
            }
            Match couponPrice = couponPriceRegex.Match(result.Text);
            if (couponPrice.Success)
            {
                result.CouponPrice = couponPrice.Groups[1].Value;
            }
            foreach (string line in result.Text.Split(new char[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))
            {
                string title = urlRegex.Replace(line, string.Empty).Trim();
                if (title.Length > 0)
                {
                    result.Title = title;
                    break;
                }
            }
            succ = result.GoodsId.Length > 0 || result.CouponUrl.Length > 0;
            return result;
        }

        public static GroupGoodsClass.DataInfo getGoodsInfoFromGroupMessageResult(GroupMessageResult r)
        {
            return new GroupGoodsClass.DataInfo
            {
                SlGoodsid = r.GoodsId,
                SlGoodsurl = string.IsNullOrEmpty(r.GoodsUrl) && r.GoodsId.Length > 0 ? Ali_New_Convert.ItemUrl(r.GoodsId) : r.GoodsUrl,
                SlQuanurl = r.CouponUrl,
                SlGoodstitle = r.Title,
                SlGoodsShortTitle = r.Title,
                SlGoodsprice = r.Price,
                SlQuanprice = r.CouponPrice,
                SlContent = r.Text,
                SlGoodsImgUrl = r.ImageUrl,
                SlGoodsimg = r.ImageName,
                SlGoodsImg = r.ImageName,
                SlGroupId = r.GroupUin,
                SlType = SlRobot.slTypeValue.product
            };
        }
    }
}
