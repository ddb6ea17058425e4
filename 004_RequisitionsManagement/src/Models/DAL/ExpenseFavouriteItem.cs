using System;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// A favourite expense line under the names of the expense screen's favourites grid (the names
    /// its item search gives the same columns): a line made from it is dated today.
    /// </summary>
    public partial class ExpenseFavouriteItem
    {
        public string Expense_Type_ID { get { return eDM_ExpenseType_ID; } }
        public string Requisitioner { get { return USERID; } }
        public string Description { get { return DSCRIPTN; } }
        public string Cost_Category { get { return PACOSTCATID; } }
        public string Project_Number { get { return PAPROJNUMBER; } }
        public DateTime Document_Date { get { return DateTime.Today; } }
        public decimal Document_Amount { get { return EXTDCOST; } }
        public string GLCode { get { return ACTINDX.ToString(); } }
        public string Currency_ID { get { return CURNCYID == null ? null : CURNCYID.Trim(); } }
        public int? USERDEFINT1 { get { return User_Defined_Int01; } }
        public DateTime USERDEFDAT1 { get { return USRDAT01.GetValueOrDefault(); } }
        public short? USERDEFCHK1 { get { return User_Defined_Chk01; } }
        public int? USERDEFINT2 { get { return User_Defined_Int02; } }
        public DateTime USERDEFDAT2 { get { return USRDAT02.GetValueOrDefault(); } }
        public short? USERDEFCHK2 { get { return User_Defined_Chk02; } }
    }
}
