/*
 * Turns reply text into an object of the requested type without throwing: on null or empty text,
 * or on any exception from Json.NET, it sets convert_success to false and returns a default value
 * instead.
 */
using Newtonsoft.Json;
namespace EVTARIX.json
{
    public class JsonFormat
    {
        public static T Str_To_Class<T>(string res, out bool convert_success) where T : new()
        {
            convert_success = true;
            T result;
            if (string.IsNullOrEmpty(res))
            {
                convert_success = false;
                result = new T();
            }
            else
            {
                try
                {
                    // The instance passed in only fixes the type argument; Json.NET builds a new
                    // object from the text and leaves it untouched.
                    result = JsonConvert.DeserializeAnonymousType<T>(res, new T());
                }
                catch
                {
                    // Malformed JSON and values that do not fit a member type both land here, and
                    // the caller learns only that conversion failed, not why.
                    convert_success = false;
                    result = new T();
                }
            }
            return result;
        }
    }
}
