using System;

namespace RequisitionsManagement.Models.Search
{
    /// <summary>A document that a search found: its number, status, date, requester and amount.</summary>
    public interface IXSearchResult
    {
        string TransactionId { get; }
        string Status { get; }
        DateTime? PostingDate { get; }
        string Requestor { get; }
        decimal Amount { get; }
        string CurrencyID { get; }
    }
}
