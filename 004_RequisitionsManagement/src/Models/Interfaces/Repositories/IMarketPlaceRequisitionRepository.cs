/*
 * Declares a repository contract over Requisition records. It pairs the generic entity members
 * (query, lookup, insert, update, delete, save, First) with two calls that build a requisition and
 * add lines to it. Both of those report success as a bool and hand back error text through a ref
 * string.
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
    public interface IMarketPlaceRequisitionRepository
    {
        /// <summary>
        /// requisitionID is passed by ref so the method can hand an ID back to the caller;
        /// InsertRequisitionLine takes a requisition ID as its first argument.
        /// </summary>
        bool CreateRequisition(string user, ref string requisitionID, ref string errMessage);
        bool InsertRequisitionLine(string requisitionID, string vendorID, string itemNumber, string itemDescription, string currencyID, decimal quantity, string uom, decimal unitPrice, ref string errMessage);
        IEnumerable<Requisition> Get(Expression<Func<Requisition, bool>> filter = null, Func<IQueryable<Requisition>, IOrderedQueryable<Requisition>> orderBy = null, string includeProperties = "");
        Models.DAL.Requisition GetByID(Object id);
        void Insert(Requisition entity);
        void Delete(Requisition entityToDelete);
        void Delete(Object id);
        void Update(Requisition entityToUpdate);
        Requisition CreateInstance();
        void Save();
        /// <summary>
        /// First takes a plain delegate, not an expression tree like Get's filter.
        /// </summary>
        Requisition First(Func<Requisition, bool> exp);
    }
}
