using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Web;
using System.Text.RegularExpressions;

namespace EVTARIX
{
    public class MyHttpRequest
    {
        public string Method { get; set; }
        public byte[] PostData { get; set; }
        public int TimeOut { get; set; }
        public bool AllowAutoRedirect { get; set; }
        public string RefererUrl { get; set; }
        public List<RefererInfo> RefererData { get; } = new List<RefererInfo>();
        public List<MyParameInfo> ParameInfoList { get; } = new List<MyParameInfo>();

        public MyHttpRequest()
        {
            SetDefault();
        }

        public void SetDefault()
        {
            Method = "GET";
            PostData = null;
            TimeOut = 30000;
            AllowAutoRedirect = false;
            RefererUrl = string.Empty;
            RefererData.Clear();
            ParameInfoList.Clear();
        }

        public string HttpRequest(string url, MyHttpCookie cookie)
        {
            string text = Fetch(url, cookie, true);
            return text == null ? string.Empty : StripJsonp(url, text);
        }

        public Image HttpRequestImg(string url, MyHttpCookie cookie)
        {
            byte[] data = HttpFileRequest(url, cookie);
            if (data == null || data.Length == 0)
            {
                return null;
            }
            try
            {
                return Image.FromStream(new MemoryStream(data));
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public byte[] HttpFileRequest(string url, MyHttpCookie cookie)
        {
            byte[] body;
            Encoding encoding;
            return Send(url, cookie, false, out body, out encoding) ? body : null;
        }

        private string Fetch(string url, MyHttpCookie cookie, bool record)
        {
            byte[] body;
            Encoding encoding;
            return Send(url, cookie, record, out body, out encoding) ? encoding.GetString(body) : null;
        }

        private bool Send(string url, MyHttpCookie cookie, bool record, out byte[] body, out Encoding encoding)
        {
            body = null;
            encoding = Encoding.UTF8;
            string current = url;
            string referer = RefererUrl;
            bool first = true;
            try
            {
                for (int hop = 0; hop < 10; hop++)
                {
                    HttpWebRequest request = CreateRequest(current, cookie, referer, first);
                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                    {
                        if (cookie != null)
                        {
                            cookie.UpDate(response.Cookies);
                        }
                        using (MemoryStream ms = new MemoryStream())
                        {
                            response.GetResponseStream().CopyTo(ms);
                            body = ms.ToArray();
                        }
                        encoding = GetEncoding(response.ContentType, body);
                        if (record)
                        {
                            RefererData.Add(new RefererInfo { Url = current, ResData = encoding.GetString(body) });
                        }
                        string location = response.Headers["Location"];
                        int status = (int)response.StatusCode;
                        if (!AllowAutoRedirect || status < 300 || status > 399 || string.IsNullOrEmpty(location))
                        {
                            return true;
                        }
                        referer = current;
                        current = new Uri(new Uri(current), location).AbsoluteUri;
                        first = false;
                    }
                }
            }
            catch (WebException)
            {
            }
            catch (UriFormatException)
            {
            }
            catch (NotSupportedException)
            {
            }
            catch (IOException)
            {
            }
            return false;
        }

        private HttpWebRequest CreateRequest(string url, MyHttpCookie cookie, string referer, bool first)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.AllowAutoRedirect = false;
            request.Timeout = TimeOut;
            request.ReadWriteTimeout = TimeOut;
            request.UserAgent = "Mozilla/5.0 (Windows NT 10.0; Win64; x64) AppleWebKit/537.36 (KHTML, like Gecko) Chrome/120.0 Safari/537.36";
            request.Accept = "*/*";
            request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
            request.ServicePoint.Expect100Continue = false;
            if (!string.IsNullOrEmpty(referer))
            {
                request.Referer = referer;
            }
            request.CookieContainer = new CookieContainer();
            if (cookie != null)
            {
                Uri uri = new Uri(url);
                Cookie[] cookies;
                lock (cookie.CookieList)
                {
                    cookies = cookie.CookieList.ToArray();
                }
                foreach (Cookie c in cookies)
                {
                    try
                    {
                        request.CookieContainer.Add(uri, new Cookie(c.Name, c.Value, "/"));
                    }
                    catch (CookieException)
                    {
                    }
                }
            }
            if (first && string.Equals(Method, "POST", StringComparison.OrdinalIgnoreCase))
            {
                request.Method = "POST";
                request.ContentType = "application/x-www-form-urlencoded; charset=UTF-8";
                byte[] data = PostData ?? Encoding.UTF8.GetBytes(string.Join("&", ParameInfoList.ConvertAll(p => HttpUtility.UrlEncode(p.Name) + "=" + HttpUtility.UrlEncode(p.Value))));
                request.ContentLength = data.Length;
                using (Stream stream = request.GetRequestStream())
                {
                    stream.Write(data, 0, data.Length);
                }
            }
            else
            {
                request.Method = "GET";
            }
            return request;
        }

        private static Encoding GetEncoding(string contentType, byte[] body)
        {
            Match match = Regex.Match(contentType ?? string.Empty, "charset=\"?([\\w-]+)", RegexOptions.IgnoreCase);
            if (!match.Success)
            {
                string head = Encoding.ASCII.GetString(body, 0, Math.Min(body.Length, 1024));
                match = Regex.Match(head, "<meta[^>]+charset=\"?([\\w-]+)", RegexOptions.IgnoreCase);
            }
            if (match.Success)
            {
                try
                {
                    return Encoding.GetEncoding(match.Groups[1].Value);
                }
                catch (ArgumentException)
                {
                }
            }
            return Encoding.UTF8;
        }

        private string StripJsonp(string url, string text)
        {
            string postText = PostData == null ? string.Empty : Encoding.UTF8.GetString(PostData);
            Match callback = Regex.Match(url + "&" + postText, "[?&]callback=([\\w$.]+)");
            if (!callback.Success)
            {
                return text;
            }
            Match wrapped = Regex.Match(text, "^\\s*" + Regex.Escape(callback.Groups[1].Value) + "\\((.*)\\)\\s*;?\\s*$", RegexOptions.Singleline);
            return wrapped.Success ? wrapped.Groups[1].Value : text;
        }
    }
}
