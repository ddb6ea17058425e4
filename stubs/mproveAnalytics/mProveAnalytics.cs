// Stand-in for the maker's analytics library: the WHERE clause of a saved query, built from its
// lines in order, each value a parameter of the command.
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.SqlClient;
using System.Text;

namespace mproveAnalytics
{
    public partial class mProveAnalytics
    {
        private static string ConnectionString
        {
            get { return ConfigurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString; }
        }

        private static string GetWhere(List<eDMQueryDetails> details, SqlCommand command, Func<string, string, string> field)
        {
            var where = new StringBuilder();
            string link = null;
            foreach (var line in details)
            {
                if (line.QueryType == mProveQuery.QueryTypeShort(")"))
                {
                    where.Append(")");
                    link = line.LinkOperation == 1 ? " OR " : " AND ";
                    continue;
                }
                if (link != null)
                    where.Append(link);
                link = null;
                if (line.QueryType == mProveQuery.QueryTypeShort("("))
                {
                    where.Append("(");
                    continue;
                }
                var name = line.FieldName.Trim();
                foreach (var c in name)
                    if (!char.IsLetterOrDigit(c) && c != '_')
                        throw new ArgumentException("Field name " + name);
                object from = line.FromString, to = line.ToString;
                if (line.QueryType == mProveQuery.QueryTypeShort("Date"))
                {
                    from = line.FromDate;
                    to = line.ToDate;
                }
                else if (line.QueryType == mProveQuery.QueryTypeShort("Decimal"))
                {
                    from = line.FromDecimal;
                    to = line.ToDecimal;
                }
                var p = "@p" + command.Parameters.Count;
                command.Parameters.AddWithValue(p, from ?? string.Empty);
                string condition;
                if (line.QueryOperation == (short)QueryOperation.Between)
                {
                    command.Parameters.AddWithValue(p + "b", to ?? string.Empty);
                    condition = " BETWEEN " + p + " AND " + p + "b";
                }
                else
                    condition = " = " + p;
                where.Append(field(name, condition));
                link = line.LinkOperation == 1 ? " OR " : " AND ";
            }
            return where.ToString();
        }
    }
}
