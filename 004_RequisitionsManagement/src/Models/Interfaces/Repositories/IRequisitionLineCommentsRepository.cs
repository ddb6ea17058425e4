/*
 * Declares the contract for comments attached to a single requisition line, keyed by requisition
 * ID, line number and comment ID. It offers keyed lookup, a list and a count for one line, insert,
 * and generic query, update, delete, save and First members.
 */
#region

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Transactions;
using RequisitionsManagement.Common;
using RequisitionsManagement.Models.DAL;
using System.Data.Entity.Validation;
#endregion

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IRequisitionLineCommentsRepository
    {

        RequisitionLineComments GetByID(Object id);
        RequisitionLineComments GetByKey(String requisition_id, Int32 requisition_line, Int32 comment_id);
        /// <summary>
        /// Takes the requisition ID and line number; returns an untyped object, so callers must
        /// know its shape.
        /// </summary>
        object GetCommentsList(string requisitionID, int requisitionLn);


        /// <summary>
        /// Unlike the Int32 counts of the requisition-level comment repositories, this count is
        /// returned as object and must be cast before use as a number.
        /// </summary>
        object GetCommentsCount(string requisitionID, int requisitionLn);
        void Insert(RequisitionLineComments entity);

        IEnumerable<RequisitionLineComments> Get(Expression<Func<RequisitionLineComments, bool>> filter = null, Func<IQueryable<RequisitionLineComments>, IOrderedQueryable<RequisitionLineComments>> orderBy = null, string includeProperties = "");

        void Delete(RequisitionLineComments entityToDelete);
        void Delete(Object id);
        void Update(RequisitionLineComments entityToUpdate);
        RequisitionLineComments CreateInstance();
        void Save();
        RequisitionLineComments First(Func<RequisitionLineComments, bool> exp);
    }
}
