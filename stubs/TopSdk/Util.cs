// Stands in for the TOP SDK (TopSdk.dll): Top.Api.Util helpers.
using System;
using System.Collections.Generic;

namespace Top.Api.Util
{
    public class TopDictionary : Dictionary<string, string>
    {
        public new void Add(string key, string value)
        {
            if (!string.IsNullOrEmpty(key) && !string.IsNullOrEmpty(value))
            {
                base[key] = value;
            }
        }

        public void Add(string key, object value)
        {
            if (value is DateTime)
            {
                Add(key, ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss"));
            }
            else if (value is bool)
            {
                Add(key, (bool)value ? "true" : "false");
            }
            else if (value != null)
            {
                Add(key, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
            }
        }

        public void AddAll(IDictionary<string, string> dict)
        {
            if (dict == null)
            {
                return;
            }
            foreach (KeyValuePair<string, string> kv in dict)
            {
                Add(kv.Key, kv.Value);
            }
        }
    }

    public class RequestValidator
    {
        public static void ValidateRequired(string name, object value)
        {
            if (value == null || (value is string && ((string)value).Length == 0))
            {
                throw new TopException("40", "client-error:Missing required arguments:" + name);
            }
        }
    }

    public class FileItem
    {
        public FileItem(string filePath)
        {
            FilePath = filePath;
        }

        public string FilePath { get; private set; }
    }
}
