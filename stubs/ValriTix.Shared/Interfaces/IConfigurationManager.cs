// Stand-in for the maker's shared library: the application's settings, as ConfigurationManager gives them.
using System.Collections.Specialized;
using System.Configuration;

namespace ValriTix.Shared.Interfaces
{
    public interface IConfigurationManager
    {
        ConnectionStringSettingsCollection ConnectionStrings { get; }
        NameValueCollection AppSettings { get; }
    }
}
