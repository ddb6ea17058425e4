namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// One item of the basket that the market place sends back: becomes a requisition line.
    /// </summary>
    public class MPRequisitionLine
    {
        public string VendorID { get; set; }
        public string ItemNumber { get; set; }
        public string ItemDescription { get; set; }
        public string Currency { get; set; }
        public decimal Quantity { get; set; }
        public string UnitOfMeasure { get; set; }
        public decimal UnitPrice { get; set; }
    }
}
