using System.Text;
using System.Web;
using EVTARIX.json;

namespace EVTARIX.MyClass
{
    public class GoodsInfoClass
    {
        /// <summary>
        /// The affiliate service's display record of one goods; null without an id or when the
        /// reply does not parse.
        /// </summary>
        public static AliGoodsDisplay.Display GetGoodsInfo(string goodsId)
        {
            if (string.IsNullOrEmpty(goodsId))
            {
                return null;
            }
            MyHttpRequest request = new MyHttpRequest();
            request.SetDefault();
            string url = "https://pub.alimama.com/items/display.json?itemId=" + HttpUtility.UrlEncode(goodsId, Encoding.UTF8) + "&_input_charset=utf-8";
            bool success;
            AliGoodsDisplay.Display display = JsonFormat.Str_To_Class<AliGoodsDisplay.Display>(request.HttpRequest(url, MainForm.AliCookie), out success);
            return success ? display : null;
        }
    }
}
