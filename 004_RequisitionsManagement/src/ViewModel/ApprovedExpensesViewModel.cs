using System;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One expense the user requested or approved that went into the ERP, as the approved expenses
    /// list shows it (sorted by any of these property names).
    /// </summary>
    public class ApprovedExpensesViewModel
    {
        public string eDM_Expense_ID { get; set; }
        public string INTERID { get; set; }
        public string COMPANYNAME { get; set; }
        public string USERID { get; set; }
        public string ORIGIN { get; set; }
        public DateTime DOCDATE { get; set; }
        public DateTime APPDATE { get; set; }
        public string GPNUMBER { get; set; }
        public decimal SUBTOTAL { get; set; }
        public string CURRENCY { get; set; }
        public decimal ORSUBTOTAL { get; set; }
        public string EMPLNAME { get; set; }
        public string ATTCH { get; set; }
        public string CMNTS { get; set; }
        public int STATUS { get; set; }
    }
}
