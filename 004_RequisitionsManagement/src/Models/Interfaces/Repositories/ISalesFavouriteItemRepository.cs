/*
 * Declares the data-access contract for SalesFavouriteItem records. A favourite is keyed by
 * company, user, integer type and item. Lookups narrow from user alone to user and type, company
 * and user, and all three, beside the shared query and change members.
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
    public interface ISalesFavouriteItemRepository
    {
         /// <summary>
         /// All four parts form the key. The same item can be a favourite for another user, company
         /// or type.
         /// </summary>
         SalesFavouriteItem GetByKey(string company, string userid, int doctype, string item);
         /// <summary>
         /// Here the integer is named itemtype, while in GetByKey it is doctype. Both fill the same
         /// position in the key order.
         /// </summary>
         IEnumerable<SalesFavouriteItem> GetByCompanyByUserByType(string company, string userid, int itemtype);
         IEnumerable<SalesFavouriteItem> GetByCompanyByUser(string company, string userid);
         IEnumerable<SalesFavouriteItem> GetByUserByType(string userid, int itemtype);
         /// <summary>
         /// This is the widest lookup, with no company or type given. For example,
         /// GetByUserByType(user, 1) narrows it to one type across all companies.
         /// </summary>
         IEnumerable<SalesFavouriteItem> GetByUser(string userid);
         IEnumerable<SalesFavouriteItem> Get(
                Expression<Func<SalesFavouriteItem, bool>> filter = null,
                Func<IQueryable<SalesFavouriteItem>, IOrderedQueryable<SalesFavouriteItem>> orderBy = null,
                string includeProperties = ""
            );
         SalesFavouriteItem GetByID(object id);
         void Insert(SalesFavouriteItem entity);
         void Delete(SalesFavouriteItem entityToDelete);
         void Delete(object id);
         void Update(SalesFavouriteItem entityToUpdate);
         SalesFavouriteItem CreateInstance();
         void Save();
         SalesFavouriteItem First(Func<SalesFavouriteItem, bool> exp);
    }
}
