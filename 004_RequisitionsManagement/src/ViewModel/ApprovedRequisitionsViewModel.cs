using System;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One line of a requisition the user asked for or approved that went into a purchase order,
    /// as the approved requisitions grid shows and sorts it.
    /// </summary>
    public class ApprovedRequisitionsViewModel
    {
        public string eDM_Requisition_ID { get; set; }
        public string INTERID { get; set; }
        public string CompanyID { get; set; }
        public string COMPANYNAME { get; set; }
        public string USERID { get; set; }
        public string ORIGIN { get; set; }
        public DateTime DOCDATE { get; set; }
        public DateTime APPDATE { get; set; }
        public string PONUMBER { get; set; }
        public decimal SUBTOTAL { get; set; }
        public decimal ORSUBTOTAL { get; set; }
        public string CURRENCY { get; set; }
        public string ATTCH { get; set; }
        public string CMNTS { get; set; }
        public string CreditorID { get; set; }
        public string CreditorName { get; set; }
        public string ItemNumber { get; set; }
        public string ItemDescription { get; set; }
        public string GLCode { get; set; }
        public string GLDescription { get; set; }
    }
}
