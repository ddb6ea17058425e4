/*
 * Three overloads of Convert turn the rows of three requisition approval procedures into the same
 * RequisitionsApprovalsTEMP header. Each overload builds a new header from its row and leaves the
 * row unchanged. The compiler picks the overload from the static type of the receiver, so a row
 * held as object matches none of them.
 */
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.ExtensionMethods
{
    /// <summary>
    /// Copies a row of the requisition approval procedures into the header row that the approval
    /// lists show.
    /// </summary>
    public static class RequisitionApprovalsExtensions
    {
        /// <summary>
        /// Builds the header for a pending-approval row. It assigns fourteen fields of the same
        /// name and has no ORD or Ord field, unlike the expense and sales converters.
        /// </summary>
        public static RequisitionsApprovalsTEMP Convert(this eDM_sp_GetMyPendingRequisitionsResult approval)
        {
            return new RequisitionsApprovalsTEMP
            {
                eDM_Requisition_ID = approval.eDM_Requisition_ID,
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

        /// <summary>
        /// Builds the header from a requisition-by-id row. The body is the same as the pending
        /// overload, so a field added to the header must be added to all three overloads to keep
        /// them alike.
        /// </summary>
        public static RequisitionsApprovalsTEMP Convert(this eDM_sp_GetMyRequisitionByIdResult approval)
        {
            return new RequisitionsApprovalsTEMP
            {
                eDM_Requisition_ID = approval.eDM_Requisition_ID,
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

        /// <summary>
        /// Builds the header from a row to approve, using the same fourteen assignments. A null
        /// receiver throws NullReferenceException at the first property read.
        /// </summary>
        public static RequisitionsApprovalsTEMP Convert(this eDM_sp_GetMyRequisitionToApproveResult approval)
        {
            return new RequisitionsApprovalsTEMP
            {
                eDM_Requisition_ID = approval.eDM_Requisition_ID,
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
