/*
 * Declares the contract for favourite items, addressed by company, user, type and item. Keyed
 * lookup takes all four, and the list methods narrow by user alone, by user and type, by user and
 * company, or by all three. Generic query, insert, update, delete, save and First members sit
 * beside them.
 */
#region SYSTEM

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

#endregion
#region LIB
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Common;
#endregion

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IRequisitionFavouriteItemRepository
    {

        /// <summary>
        /// Takes company, user, type and item together to address a single favourite.
        /// </summary>
        RequisitionFavouriteItem GetByKey(string company, string userid, Int32 doctype, string item);
        IEnumerable<RequisitionFavouriteItem> GetByCompanyByUserByType(string company, string userid, Int32 itemtype);
        IEnumerable<RequisitionFavouriteItem> GetByCompanyByUser(string company, string userid);
        /// <summary>
        /// Omits company, so results may span every company under which the user has favourites.
        /// </summary>
        IEnumerable<RequisitionFavouriteItem> GetByUserByType(string userid, Int32 itemtype);
        /// <summary>
        /// Widest user-level list, with no company or type filter.
        /// </summary>
        IEnumerable<RequisitionFavouriteItem> GetByUser(string userid);
        IEnumerable<RequisitionFavouriteItem> Get(Expression<Func<RequisitionFavouriteItem, bool>> filter = null, Func<IQueryable<RequisitionFavouriteItem>, IOrderedQueryable<RequisitionFavouriteItem>> orderBy = null, string includeProperties = "");
        RequisitionFavouriteItem GetByID(Object id);
        void Insert(RequisitionFavouriteItem entity);
        void Delete(RequisitionFavouriteItem entityToDelete);
        void Delete(Object id);
        void Update(RequisitionFavouriteItem entityToUpdate);
        RequisitionFavouriteItem CreateInstance();
        void Save();
        RequisitionFavouriteItem First(Func<RequisitionFavouriteItem, bool> exp);
    }
}
