// Stand-in for the maker's analytics library: the operations a line of a saved query applies to
// its field (the short a query line stores as QueryOperation).
namespace mproveAnalytics
{
    public enum QueryOperation
    {
        Equals = 0,
        Between = 1
    }
}
