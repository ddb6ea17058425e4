/*
 * Builds one page of grid rows for project and cost-category lookups, each row an anonymous object
 * with a running id and a two-string cell, and hands it back through the ref results argument
 * while returning a row count. Each method fetches records through _unitOfWork, picks a sort
 * property by reflection from sidx, orders ascending or descending from sord, optionally keeps
 * only rows whose text contains stext case-insensitively, numbers the rows, then skips and takes
 * one page. Cost-category methods first look up sitem among the company's items to decide the
 * stock flag passed to the repository. Errors during sorting and paging are logged through Logger
 * rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {
        #region --->> Search Projects
        /// <summary>
        /// Returns how many of the company's projects match stext (all of them when stext is null
        /// or empty) and stores the requested page of matches in results. Each row's cell holds
        /// project number and name.
        /// </summary>
        public int SearchProjects(string sidx, string sord, string scompany, string stext, int ipage, int irows,
                                 ref Array results)
        {
            var projects = _unitOfWork.ProjectRepository.GetProjects(scompany).ToList();
            int total = projects.Count();
            // Overwrites the unfiltered count so the returned total matches the rows that can be
            // paged through. This uses the same null-or-empty test as the filter below, so the two
            // agree.
            total =
                projects.Where(
                    ipn => string.IsNullOrEmpty(stext) ||
                                       ipn.PROJ_NUMBER.ToLower().Contains(stext.ToLower()) || ipn.PROJ_NAME.ToLower().Contains(stext.ToLower()) ||
                                       ipn.PROJNAME_PROJNUMBER.ToLower().Contains(stext.ToLower())).Count();

            string sortOrder = sord == string.Empty ? "desc" : sord;
            // An empty sidx or "rec_id" sorts by project number, and any other value sorts by
            // project name. These strings must match property names on eDM_sp_GetProjectsResult
            // exactly. Otherwise GetProperty yields null and the GetValue calls inside the try
            // throw.
            string sortColumn = sidx == string.Empty ? "PAPROJNUMBER" : sidx == "rec_id" ? "PAPROJNUMBER" : "PAprojname";
            var propertyInfo = typeof(eDM_sp_GetProjectsResult).GetProperty(sortColumn);

            try
            {
                // The counter is incremented inside Select, which runs before Skip, so skipped
                // rows still consume ids. With ipage 3 and irows 10, Skip drops 20 rows and the
                // page carries ids 20 to 29. If ipage is 0 or less, the skip count is not positive
                // and Skip drops nothing.
                int i = 0;
                // The test reads sord, not the defaulted sortOrder. Only the exact ordinal string
                // "desc" sorts descending. Null, empty, "DESC" or "asc" all sort ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                    results =
                       stext != null && stext != string.Empty
                           ? projects.OrderBy(n => propertyInfo.GetValue(n, null)).Where(
                                  n => n.PROJ_NUMBER.ToLower().Contains(stext.ToLower()) ||
                                       n.PROJ_NAME.ToLower().Contains(stext.ToLower()) ||
                                       n.PROJNAME_PROJNUMBER.ToLower().Contains(stext.ToLower())).Select(
                                           cat => new { id = i++, cell = new string[] { cat.PROJ_NUMBER, cat.PROJ_NAME } }).Skip(
                                               (ipage - 1) * irows).Take(irows).ToArray()
                           : projects.OrderBy(n => propertyInfo.GetValue(n, null)).Select(
                                  cat => new { id = i++, cell = new string[] { cat.PROJ_NUMBER, cat.PROJ_NAME } }).Skip(
                                      (ipage - 1) * irows).Take(irows).ToArray();
                else
                    results =
                         stext != null && stext != string.Empty ?
                       projects.OrderByDescending(n => propertyInfo.GetValue(n, null)).Where(
                           n => n.PROJ_NUMBER.ToLower().Contains(stext.ToLower()) ||
                                n.PROJ_NAME.ToLower().Contains(stext.ToLower()) ||
                                n.PROJNAME_PROJNUMBER.ToLower().Contains(stext.ToLower())).Select(
                           cat => new { id = i++, cell = new string[] { cat.PROJ_NUMBER, cat.PROJ_NAME } }).Skip((ipage - 1) * irows).Take(irows).
                           ToArray()
                   :
                    projects.OrderByDescending(n => propertyInfo.GetValue(n, null)).Select(
                               cat => new { id = i++, cell = new string[] { cat.PROJ_NUMBER, cat.PROJ_NAME } }).Skip(
                                   (ipage - 1) * irows).Take(irows).ToArray();


                return total;
            }
            catch (Exception ex)
            {
                // On any exception, results keeps whatever the caller passed in, and the total
                // counted above is still returned.
                Logger.Error(ex);
            }

            return total;
        }
        #endregion

        #region --->> Get Cost Category By Item Details
        /// <summary>
        /// Returns the page of cost categories for sproject, filtered by stext, with trimmed id and
        /// name as the cell. Unlike the other two methods, the returned total counts every category
        /// fetched, so it exceeds the matching rows whenever stext filters some out.
        /// </summary>
        public int GetCostCategoryByID(string sidx, string sord, string scompany, string sproject,
                                              string sitem, string stext, int ipage, int irows,
                                              ref Array results)
        {
            // scompany must not be null, since it is trimmed here. Only the lookup is given the
            // trimmed value; GetCostCategories below receives it as passed. ITCATID is compared
            // with sitem by exact string equality.
            eDM_sp_GetCompanyItemsResult items = _unitOfWork.ItemRepository.GetItems(scompany.Trim(), 2)
                                                          .Where(ifo => ifo.ITCATID == sitem).FirstOrDefault();

            // A matching item sets the stock flag passed to GetCostCategories, so the category
            // list depends on whether sitem is found.
            bool isStock = items != null;

            List<eDM_sp_GetCostCategoriesbyProjectResult> list = _unitOfWork.ProjectRepository.GetCostCategories(scompany, sproject, isStock).ToList();

            int total = list.Count();

            string sortO = sord == string.Empty ? "desc" : sord;
            // The default and "rec_id" sort by PACOSTCATID, and anything else sorts by
            // PACOSTCATNME. The value sorted on is the raw property value, while matching and
            // output use trimmed text.
            string sortC = sidx == string.Empty ? "PACOSTCATID" : sidx == "rec_id" ? "PACOSTCATID" : "PACOSTCATNME";
            var propertyInfo = typeof(eDM_sp_GetCostCategoriesbyProjectResult).GetProperty(
                    sortC);

            try
            {
                int i = 0;
                // As in SearchProjects, only an exact "desc" reverses the order, and ids count
                // from 0 across all filtered rows before paging.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                    results =
                       stext != null && stext != string.Empty
                           ? list.OrderBy(n => propertyInfo.GetValue(n, null)).Where(
                                  n => n.PACOSTCATID.Trim().ToLower().Contains(stext.ToLower()) ||
                                       n.PACOSTCATNME.Trim().ToLower().Contains(stext.ToLower())).Select(
                                           cat =>
                                           new
                                           {
                                               id = i++,
                                               cell = new string[] { cat.PACOSTCATID.Trim(), cat.PACOSTCATNME.Trim() }
                                           }).Skip(
                                               (ipage - 1) * irows).Take(irows).ToArray()
                           : list.OrderBy(n => propertyInfo.GetValue(n, null)).Select(
                                  cat =>
                                  new
                                  {
                                      id = i++,
                                      cell = new string[] { cat.PACOSTCATID.Trim(), cat.PACOSTCATNME.Trim() }
                                  }).Skip(
                                      (ipage - 1) * irows).Take(irows).ToArray();
                else
                    results =
                         stext != null && stext != string.Empty ?
                       list.OrderByDescending(n => propertyInfo.GetValue(n, null)).Where(
                           n => n.PACOSTCATID.Trim().ToLower().Contains(stext.ToLower()) ||
                                   n.PACOSTCATNME.Trim().ToLower().Contains(stext.ToLower())).Select(
                           cat => new { id = i++, cell = new string[] { cat.PACOSTCATID.Trim(), cat.PACOSTCATNME.Trim() } }).Skip((ipage - 1) * irows).Take(irows).
                           ToArray()
                   :
                    list.OrderByDescending(n => propertyInfo.GetValue(n, null)).Select(
                               cat => new { id = i++, cell = new string[] { cat.PACOSTCATID.Trim(), cat.PACOSTCATNME.Trim() } }).Skip(
                                   (ipage - 1) * irows).Take(irows).ToArray();


                return total;
            }
            catch (Exception ex)
            {
                // A failure leaves results unchanged, but the full unfiltered count is still
                // returned.
                Logger.Error(ex);
            }

            return total;
        }
        #endregion

        #region --->> Search Cost Categories
        /// <summary>
        /// Same lookup as GetCostCategoryByID, but the returned total is the number of categories
        /// matching stext. This lets a pager compute its page count from rows that can actually be
        /// shown.
        /// </summary>
        public int SearchCostCategories(string sidx, string sord, string scompany, string sproject,
                                            string sitem, string stext, int ipage, int irows,
                                            ref Array results)
        {
            eDM_sp_GetCompanyItemsResult items = _unitOfWork.ItemRepository.GetItems(scompany.Trim(), 2)
                                                          .Where(ifo => ifo.ITCATID == sitem).FirstOrDefault();
            bool isStock = false;
            if (items != null)
            {
                isStock = true;
            }
            var list = _unitOfWork.ProjectRepository.GetCostCategories(scompany, sproject, isStock).ToList();
            int total = list.Count();
            // Ids and names are trimmed before the case-insensitive comparison, so padding in
            // stored values does not block a match. stext itself is not trimmed, so a leading or
            // trailing space in it must appear in the data.
            total =
                list.Where(
                    n => string.IsNullOrEmpty(stext) ||
                         n.PACOSTCATID.Trim().ToLower().Contains(stext.ToLower()) || n.PACOSTCATNME.Trim().ToLower().Contains(stext.ToLower())).Count();

            string sortOrder = sord == string.Empty ? "desc" : sord;
            string sortColumn = sidx == string.Empty ? "PACOSTCATID" : sidx == "rec_id" ? "PACOSTCATID" : "PACOSTCATNME";
            var propertyInfo = typeof(eDM_sp_GetCostCategoriesbyProjectResult).GetProperty(
                    sortColumn);

            try
            {
                // Row ids start at 0 on every call and advance through the filtered, sorted
                // sequence, so the same record can carry a different id when the page, sort or
                // filter changes.
                int i = 0;
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                    results =
                       stext != null && stext != string.Empty
                           ? list.OrderBy(n => propertyInfo.GetValue(n, null)).Where(
                                  n => n.PACOSTCATID.Trim().ToLower().Contains(stext.ToLower()) || n.PACOSTCATNME.Trim().ToLower().Contains(stext.ToLower())).Select(
                                           cat =>
                                           new
                                           {
                                               id = i++,
                                               cell = new string[] { cat.PACOSTCATID.Trim(), cat.PACOSTCATNME.Trim() }
                                           }).Skip(
                                               (ipage - 1) * irows).Take(irows).ToArray()
                           : list.OrderBy(n => propertyInfo.GetValue(n, null)).Select(
                                  cat =>
                                  new
                                  {
                                      id = i++,
                                      cell = new string[] { cat.PACOSTCATID.Trim(), cat.PACOSTCATNME.Trim() }
                                  }).Skip(
                                      (ipage - 1) * irows).Take(irows).ToArray();
                else
                    results =
                         stext != null && stext != string.Empty ?
                       list.OrderByDescending(n => propertyInfo.GetValue(n, null)).Where(
                           n => n.PACOSTCATID.Trim().ToLower().Contains(stext.ToLower()) ||
                                   n.PACOSTCATNME.Trim().ToLower().Contains(stext.ToLower())).Select(
                           cat => new
                           {
                               id = i++,
                               cell = new string[] { cat.PACOSTCATID.Trim(), cat.PACOSTCATNME.Trim() }
                           }).Skip((ipage - 1) * irows).Take(irows).
                           ToArray()
                   :
                    list.OrderByDescending(n => propertyInfo.GetValue(n, null)).Select(
                               cat => new { id = i++, cell = new string[] { cat.PACOSTCATID.Trim(), cat.PACOSTCATNME.Trim() } }).Skip(
                                   (ipage - 1) * irows).Take(irows).
                           ToArray();


                return total;
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so callers cannot tell a failed page from a successful one
                // except by results being unchanged.
                Logger.Error(ex);
            }

            return total;
        }
        #endregion
    }
}
