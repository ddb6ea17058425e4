/*
 * Turns a saved query's stored lines into numbered rows for the enquiry grid. The constructor
 * sorts the details by LineNumber, and GetFormmattedQuery walks that order. It adds one row per
 * stored line and, between lines, a row holding only an operator. OriginatingLine ties every row,
 * operator rows included, back to its stored line.
 */
using System.Collections.Generic;
using System.Linq;
using mproveAnalytics;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// The lines of a saved query in the enquiry grid's form: each stored line in order, followed
    /// by a line with its link to the next one (none after an opening bracket or the last line; a
    /// closing bracket's link is its operation), numbered from 1.
    /// </summary>
    public class QueryViewModel
    {
        private readonly List<eDMQueryDetails> _details;

        public QueryViewModel(List<eDMQueryDetails> details)
        {
            // Sorting here makes the output order independent of the order in which the caller's
            // list arrives.
            _details = details.OrderBy(d => d.LineNumber).ToList();
        }

        public IEnumerable<FormattedFilter> GetFormmattedQuery()
        {
            var lines = new List<FormattedFilter>();
            for (int i = 0; i < _details.Count; i++)
            {
                var d = _details[i];
                string type = mProveQuery.QueryTypeStr(d.QueryType);
                bool bracket = type == "(" || type == ")";
                lines.Add(new FormattedFilter
                {
                    LineNumber = lines.Count + 1,
                    OriginalLine = d.LineNumber,
                    OriginatingLine = d.LineNumber,
                    FieldName = bracket ? type : d.FieldName.Trim(),
                    QueryOperation = bracket ? string.Empty : mProveQuery.QueryOperationSTR(d.QueryOperation),
                    QueryType = type,
                    From = Value(d, type, true),
                    To = Value(d, type, false)
                });
                // Example: stored lines "(", a String filter, ")" give four rows: "(" with no link
                // after it, the filter, its link row, then ")" with none because it is last. Link
                // rows carry OriginalLine -1.
                if (type == "(" || i == _details.Count - 1)
                    continue;
                lines.Add(new FormattedFilter
                {
                    LineNumber = lines.Count + 1,
                    OriginalLine = -1,
                    OriginatingLine = d.LineNumber,
                    FieldName = string.Empty,
                    QueryOperation = type == ")" ? mProveQuery.QueryOperationSTR(d.QueryOperation) : mProveQuery.LinkOperationSTR(d.LinkOperation),
                    QueryType = string.Empty,
                    From = string.Empty,
                    To = string.Empty
                });
            }
            return lines;
        }

        private static string Value(eDMQueryDetails d, string type, bool from)
        {
            switch (type)
            {
                case "Date":
                    // The "/" in this custom format is replaced by the current culture's date
                    // separator.
                    return (from ? d.FromDate : d.ToDate).ToString("dd/MM/yyyy");
                case "Decimal":
                    return (from ? d.FromDecimal : d.ToDecimal).ToString();
                case "String":
                    return (from ? d.FromString : d.ToString) ?? string.Empty;
                // Bracket lines and any other type get empty From and To.
                default:
                    return string.Empty;
            }
        }
    }
}
