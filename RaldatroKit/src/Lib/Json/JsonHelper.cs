using System;
using System.Globalization;
using Newtonsoft.Json;

namespace RaldatroKit.Lib.Json
{
    /// <summary>
    /// Builds JSON text by hand for the older handlers.
    /// </summary>
    public static class JsonHelper
    {
        /// <summary>
        /// One "key":value pair; with quote the value is written as a JSON string.
        /// </summary>
        public static string keyVal(string key, object value, bool quote)
        {
            string text = value == null ? "" : Convert.ToString(value, CultureInfo.InvariantCulture);
            return JsonConvert.ToString(key) + ":" + (quote ? JsonConvert.ToString(text) : (value == null ? "null" : text));
        }

        /// <summary>
        /// The old answer shape: success, msg, code and data, data given as JSON text.
        /// </summary>
        public static string simpleJsonOut(bool success, string msg, int code, string data)
        {
            return "{" + keyVal("success", success ? "true" : "false", true)
                + "," + keyVal("msg", msg, true)
                + "," + keyVal("code", code, true)
                + ",\"data\":" + (string.IsNullOrEmpty(data) ? "\"\"" : data) + "}";
        }
    }
}
