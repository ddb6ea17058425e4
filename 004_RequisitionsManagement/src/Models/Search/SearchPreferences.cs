using System;

namespace RequisitionsManagement.Models.Search
{
    /// <summary>
    /// What a record search asks for: the component (which documents), the document number, the
    /// requester, the date range, the statuses and the amount in a currency. The status names below
    /// give this program's document status (0 draft, 1 rejected, 2 ready for the ERP, 3 in
    /// approval, 4 posted, 5 approved, 6 on hold, 7 awaiting the administrator); a name that has no
    /// status here gives an empty one, which no document has. The search fields that this
    /// program's documents have no column for are taken and not kept.
    /// </summary>
    public class SearchPreferences : IXSearchResult
    {
        public SearchPreferences(string id, string component, string location, string dept, string cat, string requisition,
                                 string requestor, string startRange, string endRange, string searchType,
                                 string nameid, string watcher, string caActivityID, string status,
                                 string submittedBy, string invoice, string glPeriod, string amount,
                                 string invoiceAmount, string vendor, string site, string processFlow, string Level,
                                 string state, string screenSearchName, string srchFor, string plStartRange,
                                 string plEndRange, string dynSearch, string srchLvl, string lob)
        {
            Component = component;
            Requisition = requisition;
            Requestor = requestor;
            StartRange = startRange;
            EndRange = endRange;
            Amount = amount;
            InvoiceAmount = invoiceAmount;
            Dimensions = new string[9];
        }

        public string Component { get; set; }
        public string Requisition { get; set; }
        public string Requestor { get; set; }
        public string StartRange { get; set; }
        public string EndRange { get; set; }
        public string Amount { get; set; }
        public string InvoiceAmount { get; set; }
        public string CurrencyID { get; set; }
        public string OriginalCurrencyID { get; set; }
        public string FunctionalCurrencyID { get; set; }
        public string RolesAsString { get; set; }
        public string[] Dimensions { get; set; }
        public string OrderBy { get; set; }
        public bool IsDefaultSearch { get; set; }
        public string[] Status { get; set; }

        public string ON_HOLD { get { return "6"; } }
        public string OPEN { get { return "0"; } }
        public string APPROVED { get { return "5"; } }
        public string DENIED { get { return "1"; } }
        public string CANCELLED { get { return ""; } }
        public string FULFILLED { get { return "4"; } }
        public string AWAITING_FULFILLMENT { get { return "2"; } }
        public string IN_PROCESSS { get { return "3"; } }
        public string COMPLETED { get { return "4"; } }
        public string REVERSED { get { return ""; } }
        public string REJECTED { get { return "1"; } }
        public string WATCHING { get { return ""; } }
        public string NOT_APPROVED { get { return "3"; } }
        public string ON_PROCESS { get { return "3"; } }
        public string PAID { get { return ""; } }
        public string VOIDED { get { return ""; } }
        public string DELETED { get { return ""; } }
        public string OPEN_APPROVED { get { return "5"; } }
        public string OPEN_DENIED { get { return "1"; } }
        public string AWAITING_REVIEW { get { return "7"; } }
        public string AWAITING_RECON { get { return ""; } }
        public string RECONCILED { get { return ""; } }
        public string UNRECONCILIED { get { return ""; } }

        // As a result row (the expense report's one row): the search itself.
        string IXSearchResult.TransactionId { get { return Requisition; } }
        string IXSearchResult.Status { get { return Status == null ? string.Empty : string.Join(",", Status); } }
        DateTime? IXSearchResult.PostingDate { get { DateTime d; return DateTime.TryParse(StartRange, out d) ? d : (DateTime?)null; } }
        decimal IXSearchResult.Amount { get { decimal a; return decimal.TryParse(Amount, out a) ? a : 0; } }
    }
}
