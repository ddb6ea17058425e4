using System;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One expense line waiting for the finance approval (the tax check), as the finance grid
    /// shows and sorts it; ID is expense_line_company.
    /// </summary>
    public class FinanceApprovalLineViewModel
    {
        public string ID { get; set; }
        public string eDM_Expense_ID { get; set; }
        public int ORD { get; set; }
        public string eDM_ExpenseType_ID { get; set; }
        public DateTime EXPDATE { get; set; }
        public decimal EXTDCOST { get; set; }
        public string USERID { get; set; }
        public decimal TaxAmount { get; set; }
        public string TaxDetail { get; set; }
        public int DECPLCUR { get; set; }
        public bool Approved { get; set; }
        public bool Rejected { get; set; }
    }
}
