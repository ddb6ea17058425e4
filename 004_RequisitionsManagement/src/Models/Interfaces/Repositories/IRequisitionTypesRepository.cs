/*
 * Declares a read-only lookup contract for RequisitionType records. It offers all types, one type
 * by integer ID, the types tied to a user, and the usual generic query and lookups. There are no
 * insert, update, delete or Save members, so callers holding this interface cannot change
 * requisition types.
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
    public interface IRequisitionTypesRepository
    {
         IEnumerable<RequisitionType> GetRequisitionTypes();
         /// <summary>
         /// Typed to int, while GetByID takes object. The two reach records through differently
         /// typed keys.
         /// </summary>
         RequisitionType GetRequisitionTypeByID(int id);
         IEnumerable<RequisitionType> GetRequisitionTypesForUser(string userid);
         IEnumerable<RequisitionType> Get(
                Expression<Func<RequisitionType, bool>> filter = null,
                Func<IQueryable<RequisitionType>, IOrderedQueryable<RequisitionType>> orderBy = null,
                string includeProperties = ""
            );
         /// <summary>
         /// Accepts any object, so the compiler does not check the key type here.
         /// </summary>
         RequisitionType GetByID(object id);
         RequisitionType First(Func<RequisitionType, bool> exp);
    }
}
