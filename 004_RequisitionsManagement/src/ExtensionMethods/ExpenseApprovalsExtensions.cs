/*
 * Copies an expense approval line into the header row the expense approval screens use. Each call
 * builds a new header object and leaves the source unchanged.
 */
namespace RequisitionsManagement.ExtensionMethods
{
    using RequisitionsManagement.Models;
    using RequisitionsManagement.Models.DAL;

    /// <summary>
    /// Turns an expense approval line into the row the expense approval screens work on.
    /// </summary>
    public static class ExpenseApprovalsExtensions
    {
        /// <summary>
        /// Calling this on a null approval throws NullReferenceException at the first property
        /// read, because an extension method has no null check of its own.
        /// </summary>
        public static ExpensesApprovalsHeader_TEMP Convert(this ExpenseApprovals approval)
        {
            // The source's ORD goes into the header's Ord. All fifteen assignments map fields of
            // the same name, so a field added to both types must be added here by hand.
            return new ExpensesApprovalsHeader_TEMP
            {
                eDM_Expense_ID = approval.eDM_Expense_ID,
                Ord = approval.ORD,
                ApprovalsOrder = approval.ApprovalsOrder,
                eDM_List_Order = approval.eDM_List_Order,
                USERID = approval.USERID,
                eDM_List_ID = approval.eDM_List_ID,
                eDM_Approval_Hold = approval.eDM_Approval_Hold,
                Requestor = approval.Requestor,
                TotalPrice = approval.TotalPrice,
                INTERID = approval.INTERID,
                Approved = approval.Approved,
                Rejected = approval.Rejected,
                Processed = approval.Processed,
                eDM_Received_Date = approval.eDM_Received_Date,
                Visible = approval.Visible
            };
        }
    }
}
