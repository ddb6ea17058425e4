using System.Configuration;

namespace RequisitionsManagement.Utils.Security
{
    /// <summary>
    /// A setting of Web.config's appSettings by name; null where Web.config has none.
    /// </summary>
    public static class WebConfigurationManager
    {
        public static object GetProperty(string name)
        {
            return ConfigurationManager.AppSettings[name];
        }
    }
}
