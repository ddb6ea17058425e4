/*
 * Copies a sales approval row into the header row the approval lists show. Each call builds a new
 * SalesApprovalsHeader_TEMP from the row and leaves the row unchanged.
 */
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.ExtensionMethods
{
    /// <summary>
    /// Copies a sales approval row into the header row that the approval lists show.
    /// </summary>
    public static class SalesApprovalsExtensions
    {
        /// <summary>
        /// Calling this on a null approval throws NullReferenceException, because the extension
        /// method reads its properties without a null check.
        /// </summary>
        public static SalesApprovalsHeader_TEMP Convert(this SalesApprovals approval)
        {
            // ORD keeps its name here (the expense converter maps it to Ord). The assignment order
            // has no effect because each field is set on its own.
            return new SalesApprovalsHeader_TEMP
            {
                eDM_Sales_ID = approval.eDM_Sales_ID,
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
                Visible = approval.Visible,
                ORD = approval.ORD
            };
        }
    }
}
