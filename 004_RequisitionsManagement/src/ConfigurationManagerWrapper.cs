/*
 * Hands out the application's connection strings and app settings through IConfigurationManager by
 * returning the static ConfigurationManager collections directly, with no caching or copying.
 */
using ValriTix.Shared.Interfaces;
using System.Collections.Specialized;
using System.Configuration;

namespace RequisitionsManagement
{
    public class ConfigurationManagerWrapper : IConfigurationManager
    {

        public ConnectionStringSettingsCollection ConnectionStrings
        {
            get { return ConfigurationManager.ConnectionStrings; }
        }

        public NameValueCollection AppSettings
        {
            get
            {
                return ConfigurationManager.AppSettings;
            }
        }
    }
}
