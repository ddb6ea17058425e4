namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One document that the KT search found for an invoice: "barcode;has versions;date scanned".
    /// </summary>
    public class BarcodeLinkViewModel
    {
        public string BARCODE { get; set; }
    }
}
