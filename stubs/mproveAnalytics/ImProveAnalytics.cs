// Stand-in for the maker's analytics library: the engine that runs saved queries. No file brought
// into the build calls a member of it yet; the controllers' calls (GetWhereClause,
// Get...QueryResults) are added with them.
namespace mproveAnalytics
{
    public interface ImProveAnalytics
    {
    }

    public class mProveAnalytics : ImProveAnalytics
    {
    }
}
