using System;

namespace RequisitionsManagement.Models.Search
{
    /// <summary>A requisition or expense (header) that the record search found.</summary>
    public class XSearchResult : IXSearchResult
    {
        public string TransactionId { get; set; }
        public string Status { get; set; }
        public DateTime? PostingDate { get; set; }
        public string Requestor { get; set; }
        public decimal Amount { get; set; }
        public string CurrencyID { get; set; }
    }
}
