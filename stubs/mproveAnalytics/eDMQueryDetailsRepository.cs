// Stand-in for the maker's analytics library: the lines of the saved queries in the caller's
// LINQ to SQL data context. Insert, Update and Delete only stage the change; it reaches the
// database when the context submits its changes.
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;

namespace mproveAnalytics
{
    public class eDMQueryDetailsRepository : IeDMQueryDetailsRepository
    {
        private readonly DataContext _context;

        public eDMQueryDetailsRepository(DataContext context)
        {
            _context = context;
        }

        public IEnumerable<eDMQueryDetails> Get(Expression<Func<eDMQueryDetails, bool>> filter = null, Func<IQueryable<eDMQueryDetails>, IOrderedQueryable<eDMQueryDetails>> orderBy = null)
        {
            IQueryable<eDMQueryDetails> query = _context.GetTable<eDMQueryDetails>();
            if (filter != null)
                query = query.Where(filter);
            if (orderBy != null)
                query = orderBy(query);
            return query.ToList();
        }

        public void Insert(eDMQueryDetails entity)
        {
            _context.GetTable<eDMQueryDetails>().InsertOnSubmit(entity);
        }

        /// <summary>
        /// Nothing to do: a line read through Get is tracked by the context, so its changes are
        /// submitted with the others.
        /// </summary>
        public void Update(eDMQueryDetails entity)
        {
        }

        public void Delete(eDMQueryDetails entity)
        {
            _context.GetTable<eDMQueryDetails>().DeleteOnSubmit(entity);
        }
    }
}
