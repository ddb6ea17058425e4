using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;
using ValriTix.Shared.Interfaces;
using System.Data.Linq;
using System.Data.Linq.Mapping;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Read-only access to one table of the sales data context, with listing, filtering and sorting
    /// only.
    /// </summary>
    public class GenericReadOnlySalesRepository<TEntity> : IGenericReadOnlyRepository<TEntity>
        where TEntity : class
    {
        /// <summary>
        /// The context is supplied by the caller and never disposed here, so its lifetime belongs
        /// to the caller.
        /// </summary>
        internal SalesDataModelDataContext context;
        private ILoggingService _logger;
        protected ILoggingService Logger
        {
            get { return _logger; }
            set { _logger = value; }
        }

        public GenericReadOnlySalesRepository(SalesDataModelDataContext context, ILoggingService logger)
        {
            this.Logger = logger;
            this.context = context;
        }

        /// <summary>
        /// Filter and order run in the database when the query provider supports them; ToList
        /// materializes the whole result, so an unfiltered call loads the entire table.
        /// </summary>
        public virtual IEnumerable<TEntity> Get(
            Expression<Func<TEntity, bool>> filter = null,
            Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
            string includeProperties = "")
        {
            IQueryable<TEntity> query = context.GetTable<TEntity>();

            if (filter != null)
            {
                query = query.Where(filter);
            }

            // Empty entries are dropped, so "" or "A,,B" adds nothing for the blank names; names
            // are not trimmed, so "A, B" passes " B" with its leading space.
            foreach (var includeProperty in includeProperties.Split
                (new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                // Include is the Entity Framework extension, applied here to a LINQ to SQL table
                // query.
                query = query.Include(includeProperty);
            }

            if (orderBy != null)
            {
                return orderBy(query).ToList();
            }
            else
            {
                return query.ToList();
            }
        }

        public virtual TEntity GetByID(object id)
        {
            // Callers must use a derived repository for lookup by key; this base always throws.
            throw new Exception("This method is to be implemented by each Repository");
        }

        #region IRepository<T> Members

        /// <summary>
        /// Return all the records for the type of repository this is.
        /// </summary>
        /// <returns>A list of all records for this type</returns>
        public List<TEntity> All()
        {
            // Cast is needed because the result is typed through the generic Table; the whole
            // table is loaded.
            return this.GetTable.Cast<TEntity>().ToList<TEntity>();
        }

        /// <summary>
        /// Find a single entry by the values specified.  Will return the first item it finds.
        /// </summary>
        /// <param name="exp">Search query to execute</param>
        /// <returns>The first item it finds</returns>
        public TEntity First(Func<TEntity, Boolean> exp)
        {
            // The predicate is a Func, not an Expression, so the table is read row by row in
            // memory; throws when nothing matches.
            return this.GetTable.Cast<TEntity>().First(exp);
        }

        /// <summary>
        /// Find the specified records by the conditions represented in exp.
        /// </summary>
        /// <param name="exp">Search query to execute</param>
        /// <returns>Results from the search query</returns>
        public virtual List<TEntity> Find(Func<TEntity, Boolean> exp)
        {
            // As with First, the Func predicate runs in memory after all rows are read.
            return this.GetTable.Cast<TEntity>().Where(exp).ToList<TEntity>();
        }

        /// <summary>
        /// Find the specified records by the conditions represented in exp.
        /// </summary>
        /// <param name="exp">Search query to execute</param>
        /// <param name="order">Value used to order the returned results</param>
        /// <returns>Results from the search query</returns>
        public virtual List<TEntity> Find(Func<TEntity, Boolean> exp, Func<TEntity, IComparable> order, Boolean desc)
        {
            // Sorting also happens in memory on the IComparable key; a null key sorts before any
            // other value under the default comparer.
            if (desc)
            {
                return this.GetTable.Cast<TEntity>().Where(exp).OrderByDescending(order).ToList<TEntity>();
            }
            else
            {
                return this.GetTable.Cast<TEntity>().Where(exp).OrderBy(order).ToList<TEntity>();
            }
        }


        #endregion

        /// <summary>
        /// Return the underlying table object for this type, for use by derived classes
        /// </summary>
        protected Table<TEntity> GetTable
        {
            // A new Table reference comes from the shared context on every access; no state is
            // held here.
            get { return context.GetTable<TEntity>(); }
        }
    }
}
