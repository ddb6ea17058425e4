/*
 * Declares read-only access to project and cost category results, with every call taking an
 * intercompanyid value. Projects come as eDM_sp_GetProjectsResult rows, and cost categories come
 * either per project or across all projects of that intercompanyid. Unlike the sibling
 * repositories, it has no insert, update, delete or save members.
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
    public interface IProjectRepository
    {
        IEnumerable<eDM_sp_GetProjectsResult> GetProjects(string intercompanyid);

        eDM_sp_GetProjectsResult GetProjectByID(string intercompanyid, string projectnumber);
        /// <summary>
        /// Returns only the name as a string rather than the full row that GetProjectByID returns.
        /// </summary>
        string GetProjectNameByID(string intercompanyid, string projectnumber);
        IEnumerable<eDM_sp_GetCostCategoriesbyProjectResult> GetCostCategories(string intercompanyid, string projectnumber);
        /// <summary>
        /// Overload of the two-argument GetCategories call; the IVCategories flag changes which
        /// categories come back, and nothing here says which flag value the two-argument form
        /// matches.
        /// </summary>
        IEnumerable<eDM_sp_GetCostCategoriesbyProjectResult> GetCostCategories(string intercompanyid, string projectnumber, bool IVCategories);
        eDM_sp_GetCostCategoriesbyProjectResult GetCostCategoryByID(string intercompanyid, string projectnumber, string costcategoryid);
        IEnumerable<eDM_sp_GetAllCostCategoriesResult> GetAllCostCategories(string intercompanyid);

        IEnumerable<eDM_sp_GetProjectsResult> Get(Expression<Func<eDM_sp_GetProjectsResult, bool>> filter = null, Func<IQueryable<eDM_sp_GetProjectsResult>, IOrderedQueryable<eDM_sp_GetProjectsResult>> orderBy = null, string includeProperties = "");
        eDM_sp_GetProjectsResult GetByID(Object id);
        eDM_sp_GetProjectsResult First(Func<eDM_sp_GetProjectsResult, bool> exp);

    }
}
