/*
 * Declares the contract for the approval workflow over requisitions. It covers reading a user's
 * pending approvals in several forms, counting them, submitting approvals, listing approvers,
 * reverting a requisition to its last status, and PushRequisitionToGP. Generic members cover
 * RequisitionApprovals, except Update, which takes a RequisitionsApprovalsTEMP, the type that
 * GetMyPendingRequisitions and GetMyRequisitionToApprove return.
 */
#region SYSTEM

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

#endregion
#region LIB
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Common;
#endregion

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IRequisitionApprovalsRepository
    {

        

        RequisitionsApprovalsTEMP GetMyPendingRequisitionsById(string user, string requisitionId);
        IEnumerable<RequisitionsApprovalsTEMP> GetMyPendingRequisitions(string user);

        /// <summary>
        /// Returns just the count, without the rows that GetMyPendingRequisitions returns.
        /// </summary>
        Int32 GetMyNumberOfPendingRequisitions(string user);

        IEnumerable<Models.DAL.eDM_sp_GetMyRequisitionsResult> GetMyPendingRequisitionsDirect(string user);

        IEnumerable<eDM_sp_InsertRequisitionsAsPOPTransactionResult> PushRequisitionToGP(string reqid);

        String ChangeRequisitionToLastStatus(string reqid, string userid);

        IEnumerable<eDM_sp_GetRequisitionsReadyForGPResult> GetReadyForGPRequisitions(string user);


        /// <summary>
        /// Each tuple holds an Int32, a String and a Boolean per approver; the parts are unnamed,
        /// so their meaning is not fixed by this interface.
        /// </summary>
        IEnumerable<Tuple<Int32, String, Boolean>> GetApprovers(string reqid);
        IEnumerable<eDM_sp_SubmitApprovalsSelectionResult> SubmitApprovals(string user);

        /// <summary>
        /// Takes an id in addition to the user, unlike SubmitApprovals, and returns its own result
        /// type.
        /// </summary>
        IEnumerable<eDM_sp_SubmitApprovalsSelectionTestResult> SubmitApprovalsTest(string user, string id);
        
        Boolean GetApproverOverallApp(string reqid, string user);





        IEnumerable<RequisitionApprovals> Get(Expression<Func<RequisitionApprovals, bool>> filter = null, Func<IQueryable<RequisitionApprovals>, IOrderedQueryable<RequisitionApprovals>> orderBy = null, string includeProperties = "");
        RequisitionApprovals GetByID(Object id);
        void Insert(RequisitionApprovals entity);
        void Delete(RequisitionApprovals entityToDelete);
        void Delete(Object id);
        void Update(RequisitionsApprovalsTEMP entityToUpdate);
        RequisitionApprovals CreateInstance();
        void Save();
        RequisitionApprovals First(Func<RequisitionApprovals, bool> exp);

        /// <summary>
        /// Takes the user and requisition IDs in the same order as GetMyPendingRequisitionsById and
        /// returns the same type.
        /// </summary>
        RequisitionsApprovalsTEMP GetMyRequisitionToApprove(string userId, string requisitionId);
        
    }
}
