/*
 * Declares the data-access contract for per-user SalesUserSetup records. GetDefaults looks up one
 * record by user and intercompany ID, next to the shared query, lookup, insert, update, delete and
 * Save members.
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
    public interface ISalesUserSetupRepository
    {
         SalesUserSetup GetByID(object id);
         /// <summary>
         /// Returns a single record, so each user and intercompany pair maps to one setup row.
         /// </summary>
         SalesUserSetup GetDefaults(string userid, string intercompanyid);
         IEnumerable<SalesUserSetup> Get(
                Expression<Func<SalesUserSetup, bool>> filter = null,
                Func<IQueryable<SalesUserSetup>, IOrderedQueryable<SalesUserSetup>> orderBy = null,
                string includeProperties = ""
            );
         void Insert(SalesUserSetup entity);
         void Delete(SalesUserSetup entityToDelete);
         void Delete(object id);
         void Update(SalesUserSetup entityToUpdate);
         SalesUserSetup CreateInstance();
         void Save();
         SalesUserSetup First(Func<SalesUserSetup, bool> exp);
    }
}
