namespace RequisitionsManagement.Utils
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Web.Hosting;

    /// <summary>
    /// The languages the program has resources for: the default language, then each culture
    /// whose satellite assembly (RequisitionsManagement.resources.dll) lies in a folder of bin.
    /// </summary>
    public static class LanguageHelper
    {
        public static List<Tuple<string>> GetLanuages(string defaultLanguage)
        {
            List<Tuple<string>> languages = new List<Tuple<string>>();
            languages.Add(new Tuple<string>(defaultLanguage));

            string bin = HostingEnvironment.MapPath("~/bin") ?? AppDomain.CurrentDomain.BaseDirectory;
            if (!Directory.Exists(bin)) return languages;

            foreach (string dir in Directory.GetDirectories(bin))
            {
                string name = Path.GetFileName(dir);
                if (File.Exists(Path.Combine(dir, "RequisitionsManagement.resources.dll"))
                    && !string.Equals(name, defaultLanguage, StringComparison.OrdinalIgnoreCase))
                    languages.Add(new Tuple<string>(name));
            }
            return languages;
        }
    }
}
