/*
 * Generic base repository over a LINQ to SQL data context, where each operation reaches the
 * TEntity table through context.GetTable. Get builds its filter and ordering into the query before
 * reading rows, while First, Find and All take plain delegates, so the whole table is read and
 * then filtered in memory. Insert and Delete only queue changes in the context; nothing reaches
 * the database until Save calls SubmitChanges, so callers must call Save after them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Linq;
using System.Data.Entity;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;


namespace RequisitionsManagement.Models.DAL
{
    public class GenericExpenseRepository<TEntity> : IGenericRepository<TEntity> where TEntity : class
    {
        /// <summary>
        /// Shared with derived repositories such as CustomerRepository, which calls the context's
        /// procedure methods directly.
        /// </summary>
        internal ExpenseDataModelDataContext context;       

        /// <summary>
        /// Reference to the Logging Service.
        /// </summary>
        protected ILoggingService Logger { get; set; }

        public GenericExpenseRepository(ExpenseDataModelDataContext context,
                                    ILoggingService logger)
        {
            Logger = logger;
            this.context = context;
        }

        public virtual IEnumerable<TEntity> Get(
            Expression<Func<TEntity, Boolean>> filter = null,
            Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
            string includeProperties = "")
        {
            IQueryable<TEntity> query = context.GetTable<TEntity>();

            if (filter != null)
            {
                query = query.Where(filter);
            }

            // Names are comma-separated and empty entries are dropped, so "A,,B" yields A then B;
            // a null string would throw on Split, hence the empty default.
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

        public virtual TEntity GetByID(object id)
        {
            // Throws unless a derived repository overrides it.
            throw new Exception("This method is to be implemented by each Repository");
        }

        public virtual void Insert(TEntity entity)
        {
            context.GetTable<TEntity>().InsertOnSubmit(entity);
        }

        public virtual void Delete(TEntity entityToDelete)
        {
            this.GetTable.DeleteOnSubmit(entityToDelete);
        }

        public virtual void Delete(object id)
        {
            throw new Exception("This method is to be implemented by each Repository");
        }

        public virtual void Update(TEntity entityToUpdate)
        {

        }

        public List<TEntity> All()
        {
            return this.GetTable.Cast<TEntity>().ToList();
        }

        public virtual TEntity CreateInstance()
        {
            // TEntity needs a public parameterless constructor, or Activator throws.
            return Activator.CreateInstance<TEntity>();
        }

        public void Save()
        {   
                try
                {
                    // Sends every insert and delete queued on this context since the last submit;
                    // errors reach the caller.
                    context.SubmitChanges();
                }
                catch (Exception e)
                {
                    throw e;
                }



        }

        public TEntity First(Func<TEntity, bool> exp)
        {
            // Throws when no row matches the predicate.
            return this.GetTable.Cast<TEntity>().First(exp);
        }

        public virtual List<TEntity> Find(Func<TEntity, bool> exp)
        {
            // The Func predicate binds to Enumerable.Where, so filtering runs on rows already read
            // from the table.
            return this.GetTable.Cast<TEntity>().Where(exp).ToList();
        }

        public virtual List<TEntity> Find(Func<TEntity, bool> exp, Func<TEntity, IComparable> order, bool desc)
        {
            // desc set to true sorts from largest key to smallest.
            if (desc)
                return this.GetTable.Cast<TEntity>().Where(exp).OrderByDescending(order).ToList();
            else
                return this.GetTable.Cast<TEntity>().Where(exp).OrderBy(order).ToList();
        }

        protected Table<TEntity> GetTable
        {
            // Asks the context for the table on each access instead of storing it.
            get { return this.context.GetTable<TEntity>(); }
        }
    }
}
