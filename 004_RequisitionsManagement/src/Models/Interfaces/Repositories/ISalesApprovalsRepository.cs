/*
 * Declares the data-access contract for sales approvals. It mixes three entity shapes:
 * SalesApprovalsHeader_TEMP for pending lines and updates, SalesApprovals for the generic query,
 * lookup, insert and delete, and eDM_sp_ result types for the Direct and workflow calls. Approval
 * flow is exposed through PushTempChanges, SubmitApprovals, ChangeSalesToLastStatus and
 * PushSaleToGP. The sales ID is a string throughout.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ISalesApprovalsRepository
    {
         IEnumerable<SalesApprovalsHeader_TEMP> GetAllLines();
         /// <summary>
         /// GetMyPendingSales returns SalesApprovalsHeader_TEMP entities. The Direct variant
         /// returns eDM_sp_GetMySalesResult rows instead, and the two cannot be used
         /// interchangeably.
         /// </summary>
         IEnumerable<SalesApprovalsHeader_TEMP> GetMyPendingSales(string user);
         IEnumerable<eDM_sp_GetMySalesResult> GetMyPendingSalesDirect(string user);
         /// <summary>
         /// Returns a bool for the outcome, so callers must check the result rather than expect an
         /// exception.
         /// </summary>
         bool PushTempChanges(SalesApprovalsHeader_TEMP saltemp);
         IEnumerable<eDM_sp_InsertSalesAsSOPTransactionResult> PushSaleToGP(string salid);
         /// <summary>
         /// Returns a string, not a status enum or bool, so callers interpret the text themselves.
         /// </summary>
         string ChangeSalesToLastStatus(string salid, string userid);
         IEnumerable<eDM_sp_GetSalesReadyForGPResult> GetReadyForGPSales(string user);
         /// <summary>
         /// The tuple items have no names in the contract. Callers read them as Item1 (int), Item2
         /// (string) and Item3 (bool).
         /// </summary>
         IEnumerable<Tuple<int, string, bool>> GetApprovers(string salid);
         IEnumerable<eDM_sp_SubmitApprovalsSelectionSalesResult> SubmitApprovals(string user);
         /// <summary>
         /// Takes an extra id alongside the user, unlike SubmitApprovals, and returns a separate
         /// result type.
         /// </summary>
         IEnumerable<eDM_sp_SubmitApprovalsSelectionSalesTestResult> SubmitApprovalsTest(string user,string id);
         bool GetApproverOverallApp(string salid, string user);
         IEnumerable<SalesApprovals> Get(
                Expression<Func<SalesApprovals, bool>> filter = null,
                Func<IQueryable<SalesApprovals>, IOrderedQueryable<SalesApprovals>> orderBy = null,
                string includeProperties = ""
            );
         SalesApprovals GetByID(object id);
         void Insert(SalesApprovals entity);
         void Delete(SalesApprovals entityToDelete);
         void Delete(object id);
         /// <summary>
         /// Takes SalesApprovalsHeader_TEMP, not SalesApprovals, so a record from GetByID or Get
         /// cannot be passed here directly.
         /// </summary>
         void Update(SalesApprovalsHeader_TEMP entityToUpdate);
         SalesApprovals CreateInstance();
         void Save();
         SalesApprovals First(Func<SalesApprovals, bool> exp);
    }
}
