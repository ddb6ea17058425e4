// Stand-in for the maker's analytics library: the saved query headers in the caller's LINQ to SQL
// data context. Insert, Update and Delete only stage the change; it reaches the database when the
// context submits its changes.
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Linq.Expressions;

namespace mproveAnalytics
{
    public class eDMQueryRepository : IeDMQueryRepository
    {
        private readonly DataContext _context;

        public eDMQueryRepository(DataContext context)
        {
            _context = context;
        }

        public IEnumerable<eDMQuery> Get(Expression<Func<eDMQuery, bool>> filter = null, Func<IQueryable<eDMQuery>, IOrderedQueryable<eDMQuery>> orderBy = null)
        {
            IQueryable<eDMQuery> query = _context.GetTable<eDMQuery>();
            if (filter != null)
                query = query.Where(filter);
            if (orderBy != null)
                query = orderBy(query);
            return query.ToList();
        }

        public eDMQuery CreateInstance()
        {
            return new eDMQuery();
        }

        public void Insert(eDMQuery entity)
        {
            _context.GetTable<eDMQuery>().InsertOnSubmit(entity);
        }

        /// <summary>
        /// Nothing to do: a header read through Get is tracked by the context, so its changes are
        /// submitted with the others.
        /// </summary>
        public void Update(eDMQuery entity)
        {
        }

        public void Delete(eDMQuery entity)
        {
            _context.GetTable<eDMQuery>().DeleteOnSubmit(entity);
        }
    }
}
