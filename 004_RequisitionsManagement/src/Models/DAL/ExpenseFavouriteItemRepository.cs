/*
 * Looks up a user's favourite expense lines in the expense data context, matching company, user
 * and favourite kind by trimmed text and by number.
 */
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// A user's favourite expense lines, held per company and expense document type; the item of
    /// a favourite is its expense type.
    /// </summary>
    public class ExpenseFavouriteItemRepository : GenericExpenseRepository<ExpenseFavouriteItem>, IExpenseFavouriteItemRepository
    {
        public ExpenseFavouriteItemRepository(ExpenseDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public ExpenseFavouriteItem GetByKey(string company, string userid, int doctype, string item)
        {
            // A favourite is keyed by company, user, document type and expense type; the text keys
            // are trimmed on both sides so padded values match, and null comes back when no row
            // does.
            return context.ExpenseFavouriteItems.Where(fav => fav.INTERID.Trim() == company.Trim() && fav.USERID.Trim() == userid.Trim() && fav.DOCTYPE == doctype && fav.eDM_ExpenseType_ID.Trim() == item.Trim()).FirstOrDefault();
        }

        public IEnumerable<ExpenseFavouriteItem> GetByCompanyByUserByType(string company, string userid, int itemtype)
        {
            // The itemtype argument is matched against DOCTYPE; ToList runs the query at once.
            return context.ExpenseFavouriteItems.Where(fav => fav.INTERID.Trim() == company.Trim() && fav.USERID.Trim() == userid.Trim() && fav.DOCTYPE == itemtype).ToList();
        }
    }
}
