/*
 * Declares the query, lookup and change operations a repository offers over one entity type, plus
 * Save and a factory for new instances.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The members every read-write repository over one table of a data context offers.
    /// </summary>
    public interface IGenericRepository<TEntity> where TEntity : class
    {
        IEnumerable<TEntity> Get(
                Expression<Func<TEntity, bool>> filter = null,
                Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                string includeProperties = ""
            );
        TEntity GetByID(object id);
        void Insert(TEntity entity);
        void Delete(TEntity entityToDelete);
        void Delete(object id);
        void Update(TEntity entityToUpdate);
        TEntity CreateInstance();
        void Save();
        /// <summary>
        /// Takes a compiled delegate rather than an expression tree like Get's filter, so the
        /// predicate cannot be translated into SQL.
        /// </summary>
        TEntity First(Func<TEntity, bool> exp);
    }
}
