/*
 * Answers search dialog requests for four kinds of lookup records and returns the rows as JSON.
 * DoSearch picks a private search method from the record type. Each search method gets its full
 * list from a matching GetList helper, then either returns every row or, given search text, keeps
 * up to 20 rows whose code or description contains the text and sorts them ascending. Each row is
 * an object with a numeric id and a cell array whose first four strings are the row number, the
 * code, the description and the code again. Site searches append seven trimmed address fields.
 * Authorization exceptions raised during a search become a 401 status or a redirect to login.
 */
using System.Linq;
using System;
using System.Reflection;
using System.Web.Mvc;
using System.Web;
using RequisitionsManagement.Models;
using RequisitionsManagement.Utils;
using System.Web.Services;
using System.Security;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Controllers
{
  /// <summary>
  /// Controller to handle record searches.  Used as an API for all dialog search searches.
  /// </summary>
  public partial class SearchRecordsController : BaseController
  {
    /// <summary>
    /// Perform the search based on the search constraints.  Uses this classes command search pattern.
    /// </summary>
    public ActionResult DoSearch(String recordType, String searchString, String cm, String filter)
    {
      // Nothing assigns this, so it stays null. It is returned only when the record type matches
      // no branch or after a 401 status has been set.
      JsonResult retval = null;

      try
      {
        // Each branch returns at once, so only the first matching record type runs. The cm and
        // filter arguments are handed to the search method unchanged.
        if (StringHelper.EqualsIgnore(recordType, "Cost_Center"))
        {
          return SearchCostCenters(searchString, cm, filter);
        }
        else if (StringHelper.EqualsIgnore(recordType, "Expense_Category"))
        {
          return SearchCostCategories(searchString, cm, filter);
        }
        else if (StringHelper.EqualsIgnore(recordType, "Company_Sites"))
        {
          return SearchCompanySites(searchString, cm, filter);
        }
        else if (StringHelper.EqualsIgnore(recordType, "Company_Sites_User"))
        {
          return SearchCompanySitesByUser(searchString, cm, filter);
        }
        else if (StringHelper.EqualsIgnore(recordType, "Departments"))
        {
          // NotSupportedException is not among the types caught below, so for this record type and
          // the next one it propagates out of the action.
          throw new NotSupportedException("Departments not yet supported");
        }
        else if (StringHelper.EqualsIgnore(recordType, "Approvers"))
        {
          throw new NotSupportedException("Approvers are not yet supported");
        }
      }
      catch (AuthorizeUser.Exceptions.UnauthorizedException uae)
      {
        // Execution goes on to return the null retval, so the response carries the 401 status and
        // no JsonResult.
        Response.StatusCode = (int)System.Net.HttpStatusCode.Unauthorized;
      }
      catch (AuthorizeUser.Exceptions.NotLoggedInException nlie2)
      {
        // A user who is not logged in is sent to the Login controller's Index action instead of
        // getting a status code.
        return RedirectToAction("Index", "Login");
      }
      catch (SecurityException sex)
      {
        // Treated the same as the unauthorized case: a 401 status with a null result.
        Response.StatusCode = (int)System.Net.HttpStatusCode.Unauthorized;
      }

      return retval;
    }

    /// <summary>
    /// Returns cost centers as JSON rows, using PACOSTCTRID as the code and PACOSTCTRNME as the
    /// description. The counters i and j are captured by the row projection and both go up once per
    /// row, so id and rowID always match: the first row is id 0 with rowID "0", the next is 1 with
    /// "1".
    /// </summary>
    private JsonResult SearchCostCenters(String searchString, String cm, String filter)
    {
      int i = 0;
      int j = 0;
      string rowID, rec_id, rec_desc, rec_id_hidden;

      // Null or empty text returns the whole list in the list's own order. This branch has no
      // ToArray, so the projection and the counters run only when the JSON result enumerates the
      // sequence.
      if (String.IsNullOrEmpty(searchString))
      {
        return Json(new
        {
          DataTable = SearchCostCentersGetList()
                          .Select(mylist => new
                          {
                            id = i++,
                            cell = new string[]
                            {
                              rowID = j++.ToString(),
                              rec_id = StringHelper.GetSafeJSString(mylist.PACOSTCTRID.ToString()),
                              rec_desc = StringHelper.GetSafeJSString(mylist.PACOSTCTRNME.ToString()),
                              rec_id_hidden = StringHelper.GetSafeJSString(mylist.PACOSTCTRID.ToString())
                            }
                          })
        });
      }
      else
      {
      var stext = searchString;
      // The sort key is read by reflection, so one lambda can sort by a property chosen by name.
      // In this method it is always the code.
      PropertyInfo propertyInfo = typeof(eDM_sp_GetAllCostCentersResult).GetProperty("PACOSTCTRID");
      // Matches are rows whose code or name contains the trimmed text under the given comparison.
      // Sorting descending before Take(20) keeps the 20 matches with the highest codes, and these
      // are then reordered ascending. For example, 31 matches coded "100" to "130" become "130" to
      // "111" after Take and are returned as "111" to "130", with ids 0 to 19. ToArray runs the
      // whole chain here, before the JSON result is built.
      return Json(new
        {
          DataTable = SearchCostCentersGetList()

                          .Where(mylist => StringHelper.Contains(mylist.PACOSTCTRID, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(mylist.PACOSTCTRNME, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                          .OrderByDescending(mylist =>
                              propertyInfo.GetValue(mylist, null))
                          .Where(mylist => StringHelper.Contains(mylist.PACOSTCTRID, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(mylist.PACOSTCTRNME, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                          .Take(20)
                          .OrderBy(mylist =>
                          propertyInfo.GetValue(mylist, null))
                          .Select(mylist => new
                          {
                            id = i++,
                            cell = new string[]
                            {
                              rowID = j++.ToString(),
                              rec_id = StringHelper.GetSafeJSString(mylist.PACOSTCTRID.ToString()),
                              rec_desc = StringHelper.GetSafeJSString(mylist.PACOSTCTRNME.ToString()),
                              rec_id_hidden = StringHelper.GetSafeJSString(mylist.PACOSTCTRID.ToString())
                            }
                          })
                          .ToArray()
        });
      }
    }
    
    
    /// <summary>
    /// Follows the cost-center pattern over SearchCostCategoriesGetList, with PACOSTCATID as the
    /// code and PACOSTCATNME as the description.
    /// </summary>
    private JsonResult SearchCostCategories(String searchString, String cm, String filter)
    {
      int i = 0;
      int j = 0;
      string rowID, rec_id, rec_desc, rec_id_hidden;

      // Empty text returns every category, projected lazily when the result is serialized.
      if (String.IsNullOrEmpty(searchString))
      {
        return Json(new
        {
          DataTable = SearchCostCategoriesGetList()
                          .Select(mylist => new
                          {
                            id = i++,
                            cell = new string[]
                            {
                              rowID = j++.ToString(),
                              rec_id = StringHelper.GetSafeJSString(mylist.PACOSTCATID.ToString()),
                              rec_desc = StringHelper.GetSafeJSString(mylist.PACOSTCATNME.ToString()),
                              rec_id_hidden = StringHelper.GetSafeJSString(mylist.PACOSTCATID.ToString())
                            }
                          })
        });
      }
      else
      {
        var stext = searchString;
        // The sort key is always the category code in this method.
        PropertyInfo propertyInfo = typeof(eDM_sp_GetAllCostCategoriesResult).GetProperty("PACOSTCATID");

        // Keeps at most 20 matches, the ones with the highest category codes, and returns them
        // lowest code first.
        return Json(new
        {
          DataTable = SearchCostCategoriesGetList()

                          .Where(mylist => StringHelper.Contains(mylist.PACOSTCATID, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(mylist.PACOSTCATNME, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                          .OrderByDescending(mylist =>
                              propertyInfo.GetValue(mylist, null))
                          .Where(mylist => StringHelper.Contains(mylist.PACOSTCATID, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(mylist.PACOSTCATNME, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                          .Take(20)
                          .OrderBy(mylist =>
                          propertyInfo.GetValue(mylist, null))
                          .Select(mylist => new
                          {
                            id = i++,
                            cell = new string[]
                            {
                              rowID = j++.ToString(),
                              rec_id = StringHelper.GetSafeJSString(mylist.PACOSTCATID.ToString()),
                              rec_desc = StringHelper.GetSafeJSString(mylist.PACOSTCATNME.ToString()),
                              rec_id_hidden = StringHelper.GetSafeJSString(mylist.PACOSTCATID.ToString())
                            }
                          })
                          .ToArray()
        });
      }
  }

    /// <summary>
    /// Searches company sites by LOCNCODE and LOCNDSCR. Unlike the cost searches, the sort key here
    /// depends on whether the text exactly names a site code. The counters are declared inside each
    /// branch and start at zero on every call.
    /// </summary>
    private JsonResult SearchCompanySites(String searchString, String cm, String filter)
    {
      if (String.IsNullOrEmpty(searchString))
      {
        int i = 0;
        int j = 0;
        string rowID, rec_id, rec_desc, rec_id_hidden;

        // Rows in this branch carry the rowID column first, giving the same 11 entries as the
        // search branch below.
        return Json(new
        {
          DataTable = SearchCompanySitesGetList()
                          .Select(mylist => new
                          {
                            id = i++,
                            cell = new string[]
                            {
                              rowID = j++.ToString(),
                              rec_id = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString()),
                              rec_desc = StringHelper.GetSafeJSString(mylist.LOCNDSCR.ToString()),
                              rec_id_hidden = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString()),
                              mylist.ADDRESS1.Trim(),
                              mylist.ADDRESS2.Trim(),
                              mylist.ADDRESS3.Trim(),
                              mylist.CITY.Trim(),
                              mylist.STATE.Trim(),
                              mylist.ZIPCODE.Trim(),
                              mylist.COUNTRY.Trim()
                            }
                          })
        });
      }
      else
      {
        int i = 0;
        int j = 0;
        string rowID, rec_id, rec_desc, rec_id_hidden;

        var stext = searchString;
      // This starting key is replaced just below whichever way the test goes.
      PropertyInfo propertyInfo = typeof(eDM_sp_GetCompanySitesResult).GetProperty("LOCNCODE");

      // Looks for a site whose code, upper-cased and trimmed, equals the search text treated the
      // same way. Count() enumerates this query, and the result query below calls
      // SearchCompanySitesGetList a second time.
      var items = SearchCompanySitesGetList().Where(it => it.LOCNCODE.ToUpper().Trim() == stext.ToUpper().Trim());
        // An exact code match makes the results sort by code. Otherwise they sort by description.
        // For example, with text "main" and no site coded MAIN, the 20 kept are the matches whose
        // descriptions sort last, returned in ascending description order.
        if (items.Count() > 0)
          propertyInfo = typeof(eDM_sp_GetCompanySitesResult).GetProperty("LOCNCODE");
        else
          propertyInfo = typeof(eDM_sp_GetCompanySitesResult).GetProperty("LOCNDSCR");

        // Rows are matched by substring on code or description. The exact test above only chooses
        // the sort key and does not limit which rows are returned.
        return Json(new
        {
          DataTable = SearchCompanySitesGetList()
                          .Where(myitem => StringHelper.Contains(myitem.LOCNCODE, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(myitem.LOCNDSCR, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                          .OrderByDescending(mylist =>
                              propertyInfo.GetValue(mylist, null))
                          .Where(mylist => StringHelper.Contains(mylist.LOCNCODE, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(mylist.LOCNDSCR, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                          .Take(20)
                          .OrderBy(mylist =>
                          propertyInfo.GetValue(mylist, null))
                          .Select(mylist => new
                          {
                            id = i++,
                            cell = new string[]
                            {
                              rowID = j++.ToString(),
                              rec_id = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString()),
                              rec_desc = StringHelper.GetSafeJSString(mylist.LOCNDSCR.ToString()),
                              rec_id_hidden = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString()),
                              mylist.ADDRESS1.Trim(),
                              mylist.ADDRESS2.Trim(),
                              mylist.ADDRESS3.Trim(),
                              mylist.CITY.Trim(),
                              mylist.STATE.Trim(),
                              mylist.ZIPCODE.Trim(),
                              mylist.COUNTRY.Trim()
                            }
                          })
                          .ToArray()
        });
      }
  }


    /// <summary>
    /// Works like the site search, but over SearchCompanySitesByUserGetList and its own result
    /// type. The exact-code test, the choice of sort key and the 20-row limit behave the same way.
    /// </summary>
    private JsonResult SearchCompanySitesByUser(String searchString, String cm, String filter)
    {
      if (String.IsNullOrEmpty(searchString))
      {
        int i = 0;
        int j = 0;
        string rowID, rec_id, rec_desc, rec_id_hidden;

        // As with all sites, an empty search returns the user's whole list with 11 cells per row,
        // the row number column first.
        return Json(new
        {
          DataTable = SearchCompanySitesByUserGetList()
                          .Select(mylist => new
                          {
                            id = i++,
                            cell = new string[]
                            {
                              rowID = j++.ToString(),
                              rec_id = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString()),
                              rec_desc = StringHelper.GetSafeJSString(mylist.LOCNDSCR.ToString()),
                              rec_id_hidden = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString()),
                              mylist.ADDRESS1.Trim(),
                              mylist.ADDRESS2.Trim(),
                              mylist.ADDRESS3.Trim(),
                              mylist.CITY.Trim(),
                              mylist.STATE.Trim(),
                              mylist.ZIPCODE.Trim(),
                              mylist.COUNTRY.Trim()
                            }
                          })
        });
      }
      else
      {
        int i = 0;
        int j = 0;
        string rowID, rec_id, rec_desc, rec_id_hidden;

      var stext = searchString;
      // This starting key is replaced below by the code or description key.
      PropertyInfo propertyInfo = typeof(eDM_sp_GetCompanySitesByUserResult).GetProperty("LOCNCODE");

      // An exact code match, ignoring case and surrounding spaces, makes the results sort by code.
      // Without one they sort by description.
      var items = SearchCompanySitesByUserGetList().Where(it => it.LOCNCODE.ToUpper().Trim() == stext.ToUpper().Trim());
        if (items.Count() > 0)
          propertyInfo = typeof(eDM_sp_GetCompanySitesByUserResult).GetProperty("LOCNCODE");
        else
          propertyInfo = typeof(eDM_sp_GetCompanySitesByUserResult).GetProperty("LOCNDSCR");

        // The list is fetched again here. Matches by code or description are cut to the 20 highest
        // by the chosen key and then returned in ascending order.
        return Json(new
        {
          DataTable = SearchCompanySitesByUserGetList()
                          .Where(myitem => StringHelper.Contains(myitem.LOCNCODE, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(myitem.LOCNDSCR, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                          .OrderByDescending(mylist =>
                              propertyInfo.GetValue(mylist, null))
                          .Where(mylist => StringHelper.Contains(mylist.LOCNCODE, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(mylist.LOCNDSCR, stext.Trim(), StringComparison.CurrentCultureIgnoreCase))
                          .Take(20)
                          .OrderBy(mylist =>
                          propertyInfo.GetValue(mylist, null))
                          .Select(mylist => new
                          {
                            id = i++,
                            cell = new string[]
                            {
                              rowID = j++.ToString(),
                              rec_id = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString()),
                              rec_desc = StringHelper.GetSafeJSString(mylist.LOCNDSCR.ToString()),
                              rec_id_hidden = StringHelper.GetSafeJSString(mylist.LOCNCODE.ToString()),
                              mylist.ADDRESS1.Trim(),
                              mylist.ADDRESS2.Trim(),
                              mylist.ADDRESS3.Trim(),
                              mylist.CITY.Trim(),
                              mylist.STATE.Trim(),
                              mylist.ZIPCODE.Trim(),
                              mylist.COUNTRY.Trim()
                            }
                          })
                          .ToArray()
        });
      }
  }
  }
}
