/*
 * Sends a goods id, two fields taken from a pid and a token as one request body to a fixed
 * endpoint, then parses the JSON reply into JsonAPIHighInfo. Every fixed piece of the body, the
 * HTTP method and the URL come from StringDecrypter calls.
 */
using System;
using System.Text;

using EVTARIX.json;
using EVTARIX.Properties;

using Qimen.Api;

namespace EVTARIX.MyClass
{
    public class HighAPIClass
    {
        public static JsonAPIHighClass.JsonAPIHighInfo GetHigh(String goodsid, String activityid, String pid, String token)
        {
            JsonAPIHighClass.JsonAPIHighInfo result;
            MyHttpRequest request = new MyHttpRequest();
            String swsrchannelid = String.Empty;
            String adzoneid = String.Empty;
            Boolean parsed = false;
            try
            {
                // The pid is split on '_': element 3 becomes the channel id and element 2 the
                // adzone id, so "a_b_c_d" gives "d" and "c". With fewer than four parts, index 3
                // throws first, the empty catch swallows it, and both values stay empty.
                swsrchannelid = pid.Split(new Char[] { '_' })[3];
                adzoneid = pid.Split(new Char[] { '_' })[2];
            }
            catch
            {
            }

            // The values are concatenated as they are, with no escaping, in this order: goods id,
            // channel id, adzone id, token.
            String postdata = PostDataPart1() + goodsid + PostDataPart2() + swsrchannelid + PostDataPart3() + adzoneid + PostDataPart4() + token;

            request.SetDefault();
            request.Method = QimenResponse.StringDecrypter("UE9TVA==");
            request.PostData = Encoding.UTF8.GetBytes(postdata);
            // The parsed flag from Str_To_Class is never read, so callers get its result whether
            // or not parsing succeeded.
            result = JsonFormat.Str_To_Class<JsonAPIHighClass.JsonAPIHighInfo>(request.HttpRequest(HighApiUrl(), null), out parsed);
            return result;
        }
        internal static string PostDataPart1() => QimenResponse.StringDecrypter("");
        internal static string PostDataPart2() => QimenResponse.StringDecrypter("JmFkem9uZV9pZD0=");
        internal static string PostDataPart3() => QimenResponse.StringDecrypter("");
        internal static string PostDataPart4() => QimenResponse.StringDecrypter("JnRva2VuPQ==");
        internal static string HighApiUrl() => QimenResponse.StringDecrypter("aHR0cDovL2FwaS4wMG8uY24vaGlnaGFwaS5waHA=");
    }
}
