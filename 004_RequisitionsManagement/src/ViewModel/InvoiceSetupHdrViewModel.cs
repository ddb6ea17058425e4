/*
 * Holds the header of each invoice list column as a pair: a string with the column's label and a
 * bool of the same name with V added. The caller sets both, and the class only stores them.
 */
namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// The invoice list's column headers: each column's label and whether it is shown.
    /// </summary>
    public class InvoiceSetupHdrViewModel
    {
        /// <summary>
        /// Each pair is independent: a label may be set while its column's flag is false, and
        /// nothing here ties one to the other.
        /// </summary>
        public string VoucherNo { get; set; }
        public bool VoucherNoV { get; set; }
        public string CreditorName { get; set; }
        public bool CreditorNameV { get; set; }
        public string DocNo { get; set; }
        public bool DocNoV { get; set; }
        public string GLDescription { get; set; }
        public bool GLDescriptionV { get; set; }
        public string CompanyID { get; set; }
        public bool CompanyIDV { get; set; }
        public string CompanyName { get; set; }
        public bool CompanyNameV { get; set; }
        public string DocDate { get; set; }
        public bool DocDateV { get; set; }
        public string Currency { get; set; }
        public bool CurrencyV { get; set; }
        public string TotalCost { get; set; }
        public bool TotalCostV { get; set; }
        public string CreditorID { get; set; }
        public bool CreditorIDV { get; set; }
        public string GLCode { get; set; }
        public bool GLCodeV { get; set; }
        public string Approve { get; set; }
        public bool ApproveV { get; set; }
        public string Reject { get; set; }
        public bool RejectV { get; set; }
        public string DecPlacesCurr { get; set; }
        public bool DecPlacesCurrV { get; set; }
        public string CommentCnt { get; set; }
        public bool CommentCntV { get; set; }
    }
}
