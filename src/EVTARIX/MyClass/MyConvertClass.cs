using System.Text;
using System.Text.RegularExpressions;

namespace EVTARIX.MyClass
{
    public class MyConvertClass
    {
        public static string ReplaceHtmlTag(string html, int length)
        {
            string text = Regex.Replace(html ?? string.Empty, "<[^>]*>", string.Empty);
            if (length > 0 && text.Length > length)
            {
                text = text.Substring(0, length);
            }
            return text;
        }

        public static string UrlEncoding(string str, Encoding enc)
        {
            StringBuilder sb = new StringBuilder();
            foreach (byte b in enc.GetBytes(str ?? string.Empty))
            {
                char c = (char)b;
                if ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z') || (c >= '0' && c <= '9') || c == '-' || c == '_' || c == '.' || c == '~')
                {
                    sb.Append(c);
                }
                else
                {
                    sb.Append('%').Append(b.ToString("X2"));
                }
            }
            return sb.ToString();
        }
    }
}
