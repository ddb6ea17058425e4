/*
 * Declares the contract for external comments attached to requisitions, each addressed by a
 * requisition ID and a comment ID. Besides keyed lookup, insert and a per-requisition count, it
 * offers generic query, lookup, update, delete, save and First members.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Common;
using RequisitionsManagement.Models.DAL;
using System.Transactions;
using System.Data.Entity.Validation;
#endregion

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IRequisitionExternalCommentsRepository
    {
        /// <summary>
        /// Takes both parts of the key together to address a single comment.
        /// </summary>
        RequisitionExternalComment GetByKey(String requisitionID, Int32 commentID);
        /// <summary>
        /// Returns an untyped object, so the caller must know the shape the implementation
        /// produces.
        /// </summary>
        object GetCommentsByReqId(string requisitionID);
        void Insert(RequisitionExternalComment entity);
        /// <summary>
        /// Returns a count instead of rows, so a caller can show how many comments exist without
        /// fetching them.
        /// </summary>
        Int32 GetCommentsCount(string requisitionID);

        IEnumerable<RequisitionExternalComment> Get(Expression<Func<RequisitionExternalComment, bool>> filter = null, Func<IQueryable<RequisitionExternalComment>, IOrderedQueryable<RequisitionExternalComment>> orderBy = null, string includeProperties = "");
        RequisitionExternalComment GetByID(Object id);
        void Delete(RequisitionExternalComment entityToDelete);
        void Delete(Object id);
        void Update(RequisitionExternalComment entityToUpdate);
        RequisitionExternalComment CreateInstance();
        void Save();
        RequisitionExternalComment First(Func<RequisitionExternalComment, bool> exp);
    }
}
