/*
 * Serves paged, sorted and text-filtered lists of items and vendors as grid rows. Each method
 * loads the whole set into memory from the unit of work: items by company, user and requisition
 * type, vendors by company. It counts the rows that match stext and picks a sort property by
 * reflection. It then orders, filters and projects each row to an id and a two-string cell, and
 * cuts out one page. The page goes back through the ref results array and the match count is the
 * return value, so one call gives the caller both.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;


namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {
        /// <summary>
        /// Returns the number of the user's items that match stext and puts one page of rows into
        /// results. results is only replaced when the page is built without an exception.
        /// </summary>
        public int SearchItems(string sidx, string sord, string suser, string scompany, int ireqtype, string stext, int ipage, int irows, ref Array results)
        {
            // ToList materialises the set once, so the count and the page queries below run over
            // the same in-memory list.
            var allStocks = _unitOfWork.ItemRepository.GetUserItems(scompany, suser, ireqtype).ToList();
            var totalRecordsCount = allStocks.Count();
            // With a search text, the total is narrowed to items whose number or description
            // contains it, compared after upper-casing both sides. With null or empty stext it
            // stays the full count.
            if (!string.IsNullOrEmpty(stext))
                totalRecordsCount = allStocks.Where(ds => ds.ITEMNMBR.ToUpper().Contains(stext.ToUpper()) || ds.ITEMDESC.ToUpper().Contains(stext.ToUpper())).Count();
            var sortorder = sord == string.Empty ? "desc" : sord;
            // An empty sidx or "rec_id" sorts by ITEMNMBR. Any other value, null included, sorts
            // by ITEMDESC, so sidx "name" gives ITEMDESC.
            var sortcolumn = sidx == string.Empty ? "ITEMNMBR" : ((sidx == "rec_id" ? "ITEMNMBR" : "ITEMDESC"));
            // This PropertyInfo is read for every row, both as the sort key and for the second
            // cell, so the sort column also decides what the grid's second column shows.
            var propertyInfo = typeof(eDM_sp_GetCompanyItemsForUserResult).GetProperty(sortcolumn);

            try
            {
                int it = 0, j = 0;
                // Only an sord exactly equal to "desc" under ordinal comparison sorts descending.
                // "DESC", an empty string or null fall to the ascending branch.
                if (String.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    if (stext != null && stext != string.Empty)
                    {
                        // Skip((ipage - 1) * irows) then Take(irows) selects the page: ipage 3
                        // with irows 10 skips 20 rows and returns rows 21 to 30, or fewer on the
                        // last page. The cell holds the trimmed item number and the sort column's
                        // value as a string, so when sorting by ITEMNMBR both cells carry the item
                        // number.
                        results = allStocks.OrderByDescending(ut => propertyInfo.GetValue(ut, null))
                                .Where(ds => ds.ITEMNMBR.ToUpper().Contains(stext.ToUpper()) || ds.ITEMDESC.ToUpper().Contains(stext.ToUpper()))
                                .Select((ut) => new { id = it++, cell = new[] { ut.ITEMNMBR.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                .Skip((ipage - 1) * irows)
                                .Take(irows).ToArray();
                    }
                    else
                    {
                        // Applies the same projection and paging over the whole list when no
                        // search text is given.
                        results = allStocks.OrderByDescending(ut => propertyInfo.GetValue(ut, null))
                                .Select((ut) => new { id = it++, cell = new[] { ut.ITEMNMBR.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                .Skip((ipage - 1) * irows)
                                .Take(irows).ToArray();
                    }
                }
                else
                {
                    if (stext != null && stext != string.Empty)
                    {
                        // Ascending counterpart of the filtered descending query. It uses the same
                        // match rule as the total, so the count and the pages agree.
                        results = allStocks.OrderBy(ut => propertyInfo.GetValue(ut, null))
                                   .Where(ds => ds.ITEMNMBR.ToUpper().Contains(stext.ToUpper()) || ds.ITEMDESC.ToUpper().Contains(stext.ToUpper()))
                                   .Select((ut) => new { id = it++, cell = new[] { ut.ITEMNMBR.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                   .Skip((ipage - 1) * irows)
                                   .Take(irows).ToArray();
                    }
                    else
                    {
                        results = allStocks.OrderBy(ut => propertyInfo.GetValue(ut, null))
                                .Select((ut) => new { id = it++, cell = new[] { ut.ITEMNMBR.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                .Skip((ipage - 1) * irows)
                                .Take(irows).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception while building the page is logged and not rethrown. results keeps
                // its previous value and the count computed above is still returned.
                Logger.Error(ex, null);
            }

            return totalRecordsCount;
        }

        /// <summary>
        /// Runs the same steps as SearchItems with the same parameters. It loads the user's items
        /// for the company and requisition type, counts matches on item number or description, and
        /// returns one sorted page through results.
        /// </summary>
        public int SearchItemsbyID(string sidx, string sord, string suser, string scompany, int ireqtype, string stext, int ipage, int irows, ref Array results)
        {
            var allStocks = _unitOfWork.ItemRepository.GetUserItems(scompany, suser, ireqtype).ToList();
            var totalRecordsCount = allStocks.Count();
            if (!string.IsNullOrEmpty(stext))
                totalRecordsCount = allStocks.Where(ds => ds.ITEMNMBR.ToUpper().Contains(stext.ToUpper()) || ds.ITEMDESC.ToUpper().Contains(stext.ToUpper())).Count();
            var sortorder = sord == string.Empty ? "desc" : sord;
            // The sort column is chosen as in SearchItems: ITEMNMBR for an empty sidx or "rec_id",
            // ITEMDESC otherwise.
            var sortcolumn = sidx == string.Empty ? "ITEMNMBR" : ((sidx == "rec_id" ? "ITEMNMBR" : "ITEMDESC"));
            var propertyInfo = typeof(eDM_sp_GetCompanyItemsForUserResult).GetProperty(sortcolumn);

            try
            {
                int it = 0, j = 0;
                // Only an exact ordinal "desc" gives a descending sort. Every other sord,
                // including empty or null, takes the ascending branch below.
                if (String.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    if (stext != null && stext != string.Empty)
                    {
                        // The page offset is (ipage - 1) * irows; ipage 2 with irows 25 skips the
                        // first 25 matches and takes up to 25 more.
                        results = allStocks.OrderByDescending(ut => propertyInfo.GetValue(ut, null))
                                .Where(ds => ds.ITEMNMBR.ToUpper().Contains(stext.ToUpper()) || ds.ITEMDESC.ToUpper().Contains(stext.ToUpper()))
                                .Select((ut) => new { id = it++, cell = new[] { ut.ITEMNMBR.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                .Skip((ipage - 1) * irows)
                                .Take(irows).ToArray();
                    }
                    else
                    {
                        results = allStocks.OrderByDescending(ut => propertyInfo.GetValue(ut, null))
                                .Select((ut) => new { id = it++, cell = new[] { ut.ITEMNMBR.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                .Skip((ipage - 1) * irows)
                                .Take(irows).ToArray();
                    }
                }
                else
                {
                    if (stext != null && stext != string.Empty)
                    {
                        results = allStocks.OrderBy(ut => propertyInfo.GetValue(ut, null))
                                   .Where(ds => ds.ITEMNMBR.ToUpper().Contains(stext.ToUpper()) || ds.ITEMDESC.ToUpper().Contains(stext.ToUpper()))
                                   .Select((ut) => new { id = it++, cell = new[] { ut.ITEMNMBR.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                   .Skip((ipage - 1) * irows)
                                   .Take(irows).ToArray();
                    }
                    else
                    {
                        results = allStocks.OrderBy(ut => propertyInfo.GetValue(ut, null))
                                .Select((ut) => new { id = it++, cell = new[] { ut.ITEMNMBR.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                .Skip((ipage - 1) * irows)
                                .Take(irows).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures while building the page are logged and swallowed here too, so the
                // caller still gets the match count.
                Logger.Error(ex, null);
            }

            return totalRecordsCount;
        }

        /// <summary>
        /// Returns the number of vendors for the company that match stext and sets results to one page of rows built
        /// from VENDORID and the value of the sort column. The stext filter matches the vendor id
        /// or name and ignores case.
        /// </summary>
        public int GetVendorByID(string sidx, string sord, string scompany, string stext, int ipage, int irows, ref Array results)
        {
            // Vendors are loaded for the company only; there is no user or requisition type filter
            // here.
            var allVendors = _unitOfWork.VendorRepository.GetVendors(scompany).ToList();
            var totalRecordsCount = allVendors.Count();
            if (!string.IsNullOrEmpty(stext))
                totalRecordsCount = allVendors.Where(ds => ds.VENDORID.ToUpper().Contains(stext.ToUpper()) || ds.VendorName.ToUpper().Contains(stext.ToUpper())).Count();
            var sortorder = sord == string.Empty ? "desc" : sord;
            // An empty sidx or "rec_id" sorts by VENDORID. Anything else sorts by VendorName,
            // which then becomes the second cell of each row.
            var sortcolumn = sidx == string.Empty ? "VENDORID" : ((sidx == "rec_id" ? "VENDORID" : "VendorName"));
            var propertyInfo = typeof(eDM_sp_GetVendorsResult).GetProperty(sortcolumn);

            try
            {
                int it = 0;
                // As for items, only an exact ordinal "desc" gives a descending sort.
                if (String.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    if (stext != null && stext != string.Empty)
                    {
                        // Rows are ordered by the chosen property and filtered on vendor id or
                        // name. Each is projected to an id from the it counter and a cell of the
                        // trimmed VENDORID plus the sort value, then the page is cut out.
                        results = allVendors.OrderByDescending(ut => propertyInfo.GetValue(ut, null))
                                .Where(ds => ds.VENDORID.ToUpper().Contains(stext.ToUpper()) || ds.VendorName.ToUpper().Contains(stext.ToUpper()))
                                .Select((ut) => new { id = it++, cell = new[] { ut.VENDORID.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                .Skip((ipage - 1) * irows)
                                .Take(irows).ToArray();
                    }
                    else
                    {
                        results = allVendors.OrderByDescending(ut => propertyInfo.GetValue(ut, null))
                                .Select((ut) => new { id = it++, cell = new[] { ut.VENDORID.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                .Skip((ipage - 1) * irows)
                                .Take(irows).ToArray();
                    }
                }
                else
                {
                    if (stext != null && stext != string.Empty)
                    {
                        // The filter repeats the case-insensitive vendor id or name match used for
                        // the total, so the paged rows are drawn from the same set that was
                        // counted.
                        results = allVendors.OrderBy(ut => propertyInfo.GetValue(ut, null))
                                   .Where(ds => ds.VENDORID.ToUpper().Contains(stext.ToUpper()) || ds.VendorName.ToUpper().Contains(stext.ToUpper()))
                                   .Select((ut) => new { id = it++, cell = new[] { ut.VENDORID.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                   .Skip((ipage - 1) * irows)
                                   .Take(irows).ToArray();
                    }
                    else
                    {
                        results = allVendors.OrderBy(ut => propertyInfo.GetValue(ut, null))
                                .Select((ut) => new { id = it++, cell = new[] { ut.VENDORID.Trim(), Convert.ToString(propertyInfo.GetValue(ut, null)) } })
                                .Skip((ipage - 1) * irows)
                                .Take(irows).ToArray();
                    }
                }
            }
            catch (Exception ex)
            {
                // On an exception the error is logged, results is left unchanged and the vendor
                // match count is still returned.
                Logger.Error(ex, null);
            }

            return totalRecordsCount;
        }
    }


}
