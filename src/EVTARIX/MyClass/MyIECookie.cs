using System;
using System.Windows.Forms;

namespace EVTARIX.MyClass
{
    public class MyIECookie
    {
        public static string GetCookieString(string url)
        {
            WebBrowser browser = MainForm.MyWebBrowser;
            Uri uri;
            if (browser == null || browser.Url == null || browser.Document == null || !Uri.TryCreate(url, UriKind.Absolute, out uri))
            {
                return string.Empty;
            }
            string host = browser.Url.Host;
            if (host != uri.Host && !host.EndsWith("." + uri.Host) && !uri.Host.EndsWith("." + host))
            {
                return string.Empty;
            }
            return browser.Document.Cookie ?? string.Empty;
        }
    }
}
