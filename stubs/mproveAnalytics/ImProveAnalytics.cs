// Stand-in for the maker's analytics library: the engine that runs saved queries. A query is the
// list of its lines (eDMQueryDetails): field lines (FieldName compared with FromString, or between
// From and To values), brackets "(" and ")", joined by each line's link (a closing bracket's link is
// its QueryOperation). It is turned into a parameterised WHERE clause and run on the database view
// named after the result class (DYNAMICSConnectionString).
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Linq;
using System.Linq;
using System.Text;

namespace mproveAnalytics
{
    public interface ImProveAnalytics
    {
        List<eDM_QueryConsolidated> GetConsolidatedQueryResults(List<eDMQueryDetails> details, ref string query);
        List<eDM_QuerySale> GetSalesQueryResults(List<eDMQueryDetails> details, ref string query);
        List<eDM_QuerySalesGP> GetSalesGPQueryResults(List<eDMQueryDetails> details, ref string query);
        List<eDM_QuerySalItem> GetQueryItemSalResults(List<eDMQueryDetails> details, ref string error);
        List<eDM_QueryReceipt> GetReceiptsQueryResults(List<eDMQueryDetails> details, ref string error);
        List<eDM_QueryItem> GetQueryItemResults(List<eDMQueryDetails> details, ref string error);
        List<eDM_QueryExpense> GetExpensesQueryResults(List<eDMQueryDetails> details, ref string query);
        List<eDM_QueryInvoice> GetInvoicedQueryResults(List<eDMQueryDetails> details, ref string query);
        List<eDM_QueryInvoiceToApprove> GetInvoicesToApproveQueryResults(List<eDMQueryDetails> details, ref string error);
        string GetWhereClause(List<eDMQueryDetails> details, ref string query);
        List<eDM_QueryExpItem> GetQueryExpItemResults(List<eDMQueryDetails> details, ref string error);
    }

    public class mProveAnalytics : ImProveAnalytics
    {
        public List<eDM_QueryConsolidated> GetConsolidatedQueryResults(List<eDMQueryDetails> details, ref string query)
        {
            return Run<eDM_QueryConsolidated>(details, ref query);
        }

        public List<eDM_QuerySale> GetSalesQueryResults(List<eDMQueryDetails> details, ref string query)
        {
            return Run<eDM_QuerySale>(details, ref query);
        }

        public List<eDM_QuerySalesGP> GetSalesGPQueryResults(List<eDMQueryDetails> details, ref string query)
        {
            return Run<eDM_QuerySalesGP>(details, ref query);
        }

        public List<eDM_QuerySalItem> GetQueryItemSalResults(List<eDMQueryDetails> details, ref string error)
        {
            return Run<eDM_QuerySalItem>(details, ref error);
        }

        public List<eDM_QueryReceipt> GetReceiptsQueryResults(List<eDMQueryDetails> details, ref string error)
        {
            return Run<eDM_QueryReceipt>(details, ref error);
        }

        public List<eDM_QueryItem> GetQueryItemResults(List<eDMQueryDetails> details, ref string error)
        {
            return Run<eDM_QueryItem>(details, ref error);
        }

        public List<eDM_QueryInvoice> GetInvoicedQueryResults(List<eDMQueryDetails> details, ref string query)
        {
            return Run<eDM_QueryInvoice>(details, ref query);
        }

        /// <summary>The WHERE clause of the lines, with {n} placeholders for the values added to args.</summary>
        internal static string WhereClause(List<eDMQueryDetails> details, List<object> args)
        {
            var sql = new StringBuilder();
            string link = null;
            foreach (var d in details)
            {
                string type = mProveQuery.QueryTypeStr(d.QueryType);
                if (type == ")")
                {
                    sql.Append(")");
                    link = mProveQuery.QueryOperationSTR(d.QueryOperation);
                    continue;
                }
                if (link != null) sql.Append(" " + link + " ");
                link = null;
                if (type == "(")
                {
                    sql.Append("(");
                    continue;
                }
                // the enquiry page's field ("Company ID") is the view's column of that name with underscores
                string column = "[" + d.FieldName.Trim().Replace("]", "").Replace(' ', '_') + "]";
                object from = type == "Date" ? (object)d.FromDate : type == "Decimal" ? (object)d.FromDecimal : d.FromString;
                object to = type == "Date" ? (object)d.ToDate : type == "Decimal" ? (object)d.ToDecimal : d.ToString;
                args.Add(from);
                if (mProveQuery.QueryOperationSTR(d.QueryOperation) == "Between")
                {
                    args.Add(to);
                    sql.Append(column + " BETWEEN {" + (args.Count - 2) + "} AND {" + (args.Count - 1) + "}");
                }
                else
                    sql.Append(column + " = {" + (args.Count - 1) + "}");
                link = mProveQuery.LinkOperationSTR(d.LinkOperation);
            }
            return sql.ToString();
        }

        List<T> Run<T>(List<eDMQueryDetails> details, ref string query)
        {
            var args = new List<object>();
            string where = WhereClause(details, args);
            query = "SELECT * FROM [dbo].[" + typeof(T).Name + "]" + (where == string.Empty ? string.Empty : " WHERE " + where);
            using (var context = new DataContext(ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString))
            {
                return context.ExecuteQuery<T>(query, args.ToArray()).ToList();
            }
        }

        public List<eDM_QueryExpItem> GetQueryExpItemResults(List<eDMQueryDetails> details, ref string error)
        {
            return Run<eDM_QueryExpItem>(details, ref error);
        }

        public List<eDM_QueryExpense> GetExpensesQueryResults(List<eDMQueryDetails> details, ref string query)
        {
            return Run<eDM_QueryExpense>(details, ref query);
        }

        public List<eDM_QueryInvoiceToApprove> GetInvoicesToApproveQueryResults(List<eDMQueryDetails> details, ref string error)
        {
            return Run<eDM_QueryInvoiceToApprove>(details, ref error);
        }

        /// <summary>
        /// The WHERE clause of the lines as text, each value written in as a SQL literal (text quoted,
        /// its quotes doubled): for a procedure that takes the restriction as text (the invoice
        /// approvals' eDM_sp_MarkApprovals_Inv, over the view eDM_QueryInvoiceToApprove).
        /// </summary>
        public string GetWhereClause(List<eDMQueryDetails> details, ref string query)
        {
            var args = new List<object>();
            string where = WhereClause(details, args);
            return string.Format(where, args.Select(Literal).ToArray());
        }

        static string Literal(object value)
        {
            if (value is DateTime) return "'" + ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture) + "'";
            if (value is decimal) return ((decimal)value).ToString(System.Globalization.CultureInfo.InvariantCulture);
            return value == null ? "NULL" : "'" + value.ToString().Replace("'", "''") + "'";
        }
    }
}
