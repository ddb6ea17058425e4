/*
 * Declares a read-only lookup contract for SalesType records. It offers all types, one type by
 * integer ID, the types for a user, the generic query and First. It has no insert, update, delete
 * or Save members, so callers cannot change sales types through it.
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
    public interface ISalesTypesRepository
    {
         IEnumerable<SalesType> GetSalesTypes();
         /// <summary>
         /// The key is typed int here, while GetByID accepts any object.
         /// </summary>
         SalesType GetSalesTypeByID(int id);
         IEnumerable<SalesType> GetSalesTypesForUser(string userid);
         IEnumerable<SalesType> Get(
                Expression<Func<SalesType, bool>> filter = null,
                Func<IQueryable<SalesType>, IOrderedQueryable<SalesType>> orderBy = null,
                string includeProperties = ""
            );
         SalesType GetByID(object id);
         SalesType First(Func<SalesType, bool> exp);
    }
}
