// Stand-in for the maker's analytics library: the engine that runs saved queries over the
// program's database (connection string DYNAMICSConnectionString). A query is its lines in order:
// "(" and ")" lines, and field lines (a named field, an operation, values) joined by each line's
// AND/OR; the values go to the database as parameters.
using System.Collections.Generic;

namespace mproveAnalytics
{
    public interface ImProveAnalytics
    {
        List<eDM_QueryExpense> GetExpensesQueryResults(List<eDMQueryDetails> details, ref string sql);
    }

    public partial class mProveAnalytics : ImProveAnalytics
    {
    }
}
