/*
 * Thin Newtonsoft.Json wrappers that serialise an object to text, test whether text is a JSON
 * object or array, and turn a token into a string-keyed dictionary.
 */
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace DrareTra.Helpers
{
    public static class JsonHelper
    {
        public static string JsonSerializerByObj(object obj, bool indented = false)
        {
            return JsonConvert.SerializeObject(obj, indented ? Formatting.Indented : Formatting.None);
        }

        /// <summary>
        /// True when the text parses as a JSON object or array.
        /// </summary>
        public static bool IsJson(string text)
        {
            if (string.IsNullOrWhiteSpace(text))
            {
                return false;
            }
            try
            {
                JToken token = JToken.Parse(text);
                // Scalars such as 42 or "x" parse without error but still give false here.
                return token.Type == JTokenType.Object || token.Type == JTokenType.Array;
            }
            catch (JsonException)
            {
                return false;
            }
        }

        public static Dictionary<string, object> JObject2Dictionary(JToken token)
        {
            // Nested objects and arrays stay as JToken values inside the dictionary rather than
            // becoming dictionaries or lists.
            return token.ToObject<Dictionary<string, object>>();
        }
    }
}
