using System.Globalization;
using RequisitionsManagement.Resources.Views;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// The search look-ups' texts: a key of the look-ups' resources (SearchRecordsStrings) in the
    /// current language, or the key itself where the resources have none.
    /// </summary>
    public static class Localization
    {
        public static string GetResourceValue(string key)
        {
            return SearchRecordsStrings.ResourceManager.GetString(key) ?? key;
        }

        public static string CapitalizeEveryWord(string text)
        {
            return CultureInfo.CurrentCulture.TextInfo.ToTitleCase(text);
        }
    }
}
