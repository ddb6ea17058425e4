namespace RequisitionsManagement.Models
{
    /// <summary>
    /// The document types of an invoice as the invoice views name them (DocumentType).
    /// </summary>
    public static class INV
    {
        public const string Invoice = "Invoice";
        public const string InvoiceShipment = "Shipment/Invoice";
        public const string DocumentReturn = "Return";
        public const string CreditMemo = "Credit Memo";
        public const string CreditNote = "Credit Note";
    }
}
