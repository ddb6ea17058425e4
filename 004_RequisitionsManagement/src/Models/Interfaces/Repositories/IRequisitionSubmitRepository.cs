/*
 * Declares the data-access contract for RequisitionSubmit records: a filtered and ordered query,
 * key lookup, insert, update, delete, a factory for new instances, and an existence check by
 * requisition ID. Save is a separate member from Insert, Update and Delete, so changing records
 * and persisting them are distinct steps in the contract.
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
    public interface IRequisitionSubmitRepository
    {
        /// <summary>
        /// Named in the negative: a true result means the given requisition ID was not found.
        /// </summary>
        bool notExistsInTable(string reqID);
        IEnumerable<RequisitionSubmit> Get(
                Expression<Func<RequisitionSubmit, bool>> filter = null,
                Func<IQueryable<RequisitionSubmit>, IOrderedQueryable<RequisitionSubmit>> orderBy = null,
                string includeProperties = ""
            );
        RequisitionSubmit GetByID(object id);
        void Insert(RequisitionSubmit entity);
        void Delete(RequisitionSubmit entityToDelete);
        void Delete(object id);
        void Update(RequisitionSubmit entityToUpdate);
        RequisitionSubmit CreateInstance();
        void Save();
        /// <summary>
        /// Takes a compiled delegate, not an expression tree, so its predicate cannot be inspected
        /// by a query provider the way Get's filter can.
        /// </summary>
        RequisitionSubmit First(Func<RequisitionSubmit, bool> exp);
    }
}
