/*
 * Wraps a LINQ to SQL data context for requisition approval records. Most methods pass a user or
 * requisition id to a stored procedure on the context and return its rows, and some map those rows
 * to RequisitionsApprovalsTEMP through the Convert extension. Other methods query the
 * RequisitionApprovals table directly to build approver lists, compare approval counts, or copy
 * fields onto matching rows. The same context instance is handed to the GenericRepository base and
 * also stored here. Update only changes entities the context tracks and does not call
 * SubmitChanges itself.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Text;
using RequisitionsManagement.ExtensionMethods;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.DAL
{
    public class RequisitionApprovalsRepository : GenericRepository<RequisitionApprovals>, IRequisitionApprovalsRepository
    {
        public RequisitionApprovalsRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }


        public RequisitionsApprovalsTEMP GetMyPendingRequisitionsById(string user,string requisitionId)
        {
            // Only the first row the procedure returns is used, and it is mapped to the approval
            // model.
            return context.eDM_sp_GetMyRequisitionById(user, requisitionId)
                .FirstOrDefault()
                    .Convert();
        }


        public IEnumerable<RequisitionsApprovalsTEMP> GetMyPendingRequisitions(string user)
        {
            // Select is deferred, so Convert runs per row only when the caller enumerates the
            // result, and a LINQ to SQL procedure result can be enumerated only once.
            IEnumerable<RequisitionsApprovalsTEMP> req = context.eDM_sp_GetMyPendingRequisitions(user).Select(myReq => myReq.Convert());
            return req;
        }

        public int GetMyNumberOfPendingRequisitions(string user)
        {
            return context.eDM_sp_GetNumberOfMyPendingRequisitions(user);    
        }
          
        public RequisitionsApprovalsTEMP GetMyRequisitionToApprove(string userId,string requisitionId)
        {
            return context.eDM_sp_GetMyRequisitionToApprove(userId,requisitionId)
                            .FirstOrDefault()
                                .Convert();
        }

        public IEnumerable<eDM_sp_GetMyRequisitionsResult> GetMyPendingRequisitionsDirect(string user)
        {
           // The user id is trimmed before the call, and ToList materializes the rows so the
           // returned list can be enumerated repeatedly; the identity Select changes nothing.
           var result = context.eDM_sp_GetMyRequisitions(user.Trim())
                                                .Select(requisitions => requisitions)
                                                    .ToList();
            return result;
        }

        public IEnumerable<eDM_sp_InsertRequisitionsAsPOPTransactionResult> PushRequisitionToGP(string reqid)
        {
           // The result is returned unmaterialized, so the procedure's rows are read when the
           // caller enumerates them.
           return context.eDM_sp_InsertRequisitionsAsPOPTransaction(reqid.Trim());
        }

        public string ChangeRequisitionToLastStatus(string reqid,string userid)
        {
            string updated = string.Empty;
            // The procedure writes its result into updated through the ref parameter; if it leaves
            // it unchanged, the empty string is returned.
            context.eDM_sp_ChangeToLastStatus(reqid, userid, ref updated);
            return updated;
        }


        public IEnumerable<eDM_sp_GetRequisitionsReadyForGPResult> GetReadyForGPRequisitions(string user)
        {
            return context.eDM_sp_GetRequisitionsReadyForGP(user.Trim());
        }


        /// <summary>
        /// Returns one (approval order, trimmed user id, approved) tuple per distinct order and
        /// user pair, in ApprovalsOrder order. For example, rows (1,"U1 ",APPROVED),
        /// (1,"U1",pending), (2,"U2",pending) give (1,"U1",true), (2,"U2",false). The second row is
        /// dropped because its trimmed pair repeats, so the flag comes from the first row of each
        /// pair.
        /// </summary>
        public IEnumerable<Tuple<int,string,bool>> GetApprovers(string reqid)
        {
            var approvers = new List<Tuple<int,string,bool>>();
            var approversFilter = new List<Tuple<int, string>>();

            // Both ids are trimmed so that space-padded values still match.
            var sortedApps = context.RequisitionApprovals.Where(app => app.eDM_Requisition_ID.Trim() == reqid.Trim()).OrderBy(x => x.ApprovalsOrder);
            
            foreach (var app in sortedApps)
            {
                var currentApp = new Tuple<int,string,bool>(app.ApprovalsOrder,  app.USERID.Trim(), (app.Status == (int)RequisitionStatus.APPROVED));
                // Tuple compares by value, so Contains finds a pair added earlier; this is a
                // linear scan for each row.
                if (!approversFilter.Contains(new Tuple<int, string>(app.ApprovalsOrder, app.USERID.Trim()))){
                    approvers.Add(currentApp);
                    approversFilter.Add(new Tuple<int, string>(app.ApprovalsOrder, app.USERID.Trim()));
                }
            }
            
            return approvers;
        }



        public IEnumerable<eDM_sp_SubmitApprovalsSelectionResult> SubmitApprovals(string user)
        {
            return context.eDM_sp_SubmitApprovalsSelection(user);
        }


        public IEnumerable<eDM_sp_SubmitApprovalsSelectionTestResult> SubmitApprovalsTest(string user, string id)
        {
            return context.eDM_sp_SubmitApprovalsSelectionTest(user,id);
        }


        /// <summary>
        /// True when the number of the user's rows on the requisition equals the number of distinct
        /// list ids on it. With lists A and B and one user row on each, 2 equals 2 and the result
        /// is true; with only one user row it is false. Only the counts are compared, not which
        /// lists the rows belong to.
        /// </summary>
        public bool GetApproverOverallApp(string reqid, string user)
        {

            var listOfApps = context.RequisitionApprovals.Where(
                app => app.eDM_Requisition_ID.Trim() == reqid.Trim()
                    ).Select(app => app.eDM_List_ID)
                     .Distinct()
                     .OrderBy(name => name);

            var currentUserApps = context.RequisitionApprovals.Where(
                app => app.eDM_Requisition_ID.Trim() == reqid.Trim() &&
                    app.USERID.Trim() == user.Trim());

            // Each Count call runs its own query against the database.
            if (listOfApps.Count() == currentUserApps.Count())
                return true;
            else
                return false;
        }


        public void Update(RequisitionsApprovalsTEMP entityToUpdate)
        {
            // The ids are matched exactly without trimming, unlike the other queries here, and
            // every matching row is overwritten with the fields of entityToUpdate.
            IQueryable<RequisitionApprovals> reqApprovals = context.RequisitionApprovals.Where(req => req.USERID == entityToUpdate.USERID && req.eDM_Requisition_ID == entityToUpdate.eDM_Requisition_ID 
                && req.ApprovalsOrder == entityToUpdate.ApprovalsOrder);
             
                foreach (var approval in reqApprovals)
                    {
                        if (approval != null)
                        {
                            approval.INTERID = entityToUpdate.INTERID;
                            approval.ApprovalsOrder = entityToUpdate.ApprovalsOrder;
                            approval.Approved = entityToUpdate.Approved;
                            approval.eDM_Approval_Hold = entityToUpdate.eDM_Approval_Hold;
                            approval.eDM_List_ID = entityToUpdate.eDM_List_ID;
                            approval.eDM_Received_Date = entityToUpdate.eDM_Received_Date;
                            approval.Processed = entityToUpdate.Processed;
                            approval.eDM_Requisition_ID = entityToUpdate.eDM_Requisition_ID;
                            approval.Rejected = entityToUpdate.Rejected;
                            approval.USERID = entityToUpdate.USERID;
                            approval.Requestor = entityToUpdate.Requestor;
                            approval.TotalPrice = entityToUpdate.TotalPrice;
                            approval.Visible = entityToUpdate.Visible;
                        }
                    }
        }
    }

   
}
