/*
 * Builds paged rows for grid-style lookups of delivery sites and saved queries. Each method fills
 * the ref results array with anonymous objects holding an i field and a cell string array, and
 * returns a total row count. The three delivery-site methods load a full list from a repository,
 * either company-wide or per customer. They choose a sort property by reflection from sidx, order
 * the list in memory, optionally keep only rows whose code or description contains stext, then
 * skip and take one page. GetQueryByID loads a user's saved queries, applies a similar text filter
 * across several fields, and pages without sorting. Errors while building rows are caught, so
 * results keeps whatever the caller passed in and the count is still returned.
 */
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Web.Mvc;

namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {

        /// <summary>
        /// Returns the number of delivery sites available to scompany before any text filtering,
        /// and writes the requested page of code and description rows to results; because the count
        /// ignores stext, it can exceed the number of rows that actually match.
        /// </summary>
        public int GetDeliverySiteByID(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // ToList materialises the whole list, so the count, sorting, filtering and paging
            // below all run in memory over one snapshot.
            var list_dsites = _unitOfWork.CompanyRepository.GetAvailableDeliverySites(scompany).ToList();

            var int_total_rows = list_dsites.Count();
            string sort_dir = sord == string.Empty ? "desc" : sord;
            // sidx chooses the sort column: empty or "rec_id" sorts by LOCNCODE, and any other
            // value, including null, sorts by LOCNDSCR; for example sidx "name" sorts by
            // description.
            string sort_expression = sidx == string.Empty
                        ? "LOCNCODE"
                        : ((sidx == "rec_id") ? "LOCNCODE" : "LOCNDSCR");
            // The property is looked up once and then read through reflection for every row inside
            // the sort key, so the chosen name must match a public property of the result type;
            // otherwise GetProperty returns null and the sort throws inside the try.
            var propertyInfo = typeof(eDM_sp_GetDeliverySitesResult).GetProperty(sort_expression);

            try
            {
                // i is captured once and never incremented, so every row carries i = 0.
                var i = 0;

                // The comparison is ordinal, so only the exact lower-case "desc" sorts descending;
                // "DESC", null and empty all fall to the ascending branch.
                if (String.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    // A null or empty stext pages the whole sorted list; otherwise Where runs
                    // after sorting, so matches keep the sorted order. The page is cut after
                    // filtering: with ipage 3 and irows 10 it skips 20 rows and takes the next 10.
                    results = stext == null || stext == string.Empty
                        ? (from x in list_dsites.OrderByDescending(site => propertyInfo.GetValue(site, null))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : (from x in list_dsites.OrderByDescending(site => propertyInfo.GetValue(site, null)).Where(m =>
                              m.LOCNCODE.Contains(stext) ||
                              m.LOCNDSCR.Contains(stext))
                           select new
                           {
                               // Contains is case-sensitive and sees the untrimmed values, while
                               // only the returned cells have their trailing spaces removed.
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                else
                {
                    // Same two cases as the descending branch but with OrderBy; an ipage of 0
                    // gives a negative Skip, which LINQ treats as zero, so the first page is
                    // returned.
                    results = stext == null || stext == string.Empty
                        ? (from x in list_dsites.OrderBy(site => propertyInfo.GetValue(site, null))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : (from x in list_dsites.OrderBy(site => propertyInfo.GetValue(site, null)).Where(m =>
                              m.LOCNCODE.Contains(stext) ||
                              m.LOCNDSCR.Contains(stext))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
            }
            catch (Exception ex)
            {
                // On failure the exception is logged, results is left as passed in and the
                // unfiltered count is still returned.
                Logger.Error(ex);
            }
            return int_total_rows;
        }

        /// <summary>
        /// Same sorting and paging as GetDeliverySiteByID, but the returned total counts only rows
        /// matching stext, so it agrees with the filtered pages.
        /// </summary>
        public int SearchDeliverySites(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            var list_dsites = _unitOfWork.CompanyRepository.GetAvailableDeliverySites(scompany).ToList();

            var int_total_rows = list_dsites.Count();
            // An empty stext matches every row through Contains, so the count stays the full list
            // size. This count runs outside the try, so any exception raised here reaches the
            // caller instead of being logged.
            if (stext != null)
            int_total_rows = list_dsites.Where(
                m =>
                m.LOCNCODE.Contains(stext) ||
                m.LOCNDSCR.Contains(stext)).Count();

            string sort_dir = sord == string.Empty ? "desc" : sord;
            // Same column mapping as above: empty or "rec_id" gives LOCNCODE, anything else gives
            // LOCNDSCR.
            string sort_expression = sidx == string.Empty
                        ? "LOCNCODE"
                        : ((sidx == "rec_id") ? "LOCNCODE" : "LOCNDSCR");
            var propertyInfo = typeof(eDM_sp_GetDeliverySitesResult).GetProperty(sort_expression);

            try
            {
                // Never incremented, so each row gets i = 0.
                var i = 0;

                // Only the exact ordinal "desc" selects the descending branch.
                if (String.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    // Without text every sorted row is paged; with text, rows whose code or
                    // description contains stext are kept, still in sorted order, before Skip and
                    // Take.
                    results = stext == null || stext == string.Empty
                        ? (from x in list_dsites.OrderByDescending(site => propertyInfo.GetValue(site, null))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : (from x in list_dsites.OrderByDescending(site => propertyInfo.GetValue(site, null)).Where(m =>
                              m.LOCNCODE.Contains(stext) ||
                              m.LOCNDSCR.Contains(stext))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                else
                {
                    // Ascending counterpart of the branch above, with the same filter and page
                    // arithmetic.
                    results = stext == null || stext == string.Empty
                        ? (from x in list_dsites.OrderBy(site => propertyInfo.GetValue(site, null))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : (from x in list_dsites.OrderBy(site => propertyInfo.GetValue(site, null)).Where(m =>
                              m.LOCNCODE.Contains(stext) ||
                              m.LOCNDSCR.Contains(stext))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed, so the caller still gets the filtered count with results
                // unchanged.
                Logger.Error(ex);
            }
            return int_total_rows;
        }

        /// <summary>
        /// Customer-specific variant: sites come from the sales repository for scompany and cust
        /// and are read as the customer delivery-site result type, but the counting, sorting,
        /// filtering and paging match SearchDeliverySites.
        /// </summary>
        protected int SearchCustDeliverySites(string sidx, string sord, string scompany, string cust, string stext, int ipage, int irows, ref Array results)
        {
            var list_dsites = _salesUnitOfWork.SalesRepository.getdeliverySites(scompany, cust).ToList();

            var int_total_rows = list_dsites.Count();
            // As in SearchDeliverySites, the count reflects stext and is computed outside the try.
            if (stext != null)
            int_total_rows = list_dsites.Where(
                m =>
                m.LOCNCODE.Contains(stext) ||
                m.LOCNDSCR.Contains(stext)).Count();

            string sort_dir = sord == string.Empty ? "desc" : sord;
            string sort_expression = sidx == string.Empty
                        ? "LOCNCODE"
                        : ((sidx == "rec_id") ? "LOCNCODE" : "LOCNDSCR");
            // Reflection targets the customer result type, so sort_expression must name a property
            // on that type.
            var propertyInfo = typeof(eDM_sp_GetCustomerDeliverySitesResult).GetProperty(sort_expression);

            try
            {
                var i = 0;

                // Ordinal test: only lower-case "desc" sorts descending.
                if (String.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    results = stext == null || stext == string.Empty
                        ? (from x in list_dsites.OrderByDescending(site => propertyInfo.GetValue(site, null))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : (from x in list_dsites.OrderByDescending(site => propertyInfo.GetValue(site, null)).Where(m =>
                              m.LOCNCODE.Contains(stext) ||
                              m.LOCNDSCR.Contains(stext))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
                else
                {
                    // Ascending sort, then the optional stext filter, then one page of irows rows.
                    results = stext == null || stext == string.Empty
                        ? (from x in list_dsites.OrderBy(site => propertyInfo.GetValue(site, null))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                        : (from x in list_dsites.OrderBy(site => propertyInfo.GetValue(site, null)).Where(m =>
                              m.LOCNCODE.Contains(stext) ||
                              m.LOCNDSCR.Contains(stext))
                           select new
                           {
                               i = i,
                               cell = new[] { 
                                    x.LOCNCODE.TrimEnd(), 
                                    x.LOCNDSCR.TrimEnd()
                                }
                           }).Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
            }
            catch (Exception ex)
            {
                // The exception is only copied into a local and never logged, so a failure leaves
                // results unchanged and silently returns the filtered count.
                string msg = ex.Message;
            }
            return int_total_rows;
        }

        /// <summary>
        /// Returns how many saved queries belong to userid with a QueryObject below 3, and writes
        /// one page of their fields to results, optionally narrowed by stext; no OrderBy is applied
        /// before paging.
        /// </summary>
        public int GetQueryByID(string userid, string stext, int ipage, int irows, ref Array results)
        {
            // User ids are compared after trimming both sides, so padded values still match.
            // QueryObject is converted to an integer for each query, so a value of 2 passes and 3
            // does not.
            var list_items = _queriesUnitOfWork.QueryRepository.Get(
                q =>
                    q.USERID.Trim() == userid.Trim() &&
                    Convert.ToInt32(q.QueryObject) < 3);

            // The total is taken before the stext filter, so it counts every query of the user
            // rather than only the matches, and any exception raised while counting reaches the
            // caller.
            var int_total_rows = list_items.Count();

            try
            {
                // Never incremented, so every row has i = 0.
                int i = 0;

                // Each row has 20 cells in a fixed order: ID twice, then USERID and the query's
                // text, URL, setting and flag fields. Positions are fixed, so adding or reordering
                // entries shifts every later column. USERID, QueryObject and Database are not
                // trimmed.
                results = stext == null || stext == string.Empty
                    ? (from q in list_items
                       select new
                       {
                           i = i,
                           cell = new[] {
                            q.ID.ToString(),
                            q.ID.ToString(),
                            q.USERID,
                            q.QueryName.TrimEnd(),
                            q.Description.TrimEnd(),
                            q.DataSourceURL.TrimEnd(),
                            q.WebServiceURL.TrimEnd(),                                                          
                            q.QueryObject,
                            q.Database,
                            q.RowLimit.ToString(),
                            q.CalculationTime.ToString(),
                            q.Parameters.TrimEnd(),
                            q.ParameterTypes.TrimEnd(),
                            q.Logic.TrimEnd(),
                            q.IsCalculation.ToString(),
                            q.IsDataReturned.ToString(),
                            q.IsCosting.ToString(),
                            q.DataKey.TrimEnd(),
                            q.DataIdKey.TrimEnd(),
                            q.IsTemplate.ToString()
                            }
                       }).Skip((ipage - 1) * irows).Take(irows).ToArray()
                    : (from q in list_items.Where(m =>
                              m.QueryName.Contains(stext) ||
                              m.Description.Contains(stext) ||
                              m.DataSourceURL.Contains(stext) ||
                              m.WebServiceURL.Contains(stext) ||
                              m.Database.Contains(stext))
                       select new
                       {
                           // A row matches when stext appears, case-sensitively, in QueryName,
                           // Description, either URL or Database; the other fields are not
                           // searched, and the page is cut from the matches only.
                           i = i,
                           cell = new[] {
                            q.ID.ToString(),
                            q.ID.ToString(),
                            q.USERID,
                            q.QueryName.TrimEnd(),
                            q.Description.TrimEnd(),
                            q.DataSourceURL.TrimEnd(),
                            q.WebServiceURL.TrimEnd(),                                                          
                            q.QueryObject,
                            q.Database,
                            q.RowLimit.ToString(),
                            q.CalculationTime.ToString(),
                            q.Parameters.TrimEnd(),
                            q.ParameterTypes.TrimEnd(),
                            q.Logic.TrimEnd(),
                            q.IsCalculation.ToString(),
                            q.IsDataReturned.ToString(),
                            q.IsCosting.ToString(),
                            q.DataKey.TrimEnd(),
                            q.DataIdKey.TrimEnd(),
                            q.IsTemplate.ToString()
                            }
                       }).Skip((ipage - 1) * irows).Take(irows).ToArray();
            }
            catch (Exception ex)
            {
                // On failure the exception is logged, results stays as passed in and the
                // unfiltered total is still returned.
                Logger.Error(ex);
            }
            return int_total_rows;
        }
    }
}
