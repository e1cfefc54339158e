using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using EVTARIX.json;
using EVTARIX.Properties;
using Newtonsoft.Json;

namespace EVTARIX.MyClass
{
    /// <summary>
    /// Builds what is posted for one item: its images, the text with the group's own promotion
    /// link, the unconverted rest (trailer) or a gathered video. Files go to 缓存数据 under the
    /// start-up folder.
    /// </summary>
    public class SendInfoClass
    {
        private static string Download(string url, string name, SetLog_ log)
        {
            if (string.IsNullOrEmpty(url))
            {
                return string.Empty;
            }
            string dir = Path.Combine(Application.StartupPath, "缓存数据");
            Directory.CreateDirectory(dir);
            if (string.IsNullOrEmpty(name))
            {
                name = MyStaticClass.SubString_Last(url.Split('?')[0], "/", string.Empty);
            }
            string path = Path.Combine(dir, name);
            if (File.Exists(path))
            {
                return path;
            }
            byte[] data = new MyHttpRequest().HttpFileRequest(url, null);
            if (data == null || data.Length == 0)
            {
                log("下载失败：" + url);
                return string.Empty;
            }
            File.WriteAllBytes(path, data);
            return path;
        }

        private static string GoodsLink(GroupGoodsClass.DataInfo di)
        {
            if (!string.IsNullOrEmpty(di.SlQuanurl))
            {
                return di.SlQuanurl;
            }
            if (!string.IsNullOrEmpty(di.SlGoodsurl))
            {
                return di.SlGoodsurl;
            }
            return string.IsNullOrEmpty(di.SlGoodsid) ? string.Empty : Ali_New_Convert.ItemUrl(di.SlGoodsid);
        }

        public MySendInfo getVideoGatherData(GroupGoodsClass.DataInfo di, SetLog_ log)
        {
            MySendInfo info = new MySendInfo();
            string path = Download(di.SlGoodsImgUrl, string.Empty, log);
            info.SendListData.Add(string.IsNullOrEmpty(path) ? di.SlGoodsImgUrl : path);
            return info;
        }

        /// <summary>
        /// The item's image as a local file. With defineSend, json carries the goods values the
        /// custom document (Settings.DefineDocument) is filled with.
        /// </summary>
        public MySendInfo GetImages(GroupGoodsClass.DataInfo di, SetLog_ log, bool defineSend, out string json)
        {
            json = string.Empty;
            MySendInfo info = new MySendInfo();
            string name = string.IsNullOrEmpty(di.SlGoodsimg) ? di.SlGoodsImg : di.SlGoodsimg;
            string path = Download(di.SlGoodsImgUrl, name, log);
            if (!string.IsNullOrEmpty(path))
            {
                info.SendListData.Add(path);
            }
            if (defineSend)
            {
                double price, coupon;
                double.TryParse(di.SlGoodsprice, out price);
                double.TryParse(di.SlQuanprice, out coupon);
                json = JsonConvert.SerializeObject(new Dictionary<string, string>
                {
                    { "{goods_title}", string.IsNullOrEmpty(di.SlGoodsShortTitle) ? di.SlGoodstitle : di.SlGoodsShortTitle },
                    { "{goods_lgtitle}", di.SlGoodstitle },
                    { "{goods_explan}", di.SlGoodsSellingpoint },
                    { "{goods_totalprice}", di.SlGoodsprice },
                    { "{goods_rebate}", di.SlQuanprice },
                    { "{goods_price}", (price - coupon).ToString("0.##") },
                    { "{sl_quannum}", di.SlQuannum }
                });
            }
            return info;
        }

