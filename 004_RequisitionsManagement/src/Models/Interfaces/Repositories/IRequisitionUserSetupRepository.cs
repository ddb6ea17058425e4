/*
 * Declares the data-access contract for per-user RequisitionUserSetup records. It adds
 * GetDefaults, keyed by user and intercompany ID, to the shared query, lookup, create, change,
 * delete and Save members, so one user can hold separate setup rows per company.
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
    public interface IRequisitionUserSetupRepository
    {
         RequisitionUserSetup GetByID(object id);
         /// <summary>
         /// Returns a single record rather than a sequence, so each user and intercompany pair is
         /// treated as one setup row.
         /// </summary>
         RequisitionUserSetup GetDefaults(string userid, string intercompanyid);
         /// <summary>
         /// All three parameters are optional. Calling Get() with no arguments passes no filter, no
         /// ordering and an empty include list.
         /// </summary>
         IEnumerable<RequisitionUserSetup> Get(
                Expression<Func<RequisitionUserSetup, bool>> filter = null,
                Func<IQueryable<RequisitionUserSetup>, IOrderedQueryable<RequisitionUserSetup>> orderBy = null,
                string includeProperties = ""
            );
         void Insert(RequisitionUserSetup entity);
         void Delete(RequisitionUserSetup entityToDelete);
         void Delete(object id);
         void Update(RequisitionUserSetup entityToUpdate);
         RequisitionUserSetup CreateInstance();
         void Save();
         RequisitionUserSetup First(Func<RequisitionUserSetup, bool> exp);
    }
}
