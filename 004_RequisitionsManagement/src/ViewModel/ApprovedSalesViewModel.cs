using System;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One approved sale (or, for the finance view, one sales document of the ERP) as the approved
    /// sales list shows it (sorted by any of these property names).
    /// </summary>
    public class ApprovedSalesViewModel
    {
        public string eDM_Sales_ID { get; set; }
        public string INTERID { get; set; }
        public string COMPANYNAME { get; set; }
        public string USERID { get; set; }
        public string ORIGIN { get; set; }
        public DateTime DOCDATE { get; set; }
        public DateTime APPDATE { get; set; }
        public string SOPNUMBE { get; set; }
        public decimal SUBTOTAL { get; set; }
        public string CURRENCY { get; set; }
        public decimal ORSUBTOTAL { get; set; }
        public string CUSTNAME { get; set; }
        public string ATTCH { get; set; }
        public string CMNTS { get; set; }
        public string ACTNUMST { get; set; }
        public string ACTDESCR { get; set; }
        public int STATUS { get; set; }
    }
}
