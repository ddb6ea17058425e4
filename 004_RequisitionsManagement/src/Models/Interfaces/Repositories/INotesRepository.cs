/*
 * Declares a repository contract over Notes entities with generic query, ID lookup, insert,
 * update, delete and save members, plus GetCommentsByID.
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
    public interface INotesRepository
    {
        Notes GetByID(object id);

        /// <summary>
        /// The result is typed only as object, so any caller must cast or serialize it without
        /// compile-time checks.
        /// </summary>
        object GetCommentsByID(int idx, string id, string user);
        IEnumerable<Notes> Get(Expression<Func<Notes, bool>> filter = null, Func<IQueryable<Notes>, IOrderedQueryable<Notes>> orderBy = null, string includeProperties = "");
        void Insert(Notes entity);
        void Delete(Notes entityToDelete);
        void Delete(Object id);
        void Update(Notes entityToUpdate);
        Notes CreateInstance();
        void Save();
    }
}
