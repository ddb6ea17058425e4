/*
 * Declares the contract for header display settings stored as QueryColumn_ForHdrDisplay rows.
 * Settings can be looked up by column name, by column name within a series, or listed for a
 * series. Generic query, lookup, insert, update, delete, save and First members cover the same
 * type.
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
    public interface IRequisitionSetupRepositoryHdr
    {
        QueryColumn_ForHdrDisplay GetByID(Object id);
        /// <summary>
        /// This overload takes no series; the Get(column, series) overload narrows by series as
        /// well.
        /// </summary>
        QueryColumn_ForHdrDisplay Get(String column);
        /// <summary>
        /// Returns a sequence for one series, while Get(column, series) returns a single setting.
        /// </summary>
        IEnumerable<QueryColumn_ForHdrDisplay> getHdrDisplay(int series);
        IEnumerable<QueryColumn_ForHdrDisplay> Get(Expression<Func<QueryColumn_ForHdrDisplay, bool>> filter = null, Func<IQueryable<QueryColumn_ForHdrDisplay>, IOrderedQueryable<QueryColumn_ForHdrDisplay>> orderBy = null, string includeProperties = "");
        void Insert(QueryColumn_ForHdrDisplay entity);
        void Delete(QueryColumn_ForHdrDisplay entityToDelete);
        void Delete(Object id);
        void Update(QueryColumn_ForHdrDisplay entityToUpdate);
        QueryColumn_ForHdrDisplay CreateInstance();
        void Save();
        QueryColumn_ForHdrDisplay First(Func<QueryColumn_ForHdrDisplay, bool> exp);
        /// <summary>
        /// Looks up one setting by column name in one series (the invoice list's headers are series 4).
        /// </summary>
        QueryColumn_ForHdrDisplay Get(String column, int series);
    }
}
