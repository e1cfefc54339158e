using System;
using System.Collections.Generic;
using System.Net;

namespace EVTARIX
{
    public class MyHttpCookie
    {
        public List<Cookie> CookieList { get; } = new List<Cookie>();

        public string CookieStr
        {
            get
            {
                lock (CookieList)
                {
                    List<string> pairs = new List<string>();
                    foreach (Cookie c in CookieList)
                    {
                        pairs.Add(c.Name + "=" + c.Value);
                    }
                    return string.Join("; ", pairs);
                }
            }
        }

        public string GetCookieValue(string name)
        {
            lock (CookieList)
            {
                Cookie c = CookieList.FindLast(s => s.Name == name);
                return c == null ? string.Empty : c.Value;
            }
        }

        public void UpDate(string cookieStr)
        {
            if (string.IsNullOrEmpty(cookieStr))
            {
                return;
            }
            foreach (string part in cookieStr.Split(new char[] { ';' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int index = part.IndexOf('=');
                if (index <= 0)
                {
                    continue;
                }
                string name = part.Substring(0, index).Trim();
                try
                {
                    Set(new Cookie(name, part.Substring(index + 1).Trim()));
                }
                catch (CookieException)
                {
                }
            }
        }

        internal void UpDate(CookieCollection cookies)
        {
            foreach (Cookie c in cookies)
            {
                if (c.Expired)
                {
                    lock (CookieList)
                    {
                        CookieList.RemoveAll(s => s.Name == c.Name);
                    }
                }
                else
                {
                    Set(c);
                }
            }
        }

        private void Set(Cookie cookie)
        {
            lock (CookieList)
            {
                int index = CookieList.FindIndex(s => s.Name == cookie.Name);
                if (index < 0)
                {
                    CookieList.Add(cookie);
                }
                else
                {
                    CookieList[index] = cookie;
                }
            }
        }
    }
}
