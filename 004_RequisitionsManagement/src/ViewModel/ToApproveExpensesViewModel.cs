using System;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One expense waiting for the user's approval (or the administrator's final approval), as the
    /// approvals grid shows and sorts it.
    /// </summary>
    public class ToApproveExpensesViewModel
    {
        public string eDM_Expense_ID { get; set; }
        public string Requestor { get; set; }
        public string COMPANYNAME { get; set; }
        public DateTime DOCDATE { get; set; }
        public string CURRENCY { get; set; }
        public decimal TotalPrice { get; set; }
        public decimal DECPLCUR { get; set; }
        public string ATTCH { get; set; }
        public string CMNTS { get; set; }
        public bool Approved { get; set; }
        public bool Rejected { get; set; }
    }
}
