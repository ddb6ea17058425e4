using System.Configuration;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// A setting of the program's settings tree, kept in Web.config's appSettings under its path
    /// with dots ("Autocomplete.Tag" is get("Autocomplete").get("Tag")).
    /// </summary>
    public class GlobalSetting
    {
        private readonly string _path;

        public GlobalSetting(string path)
        {
            _path = path;
        }

        public GlobalSetting get(string name)
        {
            return new GlobalSetting(string.IsNullOrEmpty(_path) ? name : _path + "." + name);
        }

        /// <summary>The setting's value, or the default where it has none or an empty one.</summary>
        public string DefaultIfEmpty(string defaultValue = "")
        {
            var value = ConfigurationManager.AppSettings[_path];
            return string.IsNullOrEmpty(value) ? defaultValue : value;
        }
    }
}
