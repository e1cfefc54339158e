/*
 * Turns reply text into an object of the requested type without throwing: on null or empty text,
 * or on any exception from Json.NET, it sets convert_success to false and returns a default value
 * instead.
 */
using System;
using Newtonsoft.Json;
namespace EVTARIX.json
{
    public class JsonFormat
    {
        public static T Str_To_Class<T>(string res, out bool convert_success) where T : new()
        {
            convert_success = true;
            bool flag = string.IsNullOrEmpty(res);
            T result;
            if (flag)
            {
                convert_success = false;
                // default(T) is non-null only for value types, so structs get their zero value
                // while classes are built through the parameterless constructor that new()
                // guarantees.
                bool flag2 = default(T) != null;
                T t;
                if (flag2)
                {
                    t = default(T);
                }
                else
                {
                    t = Activator.CreateInstance<T>();
                }
                result = t;
            }
            else
            {
                try
                {
                    bool flag3 = default(T) != null;
                    T t2;
                    if (flag3)
                    {
                        t2 = default(T);
                    }
                    else
                    {
                        t2 = Activator.CreateInstance<T>();
                    }
                    T t3=t2;
                    // The instance passed in only fixes the type argument; Json.NET builds a new
                    // object from the text and leaves t3 untouched.
                    result = JsonConvert.DeserializeAnonymousType<T>(res, t3);
                }
                catch
                {
                    // Malformed JSON and values that do not fit a member type both land here, and
                    // the caller learns only that conversion failed, not why.
                    convert_success = false;
                    T t4;
                    bool flag4 = default(T) != null;
                    if (flag4)
                    {
                        t4 = default(T);
                    }
                    else
                    {
                        t4 = Activator.CreateInstance<T>();
                    }
                    result = t4;
                }
            }
            return result;
        }
    }
}
