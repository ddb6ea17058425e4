using System;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One sale waiting for the user's approval, as the approvals list shows it (sorted by any of
    /// these property names).
    /// </summary>
    public class ToApproveSalesViewModel
    {
        public string eDM_Sales_ID { get; set; }
        public string Requestor { get; set; }
        public string COMPANYNAME { get; set; }
        public string CUSTNMBR { get; set; }
        public string CUSTPONO { get; set; }
        public DateTime DOCDATE { get; set; }
        public string CURRENCY { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal OrigTotPrice { get; set; }
        public decimal DECPLCUR { get; set; }
        public string ATTCH { get; set; }
        public string CMNTS { get; set; }
        public bool Approved { get; set; }
        public bool Rejected { get; set; }
        public string ACTNUMST { get; set; }
        public string ACTDESCR { get; set; }
    }
}
