using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Data.Entity;
using System.Data.Linq;
using System.Data.Linq.SqlClient;
using RequisitionsManagement.Filters;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// LINQ to SQL repository over SalesDataModelDataContext. GetByID and Delete(object) throw
    /// unless a subclass overrides them.
    /// </summary>
    public class GenericSalesRepository<TEntity> : IGenericRepository<TEntity> where TEntity : class
    {

        #region Fields

        internal SalesDataModelDataContext context;
        protected ILoggingService Logger { get; set; }
        #endregion

        #region Constructor
        public GenericSalesRepository(SalesDataModelDataContext context, ILoggingService logger)
        {
            Logger = logger;
            this.context = context;
        }
        #endregion

        #region Retrieve

        [SessionExpireFilter]
        public virtual IEnumerable<TEntity> Get(Expression<Func<TEntity, bool>> filter = null, Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null, string includeProperties = "")
        {
            // The filter is an Expression and orderBy works on IQueryable, so both are applied in
            // the query before ToList runs it.
            IQueryable<TEntity> query = context.GetTable<TEntity>();
            if (filter != null)
            {
                query = query.Where(filter);
            }
            // Names are comma-separated and empty entries are dropped, so the default "" adds no
            // includes.
            foreach (var includeProperty in includeProperties.Split
                (new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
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

        [SessionExpireFilter]
        public virtual TEntity GetByID(object id)
        {
            throw new Exception("This method is to be implemented by each Repository");
        }

        public virtual void Insert(TEntity entity)
        {
            context.GetTable<TEntity>().InsertOnSubmit(entity);
        }

        public virtual void Delete(TEntity entityToDelete)
        {
            GetTable.DeleteOnSubmit(entityToDelete);
        }

        public virtual void Delete(object id)
        {
            throw new Exception("This method is to be implemented by each Repository");
        }

        /// <summary>
        /// Does nothing. Edits to entities loaded through this context are picked up by change
        /// tracking when Save runs.
        /// </summary>
        public virtual void Update(TEntity entityToUpdate)
        {
        }

        /// <summary>
        /// Retrieves all rows for this type of object
        /// </summary>
        /// <returns></returns>
        public List<TEntity> All()
        {
            // Loads every row of the table.
            return GetTable.Cast<TEntity>().ToList();
        }

        public virtual TEntity CreateInstance()
        {
            return Activator.CreateInstance<TEntity>();
        }

        /// <summary>
        /// Saves changes to the datacontext
        /// </summary>
        public void Save()
        {
            try
            {
                context.SubmitChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Retrieves a single TEntity that matches the expression
        /// </summary>
        /// <param name="exp"></param>
        /// <returns>A single TEntity that matches the expression</returns>
        public TEntity First(Func<TEntity, bool> exp)
        {
            // The predicate is a Func, not an Expression, so the whole table is fetched and
            // matched in memory. Throws InvalidOperationException when nothing matches.
            return GetTable.Cast<TEntity>().First(exp);
        }

        /// <summary>
        /// Retrieves all rows for this type of object that match the specified expression
        /// (no ordering).
        /// </summary>
        /// <param name="exp"></param>
        /// <returns></returns>
        public virtual List<TEntity> Find(Func<TEntity, bool> exp)
        {
            // The predicate is a Func, so every row is fetched before filtering in memory.
            return GetTable.Cast<TEntity>().Where(exp).ToList();
        }

        /// <summary>
        /// Retrieves all rows for this type of object that match the specified expression,
        /// ordered by the specified fields.
        /// </summary>
        /// <param name="exp"></param>
        /// <param name="order"></param>
        /// <param name="desc"></param>
        /// <returns></returns>
        public virtual List<TEntity> Find(Func<TEntity, bool> exp, Func<TEntity, IComparable> order, bool desc)
        {
            // Filtering and sorting both run in memory. Sort keys are compared through
            // IComparable, so all keys must be of mutually comparable types.
            if (desc) return GetTable.Cast<TEntity>().Where(exp).OrderByDescending(order).ToList();
            else return GetTable.Cast<TEntity>().Where(exp).OrderBy(order).ToList();
        }

        /// <summary>
        /// Gets the Datacontext's table for this object
        /// </summary>
        protected System.Data.Linq.Table<TEntity> GetTable
        {
            get
            {
                return context.GetTable<TEntity>();
            }
        }
        #endregion


    }
}
