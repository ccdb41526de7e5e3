using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;

namespace Sunny.Lib
{
    /// <summary>
    /// Turns request strings into parameters and back.
    /// </summary>
    public class HttpHelper
    {
        /// <summary>
        /// Splits the input on the separators into name=value items, split at the first "=". An
        /// item without "=" is a name with an empty value; a repeated name keeps the last value.
        /// </summary>
        public static Dictionary<string, string> ParseRequestString2Parameters(string input, bool urlDecode, char[] separators)
        {
            var result = new Dictionary<string, string>();
            foreach (var item in input.Split(separators, StringSplitOptions.RemoveEmptyEntries))
            {
                var index = item.IndexOf('=');
                var name = index < 0 ? item : item.Substring(0, index);
                var value = index < 0 ? string.Empty : item.Substring(index + 1);
                result[name] = urlDecode ? WebUtility.UrlDecode(value) : value;
            }
            return result;
        }

        /// <summary>
        /// name=value items joined by "&amp;", in the dictionary's order, values as they are.
        /// </summary>
        public static string ConcatenatedParameters2RequestString(Dictionary<string, string> parameters)
        {
            return string.Join("&", parameters.Select(p => p.Key + "=" + p.Value));
        }
    }
}
