/*
 * Base read-only repository over the LINQ to SQL table for TEntity, taken from the shared data
 * context. Get builds an expression query, so its filter and ordering become part of the database
 * query. All, First and the Find overloads take plain delegates, so they read the table's rows and
 * filter or sort them in memory. GetByID throws unless a derived repository overrides it.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    public class GenericReadOnlyRepository<TEntity> : IGenericReadOnlyRepository<TEntity> where TEntity : class
    {
        internal RequisitionsDataModelDataContext context;
        protected ILoggingService Logger { get; set; }

        public GenericReadOnlyRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
        {
            Logger = logger;
            this.context = context;
        }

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

            // Names are split on commas with empty entries dropped, so 'Lines,,Approvals' includes
            // Lines and then Approvals; the default empty string adds nothing.
            foreach (var includeProperty in includeProperties.Split
                (new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                query = query.Include(includeProperty);
            }

            // The ordering delegate receives the already filtered query, so it sorts only the
            // matching rows.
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
            throw new Exception("This method is to be implemented by each Repository");
        }
        public List<TEntity> All()
        {
            return GetTable.Cast<TEntity>().ToList();
        }

        public TEntity First(Func<TEntity, bool> exp)
        {
            return GetTable.Cast<TEntity>().First(exp);
        }

        public virtual List<TEntity> Find(Func<TEntity, bool> exp)
        {
            // Because the filter is a Func rather than an Expression, Where binds to the in-memory
            // LINQ operator, so every row is read before the filter runs.
            return GetTable.Cast<TEntity>().Where(exp).ToList();
        }

        public virtual List<TEntity> Find(Func<TEntity, bool> exp, Func<TEntity, IComparable> order, bool desc)
        {
            // desc picks descending order by the key that order returns; otherwise rows are sorted
            // ascending.
            if (desc)
                return GetTable.Cast<TEntity>().Where(exp).OrderByDescending(order).ToList();
            else
                return GetTable.Cast<TEntity>().Where(exp).OrderBy(order).ToList();
        }

        /// <summary>
        /// Each access asks the context for the table, so every method above starts from a new
        /// query over it.
        /// </summary>
        protected Table<TEntity> GetTable
        {
            get { return context.GetTable<TEntity>(); }
        }
    }

}
