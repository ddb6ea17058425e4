/*
 * Looks up requisition values (items, vendors and general-ledger accounts) for the company and
 * user held in Session. Each Filter method runs a stored procedure or cached list, filters it
 * lazily, and returns the first hit as JSON with Error, rec_id, rec_desc and rec_id_hidden, or an
 * error message with empty fields when nothing matches. Each Load method filters by substring,
 * numbers the rows, maps the request's iSortCol_0 to a column name and sSortDir_0 to a direction
 * for Sort, and returns aaData with its count.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {
        /// <summary>
        /// Resolves an item number typed by the user to its description. When inventorize is true
        /// it searches the list cached in Session["Itemslist"] instead of calling the stored
        /// procedure, so that list must be in session beforehand. Both sides are trimmed and
        /// upper-cased, so " ab1 " finds ITEMNMBR "AB1".
        /// </summary>
        public ActionResult FilterItemsRecords(eDM_eConnect dbeM, string stext, bool inventorize)
        {
            IEnumerable<eDM_sp_GetCompanyItemsForUserResult> PreSearchResult;
            int hd_compid = Convert.ToInt32(Session["User_CompanyId"]);
            string hd_userid = Session["user"].ToString();
            if (inventorize == true)
            {
                PreSearchResult =
                    from items in (List<eDM_sp_GetCompanyItemsForUserResult>)Session["Itemslist"]
                    where (items.ITEMNMBR.Trim().ToUpper() == stext.Trim().ToUpper())
                    select items;

            }
            else
            {
                PreSearchResult =
                        from items in dbeM.eDM_sp_GetCompanyItemsForUser(hd_compid, hd_userid)
                        where (items.ITEMNMBR.Trim().ToUpper() == stext.Trim().ToUpper())
                        select items;
            }
             

            // The deferred query runs here, and the first match ends the method. A blank stext
            // never returns a match even when an item number is blank, so it falls through to the
            // error response.
            foreach (eDM_sp_GetCompanyItemsForUserResult Juja in PreSearchResult)
            {
                if (stext.Trim().Length > 0)
                {
                    return this.JsonNet(new
                    {
                        Error = "",
                        rec_id = Juja.ITEMNMBR,
                        rec_desc = Juja.ITEMDESC,
                        rec_id_hidden = Juja.ITEMNMBR
                    });
                }
            }
            return this.JsonNet(new
            {
                Error = "Item number " + stext.ToString() + " does not exist !",
                rec_id = "",
                rec_desc = "",
                rec_id_hidden = ""
            });
        }

        /// <summary>
        /// Filtering and row building are left to BindItems, whose tuple supplies the rows in Item2
        /// and their count in Item3. The department id from session is passed along with the
        /// request values.
        /// </summary>
        public ActionResult LoadItemsRecords(eDM_eConnect dbeM, string stext, string sender, int uom, bool inventorize, string soptype, string actionTaken)
        {
            int hd_departmentid = Convert.ToInt32(Session["User_DepartmentId"]);

            // Get Searches
            var result =  BindItems(dbeM, stext, sender, uom, inventorize, soptype, actionTaken, hd_departmentid);
            var result2  = result.Item2;
            var currentCount  = result.Item3;

            // Sorting
            string sColumn = Request["iSortCol_0"].ToString();

            string sortColumn;
            // Grid column 1 maps to the item number and column 4 to the description. Any other
            // column index falls back to rowID.
            switch (sColumn)
            {
                case "1":
                    sortColumn = "ITEMNMBR";
                    break;
                case "4":
                    sortColumn = "ITEMDESC";
                    break;
                default:
                    sortColumn = "rowID";
                    break;
            }
            string sSortDir_0 = Request["sSortDir_0"].ToString();
            // Only the exact lower-case value "asc" sorts ascending; any other value is passed to
            // Sort as descending.
            if (sSortDir_0 == "asc")
                Sort(result2, sortColumn, true);
            else
                Sort(result2, sortColumn, false);

            // Both totals carry the same count from BindItems, so the grid sees no difference
            // between total and filtered records.
            return this.JsonNet(new
            {
                aaData = result2,
                iTotalRecords = currentCount, // without search count
                iTotalDisplayRecords = currentCount,
            });
        }

        /// <summary>
        /// Looks up an exact, case-insensitive vendor id among the vendors the procedure returns
        /// for the company. The User_AllVendors session flag is passed as the procedure's second
        /// argument.
        /// </summary>
        public ActionResult FilterVendorRecords(eDM_eConnect dbeM, string stext)
        {
            IEnumerable<eDM_sp_GetVendorsResult> PreSearchResult;
            int hd_compid = Convert.ToInt32(Session["User_CompanyId"]);
            bool hd_AllVendors = Convert.ToBoolean(Session["User_AllVendors"]);

            PreSearchResult = dbeM.eDM_sp_GetVendors(hd_compid, hd_AllVendors);

            // Both where clauses must hold, so a blank stext rejects every vendor and the
            // not-found response is returned.
            PreSearchResult =
                from vendors in PreSearchResult
                where (stext.Trim().Length > 0)
                where (vendors.VENDORID.ToUpper().Trim() == stext.ToUpper().Trim())
                select vendors;

            // The first matching vendor wins, and any later duplicates are ignored.
            foreach (eDM_sp_GetVendorsResult mytVend in PreSearchResult)
            {
                return this.JsonNet(new
                {
                    Error = "",
                    rec_id = mytVend.VENDORID.ToString(),
                    rec_desc = mytVend.VendorName.ToString(),
                    rec_id_hidden = mytVend.VENDORID.ToString()
                });
            }
            return this.JsonNet(new
            {
                Error = "Vendor  " + stext.ToString() + " does not exist !",
                rec_id = "",
                rec_desc = "",
                rec_id_hidden = ""
            });
        }
        /// <summary>
        /// Builds the vendor grid. A blank stext keeps every vendor; otherwise a vendor stays when
        /// its id or name contains the trimmed text, ignoring case under the current culture.
        /// </summary>
        public ActionResult LoadVendorAllRecords(eDM_eConnect dbeM, string stext)
        {
            IEnumerable<eDM_sp_GetVendorsResult> result;
            int hd_compid = Convert.ToInt32(Session["User_CompanyId"]);
            bool hd_AllVendors = Convert.ToBoolean(Session["User_AllVendors"]);

            result = dbeM.eDM_sp_GetVendors(hd_compid, hd_AllVendors);
            result =
                from items in result
                where (stext.Trim().Length == 0 ||
                StringHelper.Contains(items.VENDORID, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) ||
                StringHelper.Contains(items.VendorName, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                select items;
            string rowID;
            int iReps = 0;
            int iRow = 0;
            string rec_id, rec_desc, rec_id_hidden;
            // iReps and iRow are captured by the lambda and advance once per vendor while ToArray
            // enumerates, so three vendors get index 0, 1, 2 and rowID "0", "1", "2" in procedure
            // order. Inside row, each assignment stores into a local and yields its value, so row
            // is a four-string array: row number, escaped id, escaped name, and the escaped id
            // again. ToArray materializes this once, so the counters do not run again, and Count
            // below is just the array length.
            var result2 = result.Select(mylist => new
                   {
                        index = iReps++,
                        row = new[] {
                            rowID = (iRow++).ToString(),
                            rec_id = StringHelper.GetSafeJSString(mylist.VENDORID.ToString()),
                            rec_desc = StringHelper.GetSafeJSString(mylist.VendorName.ToString()),
                            rec_id_hidden = StringHelper.GetSafeJSString(mylist.VENDORID.ToString())
                        }
                   }).ToArray();
            string sColumn = Request["iSortCol_0"].ToString();

            string sortColumn;
            // Column 1 sorts by VENDORID, column 4 by VendorName, and every other column by rowID.
            switch (sColumn)
            {
                case "1":
                    sortColumn = "VENDORID";
                    break;
                case "4":
                    sortColumn = "VendorName";
                    break;
                default:
                    sortColumn = "rowID";
                    break;
            }

            string sSortDir_0 = Request["sSortDir_0"].ToString();
            if (sSortDir_0 == "asc")
                Sort(result2, sortColumn, true);
            else
                Sort(result2, sortColumn, false);

            // Both counts are the length of the filtered array, because the whole filtered set is
            // returned in aaData.
            return this.JsonNet(new
            {
                aaData = result2,
                iTotalRecords = result2.Count(),
                iTotalDisplayRecords = result2.Count()
            });
        }
        /// <summary>
        /// Does the same exact id lookup as FilterVendorRecords, but it always queries
        /// eDM_sp_GetAllVendors with true instead of reading User_AllVendors from session. Only the
        /// not-found message differs.
        /// </summary>
        public ActionResult FilterAllVendorRecords(eDM_eConnect dbeM, string stext)
        {
            IEnumerable<eDM_sp_GetAllVendorsResult> PreSearchResult;
            int hd_compid = Convert.ToInt32(Session["User_CompanyId"]);

            PreSearchResult = dbeM.eDM_sp_GetAllVendors(hd_compid, true);
            // Both conditions must hold, so blank text yields the not-found response.
            PreSearchResult =
                from vendors in PreSearchResult
                where (stext.Trim().Length > 0)
                where (vendors.VENDORID.ToUpper().Trim() == stext.ToUpper().Trim())
                select vendors;

            foreach (eDM_sp_GetAllVendorsResult mytVend in PreSearchResult)
            {
                return this.JsonNet(new
                {
                    Error = "",
                    rec_id = mytVend.VENDORID.ToString(),
                    rec_desc = mytVend.VendorName.ToString(),
                    rec_id_hidden = mytVend.VENDORID.ToString()
                });
            }
            return this.JsonNet(new
            {
                Error = "Vendor ID:  " + stext.ToString() + " was not found !",
                rec_id = "",
                rec_desc = "",
                rec_id_hidden = ""
            });
        }
        /// <summary>
        /// Mirrors LoadVendorAllRecords, but hd_AllVendors is fixed to true and the rows come from
        /// eDM_sp_GetAllVendors, so the session flag plays no part.
        /// </summary>
        public ActionResult LoadAllVendorRecords(eDM_eConnect dbeM, string stext)
        {
            IEnumerable<eDM_sp_GetAllVendorsResult> result;
            int hd_compid = Convert.ToInt32(Session["User_CompanyId"]);
            bool hd_AllVendors = true;
            
            result = dbeM.eDM_sp_GetAllVendors(hd_compid,hd_AllVendors);
            result =
                from items in result
                where (stext.Trim().Length == 0 ||
                StringHelper.Contains(items.VENDORID, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) ||
                StringHelper.Contains(items.VendorName, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                select items;
            string rowID;
            int iReps = 0;
            int iRow = 0;
            string rec_id, rec_desc, rec_id_hidden;
            // Rows are numbered as in the other grid builders: index and rowID both count up from
            // 0 as ToArray walks the filtered vendors.
            var result2 = result.Select(mylist => new
                   {
                        index = iReps++,
                        row = new[] {
                            rowID = (iRow++).ToString(),
                            rec_id = StringHelper.GetSafeJSString(mylist.VENDORID.ToString()),
                            rec_desc = StringHelper.GetSafeJSString(mylist.VendorName.ToString()),
                            rec_id_hidden = StringHelper.GetSafeJSString(mylist.VENDORID.ToString())
                        }
                   }).ToArray();
            string sColumn = Request["iSortCol_0"].ToString();

            string sortColumn;
            switch (sColumn)
            {
                case "1":
                    sortColumn = "VENDORID";
                    break;
                case "4":
                    sortColumn = "VendorName";
                    break;
                default:
                    sortColumn = "rowID";
                    break;
            }

            string sSortDir_0 = Request["sSortDir_0"].ToString();
            if (sSortDir_0 == "asc")
                Sort(result2, sortColumn, true);
            else
                Sort(result2, sortColumn, false);

            return this.JsonNet(new
            {
                aaData = result2,
                iTotalRecords = result2.Count(),
                iTotalDisplayRecords = result2.Count()
            });
        }

        /// <summary>
        /// Unlike the vendor lookups, a match can come from the account index or from a substring
        /// of the account number or description. For example, stext "12" returns either an account
        /// whose ACTINDX is 12 or one whose number or description contains "12", whichever the
        /// procedure yields first.
        /// </summary>
        public ActionResult FilterAccountsRecords(eDM_eConnect dbeM, string stext)
        {
            // This is grouped as index match OR (non-blank text AND (number contains OR
            // description contains)), so the non-blank check guards both contains tests.
            var result =
                        from items in dbeM.eDM_sp_GetGLAccounts()
                        where (items.ACTINDX.ToString() == stext.Trim() ||
                        (stext.Trim().Length > 0 && (StringHelper.Contains(items.ACTNUMST, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) ||
                        StringHelper.Contains(items.ACTDESCR, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))))
                        select items;

            // The first account that passes the filter is returned. rec_id carries the formatted
            // account number while rec_id_hidden carries ACTINDX.
            foreach (eDM_sp_GetGLAccountsResult mylist in result)
            {
                return this.JsonNet(new
                {
                    Error = "",
                    rec_id = mylist.ACTNUMST,
                    rec_desc = mylist.ACTDESCR,
                    rec_id_hidden = mylist.ACTINDX
                });
            }

            return this.JsonNet(new
            {
                Error = "Account " + stext.ToString() + " does not exist !",
                rec_id = "",
                rec_desc = "",
                rec_id_hidden = ""
            });
        }

        /// <summary>
        /// Builds the account grid from all accounts. A blank stext keeps every account; otherwise
        /// the trimmed text must occur in the account number or description, ignoring case.
        /// </summary>
        public ActionResult LoadAccountRecords(eDM_eConnect dbeM, string stext)
        {
            var result =
                from items in dbeM.eDM_sp_GetGLAccounts()
                where (stext.Trim().Length == 0 ||
                StringHelper.Contains(items.ACTNUMST, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) ||
                StringHelper.Contains(items.ACTDESCR, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                select items;

            string rowID;
            int iReps = 0;
            int iRow = 0;
            string rec_id, rec_desc, rec_id_hidden;
            // As in the vendor grids, the captured counters number the rows from 0. The fourth
            // cell holds ACTINDX as a string rather than the account number, matching the
            // rec_id_hidden that FilterAccountsRecords returns.
            var result2 = result.Select(mylist => new
                       {
                           index = iReps++,
                           row = new[] {
                               rowID = (iRow++).ToString(),
                               rec_id = StringHelper.GetSafeJSString(mylist.ACTNUMST.ToString()),
                               rec_desc = StringHelper.GetSafeJSString(mylist.ACTDESCR.ToString()),
                               rec_id_hidden = StringHelper.GetSafeJSString((mylist.ACTINDX).ToString())
                           }
                       }).ToArray();      

            string sColumn = Request["iSortCol_0"].ToString();

            string sortColumn;
            // Column 1 sorts by ACTNUMST, column 4 by ACTDESCR, and any other column by rowID.
            switch (sColumn)
            {
                case "1":
                    sortColumn = "ACTNUMST";
                    break;
                case "4":
                    sortColumn = "ACTDESCR";
                    break;
                default:
                    sortColumn = "rowID";
                    break;
            }
            string sSortDir_0 = Request["sSortDir_0"].ToString();
            // Only "asc" gives ascending order; every other value is passed as descending.
            if (sSortDir_0 == "asc")
                Sort(result2, sortColumn, true);
            else
                Sort(result2, sortColumn, false);

            return this.JsonNet(new
            {
                aaData = result2,
                iTotalRecords = result2.Count(),
                iTotalDisplayRecords = result2.Count()
            });
        }
    }
}
