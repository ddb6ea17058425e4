/*
 * Declares the contract for internal comments on requisitions, keyed by requisition ID and comment
 * ID. It offers keyed lookup, insert, a per-requisition count, an audit-trail insert, and generic
 * query, lookup, update, delete, save and First members. Its members match
 * IRequisitionExternalCommentsRepository apart from InsertAuditTrail.
 */
#region SYSTEM

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using System.Data.Entity.Validation;
#endregion
#region LIB
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Common;
#endregion

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IRequisitionInternalCommentsRepository
    {
        RequisitionInternalComment GetByKey(String requisitionID, Int32 commentID);
        /// <summary>
        /// Returns an untyped object, as in the external comments repository, so callers must cast
        /// it.
        /// </summary>
        object GetCommentsByReqId(string requisitionID);
        void Insert(RequisitionInternalComment entity);
        Int32 GetCommentsCount(string requisitionID);

        /// <summary>
        /// Takes plain text and a user rather than a RequisitionInternalComment, and returns an
        /// Int32 whose meaning is not set by this interface.
        /// </summary>
        Int32 InsertAuditTrail(string requisitionid, string note, string userid);

        IEnumerable<RequisitionInternalComment> Get(Expression<Func<RequisitionInternalComment, bool>> filter = null, Func<IQueryable<RequisitionInternalComment>, IOrderedQueryable<RequisitionInternalComment>> orderBy = null, string includeProperties = "");
        RequisitionInternalComment GetByID(Object id);
        void Delete(RequisitionInternalComment entityToDelete);
        void Delete(Object id);
        void Update(RequisitionInternalComment entityToUpdate);
        RequisitionInternalComment CreateInstance();
        void Save();
        RequisitionInternalComment First(Func<RequisitionInternalComment, bool> exp);
    }
}
