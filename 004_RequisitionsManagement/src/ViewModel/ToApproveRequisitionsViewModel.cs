using System;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One requisition line waiting for the user's approval, as the approvals grid shows and sorts
    /// it.
    /// </summary>
    public class ToApproveRequisitionsViewModel
    {
        public string eDM_Requisition_ID { get; set; }
        public string CreditorID { get; set; }
        public string CreditorName { get; set; }
        public string ItemNumber { get; set; }
        public string ItemDescription { get; set; }
        public string GLCode { get; set; }
        public string GLDescription { get; set; }
        public string Requestor { get; set; }
        public string CompanyID { get; set; }
        public string COMPANYNAME { get; set; }
        /// <summary>
        /// Not nullable, so a row whose date was never set carries DateTime.MinValue, which sorts
        /// before every real date.
        /// </summary>
        public DateTime RequiredDate { get; set; }
        public string CURRENCY { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal OrTotPrice { get; set; }
        public decimal DECPLCUR { get; set; }
        public string ATTCH { get; set; }
        public string CMNTS { get; set; }
        /// <summary>
        /// Approved and Rejected are separate flags. A row can carry both, or neither while it
        /// waits.
        /// </summary>
        public bool Approved { get; set; }
        public bool Rejected { get; set; }
    }
}
