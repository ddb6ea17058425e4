/*
 * Exposes a LINQ to SQL data context as a generic repository for one entity type. Get builds a
 * single query over the entity's table and runs it once. First and Find instead apply a delegate
 * predicate to the table's rows. Insert and Delete only queue changes in the context, and nothing
 * is written until Save calls SubmitChanges.
 */
using ValriTix.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Linq;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.DAL
{
    public class GenericCompanyDetailRepository<TEntity>
       : IGenericRepository<TEntity> where TEntity : class
    {
        internal CompanyDetailDataModelDataContext context;

        private ILoggingService _logger;
        protected ILoggingService Logger { get { return _logger; } set { _logger = value; } }
        public GenericCompanyDetailRepository(CompanyDetailDataModelDataContext context, ILoggingService logger)
        {
            Logger = logger;
            this.context = context;
        }
        /// <summary>
        /// The filter, includes and ordering are added to one query, and nothing runs until ToList
        /// executes it.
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

            // A list such as "Orders,,Lines" gives two includes, Orders and Lines, because empty
            // entries are dropped.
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

        /// <summary>
        /// Derived repositories must override this, since the base version always throws.
        /// </summary>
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
        /// This does nothing, so changes to entities the context already tracks are written only
        /// when Save runs.
        /// </summary>
        public virtual void Update(TEntity entityToUpdate)
        {
        }

        public List<TEntity> All()
        {
            return GetTable.Cast<TEntity>().ToList<TEntity>();
        }

        public virtual TEntity CreateInstance()
        {
            return Activator.CreateInstance<TEntity>();
        }

        /// <summary>
        /// Writes every insert and delete queued since the last submit, and passes any failure to
        /// the caller.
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
        /// The predicate is a delegate rather than an expression, so it runs in memory over the
        /// rows read from the table. If nothing matches, First throws InvalidOperationException.
        /// </summary>
        public TEntity First(Func<TEntity, bool> exp)
        {
            return GetTable.Cast<TEntity>().First(exp);
        }

        public virtual List<TEntity> Find(Func<TEntity, bool> exp)
        {
            return GetTable.Cast<TEntity>().Where(exp).ToList<TEntity>();
        }

        /// <summary>
        /// When desc is true, rows are sorted by the key from largest to smallest; otherwise from
        /// smallest to largest.
        /// </summary>
        public virtual List<TEntity> Find(Func<TEntity, bool> exp, Func<TEntity, IComparable> order, bool desc)
        {
            if (desc)
                return GetTable.Cast<TEntity>().Where(exp).OrderByDescending<TEntity, IComparable>(order).ToList<TEntity>();
            else
                return GetTable.Cast<TEntity>().Where(exp).OrderBy<TEntity, IComparable>(order).ToList<TEntity>();
        }

        protected System.Data.Linq.Table<TEntity> GetTable { get { return context.GetTable<TEntity>(); } }

    }


}
