using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The members every read-only repository over one table of a data context offers.
    /// </summary>
    public interface IGenericReadOnlyRepository<TEntity> where TEntity : class
    {
        IEnumerable<TEntity> Get(
                Expression<Func<TEntity, bool>> filter = null,
                Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
                string includeProperties = ""
            );
        TEntity GetByID(object id);
        TEntity First(Func<TEntity, bool> exp);
    }
}
