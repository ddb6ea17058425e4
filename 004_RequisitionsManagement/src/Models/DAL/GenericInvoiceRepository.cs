/*
 * Generic LINQ to SQL repository over the table that matches TEntity in an
 * InvoiceDataModelDataContext. Query methods start from context.GetTable<TEntity>() and load their
 * results into lists. Insert and Delete only queue changes, which reach the database when Save
 * calls SubmitChanges. Repositories sharing one context commit together on a single Save. GetByID
 * and Delete(object) throw unless a derived repository overrides them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Data.Entity;
using System.Data.Linq;
using System.Data.Common;
using ValriTix.Shared.Interfaces;
namespace RequisitionsManagement.Models.DAL
{
    public class GenericInvoiceRepository<TEntity> : IGenericRepository<TEntity> where TEntity : class
    {
        /// <summary>
        /// Shared data context; every table lookup and SubmitChanges goes through it.
        /// </summary>
        internal InvoiceDataModelDataContext context;
        protected ILoggingService Logger { get; set; }

        public GenericInvoiceRepository(InvoiceDataModelDataContext context, ILoggingService logger)
        {
            Logger = logger;
            this.context = context;
        }
        /// <summary>
        /// Applies the filter, then the includes, then the ordering, and runs the query with
        /// ToList, so callers get loaded results.
        /// </summary>
        public virtual IEnumerable<TEntity> Get(
            Expression<Func<TEntity, bool>> filter = null,
            Func<IQueryable<TEntity>, IOrderedQueryable<TEntity>> orderBy = null,
            string includeProperties = "")
        {
            IQueryable<TEntity> query =
                context.GetTable<TEntity>();
            if (filter != null)
            {
                query = query.Where(filter);
            }
            // includeProperties is a comma list such as "Lines,Supplier". RemoveEmptyEntries means
            // the default "" adds no includes, and "A,,B" adds two.
            foreach (string includeProperty in includeProperties.Split
                (new char[1]{','}, StringSplitOptions.RemoveEmptyEntries))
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
            throw new Exception("This method is to be implemented by each Repository");
        }

        public virtual void Insert(TEntity entity)
        {
            // Only queues the insert; nothing is written until Save.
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

        public virtual void Update(TEntity entityToUpdate)
        {
        }

        public List<TEntity> All()
        {
            // Loads every row of the table.
            return ((IQueryable)GetTable).Cast<TEntity>().ToList();
        }

        public virtual TEntity CreateInstance()
        {
            // Needs a public parameterless constructor; the new entity is not tracked until Insert
            // is called.
            return Activator.CreateInstance<TEntity>();
        }

        public void Save()
        {
            try
            {
                // Sends all queued inserts and deletes on the context; any exception reaches the
                // caller.
                context.SubmitChanges();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public TEntity First(Func<TEntity, bool> exp)
        {
            // The Func predicate binds to LINQ to Objects, so the unfiltered table is read and
            // rows are tested in memory. Throws InvalidOperationException when none match.
            return ((IQueryable)GetTable).Cast<TEntity>().First(exp);
        }

        public virtual List<TEntity> Find(Func<TEntity, bool> exp)
        {
            return ((IQueryable)GetTable).Cast<TEntity>().Where(exp).ToList();
        }

        public virtual List<TEntity> Find(Func<TEntity, bool> exp, 
            Func<TEntity, IComparable> order, bool desc)
        {
            // desc picks the direction; for example, keys 3,1,2 come back as 3,2,1 when true and
            // 1,2,3 when false.
            if (desc)
                return ((IQueryable)GetTable).Cast<TEntity>()
                    .Where(exp).OrderByDescending(order).ToList();
            else
                return ((IQueryable)GetTable).Cast<TEntity>()
                    .Where(exp).OrderBy(order).ToList();
        }

        /// <summary>
        /// Looked up from the context on every access.
        /// </summary>
        protected Table<TEntity> GetTable
        {
            get
            {
                return context.GetTable<TEntity>();
            }
        }
         
    }
}
