// Stand-in for the maker's analytics library: the saved query headers, as the program uses them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace mproveAnalytics
{
    public interface IeDMQueryRepository
    {
        IEnumerable<eDMQuery> Get(Expression<Func<eDMQuery, bool>> filter = null, Func<IQueryable<eDMQuery>, IOrderedQueryable<eDMQuery>> orderBy = null);
        eDMQuery CreateInstance();
        void Insert(eDMQuery entity);
        void Update(eDMQuery entity);
        void Delete(eDMQuery entity);
    }
}
