// Stand-in for the maker's analytics library: the expenses (table eDM10600, approvers in
// eDM10602) that a saved query selects. Fields: Creator, Approver, or a column of eDM10600.
using System.Collections.Generic;
using System.Data.SqlClient;

namespace mproveAnalytics
{
    public partial class mProveAnalytics
    {
        public List<eDM_QueryExpense> GetExpensesQueryResults(List<eDMQueryDetails> details, ref string sql)
        {
            var results = new List<eDM_QueryExpense>();
            using (var connection = new SqlConnection(ConnectionString))
            using (var command = connection.CreateCommand())
            {
                var where = GetWhere(details, command, ExpenseField);
                sql = "SELECT h.eDM_Expense_ID, h.INTERID FROM dbo.eDM10600 h" + (where.Length > 0 ? " WHERE " + where : string.Empty);
                command.CommandText = sql;
                connection.Open();
                using (var reader = command.ExecuteReader())
                {
                    while (reader.Read())
                        results.Add(new eDM_QueryExpense { Document_Number = reader.GetString(0), Company_ID = reader.GetString(1) });
                }
            }
            return results;
        }

        private static string ExpenseField(string field, string condition)
        {
            if (field == "Creator")
                return "h.USERID" + condition;
            if (field == "Approver")
                return "EXISTS (SELECT 1 FROM dbo.eDM10602 a WHERE a.eDM_Expense_ID = h.eDM_Expense_ID AND a.USERID" + condition + ")";
            return "h.[" + field + "]" + condition;
        }
    }
}
