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

        private static readonly System.Random random = new System.Random();

        /// <summary>
        /// A random text of the given length, of capital letters and digits (the market place
        /// cookie's name).
        /// </summary>
        public static string RandomString(int length)
        {
            const string chars = "ABCDEFGHIJKLMNOPQRSTUVWXYZ0123456789";
            var text = new char[length];
            lock (random)
                for (int i = 0; i < length; i++)
                    text[i] = chars[random.Next(chars.Length)];
            return new string(text);
        }
    }
}
