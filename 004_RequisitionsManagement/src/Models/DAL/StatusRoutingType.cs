namespace RequisitionsManagement.Models
{
    /// <summary>
    /// The invoice series whose approve and reject ticks the invoice list clears for the user when
    /// it opens (as a failed submit clears them): payables invoices (4) and purchasing invoices (12).
    /// </summary>
    public enum StatusRoutingType
    {
        ToApprove = 4,
        Queried = 12
    }
}
