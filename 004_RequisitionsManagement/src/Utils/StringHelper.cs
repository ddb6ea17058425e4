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

        /// <summary>
        /// The key of a grid row made of several values joined by underscores (a batch's number,
        /// source and company; a sales document's number and sale), escaped as GetSafeJSString does.
        /// </summary>
        public static string GetSafeJSStringBTCH(string value)
        {
            return GetSafeJSString(value);
        }

        /// <summary>
        /// The key of an approved expense's grid row (its number in the ERP), escaped as
        /// GetSafeJSString does.
        /// </summary>
        public static string GetSafeJSStringEXP(string value)
        {
            return GetSafeJSString(value);
        }

        /// <summary>
        /// The key of an invoice's grid row (voucher number and company), escaped as GetSafeJSString
        /// does, with each forward slash of a voucher number written as %2F so the key can travel in
        /// an address; ResetForwardSlash turns it back.
        /// </summary>
        public static string GetSafeJSStringINV(string value)
        {
            return GetSafeJSString(value).Replace("/", "%2F");
        }

        /// <summary>
        /// A voucher number from an invoice row's key with its forward slashes back (%2F becomes /).
        /// </summary>
        public static string ResetForwardSlash(string value)
        {
            return value == null ? null : value.Replace("%2F", "/");
        }
    

        /// <summary>
        /// The text without the angle brackets &lt; and &gt; (a search text or list id typed on a
        /// page, kept free of markup). A null text gives an empty string.
        /// </summary>
        public static string GetReplaceLessGreater(string value)
        {
            return (value ?? string.Empty).Replace("<", string.Empty).Replace(">", string.Empty);
        }

        /// <summary>
        /// Whether the text holds the value under the given comparison (the lookups' and searches'
        /// case-insensitive match).
        /// </summary>
        public static bool Contains(this string source, string value, StringComparison comparison)
        {
            return source.IndexOf(value, comparison) >= 0;
        }

        /// <summary>Whether the text holds the value, in any case (the auto-complete look-ups' match).</summary>
        public static bool Contains(string source, string value)
        {
            return Contains(source, value, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>
        /// An invoice's GL code or description as the invoice lists show it: a purchasing invoice's
        /// (series 12) "missing" account is told by the approved invoices' message for it.
        /// </summary>
        public static string setGLCodeStr(string glcode, int series)
        {
            string rt = glcode;
            if (series == 12)
            {
                if(glcode.Trim() == "missing")
                rt = Resources.Views.ApprovedInvoicesStrings.MSG5;
            }
            return rt;
        }

        /// <summary>
        /// The status of an invoice to approve as its list shows it (its approval step's name).
        /// </summary>
        public static string setStatusName(string appName)
        {
            return appName == null ? string.Empty : appName.Trim();
        }

        /// <summary>
        /// "1" when the approver can restore the invoice (it is in query or rejected), else "0".
        /// </summary>
        public static string setRestore(string appName)
        {
            string name = setStatusName(appName);
            return name == "In Query" || name == "Rejected" ? "1" : "0";
        }

        /// <summary>
        /// Whether the two texts are the same, ignoring case (the record search's record types).
        /// </summary>
        public static bool EqualsIgnore(string value, string other)
        {
            return string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
        }
    }
}
