/*
 * Queries go to context.GetTable for the entity type and are run at once with ToList. Insert and
 * Delete only stage work in the context, and nothing reaches the database until Save calls
 * SubmitChanges.
 */
using System;
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Read-write access to one table of the requisitions data context. Every repository of the
    /// requisitions unit of work derives from it and shares the unit's context, so one Save
    /// submits the changes staged through any of them.
    /// </summary>
    public class GenericRepository<TEntity> : IGenericRepository<TEntity> where TEntity : class
    {
        /// <summary>
        /// Internal, so other types in the assembly can reach the context as well.
        /// </summary>
        internal RequisitionsDataModelDataContext context;
        protected ILoggingService Logger { get; set; }

        public GenericRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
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

            // Names are separated by commas and empty pieces are dropped, so the default empty
            // string adds no Include.
            foreach (var includeProperty in includeProperties.Split
                (new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                query = query.Include(includeProperty);
            }

            // Ordering is applied after the filter; either way ToList runs the query at once.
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
        /// The base always throws; a repository that needs lookup by id overrides it, since the id
        /// type differs per table.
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

        public virtual void Update(TEntity entityToUpdate)
        {
        }

        /// <summary>
        /// Reads the whole table into memory.
        /// </summary>
        public List<TEntity> All()
        {
            return GetTable.Cast<TEntity>().ToList();
        }

        public virtual TEntity CreateInstance()
        {
            return Activator.CreateInstance<TEntity>();
        }

        public void Save()
        {
            // Writes every insert, delete and change the context is tracking, whichever repository
            // staged it.
            context.SubmitChanges();
        }

        /// <summary>
        /// A Func rather than an Expression binds to the in-memory First, so every row is fetched
        /// and tested locally; InvalidOperationException is thrown when none match.
        /// </summary>
        public TEntity First(Func<TEntity, bool> exp)
        {
            return GetTable.Cast<TEntity>().First(exp);
        }

        protected Table<TEntity> GetTable
        {
            get { return context.GetTable<TEntity>(); }
        }
    }
}
