/*
 * Serves paged site lists as JSON for grid requests. Each action fetches company, delivery or
 * customer delivery sites through clsInt, filters them by the request's search text, counts the
 * matches, sorts, pages and turns each row into an array of strings. The five actions share this
 * pipeline and differ in how the search text is matched and in the row shape. The Data actions put
 * each row's absolute position first, the Result actions do not, and the customer action returns
 * bare string arrays. The filtered query is lazy, so it runs once for the count and again when the
 * page is built. Any exception is logged through Elmah and rethrown.
 */
using RequisitionsManagement.Models.DAL;
using System.Linq;
using System.Collections.Generic;
using RequisitionsManagement.Models;
using RequisitionsManagement.Utils;
using System;
using System.Web.Mvc;
using System.Data.SqlClient;
using System.Data;
using System.Data.Common;
using System.Net.Mail;
using System.Reflection;
using System.Dynamic;
namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {
        /// <summary>
        /// Returns one page of company sites whose code is matched by StringHelper.Contains, with
        /// the trimmed search text passed first and the trimmed code second. Each row starts with
        /// its absolute position in the filtered, sorted list.
        /// </summary>
        public JsonResult GetCompanySitesData(AjaxRequest ajaxRequest)
        {
            try
            {
                var dataExtended = new List<object>();
                int idx = ajaxRequest.iDisplayStart;
                var stext = ajaxRequest.StringVal;
                // A value whose string form is not an integer, including an empty one, makes
                // int.Parse throw FormatException, which the catch below logs and rethrows.
                int iSortCol_0 = int.Parse(Convert.ToString(ajaxRequest.iSortCol_0));
                // If the page length does not parse, takeFilter stays 0. Take(0) then returns an
                // empty page while totalRecords still reports every match.
                Int32.TryParse(ajaxRequest.iDisplayLength.ToString(), out int takeFilter);

                int i = 0;
                // j starts at the page offset, so rowID numbers rows across pages. For example,
                // with iDisplayStart 20 the rows get "20", "21" and so on.
                int j = ajaxRequest.iDisplayStart;
                string rowID;

                int totalRecords = 0;

                IEnumerable<eDM_sp_GetCompanySitesResult> filteredList;
                // When this returns null, the response carries zero totals and an empty aaData
                // instead of failing.
                var aData = clsInt.GetHSMCompanySites(ajaxRequest.chainCode, ajaxRequest.cmpyCode, ajaxRequest.userID, ajaxRequest.sessionID, ajaxRequest.type);

                if (aData != null)
                {
                    // An empty or null search text applies no filter and keeps every site.
                    if (string.IsNullOrEmpty(stext))
                        filteredList = aData;
                    else
                    {
                        filteredList = aData.Where(items =>
                       StringHelper.Contains(stext.Trim(), items.LOCNCODE.Trim(),
                                                        StringComparison.CurrentCultureIgnoreCase));

                    }

                    // The count is taken after filtering and before paging, so the grid learns how
                    // many rows match in all and not just how many are on this page.
                    totalRecords = filteredList.Count();
                    // Column 0 always sorts by code ascending, whatever sortDir says.
                    if (iSortCol_0 == 0)
                    {
                        filteredList = filteredList.OrderBy(mylist => mylist.LOCNCODE);
                    }
                    else
                    {
                        // sortCol must name a public property of the result type. Otherwise
                        // GetProperty returns null, and the sort throws NullReferenceException
                        // once the query is enumerated in AddRange, inside this try.
                        PropertyInfo propertyInfo = typeof(eDM_sp_GetCompanySitesResult).GetProperty(ajaxRequest.sortCol);
                        // Only the exact string "desc" sorts descending. Any other value,
                        // including null, sorts ascending. Keys are boxed property values compared
                        // with the default comparer.
                        switch (ajaxRequest.sortDir)
                        {
                            case "desc":
                                {
                                    filteredList = filteredList.OrderByDescending(mylist => propertyInfo.GetValue(mylist, null));
                                }
                                break;
                            default:
                                {
                                    filteredList = filteredList.OrderBy(mylist => propertyInfo.GetValue(mylist, null));
                                }
                                break;
                        }
                    }
                    // Paging happens after sorting. For example, iDisplayStart 20 with length 10
                    // yields the 21st to 30th rows of the sorted matches.
                    filteredList = filteredList.Skip(idx).Take(takeFilter);

                    // The code and description are made safe for JavaScript, and the code is sent
                    // twice, once for display and once as a hidden value. The address fields are
                    // only trimmed, so a null address field throws here.
                    dataExtended.AddRange(from mylist in filteredList
                                          let rec_id = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString())
                                          let rec_desc = StringHelper.GetSafeJSString(mylist.LOCNDSCR.ToString())
                                          let rec_id_hidden = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString())
                                          select new
                       {
                           // id restarts at 0 on every page, while rowID keeps the absolute
                           // position. The cell array holds eleven strings in a fixed column order
                           // that the grid depends on.
                           id = i++,
                           cell = new[]
                           {
                               rowID = (j++).ToString(),
                               rec_id,
                               rec_desc,
                               rec_id_hidden,
                               mylist.ADDRESS1.Trim(),mylist.ADDRESS2.Trim(),mylist.ADDRESS3.Trim(),
                               mylist.CITY.Trim(),
                               mylist.STATE.Trim(),
                               mylist.ZIPCODE.Trim(),
                               mylist.COUNTRY.Trim()
                           }
                       });
                }

                // Both totals carry the same filtered count. AllowGet is needed because MVC
                // otherwise refuses to return JSON to a GET request.
                return Json(new
                {
                    iTotalRecords = totalRecords,
                    iTotalDisplayRecords = totalRecords,
                    aaData = dataExtended

                }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                // The exception is logged, and then the bare throw rethrows it with its original
                // stack trace, so the caller still sees the failure.
                Elmah.ErrorSignal.FromCurrentContext().Raise(ex);
                throw;
            }
        }

        /// <summary>
        /// Looks up company sites by a search text turned into a three-character, zero-padded key.
        /// If some matched site's code equals the search text exactly, the result is narrowed to
        /// those sites. Rows carry no position cell.
        /// </summary>
        public JsonResult GetCompanySitesResult(AjaxRequest ajaxRequest)
        {
            try
            {
                var dataExtended = new List<object>();
                int idx = ajaxRequest.iDisplayStart;
                var stext = ajaxRequest.StringVal;
                int iSortCol_0 = int.Parse(Convert.ToString(ajaxRequest.iSortCol_0));
                Int32.TryParse(ajaxRequest.iDisplayLength.ToString(), out int takeFilter);

                int i = 0;

                int totalRecords = 0;

                IEnumerable<eDM_sp_GetCompanySitesResult> filteredList;
                var aData = clsInt.GetHSMCompanySites(ajaxRequest.chainCode, ajaxRequest.cmpyCode, ajaxRequest.userID, ajaxRequest.sessionID, ajaxRequest.type);

                if (aData != null)
                {
                    if (string.IsNullOrEmpty(stext))
                        filteredList = aData;
                    else
                    {
                        // Prefixing "000" and cutting three characters at the search text's length
                        // keeps the last three characters, padded with zeros. For example, "7"
                        // becomes "0007" and then "007", "12" becomes "012", and "1234" becomes
                        // "234".
                        string compare = "000" + stext;
                        if (stext != null)
                        {
                            compare = compare.Substring(stext.Length, 3);
                        }
                        // The padded key goes first and the site code second, the same argument
                        // order as in GetCompanySitesData.
                        filteredList = aData.Where(mylist =>
       StringHelper.Contains(compare.Trim(), mylist.LOCNCODE.Trim(),
                                                        StringComparison.CurrentCultureIgnoreCase));
                        // The narrowing applies only when there are padded matches and one of them
                        // equals the search text, compared as upper case and trimmed. Otherwise
                        // the wider padded-match set is kept.
                        if (filteredList.Any())
                        {
                            if (filteredList.Any(mylist => object.Equals(mylist.LOCNCODE.ToUpper().Trim(),
                                                                        stext.ToUpper().Trim())))
                            {
                                filteredList = filteredList.Where(mylist => object.Equals(mylist.LOCNCODE.ToUpper().Trim(),
                                                                        stext.ToUpper().Trim()));
                            }
                        }
                    }
                    // This count reflects the narrowing, so an exact hit reports only the exactly
                    // matching sites.
                    totalRecords = filteredList.Count();
                    if (iSortCol_0 == 0)
                    {
                        filteredList = filteredList.OrderBy(mylist => mylist.LOCNCODE);
                    }
                    else
                    {
                        PropertyInfo propertyInfo = typeof(eDM_sp_GetCompanySitesResult).GetProperty(ajaxRequest.sortCol);
                        switch (ajaxRequest.sortDir)
                        {
                            case "desc":
                                {
                                    filteredList = filteredList.OrderByDescending(mylist => propertyInfo.GetValue(mylist, null));
                                }
                                break;
                            default:
                                {
                                    filteredList = filteredList.OrderBy(mylist => propertyInfo.GetValue(mylist, null));
                                }
                                break;
                        }
                    }
                    filteredList = filteredList.Skip(idx).Take(takeFilter);

                    dataExtended.AddRange(from mylist in filteredList
                                          let rec_id = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString())
                                          let rec_desc = StringHelper.GetSafeJSString(mylist.LOCNDSCR.ToString())
                                          let rec_id_hidden = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString())
                                          select new
                       {
                           // The cells lack the rowID column, so this action returns ten strings
                           // per row against eleven in the Data actions.
                           id = i++,
                           cell = new[]
                           {
                               rec_id,
                               rec_desc,
                               rec_id_hidden,
                               mylist.ADDRESS1.Trim(),mylist.ADDRESS2.Trim(),mylist.ADDRESS3.Trim(),
                               mylist.CITY.Trim(),
                               mylist.STATE.Trim(),
                               mylist.ZIPCODE.Trim(),
                               mylist.COUNTRY.Trim()
                           }
                       });
                }
                return Json(new
                {
                    iTotalRecords = totalRecords,
                    iTotalDisplayRecords = totalRecords,
                    aaData = dataExtended
                }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Elmah.ErrorSignal.FromCurrentContext().Raise(ex);
                throw;
            }
        }
        /// <summary>
        /// Returns one page of delivery sites whose code equals the search text exactly, compared
        /// as upper case and trimmed, and no partial matches. Rows carry no position cell.
        /// </summary>
        public JsonResult GetDeliverySitesResult(AjaxRequest ajaxRequest)
        {
            try
            {
                var dataExtended = new List<object>();
                int idx = ajaxRequest.iDisplayStart;
                var stext = ajaxRequest.StringVal;
                int iSortCol_0 = int.Parse(Convert.ToString(ajaxRequest.iSortCol_0));
                Int32.TryParse(ajaxRequest.iDisplayLength.ToString(), out int takeFilter);

                int i = 0;

                int totalRecords = 0;

                IEnumerable<eDM_sp_GetDeliverySitesResult> filteredList;
                var aData = clsInt.GetHSMDeliverySites(ajaxRequest.chainCode, ajaxRequest.cmpyCode, ajaxRequest.userID, ajaxRequest.sessionID, ajaxRequest.type);

                if (aData != null)
                {
                    if (string.IsNullOrEmpty(stext))
                        filteredList = aData;
                    else
                    {
                        // object.Equals on two strings compares their values. The search text is
                        // upper-cased and trimmed once for each row compared.
                        filteredList = aData.Where(mylist => object.Equals(mylist.LOCNCODE.ToUpper().Trim(),
                                                                stext.ToUpper().Trim()));
                    }
                    totalRecords = filteredList.Count();
                    if (iSortCol_0 == 0)
                    {
                        filteredList = filteredList.OrderBy(mylist => mylist.LOCNCODE);
                    }
                    else
                    {
                        PropertyInfo propertyInfo = typeof(eDM_sp_GetDeliverySitesResult).GetProperty(ajaxRequest.sortCol);
                        switch (ajaxRequest.sortDir)
                        {
                            case "desc":
                                {
                                    filteredList = filteredList.OrderByDescending(mylist => propertyInfo.GetValue(mylist, null));
                                }
                                break;
                            default:
                                {
                                    filteredList = filteredList.OrderBy(mylist => propertyInfo.GetValue(mylist, null));
                                }
                                break;
                        }
                    }
                    filteredList = filteredList.Skip(idx).Take(takeFilter);

                    dataExtended.AddRange(from mylist in filteredList
                                          let rec_id = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString())
                                          let rec_desc = StringHelper.GetSafeJSString(mylist.LOCNDSCR.ToString())
                                          let rec_id_hidden = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString())
                                          select new
                       {
                           id = i++,
                           cell = new[]
                           {
                               rec_id,
                               rec_desc,
                               rec_id_hidden,
                               mylist.ADDRESS1.Trim(),mylist.ADDRESS2.Trim(),mylist.ADDRESS3.Trim(),
                               mylist.CITY.Trim(),
                               mylist.STATE.Trim(),
                               mylist.ZIPCODE.Trim(),
                               mylist.COUNTRY.Trim()
                           }
                       });
                }
                return Json(new
                {
                    iTotalRecords = totalRecords,
                    iTotalDisplayRecords = totalRecords,
                    aaData = dataExtended
                }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Elmah.ErrorSignal.FromCurrentContext().Raise(ex);
                throw;
            }
        }

        /// <summary>
        /// Returns one page of delivery sites whose code or description is matched by the search
        /// text, with rows numbered by absolute position like GetCompanySitesData.
        /// </summary>
        public JsonResult GetDeliverySitesData(AjaxRequest ajaxRequest)
        {
            try
            {
                var dataExtended = new List<object>();
                int idx = ajaxRequest.iDisplayStart;
                var stext = ajaxRequest.StringVal;
                int iSortCol_0 = int.Parse(Convert.ToString(ajaxRequest.iSortCol_0));
                Int32.TryParse(ajaxRequest.iDisplayLength.ToString(), out int takeFilter);

                int i = 0;
                int j = ajaxRequest.iDisplayStart;
                string rowID;

                int totalRecords = 0;

                IEnumerable<eDM_sp_GetDeliverySitesResult> filteredList;
                var aData = clsInt.GetHSMDeliverySites(ajaxRequest.chainCode, ajaxRequest.cmpyCode, ajaxRequest.userID, ajaxRequest.sessionID, ajaxRequest.type);

                if (aData != null)
                {
                    if (string.IsNullOrEmpty(stext))
                        filteredList = aData;
                    else
                    {
                        // Here the site field is passed to StringHelper.Contains first and the
                        // search text second, the reverse of the company-site actions.
                        filteredList = aData.Where(items =>
                       StringHelper.Contains(items.LOCNCODE, stext.Trim(),
                                                        StringComparison.CurrentCultureIgnoreCase)
                                                   || StringHelper.Contains(items.LOCNDSCR, stext.Trim(),
                                                        StringComparison.CurrentCultureIgnoreCase));

                        filteredList = filteredList.Where(mylist => StringHelper.Contains(mylist.LOCNCODE, stext.Trim(),
                                                StringComparison.CurrentCultureIgnoreCase)
                                    || StringHelper.Contains(mylist.LOCNDSCR, stext.Trim(),
                                                   StringComparison.CurrentCultureIgnoreCase));

                    }
                    totalRecords = filteredList.Count();
                    if (iSortCol_0 == 0)
                    {
                        filteredList = filteredList.OrderBy(mylist => mylist.LOCNCODE);
                    }
                    else
                    {
                        PropertyInfo propertyInfo = typeof(eDM_sp_GetDeliverySitesResult).GetProperty(ajaxRequest.sortCol);
                        switch (ajaxRequest.sortDir)
                        {
                            case "desc":
                                {
                                    filteredList = filteredList.OrderByDescending(mylist => propertyInfo.GetValue(mylist, null));
                                }
                                break;
                            default:
                                {
                                    filteredList = filteredList.OrderBy(mylist => propertyInfo.GetValue(mylist, null));
                                }
                                break;
                        }
                    }
                    filteredList = filteredList.Skip(idx).Take(takeFilter);

                    dataExtended.AddRange(from mylist in filteredList
                                          let rec_id = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString())
                                          let rec_desc = StringHelper.GetSafeJSString(mylist.LOCNDSCR.ToString())
                                          let rec_id_hidden = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString())
                                          select new
                       {
                           // As in GetCompanySitesData, id counts from 0 within the page and the
                           // first cell holds the absolute row position taken from j.
                           id = i++,
                           cell = new[]
                           {
                               rowID = (j++).ToString(),
                               rec_id,
                               rec_desc,
                               rec_id_hidden,
                               mylist.ADDRESS1.Trim(),mylist.ADDRESS2.Trim(),mylist.ADDRESS3.Trim(),
                               mylist.CITY.Trim(),
                               mylist.STATE.Trim(),
                               mylist.ZIPCODE.Trim(),
                               mylist.COUNTRY.Trim()
                           }
                       });
                }
                return Json(new
                {
                    iTotalRecords = totalRecords,
                    iTotalDisplayRecords = totalRecords,
                    aaData = dataExtended
                }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Elmah.ErrorSignal.FromCurrentContext().Raise(ex);
                throw;
            }
        }
        /// <summary>
        /// Returns one page of delivery sites for the customer in cusCode, matched on code or
        /// description, as plain string arrays rather than id/cell objects.
        /// </summary>
        public JsonResult GetCustomerDeliverySitesResult(AjaxRequest ajaxRequest)
        {
            try
            {
                // Rows are bare string arrays, so the grid reads columns by position and gets no
                // separate id field.
                var dataExtended = new List<string[]>();
                int idx = ajaxRequest.iDisplayStart;
                var stext = ajaxRequest.StringVal;
                int iSortCol_0 = int.Parse(Convert.ToString(ajaxRequest.iSortCol_0));
                Int32.TryParse(ajaxRequest.iDisplayLength.ToString(), out int takeFilter);

                int i = 0;

                int totalRecords = 0;

                IEnumerable<eDM_sp_GetCustomerDeliverySitesResult> filteredList;
                // Unlike the other actions, this fetch also takes the customer code from the
                // request.
                var aData = clsInt.GetHSMCustomerDeliverySites(ajaxRequest.chainCode, ajaxRequest.cmpyCode, ajaxRequest.cusCode, ajaxRequest.userID, ajaxRequest.sessionID, ajaxRequest.type);

                if (aData != null)
                {
                    if (string.IsNullOrEmpty(stext))
                        filteredList = aData;
                    else
                    {
                        filteredList = aData.Where(items =>
                       StringHelper.Contains(items.LOCNCODE, stext.Trim(),
                                                        StringComparison.CurrentCultureIgnoreCase)
                                                   || StringHelper.Contains(items.LOCNDSCR, stext.Trim(),
                                                        StringComparison.CurrentCultureIgnoreCase));

                    }
                    totalRecords = filteredList.Count();
                    if (iSortCol_0 == 0)
                    {
                        filteredList = filteredList.OrderBy(mylist => mylist.LOCNCODE);
                    }
                    else
                    {
                        PropertyInfo propertyInfo = typeof(eDM_sp_GetCustomerDeliverySitesResult).GetProperty(ajaxRequest.sortCol);
                        switch (ajaxRequest.sortDir)
                        {
                            case "desc":
                                {
                                    filteredList = filteredList.OrderByDescending(mylist => propertyInfo.GetValue(mylist, null));
                                }
                                break;
                            default:
                                {
                                    filteredList = filteredList.OrderBy(mylist => propertyInfo.GetValue(mylist, null));
                                }
                                break;
                        }
                    }
                    filteredList = filteredList.Skip(idx).Take(takeFilter);

                    // ++i makes the first cell a counter that starts at "1" on each page, so it
                    // gives the position within the page, not in the whole result.
                    dataExtended.AddRange(from mylist in filteredList
                                          let rec_id = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString())
                                          let rec_desc = StringHelper.GetSafeJSString(mylist.LOCNDSCR.ToString())
                                          let rec_id_hidden = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString())
                                          select new[]
                       {
                           Convert.ToString(++i), 
                           rec_id,
                           rec_desc,
                           rec_id_hidden,
                           mylist.ADDRESS1.Trim(),mylist.ADDRESS2.Trim(),mylist.ADDRESS3.Trim(),
                           mylist.CITY.Trim(),
                           mylist.STATE.Trim(),
                           mylist.ZIPCODE.Trim(),
                           mylist.COUNTRY.Trim()
                       });
                }
                // Totals and rows follow the same response shape as the other actions, so one grid
                // setup can read any of them.
                return Json(new
                {
                    iTotalRecords = totalRecords,
                    iTotalDisplayRecords = totalRecords,
                    aaData = dataExtended
                }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Elmah.ErrorSignal.FromCurrentContext().Raise(ex);
                throw;
            }
        }

    }
}
