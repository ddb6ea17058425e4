/*
 * Serves paged, sorted, text-filtered grid data for vendor, general-ledger account and project
 * lookups. Each method loads its full record list from a repository on the shared unit of work
 * into memory and counts the rows that match the search text. It then sorts by a property picked
 * through reflection, filters, turns each row into an object holding a rec_id number and a cell
 * array of trimmed strings, and cuts out one page. The page comes back through the ref results
 * argument and the match count as the return value, so a caller needs both to fill a grid and its
 * pager.
 */
namespace RequisitionsManagement.Controllers
{
    using RequisitionsManagement.Models.DAL;
    using RequisitionsManagement.Models.Interfaces.UnitOfWork;
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Web.Mvc;


    public partial class SearchRecordsController : BaseController
    {
        /// <summary>
        /// Search the Vendor Records
        /// </summary>
        public int SearchVendors(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // The list is materialised once with ToList, so the counting, sorting, filtering and
            // paging below all run in memory over the same snapshot, and the repository is queried
            // once per call.
            var allRecords = _unitOfWork.VendorRepository.GetVendors(scompany).ToList();

            // Starts as the full row count, which is the value returned when stext is null.
            int totalRecords = allRecords.Count();
            // The count returned to the grid is the number of rows matching stext over the whole
            // result set, not the size of one page. An empty stext matches every row because
            // Contains("") is true. A null stext (the search box's hint) keeps the full count, as
            // the unfiltered branches below list every row.
            if (stext != null)
            totalRecords = allRecords.Where(inq => inq.VENDORID.ToUpper().Contains(stext.ToUpper()) ||
                                                            inq.VendorName.ToUpper().Contains(stext.ToUpper()) ||
                                                            inq.TXRGNNUM.ToUpper().Contains(stext.ToUpper()) ||
                                                            inq.Address1.ToUpper().Contains(stext.ToUpper()) ||
                                                            inq.CITY.ToUpper().Contains(stext.ToUpper()))
                                                            .Count();

            string sortorder = (sord == string.Empty) ? "desc" : sord;

            // Maps the requested sort column to one of two properties. An empty sidx or "rec_id"
            // sorts on VENDORID, and any other value, including null or an unknown column, sorts
            // on VendorName. For example, sidx "CITY" still sorts by VendorName.
            string sortcolumn = (sidx == string.Empty) ? "VENDORID" : (sidx == "rec_id") ? "VENDORID" : "VendorName";

            // The property is looked up by exact, case-sensitive name on the result type, so the
            // strings above must match its property names. GetValue returns the value boxed as
            // object, and the ordering then compares those objects with the default comparer.
            var propertyInfo = typeof(eDM_sp_GetVendorsResult).GetProperty(sortcolumn);

            // Anything thrown while the page is built, such as Trim on a null field, is logged and
            // swallowed. results then keeps whatever the caller passed in, while the count worked
            // out above is still returned.
            try
            {
                // Both counters start at zero on every call and are captured by the projection
                // lambdas, which raise them as rows are projected. The filtered branches use j and
                // the unfiltered ones use i, so only one of them moves per call.
                int j = 0;
                int i = 0;
                // Only the exact, case-sensitive string "desc" sorts descending. "DESC", an empty
                // string and null all fall through to the ascending branch.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    // A null or empty stext takes the unfiltered branch, so every row is paged.
                    // This agrees with the full count kept for null and the all-rows count that
                    // Contains("") gives for an empty string.
                    if (stext != null && stext != string.Empty)
                    {
                        // Sorting runs before Where, so the filter keeps the sorted order.
                        // Matching ignores case because both sides are upper-cased: stext "acme"
                        // finds a VendorName of "Acme Supply". In this branch the vendor ID cell
                        // is upper-cased too, which the unfiltered branch does not do.
                        results = allRecords.OrderByDescending(inq => propertyInfo.GetValue(inq, null))
                            .Where(inq => inq.VENDORID.ToUpper().Contains(stext.ToUpper()) || inq.VendorName.ToUpper().Contains(stext.ToUpper()) || inq.TXRGNNUM.ToUpper().Contains(stext.ToUpper()) || inq.Address1.ToUpper().Contains(stext.ToUpper()) || inq.CITY.ToUpper().Contains(stext.ToUpper()))
                            .Select(current => new { rec_id = j++, cell = new[] { current.VENDORID.Trim().ToUpper(), current.VendorName.Trim(), current.TXRGNNUM.Trim(), current.Address1.Trim(), current.CITY.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                    else
                    {
                        // Paging skips (ipage - 1) * irows rows and takes irows. With ipage 3 and
                        // irows 10 it skips 20 and returns rows 21 to 30. A page of 0 or less
                        // gives a negative skip, which LINQ treats as none, so the first page
                        // comes back; an irows of 0 or less returns an empty page.
                        results = allRecords.OrderByDescending(inq => propertyInfo.GetValue(inq, null))
                            .Select(current => new { rec_id = i++, cell = new[] { current.VENDORID.Trim(), current.VendorName.Trim(), current.TXRGNNUM.Trim(), current.Address1.Trim(), current.CITY.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                }
                else
                {
                    // Uses the same split as the descending branch. A non-empty stext filters the
                    // rows and upper-cases the ID cell; otherwise every row is paged.
                    if (stext != null && stext != string.Empty)
                    {
                        // Rows with equal sort keys keep their repository order, because LINQ's
                        // OrderBy is a stable sort.
                        results = allRecords.OrderBy(inq => propertyInfo.GetValue(inq, null))
                            .Where(inq => inq.VENDORID.ToUpper().Contains(stext.ToUpper()) || inq.VendorName.ToUpper().Contains(stext.ToUpper()) || inq.TXRGNNUM.ToUpper().Contains(stext.ToUpper()) || inq.Address1.ToUpper().Contains(stext.ToUpper()) || inq.CITY.ToUpper().Contains(stext.ToUpper()))
                            .Select(current => new { rec_id = j++, cell = new[] { current.VENDORID.Trim().ToUpper(), current.VendorName.Trim(), current.TXRGNNUM.Trim(), current.Address1.Trim(), current.CITY.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                    else
                    {
                        results = allRecords.OrderBy(inq => propertyInfo.GetValue(inq, null))
                            .Select(current => new { rec_id = i++, cell = new[] { current.VENDORID.Trim(), current.VendorName.Trim(), current.TXRGNNUM.Trim(), current.Address1.Trim(), current.CITY.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                }

            }
            catch (Exception ex)
            {
                // The exception is only logged and not rethrown, so the caller gets no error
                // signal beyond the log entry.
                Logger.Error(ex);
            }
            // Returns the match count across all pages, not the number of rows in results. For
            // example, 45 matches with irows 10 returns 45 while results holds at most 10 rows.
            return totalRecords;
        }

        /// <summary>
        /// Search the Vendor Records
        /// </summary>
        public int SearchAllVendors(string sidx, string sord, string stext, int ipage, int irows, ref Array results)
        {
            // Reads the current user name from session state. A missing entry casts to null, which
            // is passed on unchanged to the repository.
            string user = (string)Session["user"];
            // Takes no company filter, unlike SearchVendors. The rows are keyed by the session
            // user and come back as a different result type, whose property names the reflection
            // lookup below must match.
            var allRecords = _unitOfWork.VendorRepository.GetAllVendors(user).ToList();

            int totalRecords = allRecords.Count();
            // The same rule applies as in SearchVendors: the count covers every row matching
            // stext. A null stext (the search box's hint) keeps the full count, as the unfiltered
            // branches below list every row.
            if (stext != null)
            totalRecords = allRecords.Where(inq => inq.VENDORID.ToUpper().Contains(stext.ToUpper()) ||
                                                            inq.VendorName.ToUpper().Contains(stext.ToUpper()) ||
                                                            inq.TXRGNNUM.ToUpper().Contains(stext.ToUpper()) ||
                                                            inq.Address1.ToUpper().Contains(stext.ToUpper()) ||
                                                            inq.CITY.ToUpper().Contains(stext.ToUpper()))
                                                            .Count();

            string sortorder = (sord == string.Empty) ? "desc" : sord;

            // Uses the same mapping as SearchVendors: an empty sidx or "rec_id" gives VENDORID,
            // and anything else gives VendorName.
            string sortcolumn = (sidx == string.Empty) ? "VENDORID" : (sidx == "rec_id") ? "VENDORID" : "VendorName";

            // Reflection targets eDM_sp_GetAllVendorsResult here. A PropertyInfo taken from
            // another type would make GetValue throw for these rows, and the catch below would
            // then log it.
            var propertyInfo = typeof(eDM_sp_GetAllVendorsResult).GetProperty(sortcolumn);

            try
            {
                int j = 0;
                int i = 0;
                // As in SearchVendors, only the exact string "desc" selects descending order.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    if (stext != null && stext != string.Empty)
                    {
                        // Matches the same five fields as the count above, so the count and the
                        // filtered rows stay in step.
                        results = allRecords.OrderByDescending(inq => propertyInfo.GetValue(inq, null))
                            .Where(inq => inq.VENDORID.ToUpper().Contains(stext.ToUpper()) || inq.VendorName.ToUpper().Contains(stext.ToUpper()) || inq.TXRGNNUM.ToUpper().Contains(stext.ToUpper()) || inq.Address1.ToUpper().Contains(stext.ToUpper()) || inq.CITY.ToUpper().Contains(stext.ToUpper()))
                            .Select(current => new { rec_id = j++, cell = new[] { current.VENDORID.Trim().ToUpper(), current.VendorName.Trim(), current.TXRGNNUM.Trim(), current.Address1.Trim(), current.CITY.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                    else
                    {
                        results = allRecords.OrderByDescending(inq => propertyInfo.GetValue(inq, null))
                            .Select(current => new { rec_id = i++, cell = new[] { current.VENDORID.Trim(), current.VendorName.Trim(), current.TXRGNNUM.Trim(), current.Address1.Trim(), current.CITY.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                }
                else
                {
                    if (stext != null && stext != string.Empty)
                    {
                        results = allRecords.OrderBy(inq => propertyInfo.GetValue(inq, null))
                            .Where(inq => inq.VENDORID.ToUpper().Contains(stext.ToUpper()) || inq.VendorName.ToUpper().Contains(stext.ToUpper()) || inq.TXRGNNUM.ToUpper().Contains(stext.ToUpper()) || inq.Address1.ToUpper().Contains(stext.ToUpper()) || inq.CITY.ToUpper().Contains(stext.ToUpper()))
                            .Select(current => new { rec_id = j++, cell = new[] { current.VENDORID.Trim().ToUpper(), current.VendorName.Trim(), current.TXRGNNUM.Trim(), current.Address1.Trim(), current.CITY.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                    else
                    {
                        results = allRecords.OrderBy(inq => propertyInfo.GetValue(inq, null))
                            .Select(current => new { rec_id = i++, cell = new[] { current.VENDORID.Trim(), current.VendorName.Trim(), current.TXRGNNUM.Trim(), current.Address1.Trim(), current.CITY.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            return totalRecords;
        }

        /// <summary>
        /// Search the GLAccount Records
        /// </summary>
        public int SearchAccounts(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // The session user is read here as in SearchAllVendors and is passed to the account
            // query together with the company.
            string user = (string)Session["user"];
            const int r = 1;
            // The repository is queried by company, session user and the constant r. The result is
            // materialised once, like the vendor lists.
            var allRecords = _unitOfWork.GLAccountRepository.GetGLAccounts(scompany, user, r).ToList();

            int totalRecords = allRecords.Count();
            // Matches on only three fields, ACTNUMST, ACTDESCR and ACTNUMBR_1, the same three the
            // filtered branches test. An empty stext counts every account, and a null one keeps
            // the full count from the line above.
            if (stext != null)
            totalRecords = allRecords.Where(inq => inq.ACTNUMST.ToUpper().Contains(stext.ToUpper()) ||
                                                            inq.ACTDESCR.ToUpper().Contains(stext.ToUpper()) ||
                                                            inq.ACTNUMBR_1.ToUpper().Contains(stext.ToUpper()))
                                                            .Count();

            string sortorder = (sord == string.Empty) ? "desc" : sord;

            // An empty sidx or "rec_id" sorts on ACTNUMST, and any other value, including null,
            // sorts on ACTDESCR.
            string sortcolumn = (sidx == string.Empty) ? "ACTNUMST" : (sidx == "rec_id") ? "ACTNUMST" : "ACTDESCR";

            var propertyInfo = typeof(eDM_sp_GetGLAccountsResult).GetProperty(sortcolumn);

            try
            {
                int j = 0;
                int i = 0;
                // As with the vendor searches, anything other than the exact string "desc" sorts
                // ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    if (stext != null && stext != string.Empty)
                    {
                        // The filter tests three fields, but each row's cell array carries eleven
                        // trimmed values: the account string, the description and ACTNUMBR_1
                        // through ACTNUMBR_9.
                        results = allRecords.OrderByDescending(inq => propertyInfo.GetValue(inq, null))
                            .Where(inq => inq.ACTNUMST.ToUpper().Contains(stext.ToUpper()) || inq.ACTDESCR.ToUpper().Contains(stext.ToUpper()) || inq.ACTNUMBR_1.ToUpper().Contains(stext.ToUpper()))
                            .Select(current => new { rec_id = j++, cell = new[] { current.ACTNUMST.Trim().ToUpper(), current.ACTDESCR.Trim(), current.ACTNUMBR_1.Trim(), current.ACTNUMBR_2.Trim(), current.ACTNUMBR_3.Trim(), current.ACTNUMBR_4.Trim(),
                            current.ACTNUMBR_5.Trim(), current.ACTNUMBR_6.Trim(), current.ACTNUMBR_7.Trim(), current.ACTNUMBR_8.Trim(), current.ACTNUMBR_9.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                    else
                    {
                        // Unlike the vendor searches, the unfiltered account branches also
                        // upper-case ACTNUMST, so the first cell is upper-case on every path.
                        results = allRecords.OrderByDescending(inq => propertyInfo.GetValue(inq, null))
                            .Select(current => new { rec_id = i++, cell = new[] { current.ACTNUMST.Trim().ToUpper(), current.ACTDESCR.Trim(), current.ACTNUMBR_1.Trim(), current.ACTNUMBR_2.Trim(), current.ACTNUMBR_3.Trim(), current.ACTNUMBR_4.Trim(),
                            current.ACTNUMBR_5.Trim(), current.ACTNUMBR_6.Trim(), current.ACTNUMBR_7.Trim(), current.ACTNUMBR_8.Trim(), current.ACTNUMBR_9.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                }
                else
                {
                    if (stext != null && stext != string.Empty)
                    {
                        results = allRecords.OrderBy(inq => propertyInfo.GetValue(inq, null))
                            .Where(inq => inq.ACTNUMST.ToUpper().Contains(stext.ToUpper()) || inq.ACTDESCR.ToUpper().Contains(stext.ToUpper()) || inq.ACTNUMBR_1.ToUpper().Contains(stext.ToUpper()))
                            .Select(current => new { rec_id = j++, cell = new[] { current.ACTNUMST.Trim().ToUpper(), current.ACTDESCR.Trim(), current.ACTNUMBR_1.Trim(), current.ACTNUMBR_2.Trim(), current.ACTNUMBR_3.Trim(), current.ACTNUMBR_4.Trim(),
                            current.ACTNUMBR_5.Trim(), current.ACTNUMBR_6.Trim(), current.ACTNUMBR_7.Trim(), current.ACTNUMBR_8.Trim(), current.ACTNUMBR_9.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                    else
                    {
                        results = allRecords.OrderBy(inq => propertyInfo.GetValue(inq, null))
                            .Select(current => new { rec_id = i++, cell = new[] { current.ACTNUMST.Trim().ToUpper(), current.ACTDESCR.Trim(), current.ACTNUMBR_1.Trim(), current.ACTNUMBR_2.Trim(), current.ACTNUMBR_3.Trim(), current.ACTNUMBR_4.Trim(),
                            current.ACTNUMBR_5.Trim(), current.ACTNUMBR_6.Trim(), current.ACTNUMBR_7.Trim(), current.ACTNUMBR_8.Trim(), current.ACTNUMBR_9.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is logged and swallowed, and the count is still returned below.
                Logger.Error(ex);
            }
            return totalRecords;
        }

        /// <summary>
        /// Search the Project records
        /// </summary>
        public int GetProjectByID(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // Lists a company's projects the same way SearchVendors lists vendors. No ID is looked
            // up; stext is matched as text across the project number, project name and the
            // customer's name, city and state.
            var allRecords = _unitOfWork.ProjectRepository.GetProjects(scompany).ToList();

            // The count covers the projects whose number, name or customer's name, city or state
            // holds stext, the rows the branches below keep; a null stext keeps the full count and
            // takes the unfiltered branches below.
            int totalRecords = allRecords.Count();
            if (stext != null)
            totalRecords = allRecords.Where(inq => inq.PAPROJNUMBER.ToUpper().Contains(stext.ToUpper()) || inq.PAprojname.ToUpper().Contains(stext.ToUpper()) || inq.NAMECUST.ToUpper().Contains(stext.ToUpper()) || inq.CITYCUST.ToUpper().Contains(stext.ToUpper()) || inq.STATECUST.ToUpper().Contains(stext.ToUpper()))
                                                            .Count();

            string sortorder = (sord == string.Empty) ? "desc" : sord;

            // An empty sidx or "rec_id" sorts on PAPROJNUMBER, and any other value, including
            // null, sorts on PAprojname.
            string sortcolumn = (sidx == string.Empty) ? "PAPROJNUMBER" : (sidx == "rec_id") ? "PAPROJNUMBER" : "PAprojname";

            // The property names above must match eDM_sp_GetProjectsResult exactly, or GetProperty
            // finds nothing to sort by.
            var propertyInfo = typeof(eDM_sp_GetProjectsResult).GetProperty(sortcolumn);

            try
            {
                // One counter serves all four branches. Only one branch runs per call, so rec_id
                // numbering still starts at zero.
                int i = 0;
                if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    if (stext != null && stext != string.Empty)
                    {
                        // The project number cell is upper-cased only in the filtered branches.
                        // The unfiltered ones pass it through trimmed but in its stored case.
                        results = allRecords.OrderByDescending(inq => propertyInfo.GetValue(inq, null))
                            .Where(inq => inq.PAPROJNUMBER.ToUpper().Contains(stext.ToUpper()) || inq.PAprojname.ToUpper().Contains(stext.ToUpper()) || inq.NAMECUST.ToUpper().Contains(stext.ToUpper()) || inq.CITYCUST.ToUpper().Contains(stext.ToUpper()) || inq.STATECUST.ToUpper().Contains(stext.ToUpper()))
                            .Select(current => new { rec_id = i++, cell = new[] { current.PAPROJNUMBER.Trim().ToUpper(), current.PAprojname.Trim(), current.NAMECUST.Trim(), current.CITYCUST.Trim(), current.STATECUST.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                    else
                    {
                        results = allRecords.OrderByDescending(inq => propertyInfo.GetValue(inq, null))
                            .Select(current => new { rec_id = i++, cell = new[] { current.PAPROJNUMBER.Trim(), current.PAprojname.Trim(), current.NAMECUST.Trim(), current.CITYCUST.Trim(), current.STATECUST.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                }
                else
                {
                    if (stext != null && stext != string.Empty)
                    {
                        results = allRecords.OrderBy(inq => propertyInfo.GetValue(inq, null))
                            .Where(inq => inq.PAPROJNUMBER.ToUpper().Contains(stext.ToUpper()) || inq.PAprojname.ToUpper().Contains(stext.ToUpper()) || inq.NAMECUST.ToUpper().Contains(stext.ToUpper()) || inq.CITYCUST.ToUpper().Contains(stext.ToUpper()) || inq.STATECUST.ToUpper().Contains(stext.ToUpper()))
                            .Select(current => new { rec_id = i++, cell = new[] { current.PAPROJNUMBER.Trim().ToUpper(), current.PAprojname.Trim(), current.NAMECUST.Trim(), current.CITYCUST.Trim(), current.STATECUST.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                    else
                    {
                        // The ascending unfiltered case pages every project sorted by the chosen
                        // property.
                        results = allRecords.OrderBy(inq => propertyInfo.GetValue(inq, null))
                        .Select(current => new { rec_id = i++, cell = new[] { current.PAPROJNUMBER.Trim(), current.PAprojname.Trim(), current.NAMECUST.Trim(), current.CITYCUST.Trim(), current.STATECUST.Trim() } })
                            .Skip((ipage - 1) * irows).Take(irows)
                            .ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
            // The count matches the rows the filter keeps, not the page size, so the pager can
            // work out the number of pages.
            return totalRecords;
        }
    }
}