        /// <summary>
        /// What goes out unconverted: for a post without goods its text (with glzb, lines holding
        /// a link are left out), or its image when it has no text.
        /// </summary>
        public MySendInfo GetTrailer(GroupGoodsClass.DataInfo di, SetLog_ log, bool glzb)
        {
            MySendInfo info = new MySendInfo();
            if (GoodsLink(di).Length > 0)
            {
                return info;
            }
            if (!string.IsNullOrEmpty(di.SlContent))
            {
                List<string> lines = new List<string>();
                foreach (string line in di.SlContent.Replace("\r\n", "\n").Split('\n'))
                {
                    if (!glzb || !line.Contains("http"))
                    {
                        lines.Add(line);
                    }
                }
                string text = string.Join("\r\n", lines).Trim();
                if (text.Length > 0)
                {
                    info.SendListData.Add(text);
                }
            }
            else
            {
                string path = Download(di.SlGoodsImgUrl, string.Empty, log);
                if (!string.IsNullOrEmpty(path))
                {
                    info.SendListData.Add(path);
                }
            }
            return info;
        }

        /// <summary>
        /// The item's text with the goods link converted for one group's ad zone (adzonePid, site
        /// guideId). The message's own links are replaced by the group's short link, #商品ID# by the
        /// share code (or short link) and #商品简称# by the title; with defineSend the custom
        /// document is used instead. Empty when the item has no goods or the conversion fails.
        /// </summary>
        public MySendInfo GetConvertInfo(MyHttpCookie cookie, GroupGoodsClass.DataInfo di, SetLog_ log, Ali_New_Convert conv, string guideId, string adzonePid, bool defineSend, string sendContentedInfoJson, out bool isHaveGetInfo, out string shortUrl, out string img, out bool convertShortUrlSucc, string goodsTitle, string mainImage)
        {
            isHaveGetInfo = false;
            shortUrl = string.Empty;
            img = string.IsNullOrEmpty(mainImage) ? di.SlGoodsImgUrl : mainImage;
            convertShortUrlSucc = false;
            MySendInfo info = new MySendInfo();
            string link = GoodsLink(di);
            if (link.Length == 0)
            {
                return info;
            }
            AliUrlTrans.Data data = conv.Transform(link, guideId, adzonePid, cookie);
            if (data == null)
            {
                log("推广链接转换失败：" + link + "（" + adzonePid + "）");
                return info;
            }
            convertShortUrlSucc = !string.IsNullOrEmpty(data.ShortLinkUrl);
            shortUrl = convertShortUrlSucc ? data.ShortLinkUrl : MyStaticClass.GetShortUrl(data.Sclick);
            string code = string.IsNullOrEmpty(data.TaoToken) ? shortUrl : data.TaoToken;
            string title = !string.IsNullOrEmpty(di.SlGoodsShortTitle) ? di.SlGoodsShortTitle : (!string.IsNullOrEmpty(goodsTitle) ? goodsTitle : di.SlGoodstitle);
            string text;
            if (defineSend && !string.IsNullOrEmpty(Settings.Default.DefineDocument) && !string.IsNullOrEmpty(sendContentedInfoJson))
            {
                text = Settings.Default.DefineDocument.Replace("{sl_name}", code).Replace("{qrCode_url}", shortUrl);
                foreach (KeyValuePair<string, string> pair in JsonConvert.DeserializeObject<Dictionary<string, string>>(sendContentedInfoJson))
                {
                    text = text.Replace(pair.Key, pair.Value ?? string.Empty);
                }
            }
            else if (!string.IsNullOrEmpty(di.SlContent))
            {
                text = Regex.Replace(di.SlContent, @"https?://[^\s<>""'，。]+", shortUrl).Replace("#商品ID#", code).Replace("#商品简称#", title);
                if (!text.Contains(shortUrl) && !text.Contains(code))
                {
                    text += "\r\n" + code;
                }
            }
            else
            {
                text = title + "\r\n" + (string.IsNullOrEmpty(di.SlGoodsprice) ? string.Empty : "券后价：" + di.SlGoodsprice + "元\r\n") + code;
            }
            info.SendListData.Add(text);
            isHaveGetInfo = true;
            return info;
        }
    }
}
