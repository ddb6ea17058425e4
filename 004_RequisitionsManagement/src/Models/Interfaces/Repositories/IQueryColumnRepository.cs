/*
 * Declares a repository contract over QueryColumn entities that offers only the generic members:
 * ID lookup, filtered and ordered query, insert, update, delete by entity or by key, instance
 * creation, save and First.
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
    public interface IQueryColumnRepository
    {
        QueryColumn GetByID(Object id);
        /// <summary>
        /// filter is an expression tree, so a LINQ query provider can translate it, while orderBy
        /// is a delegate that receives the IQueryable and returns its ordered form.
        /// </summary>
        IEnumerable<QueryColumn> Get(Expression<Func<QueryColumn, bool>> filter = null, Func<IQueryable<QueryColumn>, IOrderedQueryable<QueryColumn>> orderBy = null, string includeProperties = "");
        void Insert(QueryColumn entity);
        void Delete(QueryColumn entityToDelete);
        void Delete(Object id);
        void Update(QueryColumn entityToUpdate);
        QueryColumn CreateInstance();
        void Save();
        QueryColumn First(Func<QueryColumn, bool> exp);
    }
}
