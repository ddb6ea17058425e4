// Stand-in for the maker's analytics library: the lines of the saved queries, as the program uses them.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace mproveAnalytics
{
    public interface IeDMQueryDetailsRepository
    {
        IEnumerable<eDMQueryDetails> Get(Expression<Func<eDMQueryDetails, bool>> filter = null, Func<IQueryable<eDMQueryDetails>, IOrderedQueryable<eDMQueryDetails>> orderBy = null);
        void Insert(eDMQueryDetails entity);
        void Update(eDMQueryDetails entity);
        void Delete(eDMQueryDetails entity);
    }
}
