/*
 * Declares the data-access contract for sale-level external comments. A comment is keyed by sales
 * ID plus an integer comment ID. There are calls to list and count a sale's comments, and the
 * shared query, delete, update and Save members.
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
    public interface ISalesExternalCommentsRepository
    {
        /// <summary>
        /// Both parts are needed. A commentID alone does not single out a comment, because it is
        /// scoped to a sales ID.
        /// </summary>
        SalesExternalComment GetByKey(string salesID, int commentID);
        /// <summary>
        /// Returns object, so callers must cast or bind the result without compile-time type
        /// checking.
        /// </summary>
        object GetCommentsBySalId(string salesID);
        void Insert(SalesExternalComment entity);
        /// <summary>
        /// Returns an int count, which can be read without loading the comment list.
        /// </summary>
        int GetCommentsCount(string salesID);
        IEnumerable<SalesExternalComment> Get(
                Expression<Func<SalesExternalComment, bool>> filter = null,
                Func<IQueryable<SalesExternalComment>, IOrderedQueryable<SalesExternalComment>> orderBy = null,
                string includeProperties = ""
            );
         SalesExternalComment GetByID(object id);
         void Delete(SalesExternalComment entityToDelete);
         void Delete(object id);
         void Update(SalesExternalComment entityToUpdate);
         SalesExternalComment CreateInstance();
         void Save();
         SalesExternalComment First(Func<SalesExternalComment, bool> exp);
    }
}
