// Stand-in for the maker's analytics library: one expense that a saved query selects
// (its number and its company), as the expense screens read it.
namespace mproveAnalytics
{
    public class eDM_QueryExpense
    {
        public string Document_Number { get; set; }

        public string Company_ID { get; set; }
    }
}
