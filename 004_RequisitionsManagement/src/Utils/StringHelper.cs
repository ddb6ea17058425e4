using System;
using System.Web;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// Text helpers for values handed to the pages' scripts.
    /// </summary>
    public static class StringHelper
    {
        /// <summary>
        /// Escapes the text so it can stand inside a quoted JavaScript string (quotes, backslashes,
        /// line breaks and other control characters). A null text gives an empty string.
        /// </summary>
        public static string GetSafeJSString(this string value)
        {
            return HttpUtility.JavaScriptStringEncode(value);
        }
    

        /// <summary>
        /// Whether the text holds the value under the given comparison (the lookups' and searches'
        /// case-insensitive match).
        /// </summary>
        public static bool Contains(this string source, string value, StringComparison comparison)
        {
            return source.IndexOf(value, comparison) >= 0;
        }
    }
}
