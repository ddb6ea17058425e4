/*
 * Looks up a user's favourite requisition items, either by favourite id or by company (INTERID),
 * user and document type. Each text comparison trims both the stored column and the argument, so a
 * value stored with padding blanks still matches the caller's input. Each list query is loaded
 * with ToList before it returns, so callers get rows already in memory rather than a query that
 * runs again.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The items each user keeps as favourites, per company and requisition type.
    /// </summary>
    public class RequisitionFavouriteItemRepository : GenericRepository<RequisitionFavouriteItem>, IRequisitionFavouriteItemRepository
    {
        public RequisitionFavouriteItemRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            // Keeps the given data context, which every query below reads directly.
            this.context = context;
        }

        public override RequisitionFavouriteItem GetByID(object id)
        {
            // Convert.ToInt32 accepts a boxed int or numeric text such as "42" and throws for
            // anything it cannot convert. FirstOrDefault gives null when no favourite has that id.
            var favouriteId = Convert.ToInt32(id);
            return context.RequisitionFavouriteItems.Where(fav => fav.FavouriteID == favouriteId).FirstOrDefault();
        }

        public RequisitionFavouriteItem GetByKey(string company, string userid, Int32 doctype, string item)
        {
            // The item match runs in memory on the list that GetByCompanyByUserByType has already
            // loaded, not in the database query. Because both sides are trimmed, a stored "ABC  "
            // matches "ABC". The result is the first match, or null when there is none.
            return GetByCompanyByUserByType(company, userid, doctype).Where(fav => fav.ITEMNMBR.Trim() == item.Trim()).FirstOrDefault();
        }

        public IEnumerable<RequisitionFavouriteItem> GetByCompanyByUserByType(string company, string userid, Int32 itemtype)
        {
            return context.RequisitionFavouriteItems.Where(fav => fav.INTERID.Trim() == company.Trim() && fav.USERID.Trim() == userid.Trim() && fav.DOCTYPE == itemtype).ToList();
        }

        public IEnumerable<RequisitionFavouriteItem> GetByCompanyByUser(string company, string userid)
        {
            return context.RequisitionFavouriteItems.Where(fav => fav.INTERID.Trim() == company.Trim() && fav.USERID.Trim() == userid.Trim()).ToList();
        }

        public IEnumerable<RequisitionFavouriteItem> GetByUserByType(string userid, Int32 itemtype)
        {
            return context.RequisitionFavouriteItems.Where(fav => fav.USERID.Trim() == userid.Trim() && fav.DOCTYPE == itemtype).ToList();
        }

        public IEnumerable<RequisitionFavouriteItem> GetByUser(string userid)
        {
            return context.RequisitionFavouriteItems.Where(fav => fav.USERID.Trim() == userid.Trim()).ToList();
        }
    }
}
