/*
 * Deserializes XML response bodies into QimenResponse types. It overrides the root element name to
 * "response" and keeps one XmlSerializer per type, cached in a static dictionary keyed by the
 * type's full name. Reads and writes of the cache take a ReaderWriterLock. The raw body is stored
 * on each result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Threading;
using System.Xml.Serialization;
using Qimen.Api;

namespace Top.Api.Parser
{
    public class QimenXmlParser<T> : ITopParser<T> where T : QimenResponse
    {
        /// <summary>
        /// These statics belong to each closed generic type, so every T has its own lock and cache.
        /// Within one cache, Parse(body, type) can add entries for any type passed in.
        /// </summary>
        private static readonly ReaderWriterLock rwLock = new ReaderWriterLock();
        private static readonly Dictionary<string, XmlSerializer> parsers = new Dictionary<string, XmlSerializer>();

        /// <summary>
        /// 将XML string实体类.
        /// </summary>
        /// <param name="body">包含XML的字符串.</param>
        /// <returns>对象.</returns>
        public T Parse(string body)
        {
            Type type = typeof(T);

            return Parse(body, type);
        }

        /// <summary>
        /// 将XML转换为对象.
        /// </summary>
        /// <param name="body">XML字符串.</param>
        /// <param name="type">对象的类型.</param>
        /// <returns>对象.</returns>
        public T Parse(string body, Type type)
        {
            string key = type.FullName;
            XmlSerializer xs = null;
            bool cached = false;

            // The timeout is 50 ms; if the lock is not acquired in time, AcquireReaderLock throws
            // and the exception leaves Parse.
            rwLock.AcquireReaderLock(50);
            try
            {
                if (rwLock.IsReaderLockHeld)
                {
                    cached = parsers.TryGetValue(key, out xs);
                }
            }
            finally
            {
                if (rwLock.IsReaderLockHeld)
                {
                    rwLock.ReleaseReaderLock();
                }
            }


            // Two threads can miss at once and both build a serializer; the indexer below lets the
            // last one win.
            if (!cached || xs == null)
            {
                XmlAttributes xmlAttributes = new XmlAttributes();
                xmlAttributes.XmlRoot = new XmlRootAttribute("response");
                //INITIALIZE A NEW XMLATTRIBUTEOVERRIDES.
                XmlAttributeOverrides xmlOverrides = new XmlAttributeOverrides();
                //ADDING THE XMLATTRIBUTES (WHICH CONTAIN THE XMLROOT ATTRIBUTE) WITH THE OVERRIDE PROPERTY.
                xmlOverrides.Add(type, xmlAttributes);


                // XmlSerializer instances built with XmlAttributeOverrides are not reused by the
                // framework, so each construction generates serialization code anew; the cache
                // avoids repeating that.
                xs = new XmlSerializer(type, xmlOverrides);

                rwLock.AcquireWriterLock(50);
                try
                {
                    if (rwLock.IsWriterLockHeld)
                    {
                        parsers[key] = xs;
                    }
                }
                finally
                {
                    if (rwLock.IsWriterLockHeld)
                    {
                        rwLock.ReleaseWriterLock();
                    }
                }
            }

            object tmp = null;

            using (Stream stream = new MemoryStream(Encoding.UTF8.GetBytes(body)))
            {
                tmp = xs.Deserialize(stream);
            }

            T rsp = (T)tmp;
            if (rsp != null)
            {
                // Keeps the original XML text on the response for callers that need the unparsed
                // body.
                rsp.Body = body;
            }

            return rsp;
        }
    }
}
