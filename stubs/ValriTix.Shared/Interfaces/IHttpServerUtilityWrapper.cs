// Stand-in for the maker's shared library: maps a site path to a file path.
namespace ValriTix.Shared.Interfaces
{
    public interface IHttpServerUtilityWrapper
    {
        string MapPath(string path);
    }
}
