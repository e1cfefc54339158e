/*
 * Resolves a short URL to its long form by posting it to a remote service and mapping the JSON
 * reply's longurl and status fields onto this class. Every request piece comes from
 * QimenResponse.StringDecrypter.
 */
using System.Net;




using Aliyun.Api;


using global::EVTARIX.json;


using Qimen.Api;


using global::EVTARIX.MyClass;

#pragma warning disable 169
#pragma warning disable 1591

namespace EVTARIX.MyClass
{
    class Short_Long_Address
    {
        private string longUrlValue;

        [Newtonsoft.Json.JsonProperty("longurl")]
        public  string longurl
        {
            get { return longUrlValue;}
            set {longUrlValue = value; }
        }
        /// <summary>
        /// getLongUrl treats a negative status as a failed lookup.
        /// </summary>
        private long statusValue;

        [Newtonsoft.Json.JsonProperty("status")]
        public  long status
        {
            get { return statusValue;}
            set {statusValue = value; }
        }

    /// <summary>
    /// Returns the input unchanged when the reply cannot be parsed or has a negative status;
    /// exceptions from UploadString are not caught here and reach the caller.
    /// </summary>
    public static string getLongUrl(string shortUrl)
    {
        string queryPrefix = QueryPrefix();
        string serviceUrl = QueryServiceUrl();

        string res;
        // The using block disposes the WebClient once the reply string has been read.
        using (WebClient webClient = new WebClient())
        {
            webClient.Headers.Add(HeaderName(), HeaderValue());
            // The body is the prefix followed directly by the short URL, joined as plain strings
            // with no escaping.
            res = webClient.UploadString(serviceUrl, PostMethod(), queryPrefix + shortUrl);
        }

        bool parsed = false;
        Short_Long_Address reply = JsonFormat.Str_To_Class<Short_Long_Address>(res, out parsed);
        // parsed is checked first, so status is read only after Str_To_Class reports success.
        if (parsed && reply.status >= 0L)
        {
            return reply.longurl;
        }
            return shortUrl;
        }
        internal static string QueryPrefix()
        {
          return Qimen.Api.QimenResponse.StringDecrypter(
            "dGlueXVybD0=");
        }
        internal static string QueryServiceUrl()
        {
          return QimenResponse.StringDecrypter("aHR0cDovL2R3ei5jbi9xdWVyeS5waHA=");
        }
        internal static string HeaderName()
        {
          return QimenResponse.StringDecrypter("");
        }
        internal static string HeaderValue()
        {
          return QimenResponse.StringDecrypter("");
        }
        internal static string PostMethod()
        {
          return QimenResponse.StringDecrypter("UE9TVA==");
        }
    }
}
