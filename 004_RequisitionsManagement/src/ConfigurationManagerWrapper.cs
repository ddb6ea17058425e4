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

        // A copy of the application's settings (which are read-only), so that a caller may set one
        // for its own use: ImageAdmin tries a document path this way.
        private NameValueCollection appSettings;

        public NameValueCollection AppSettings
        {
            get
            {
                return appSettings ?? (appSettings = new NameValueCollection(ConfigurationManager.AppSettings));
            }
        }
    }
}
