/*
 * Declares the data-access contract for sale-level internal comments. Comments are keyed by sales
 * ID and comment ID. There are list and count calls, the shared query and change members, and
 * InsertAuditTrail, which takes a sales ID, note text and user and returns an int.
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
    public interface ISalesInternalCommentsRepository
    {
        /// <summary>
        /// The commentID is scoped to a sales ID, so both values are needed to name one comment.
        /// </summary>
        SalesInternalComment GetByKey(string salesID, int commentID);
        /// <summary>
        /// Declared as object, so the shape of the list is not fixed by this contract and callers
        /// must cast.
        /// </summary>
        object GetCommentsBySalId(string salesID);
        void Insert(SalesInternalComment entity);
        int GetCommentsCount(string salesID);
        /// <summary>
        /// Unlike Insert, this takes plain values instead of an entity and returns an int.
        /// </summary>
        int InsertAuditTrail(string Salesid, string note, string userid);
        IEnumerable<SalesInternalComment> Get(
                Expression<Func<SalesInternalComment, bool>> filter = null,
                Func<IQueryable<SalesInternalComment>, IOrderedQueryable<SalesInternalComment>> orderBy = null,
                string includeProperties = ""
            );
         SalesInternalComment GetByID(object id);
         void Delete(SalesInternalComment entityToDelete);
         void Delete(object id);
         void Update(SalesInternalComment entityToUpdate);
         SalesInternalComment CreateInstance();
         void Save();
         SalesInternalComment First(Func<SalesInternalComment, bool> exp);
    }
}
