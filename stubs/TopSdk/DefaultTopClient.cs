// Stands in for the TOP SDK (TopSdk.dll): the client that signs a request, posts it to the TOP
// gateway and parses the JSON reply.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using Top.Api.Util;

namespace Top.Api
{
    public interface ITopClient
    {
        T Execute<T>(ITopRequest<T> request) where T : TopResponse;
    }

    public class DefaultTopClient : ITopClient
    {
        private readonly string serverUrl;
        private readonly string appKey;
        private readonly string appSecret;
        private readonly string format;

        public DefaultTopClient(string serverUrl, string appKey, string appSecret)
            : this(serverUrl, appKey, appSecret, "json")
        {
        }

        public DefaultTopClient(string serverUrl, string appKey, string appSecret, string format)
        {
            if (!"json".Equals(format, StringComparison.OrdinalIgnoreCase))
            {
                throw new ArgumentException("only the json format is supported", "format");
            }
            this.serverUrl = serverUrl;
            this.appKey = appKey;
            this.appSecret = appSecret;
            this.format = "json";
        }

        public T Execute<T>(ITopRequest<T> request) where T : TopResponse
        {
            try
            {
                request.Validate();
            }
            catch (TopException e)
            {
                T err = new JObject().ToObject<T>();
                err.ErrCode = e.ErrorCode;
                err.ErrMsg = e.ErrorMsg;
                return err;
            }

            TopDictionary txtParams = new TopDictionary();
            txtParams.AddAll(request.GetParameters());
            txtParams.Add("method", request.GetApiName());
            txtParams.Add("app_key", appKey);
            txtParams.Add("timestamp", DateTime.Now);
            txtParams.Add("format", format);
            txtParams.Add("v", "2.0");
            txtParams.Add("sign_method", "md5");
            txtParams.Add("sign", Sign(txtParams, appSecret));

            string body = Post(serverUrl, txtParams);
            return Parse<T>(request.GetApiName(), body);
        }

        private static string Sign(IDictionary<string, string> parameters, string secret)
        {
            List<string> keys = new List<string>(parameters.Keys);
            keys.Sort(StringComparer.Ordinal);
            StringBuilder query = new StringBuilder(secret);
            foreach (string key in keys)
            {
                query.Append(key).Append(parameters[key]);
            }
            query.Append(secret);

            using (MD5 md5 = MD5.Create())
            {
                byte[] bytes = md5.ComputeHash(Encoding.UTF8.GetBytes(query.ToString()));
                StringBuilder result = new StringBuilder();
                foreach (byte b in bytes)
                {
                    result.Append(b.ToString("X2"));
                }
                return result.ToString();
            }
        }

        private static string Post(string url, IDictionary<string, string> parameters)
        {
            StringBuilder form = new StringBuilder();
            foreach (KeyValuePair<string, string> kv in parameters)
            {
                if (form.Length > 0)
                {
                    form.Append('&');
                }
                form.Append(Uri.EscapeDataString(kv.Key)).Append('=').Append(Uri.EscapeDataString(kv.Value));
            }
            byte[] data = Encoding.UTF8.GetBytes(form.ToString());

            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = "application/x-www-form-urlencoded;charset=utf-8";
            req.ContentLength = data.Length;
            using (Stream reqStream = req.GetRequestStream())
            {
                reqStream.Write(data, 0, data.Length);
            }
            using (HttpWebResponse rsp = (HttpWebResponse)req.GetResponse())
            using (StreamReader reader = new StreamReader(rsp.GetResponseStream(), Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }

        private static T Parse<T>(string apiName, string body) where T : TopResponse
        {
            JObject root = JObject.Parse(body);
            string fullName = apiName.Replace('.', '_') + "_response";
            JObject content = (root["error_response"] ?? root[fullName]
                ?? (fullName.StartsWith("taobao_") ? root[fullName.Substring("taobao_".Length)] : null)) as JObject;
            T rsp = (content ?? new JObject()).ToObject<T>();
            rsp.Body = body;
            return rsp;
        }
    }
}
