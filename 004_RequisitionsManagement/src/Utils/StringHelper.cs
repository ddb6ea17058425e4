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
        /// The key of a grid row made of several values joined by underscores (a batch's number,
        /// source and company; a sales document's number and sale), escaped as GetSafeJSString does.
        /// </summary>
        public static string GetSafeJSStringBTCH(string value)
        {
            return HttpUtility.JavaScriptStringEncode(value);
        }
    }
}
