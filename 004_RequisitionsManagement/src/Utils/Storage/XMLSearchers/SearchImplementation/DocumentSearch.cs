/*
 * Searches one header table, named with its key column when the searcher is made, by the filters
 * of a search. Where turns each filter that is set and parses into one condition and joins them
 * with AND. It appends each condition's value to a list and writes a numbered placeholder in its
 * place. DoSearch and GetRecordCount each start a fresh list, so the placeholders count from {0}
 * and match, by position, the array given to ExecuteQuery. Both use the same conditions, so the
 * count agrees with the rows the search returns.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Search;

namespace RequisitionsManagement.Utils.Storage.XMLSearchers.SearchImplementation
{
    /// <summary>
    /// Searches the documents of one header table by what a search asks for: the number holding the
    /// text, the requester, the document date range, the statuses, and the amount (in the
    /// functional currency, or else the originating amount in the search's currency); each found
    /// document with its originating amount and currency, in number order.
    /// </summary>
    public class DocumentSearch
    {
        private readonly string _table;
        private readonly string _key;

        public DocumentSearch(string table, string key)
        {
            _table = table;
            _key = key;
        }

        public List<IXSearchResult> DoSearch(SearchPreferences preferences)
        {
            var values = new List<object>();
            string sql = "SELECT RTRIM([" + _key + "]) AS [TransactionId], CAST([Status] AS varchar(2)) AS [Status], [DOCDATE] AS [PostingDate], " +
                         "RTRIM([USERID]) AS [Requestor], [ORSUBTOT] AS [Amount], RTRIM([CURNCYID]) AS [CurrencyID] FROM [dbo].[" + _table + "]" +
                         Where(preferences, values) + " ORDER BY [" + _key + "]";
            return new eDM_eConnect().ExecuteQuery<XSearchResult>(sql, values.ToArray()).Cast<IXSearchResult>().ToList();
        }

        public int GetRecordCount(SearchPreferences preferences)
        {
            var values = new List<object>();
            return new eDM_eConnect().ExecuteQuery<int>("SELECT COUNT(*) FROM [dbo].[" + _table + "]" + Where(preferences, values), values.ToArray()).Single();
        }

        private string Where(SearchPreferences preferences, List<object> values)
        {
            // Each value becomes the next placeholder: with a requisition text and a requestor
            // set, the LIKE gets {0} and the USERID test gets {1}.
            Func<object, string> p = v => { values.Add(v); return "{" + (values.Count - 1) + "}"; };
            var where = new List<string>();
            if (!string.IsNullOrEmpty(preferences.Requisition))
                where.Add("[" + _key + "] LIKE " + p("%" + preferences.Requisition.Trim() + "%"));
            if (!string.IsNullOrEmpty(preferences.Requestor))
                where.Add("[USERID] = " + p(preferences.Requestor.Trim()));
            DateTime date;
            // The start date is parsed in the server's current culture, and any time it carries is
            // kept; text that does not parse drops this bound.
            if (DateTime.TryParse(preferences.StartRange, out date))
                where.Add("[DOCDATE] >= " + p(date));
            if (DateTime.TryParse(preferences.EndRange, out date))
                where.Add("[DOCDATE] < " + p(date.Date.AddDays(1)));
            if (preferences.Status != null)
            {
                int code;
                // Texts that are not whole numbers are skipped, and duplicates are removed by
                // text, so "1" and "01" both stay.
                var codes = preferences.Status.Where(s => int.TryParse(s, out code)).Distinct().Select(s => p(int.Parse(s))).ToList();
                where.Add(codes.Count == 0 ? "1 = 0" : "[Status] IN (" + string.Join(", ", codes) + ")");
            }
            decimal amount;
            // The invariant culture makes the point the decimal sign whatever the server's
            // culture; an amount that does not parse adds no amount test.
            if (decimal.TryParse(preferences.Amount, NumberStyles.Number, CultureInfo.InvariantCulture, out amount))
            {
                if (string.IsNullOrEmpty(preferences.CurrencyID) || preferences.CurrencyID == preferences.FunctionalCurrencyID)
                    where.Add("[SUBTOTAL] = " + p(amount));
                else
                    where.Add("[ORSUBTOT] = " + p(amount) + " AND [CURNCYID] = " + p(preferences.CurrencyID));
            }
            // With no filter set, the query reads every row of the table.
            return where.Count == 0 ? string.Empty : " WHERE " + string.Join(" AND ", where);
        }
    }
}
