/*
 * Holds the requisition list's column headers for the view. Each column is a label string paired
 * with a bool of the same name ending in V. The class only holds these values and sets none of
 * them itself, so every pair starts as null and false until the code filling it assigns both.
 */
namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// The requisition list's column headers: each column's label and whether it is shown.
    /// </summary>
    public class RequisitionSetupHdrViewModel
    {
        public string RequisitionNo { get; set; }
        public bool RequisitionNoV { get; set; }
        public string CreditorName { get; set; }
        public bool CreditorNameV { get; set; }
        public string ItemNumber { get; set; }
        public bool ItemNumberV { get; set; }
        public string GLDescription { get; set; }
        public bool GLDescriptionV { get; set; }
        public string Requestor { get; set; }
        public bool RequestorV { get; set; }
        public string CompanyID { get; set; }
        public bool CompanyIDV { get; set; }
        public string CompanyName { get; set; }
        public bool CompanyNameV { get; set; }
        public string DateReq { get; set; }
        public bool DateReqV { get; set; }
        public string Currency { get; set; }
        public bool CurrencyV { get; set; }
        public string TotalCost { get; set; }
        public bool TotalCostV { get; set; }
        public string CreditorID { get; set; }
        public bool CreditorIDV { get; set; }
        public string ItemDescription { get; set; }
        public bool ItemDescriptionV { get; set; }
        public string GLCode { get; set; }
        public bool GLCodeV { get; set; }
        /// <summary>
        /// Approve and Reject are columns too, each with a label and a V flag like the data
        /// columns.
        /// </summary>
        public string Approve { get; set; }
        public bool ApproveV { get; set; }
        public string Reject { get; set; }
        public bool RejectV { get; set; }
        /// <summary>
        /// Held as a string like every other label here, even though the column it heads is about
        /// decimal places.
        /// </summary>
        public string DecPlacesCurr { get; set; }
        public bool DecPlacesCurrV { get; set; }
        public string AttachmentURL { get; set; }
        public bool AttachmentURLV { get; set; }
        public string CommentCnt { get; set; }
        public bool CommentCntV { get; set; }
    }
}
