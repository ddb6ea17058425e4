/*
 * Declares the data-access contract for SearchHeader records. Alongside the shared single-key
 * GetByID, it adds a two-key GetByID that also takes a user, plus the usual query, insert, update,
 * delete and Save members.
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
    public interface ISearchHeaderRepository
    {
        /// <summary>
        /// Takes both an id and a user. The one-argument overload below does not take the user, so
        /// the two overloads can match different rows.
        /// </summary>
        SearchHeader GetByID(object id, object user);
        void Insert(SearchHeader entity);
        IEnumerable<SearchHeader> Get(
                Expression<Func<SearchHeader, bool>> filter = null,
                Func<IQueryable<SearchHeader>, IOrderedQueryable<SearchHeader>> orderBy = null,
                string includeProperties = ""
            );
         SearchHeader GetByID(object id);
         void Delete(SearchHeader entityToDelete);
         void Delete(object id);
         void Update(SearchHeader entityToUpdate);
         SearchHeader CreateInstance();
         void Save();
         SearchHeader First(Func<SearchHeader, bool> exp);
    }
}
