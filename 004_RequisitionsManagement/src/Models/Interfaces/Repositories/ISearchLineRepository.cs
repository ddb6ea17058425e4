/*
 * Declares the data-access contract for SearchLine records. GetSearchLines returns the lines for
 * one search and user, next to the shared query, lookup, insert, update, delete and Save members.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ISearchLineRepository
    {
        /// <summary>
        /// Both arguments are strings passed in the order id, then user. Swapping them still
        /// compiles, so order must be checked by hand.
        /// </summary>
        IEnumerable<SearchLine> GetSearchLines(string id, string user);
        IEnumerable<SearchLine> Get(
                Expression<Func<SearchLine, bool>> filter = null,
                Func<IQueryable<SearchLine>, IOrderedQueryable<SearchLine>> orderBy = null,
                string includeProperties = ""
            );
         SearchLine GetByID(object id);
         void Insert(SearchLine entity);
         void Delete(SearchLine entityToDelete);
         void Delete(object id);
         void Update(SearchLine entityToUpdate);
         SearchLine CreateInstance();
         void Save();
         SearchLine First(Func<SearchLine, bool> exp);
    }
}
