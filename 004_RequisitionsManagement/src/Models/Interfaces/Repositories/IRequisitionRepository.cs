/*
 * Declares the contract for requisition headers across their life: getting new IDs, inserting and
 * updating, submitting, tax calculation, budget checks, readiness checks and copying. It also
 * provides per-user lists of in-progress, saved and approved requisitions and several views of PO
 * links. Generic query, lookup, delete, save and First members round it out.
 */
#region SYSTEM

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

#endregion
#region LIB
#endregion

using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Common;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IRequisitionRepository
    {
        Requisition GetByID(Object id);

        Boolean IsRequisitionDraft(string reqid);

        String CopyRequisition(string requisitionid, string ponumber, string userid);

        IEnumerable<Requisition> GetRequisitionsInProgress(string userid);

        IEnumerable<Requisition> GetSavedRequisitions(string userid);

        IEnumerable<Requisition> GetApprovedRequisitions(string userid);

        IEnumerable<eDM_sp_GetMyApprovedRequisitionsResult> GetApprovedRequisitionsDirect(string userid);

        IEnumerable<RequisitionsPOPLink> GetPOLinks();


        /// <summary>
        /// Returns plain objects rather than RequisitionsPOPLink, so callers get no compile-time
        /// type for the items.
        /// </summary>
        IEnumerable<Object> GetDistinctPOLinks();

        IEnumerable<eDM_sp_GetPOLinksResult> GetPOLinksCreator();

        String GetNextID();

        /// <summary>
        /// Overload of GetNextID that also takes the user; both return the ID as a string.
        /// </summary>
        String GetNextID(string user);

        void Insert(Requisition entity);

        void Update(Requisition entityToUpdate);
        
        void Submit(string requisitionid);

        /// <summary>
        /// Variant of Submit that adds an Int32 option and the user; the option values are not
        /// defined here.
        /// </summary>
        void SubmitwithOptions(string requisitionid, Int32 option, string user);

        void CalculateTaxes(string requisitionid);

        IEnumerable<Models.DAL.eDM_sp_CheckBudgetLimitsResult> CheckBudgetLimits(string requisitionid);
        /// <summary>
        /// Shares CheckBudgetLimits' parameter and result type, so either can be called from the
        /// same call site.
        /// </summary>
        IEnumerable<Models.DAL.eDM_sp_CheckBudgetLimitsResult> CheckBudgetLimitsMock(string requisitionid);

        Boolean IsRequisitionReadyToProcess(string requisitionid);


        void preEmaildelete(string user);
        /// <summary>
        /// The Int32 type argument selects what is counted for the user; its values are not defined
        /// here.
        /// </summary>
        Int32 getCount(string user, Int32 type);

        IEnumerable<Requisition> Get(Expression<Func<Requisition, bool>> filter = null, Func<IQueryable<Requisition>, IOrderedQueryable<Requisition>> orderBy = null, string includeProperties = "");
        void Delete(Requisition entityToDelete);
        void Delete(Object id);
        Requisition CreateInstance();
        void Save();
        Requisition First(Func<Requisition, bool> exp);
    }
}
