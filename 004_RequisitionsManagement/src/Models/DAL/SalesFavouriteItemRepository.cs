/*
 * Looks up a user's favourite sales items in the sales data context. The lookups filter by
 * company, user and sales document type, and GetByKey also narrows to a single item. Each text
 * column and argument is trimmed on both sides before it is compared. The list queries return rows
 * already loaded with ToList.
 */
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// A user's favourite sales items, held per company and sales type.
    /// </summary>
    public class SalesFavouriteItemRepository : GenericSalesRepository<SalesFavouriteItem>, ISalesFavouriteItemRepository
    {
        public SalesFavouriteItemRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public SalesFavouriteItem GetByKey(string company, string userid, int doctype, string item)
        {
            // Unlike the requisition favourites' GetByKey, this sends all four conditions,
            // including the item, in a single query. The result is the first match, or null when
            // there is none.
            return context.SalesFavouriteItems.Where(fav => fav.INTERID.Trim() == company.Trim() && fav.USERID.Trim() == userid.Trim() && fav.DOCTYPE == doctype && fav.ITEMNMBR.Trim() == item.Trim()).FirstOrDefault();
        }

        public IEnumerable<SalesFavouriteItem> GetByCompanyByUserByType(string company, string userid, int itemtype)
        {
            // DOCTYPE is compared exactly, while company and user are compared after trimming, so
            // a stored "CO1  " matches "CO1".
            return context.SalesFavouriteItems.Where(fav => fav.INTERID.Trim() == company.Trim() && fav.USERID.Trim() == userid.Trim() && fav.DOCTYPE == itemtype).ToList();
        }

        public IEnumerable<SalesFavouriteItem> GetByCompanyByUser(string company, string userid)
        {
            return context.SalesFavouriteItems.Where(fav => fav.INTERID.Trim() == company.Trim() && fav.USERID.Trim() == userid.Trim()).ToList();
        }

        public IEnumerable<SalesFavouriteItem> GetByUserByType(string userid, int itemtype)
        {
            return context.SalesFavouriteItems.Where(fav => fav.USERID.Trim() == userid.Trim() && fav.DOCTYPE == itemtype).ToList();
        }

        public IEnumerable<SalesFavouriteItem> GetByUser(string userid)
        {
            return context.SalesFavouriteItems.Where(fav => fav.USERID.Trim() == userid.Trim()).ToList();
        }
    }
}
