/*
 * Reads project and cost-category data for a company through the data context's stored procedures,
 * trimming every string key before it is passed on or compared. Lookups by ID re-run the full
 * project or category procedure and keep the first row whose trimmed ID matches, so they return
 * null when nothing matches. GetProjectNameByID builds on GetProjectByID and turns that null into
 * an empty string. List methods materialize results with ToList, so callers get a fixed list
 * rather than a deferred query.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Linq.Expressions;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL {

    public class ProjectRepository : GenericReadOnlyRepository<eDM_sp_GetProjectsResult>, IProjectRepository {

        public ProjectRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger) {
            this.context = context;
        }

        #region IProjectRepository interface methods

        /// <summary>
        /// A null intercompanyid throws on Trim before the procedure is called, and the same holds
        /// for every method here that trims its arguments.
        /// </summary>
        public IEnumerable<eDM_sp_GetProjectsResult> GetProjects(string intercompanyid) {

            return context.eDM_sp_GetProjects(intercompanyid.Trim()).ToList();

        }

        public eDM_sp_GetProjectsResult GetProjectByID(string intercompanyid, string projectnumber) {

            // Both sides are trimmed, so a stored "P100 " matches a requested "P100"; if several
            // rows match, only the first is returned.
            return context.eDM_sp_GetProjects(intercompanyid.Trim()).Where(projects => projects.PAPROJNUMBER.Trim() == projectnumber.Trim()).FirstOrDefault();

        }

        public string GetProjectNameByID(string intercompanyid, string projectnumber) {

            eDM_sp_GetProjectsResult _project = GetProjectByID(intercompanyid, projectnumber);

            return (_project != null) ? (_project.PAprojname.Trim()) : (string.Empty);

        }

        public IEnumerable<eDM_sp_GetCostCategoriesbyProjectResult> GetCostCategories(string intercompanyid, string projectnumber) {

            return context.eDM_sp_GetCostCategoriesbyProject(intercompanyid.Trim(), projectnumber.Trim()).ToList();

        }

        /// <summary>
        /// The flag picks rows whose IsInventory renders as "1" (true) or "0" (false); rows
        /// rendering as anything else are dropped by both branches.
        /// </summary>
        public IEnumerable<eDM_sp_GetCostCategoriesbyProjectResult> GetCostCategories(string intercompanyid, string projectnumber, bool IVCategories) {

            if (IVCategories)

                return context.eDM_sp_GetCostCategoriesbyProject(intercompanyid.Trim(), projectnumber.Trim()).Where(cats => cats.IsInventory.ToString() == "1").ToList();

            else

                return context.eDM_sp_GetCostCategoriesbyProject(intercompanyid.Trim(), projectnumber.Trim()).Where(cats => cats.IsInventory.ToString() == "0").ToList();

        }

        public eDM_sp_GetCostCategoriesbyProjectResult GetCostCategoryByID(string intercompanyid, string projectnumber, string costcategoryid) {

            return context.eDM_sp_GetCostCategoriesbyProject(intercompanyid.Trim(), projectnumber.Trim()).Where(ccids => ccids.PACOSTCATID.Trim() == costcategoryid.Trim()).FirstOrDefault();

        }

        public IEnumerable<eDM_sp_GetAllCostCategoriesResult> GetAllCostCategories(string intercompanyid) {

            return context.eDM_sp_GetAllCostCategories(intercompanyid.Trim()).ToList();

        }

        #endregion

    }

}
