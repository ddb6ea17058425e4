/*
 * Handles the requisition search screen's JSON and page requests. It resolves a location's
 * currency and lists categories and lines of business. It turns the search form into
 * SearchPreferences and runs the searcher chosen for them. It also answers autocomplete lookups,
 * routing on a type string to stored procedures or DataAccessLayer calls and reducing each hit to
 * a three-string row of escaped id, description and value inside a ModelAutoCompleteResult.
 * ExecuteSearch depends on MenageViewState writing the pipe-joined status list into ViewState
 * before UpdateStatusViewState narrows it. AppendNameIdSeat adds vendor seat rows to the sorted
 * list that both NEW_CODING_BLOCKS_NAMEID branches build.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using Microsoft.Reporting.WebForms;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Search;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Utils.Security;
using RequisitionsManagement.Utils.Storage.XMLSearchers.SearchImplementation;
using RequisitionsManagement.Models.QueriesAndQueues;
using System.Data.SqlClient;

namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {
        // GET: /SearchRecords/


        #region COMMON

        #region PUBLIC ACTIONS

     
        public string GetLocationCurrency(string location)
        {
            // Loads every location and takes the first whose LOCNCODE equals the argument exactly.
            // A location with no match, or whose COMPANY is null, yields an empty currency, so the
            // fallbacks below run.
            var locations = contextDB.eDM_sp_GetLocations().ToList();
            Company objComp = (from loc in locations where loc.LOCNCODE == location select loc.COMPANY).FirstOrDefault();
            string companyCurrencyId = objComp!=null? objComp.CurrencyID:string.Empty;

            // Fallback order: the location's company currency, then the company-wide default from
            // DataAccessLayer, then the current user's system currency. For example, a location
            // whose company has no currency, under an empty company default, ends up with the
            // user's SYS_CURRENCY.
            if (companyCurrencyId == string.Empty)
            {
                string defaultCurrencyID = DataAccessLayer.GetCompanyCurrencyid();
                if(string.IsNullOrEmpty(defaultCurrencyID))
                {
                    //get currency id from USER table !!!
                    var currencyID = contextDB.eDM_sp_GetUserCurrency(CurrentUser.GetFormattedData().FormattedUser).ToList();
                    // Only the first row of the user-currency procedure is read. If the procedure
                    // returns no rows, indexing that first row throws instead of returning a
                    // value.
                    return currencyID[0].SYS_CURRENCY;
                }else
                return defaultCurrencyID;

            }
            else
                return companyCurrencyId;
            
          
        }

        /// <summary>
        /// When a user selects a Location, a java script method LoadComboCategory() is called to get the categories
        /// available to this Location and populate the categories dropdown accorsdingly. 
        /// In order to populate the dropdown, we need a list of categories and a list of hints
        /// </summary>
        /// <param name="location"></param>
        /// <returns></returns>
        public ActionResult GetCategories(string location, bool useDefaultConfigFiles)
        {
            // Whatever the caller sends, the method continues with false.
            useDefaultConfigFiles = false;
            // Each category becomes an Id that packs five fields joined by '§': type id, category
            // id, TypeId, name and hint, in that order. The client must split on '§' and read the
            // parts by position, so a name or hint containing '§' shifts every later part.
            // Example: type 3, category 12, TypeId 5, name Travel, hint 1 gives "3§12§5§Travel§1".
            var lstCategories = contextDB.eDM_sp_GetCategories(location).ToList();
            var lstItemsDefaultCategories = lstCategories.Select(c => new
            {
                Id = c.eDM_TypeID + "§" + c.CategoryID + "§" + c.TypeId + "§" + c.eDM_Name + "§" + c.eDM_Hint,
                Name = c.eDM_Name
            });

            // The JSON carries the items plus a column layout. A zero-width id column hides the
            // packed key, and a full-width name column is titled with the localized "Category"
            // resource, with every word capitalized.
            var categories = new
            {
                items = useDefaultConfigFiles == true ? lstItemsDefaultCategories : lstItemsDefaultCategories,
                cols = new[]{
                    new {Name="id", Title="id", Width="0" },
                    new {Name="name", Title=Localization.CapitalizeEveryWord(Localization.GetResourceValue("Category")), Width="100%"}
                }
            };

            // AllowGet lets the client fetch this with an HTTP GET; without it MVC refuses to
            // return JSON to GET requests.
            return Json(categories, JsonRequestBehavior.AllowGet);
        }

        public ActionResult GetLOB()
        {
            // Both Id and Name are set to LOBSID, so the list shows and posts the same code.
            var lstLOB = contextDB.eDM_sp_GetLOBs().ToList();

            var LOBs = new
            {
                items = lstLOB.Select(x => new { Id = x.LOBSID, Name = x.LOBSID })
            };

            return Json(LOBs, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns one "typeId§hint" string per category of the location, e.g. "3§1", covering all
        /// of that location's categories.
        /// </summary>
        public ActionResult GetCategoryTypeID(string locationID, string catId)
        {
            //TypeID, HintLevel
            var lstCategory = contextDB.eDM_sp_GetCategories(locationID).ToList().Select(c => c.eDM_TypeID + "§" + c.eDM_Hint);

            return Json(lstCategory, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Takes every search form field as a string, turns them into SearchPreferences, runs the
        /// searcher chosen for them and picks a response. That response is the attachments view for
        /// a single hit, a redirect when nothing is found, a report viewer for the NGN component,
        /// or the result selector view.
        /// </summary>
        public ActionResult ExecuteSearch(string id, string component, string location, string dept, string cat, string requisition,
                                            string requestor, string startRange, string endRange, string searchType,
                                            string nameid, string watcher, string caActivityID, string status,
                                            string submittedBy, string invoice, string glPeriod, string amount,
                                            string invoiceAmount, string vendor, string site, string processFlow, string Level,
                                            string state, string screenSearchName, string srchFor, string dimInfo, string plStartRange,
                                            string plEndRange, string curid, string dynSearch, string srchLvl, string lob)
        {
            // The functional currency is resolved first because it decides below whether the
            // entered amounts are passed on.
            string functionalCurrency = this.GetLocationCurrency(location);
            var searchPreferences = new SearchPreferences(id, component, location, dept, cat, requisition, requestor,
                                                            startRange, endRange, searchType, nameid, watcher,
                                                            caActivityID, status, submittedBy, invoice, glPeriod, amount,
                                                            invoiceAmount, vendor, site, processFlow, Level,
                                                            state, screenSearchName, srchFor, plStartRange, plEndRange, dynSearch, srchLvl, lob);
            // Only the approver inquiry component counts as the default search.
            searchPreferences.IsDefaultSearch = component == ApplicationConstants.APPROVER_INQ_SEARCH;
            // Order matters here. MenageViewState stores the full pipe-joined status list in
            // ViewState, and UpdateStatusViewState reads that same entry back to narrow it to the
            // requested status, so it must run second.
            MenageViewState(searchPreferences);
            searchPreferences.Status = UpdateStatusViewState(status);

            //si curid es diferente de la moneda funcional. si haremos conversion, entonces no los convertimos... 
            decimal parsedAmount;
            // The amount is copied only when the chosen currency equals the location's functional
            // currency, with thousands commas removed, e.g. "1,250.50" becomes "1250.50". In any
            // other currency the value set by the SearchPreferences constructor stays.
            if (!string.IsNullOrEmpty(amount) && curid == functionalCurrency)
                searchPreferences.Amount = amount.Replace(",", "");

            // The invoice amount is copied the same way, but only when the invoice amount also
            // parses as a decimal under the current culture. For example, "2,000" parses and is
            // stored as "2000".
            if (!string.IsNullOrEmpty(amount) && decimal.TryParse(invoiceAmount, out parsedAmount) && curid == functionalCurrency)
                searchPreferences.InvoiceAmount = invoiceAmount.Replace(",", "");



            // The chosen currency is stored as both current and original currency, next to the
            // functional one, so all three travel with the preferences into the searcher.
            searchPreferences.CurrencyID = curid;
            searchPreferences.OriginalCurrencyID = curid;
            searchPreferences.FunctionalCurrencyID = functionalCurrency;

            // Roles are joined with commas, e.g. roles Buyer and Approver give "Buyer,Approver". A
            // missing role object or an empty role list gives an empty string, not null.
            var userRoles = UserRoles.GetFormattedData();

            if (userRoles != null && userRoles.Roles != null && userRoles.Roles.Count > 0)
            {
                searchPreferences.RolesAsString = string.Join(",", userRoles.Roles);
            }
            else
            {
                searchPreferences.RolesAsString = "";
            }

            // Copy Dimension Info Into SearchPreferences
            for (int j = 0; dimInfo != null && j < 9 && j < dimInfo.Length; j++)
            {
                // dimInfo is a string, so dimInfo[j] is its j-th character. The loop stops at the
                // end of a shorter dimInfo and is skipped for a null one. Each position whose
                // character is not blank gets that character.
                if (!string.IsNullOrEmpty(dimInfo[j].ToString().Trim()))
                {
                    // Each slot that gets a value receives its own character, so Dimensions
                    // must have at least 9 elements.
                    searchPreferences.Dimensions[j] = dimInfo[j].ToString();
                }
            }

            // Order by according to the screen passing it
            searchPreferences.OrderBy = DataAccessLayer.GetSpecificOrderBy();

            //Get Searcher according to user parameters
            var searcher = SearchImplementationCreator.GetSearchImplementation(searchPreferences);
            // DoSearch returns the result list that the branches below may sort, shortcut or hand
            // to a view.
            var list = searcher.DoSearch(searchPreferences);

            // Only the expense and purchase inquiry components get the record count, the
            // single-hit shortcut and the sorting below; other components keep the searcher's
            // order.
            if (searchPreferences.Component.Equals(ApplicationConstants.XPENSE_INQ_SEARCH) || searchPreferences.Component.Equals(ApplicationConstants.PURCHASE_INQ_SEARCH))
            {
                // The record count comes from a separate searcher call, not from the list already
                // returned.
                var recordsFound = searcher.GetRecordCount(searchPreferences);

                // One result skips the list and opens its attachments directly with its
                // transaction id and status. This test comes before the zero-count test, so a
                // single hit wins even if GetRecordCount reports 0.
                if (list.Count == 1)
                {
                    return ViewAttachments(list[0].TransactionId, searchPreferences.Component, list[0].Status);
                }

                // A zero count redirects to the SearchRequest NoRequestsFound action, passing the
                // component along as a route value.
                if (recordsFound == 0)
                    return RedirectToAction("NoRequestsFound", "SearchRequest", new { component = component });

                // The list is sorted in memory by the IXSearchResult property named in OrderBy,
                // matched case-insensitively among public instance properties. An unknown name
                // falls back to PostingDate, and if that is absent too the list keeps its order.
                const BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.Instance;
                var pi = typeof(IXSearchResult).GetProperty(searchPreferences.OrderBy, flags);
                if (pi == null)
                {
                    pi = typeof(IXSearchResult).GetProperty("PostingDate", flags);
                }

                if (pi != null)
                {
                    // OrderBy compares the boxed property values with the default comparer, so the
                    // chosen property's type must be comparable; null values sort first. The sort
                    // is stable, so ties keep the searcher's order.
                    var sortedResult = list.OrderBy(y => pi.GetValue(y, null)).ToList();
                    list = sortedResult;
                }
            }

            // The NGN expense search renders no result list. The preferences themselves go to the
            // report viewer as a one-element IXSearchResult array, which compiles because
            // SearchPreferences is assignable to IXSearchResult.
            if (searchPreferences.Component.Equals(ApplicationConstants.XPENSE_NGN_SRH))
            {
                var resr = new IXSearchResult[1];
                resr[0] = searchPreferences;
                return View("NGNReportViewer", resr);
            }

            // Every other case, including an expense or purchase inquiry with several hits, shows
            // the result selector with the possibly sorted list.
            return View("SearchResultSelector", list);

        }

        /// <summary>
        /// Answers "1" when the position lookup finds a requisition with this id for the current
        /// user and "0" when it finds none. A null or empty id returns an empty string without
        /// querying.
        /// </summary>
        public string CheckIfCategoryRequisition (string id)
        {
            string result = "";
            if (!string.IsNullOrEmpty(id))
            {
                // Every leading filter is the SQL wildcard "%", so only the requisition id column
                // name, the id, the "Requisition" kind, the user and the trailing 0 and "Y"
                // arguments shape the lookup.
                var requisitionFound = contextDB.eDM_sp_GetAACodesbyPosition("%", "%", "%", "%", "%", "%", "%",
                    "%", "%", "%", "%", "%", "%", "%", "eDM_Requisition_ID", id, "Requisition", CurrentUser.GetFormattedData().FormattedUser,
                    0, "Y").ToList();

                if(requisitionFound.Count > 0)
                {
                    result = "1";
                }
                else
                {
                    result = "0";
                }
            }
            return result;
        }

        /// <summary>
        /// Serves the autocomplete boxes. type selects the data source and stext is the typed text.
        /// huserID is read only by the location filter, and hlocncode carries a location or, for
        /// tags and coding dimensions, a module constant. A type that matches no case returns an
        /// empty list.
        /// </summary>
        public ActionResult GetAutoCompleteBySearch(string stext, string type, string huserID = "", string hlocncode = "")
        {
            // Stays empty unless the alternate-position setting is on and active for the session's
            // position.
            var posAltLocations = new List<string>();

            // Validates if the PosAlt Setting is Enabled
            // This setting is located in the WebConfiguration File
            bool isPosAltEnabled;

            // The POSALT_ENABLED value is compared to "true" after lowercasing, so "True" or
            // "TRUE" enable it and a missing setting disables it.
            var posAltSetting = WebConfigurationManager.GetProperty("POSALT_ENABLED");

            if (posAltSetting != null)
            {
                isPosAltEnabled = posAltSetting.ToString().ToLower() == "true";
            }
            else
            {
                isPosAltEnabled = false;
            }

            // Only the three location-related types look up the alternate position. The session's
            // posID is cast to string and passed to Convert.ToInt32, so a missing value becomes 0
            // while non-numeric text throws a FormatException; the number is turned back into a
            // string for the provider call.
            if (isPosAltEnabled && (type == "Location" || type == "Evaluator" || type == "LocationFilter"))
            {
                // If setting is enabled validates if the positionIDalt is active and locates the specified 
                // location for that position
                var posAltPosition = Convert.ToInt32((string)Session["posID"]);
                // The provider lookup runs only when UserManagement reports the alternate position
                // as active.
                var isPosAltActive = UserManagement.IsPosAltActive();

                if (isPosAltActive)
                {
                    posAltLocations = ApplicationContext.UserManagementProvider.GetLocationsByposIDasstring(posAltPosition.ToString());
                }                
            }

            // These locals are shared by all cases because a switch body is one scope in C#. Each
            // case assigns them before reading them.
            List<IEnumerable<StructureLine>> categories;
            List<MasterEntry> itemsnew;
            // Each entry added is a three-string row: the id escaped by GetSafeJSString for use in
            // script, a display description, and a value. Some cases set that value to the raw id
            // and others to the description or a hint.
            var list = new List<String[]>();
            switch (type)
            {
                case ApplicationConstants.LOCATION_INPUT:
                    // Declared inside this case, but LOCATION_FILTER and EVALUATOR reuse it, since
                    // they share the switch's scope.
                    List<MasterEntry> items;
                    if (isPosAltEnabled && posAltLocations.Count > 0)
                    {
                        items = DataAccessLayer.GetMstListItems(ApplicationConstants.LOCATION_INPUT).ToList();
                    }
                    else
                    {
                        items = DataAccessLayer.GetMstListItems(ApplicationConstants.LOCATION_INPUT).ToList();
                    }

                    // A location is kept when StringHelper.Contains finds the trimmed typed text
                    // in its id; descriptions are not searched.
                    foreach (MasterEntry mel in items)
                    {
                        if (StringHelper.Contains(mel.ID, stext.Trim()))
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                case ApplicationConstants.LOCATION_FILTER:								// for the search request
                    // The selected stable locations are loaded for the user given in huserID, not
                    // for the session user.
                    var establishmentLocationList = EstablishmentLocation.GetData(huserID);
                    if (isPosAltEnabled && posAltLocations.Count > 0)
                    {
                        items = DataAccessLayer.GetMstListItems(ApplicationConstants.LOCATION_INPUT).ToList();
                    }
                    else
                    {
                        items = DataAccessLayer.GetMstListItems(ApplicationConstants.LOCATION_INPUT).ToList();
                    }

                    foreach (MasterEntry mel in items)
                    {
                        // A location must be among those selected locations and also contain the
                        // typed text. For example, with selected locations 100 and 200, typing "1"
                        // returns only 100.
                        if (establishmentLocationList.StableLocationsSelected.Any(f => f.locationid == mel.ID) && StringHelper.Contains(mel.ID, stext.Trim()))
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                // Get Autocomplete Info Exclusively for Tags
                case ApplicationConstants.TAG:
                    // Tags are looked up only when hlocncode is the expenses constant; any other
                    // module adds no rows.
                    switch (hlocncode)
                    {
                        case ApplicationConstants.XPENSES:
                            // Category "0" and the module constant go to the tag procedure with
                            // the current user; the keypress variant passes the chosen category
                            // instead.
                            var tags = contextDB.eDM_sp_GetCategoryTags("%", "0", hlocncode, CurrentUser.GetFormattedData().FormattedUser).ToList();

                            foreach (eDM_sp_GetCategoryTagsResult luistags in tags)
                            {
                                if (StringHelper.Contains(luistags.eDM_Tag_Code, stext.Trim()))
                                {
                                    // For tags the third string is the tag's hint, so the client
                                    // receives code, description and hint.
                                    var tmparr = new[] { StringHelper.GetSafeJSString(luistags.eDM_Tag_Code), luistags.eDM_Tag_Description, luistags.eDM_Hint.ToString() };
                                    list.Add(tmparr);
                                }
                            }
                            break;
                    }
                    break;
                case ApplicationConstants.CODING_DIMENSION:
                    PropertyInfo propertyInfo = null;
                    // The expenses, purchase and PCard branches run the same steps and differ only
                    // in the module passed to GetCategoryDimensionFieldName.
                    switch (hlocncode)
                    {
                        case ApplicationConstants.XPENSES:
                            // Fetches the user's dimension codes for this type across all
                            // locations and keeps those whose code or description contains the
                            // trimmed text, ignoring case under the current culture. The Where is
                            // deferred and runs while dimlist is enumerated.
                            var dims = contextDB.eDM_sp_GetAACodesbyDim(CurrentUser.GetFormattedData().FormattedUser,
                                                                                    ApplicationConstants.NOT_ASSIGNED,
                                                                                    ApplicationConstants.DEFAULT_DESCRIPTION,
                                                                                    "%",
                                                                                    "%",
                                                                                    ApplicationConstants.ALL_LOCATIONS,
                                                                                    type,
                                                                                    "Y",
                                                                                    "Y").Where(mylist => StringHelper.Contains(mylist.aaTrxDimCode, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(mylist.aaTrxDimCodeDescr, stext.Trim(), StringComparison.CurrentCultureIgnoreCase));

                            if (dims != null)
                            {
                                // The sort key is a property of the result row whose name is the
                                // module's configured dimension field, matched case-insensitively.
                                const BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty | BindingFlags.Instance;
                                propertyInfo = typeof(eDM_sp_GetAACodesbyDimResult).GetProperty(DataAccessLayer.GetCategoryDimensionFieldName(hlocncode), flags);

                                if (propertyInfo != null)
                                {
                                    // Rows are sorted by that property and reduced to code and
                                    // description. The client gets the escaped code, with the
                                    // description as both label and value.
                                    var dimlist = dims.OrderBy(mylist => propertyInfo.GetValue(mylist, null)).Select(mylist => new { id = mylist.aaTrxDimCode, desc = mylist.aaTrxDimCodeDescr });

                                    foreach (var l in dimlist)
                                    {
                                        var tmparr = new[] { StringHelper.GetSafeJSString(l.id), l.desc, l.desc };
                                        list.Add(tmparr);
                                    }
                                }
                                else
                                {
                                    // A configured field name that matches no property stops the
                                    // request with the localized DimensionFieldNotFound message,
                                    // and no codes are returned.
                                    throw new Exception(Localization.GetResourceValue("DimensionFieldNotFound"));
                                }
                            }
                            break;

                        case ApplicationConstants.PURCHASE:
                            // Same lookup, filter and row shape as the expenses branch, ordered by
                            // the purchase module's dimension field.
                            var dimsPurch = contextDB.eDM_sp_GetAACodesbyDim(CurrentUser.GetFormattedData().FormattedUser,
                                                                                    ApplicationConstants.NOT_ASSIGNED,
                                                                                    ApplicationConstants.DEFAULT_DESCRIPTION,
                                                                                    "%",
                                                                                    "%",
                                                                                    ApplicationConstants.ALL_LOCATIONS,
                                                                                    type,

                                                                                    "Y",
                                                                                    "Y").Where(mylist => StringHelper.Contains(mylist.aaTrxDimCode, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(mylist.aaTrxDimCodeDescr, stext.Trim(), StringComparison.CurrentCultureIgnoreCase));

                            if (dimsPurch != null)
                            {
                                const BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty | BindingFlags.Instance;
                                propertyInfo = typeof(eDM_sp_GetAACodesbyDimResult).GetProperty(DataAccessLayer.GetCategoryDimensionFieldName(hlocncode), flags);

                                if (propertyInfo != null)
                                {
                                    var dimlist = dimsPurch.OrderBy(mylist => propertyInfo.GetValue(mylist, null)).Select(mylist => new { id = mylist.aaTrxDimCode, desc = mylist.aaTrxDimCodeDescr });

                                    foreach (var l in dimlist)
                                    {
                                        var tmparr = new[] { StringHelper.GetSafeJSString(l.id), l.desc, l.desc };
                                        list.Add(tmparr);
                                    }
                                }
                                else
                                {
                                    throw new Exception(Localization.GetResourceValue("DimensionFieldNotFound"));
                                }
                            }
                            break;

                        case ApplicationConstants.PCARD:
                            // Same again for PCard, ordered by the PCard module's dimension field.
                            var dimsPCard = contextDB.eDM_sp_GetAACodesbyDim(CurrentUser.GetFormattedData().FormattedUser,
                                                                                    ApplicationConstants.NOT_ASSIGNED,
                                                                                    ApplicationConstants.DEFAULT_DESCRIPTION,
                                                                                    "%",
                                                                                    "%",
                                                                                    ApplicationConstants.ALL_LOCATIONS,
                                                                                    type,

                                                                                    "Y",
                                                                                    "Y").Where(mylist => StringHelper.Contains(mylist.aaTrxDimCode, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(mylist.aaTrxDimCodeDescr, stext.Trim(), StringComparison.CurrentCultureIgnoreCase));

                            if (dimsPCard != null)
                            {
                                const BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty | BindingFlags.Instance;
                                propertyInfo = typeof(eDM_sp_GetAACodesbyDimResult).GetProperty(DataAccessLayer.GetCategoryDimensionFieldName(hlocncode), flags);

                                if (propertyInfo != null)
                                {
                                    var dimlist = dimsPCard.OrderBy(mylist => propertyInfo.GetValue(mylist, null)).Select(mylist => new { id = mylist.aaTrxDimCode, desc = mylist.aaTrxDimCodeDescr });

                                    foreach (var l in dimlist)
                                    {
                                        var tmparr = new[] { StringHelper.GetSafeJSString(l.id), l.desc, l.desc };
                                        list.Add(tmparr);
                                    }
                                }
                                else
                                {
                                    throw new Exception(Localization.GetResourceValue("DimensionFieldNotFound"));
                                }
                            }
                            break;
                    }
                    break;
                // end Tags
                case ApplicationConstants.REQUESTOR:
                    // GetCategories returns groups of lines, and every group is flattened in order
                    // into rows whose value is the raw id. Requestors are looked up within the
                    // location in hlocncode.
                    categories = DataAccessLayer.GetCategories(stext.Trim(), hlocncode, ApplicationConstants.REQUESTOR).ToList();
                    foreach (IEnumerable<StructureLine> items1 in categories)
                    {
                        var itemsnew1 = items1.ToList();
                        foreach (StructureLine mel in itemsnew1)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                // Unlike the NAMEID case below, this type asks GetCategories for the NAMEID kind,
                // not the requestor kind.
                case "nameidDel":
                    categories = DataAccessLayer.GetCategories(stext.Trim(), string.Empty, ApplicationConstants.NAMEID).ToList();	//the location info is not needed, just pass an empty string
                    foreach (IEnumerable<StructureLine> items1 in categories)
                    {
                        var itemsnew1 = items1.ToList();
                        foreach (StructureLine mel in itemsnew1)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                case ApplicationConstants.NAMEID:
                    // The NAMEID type is served from the requestor kind within the given location,
                    // so it returns the same rows as REQUESTOR for the same text.
                    categories = DataAccessLayer.GetCategories(stext.Trim(), hlocncode, ApplicationConstants.REQUESTOR).ToList();
                    foreach (IEnumerable<StructureLine> items2 in categories)
                    {
                        var itemsnew1 = items2.ToList();
                        foreach (StructureLine mel in itemsnew1)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }
                    break;
                //end

                case ApplicationConstants.U_NAMEID:
                    // User name ids are looked up with their own kind within the location in
                    // hlocncode.
                    categories = DataAccessLayer.GetCategories(stext.Trim(), hlocncode, ApplicationConstants.U_NAMEID).ToList();
                    foreach (IEnumerable<StructureLine> items3 in categories)
                    {
                        var itemsnew1 = items3.ToList();
                        foreach (StructureLine mel in itemsnew1)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                case ApplicationConstants.VENDOR_STATE:
                    // Vendor states, territories and 1099 types are looked up with an empty
                    // location, so hlocncode does not narrow them.
                    categories = DataAccessLayer.GetCategories(stext.Trim(), string.Empty, ApplicationConstants.VENDOR_STATE).ToList();
                    foreach (IEnumerable<StructureLine> items4 in categories)
                    {
                        var itemsnew1 = items4.ToList();
                        foreach (StructureLine mel in itemsnew1)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }
                    break;
                case ApplicationConstants.TERRITORY:
                    categories = DataAccessLayer.GetCategories(stext.Trim(), string.Empty, ApplicationConstants.TERRITORY).ToList();
                    foreach (IEnumerable<StructureLine> items5 in categories)
                    {
                        var itemsnew1 = items5.ToList();
                        foreach (StructureLine mel in itemsnew1)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }
                    break;
                case ApplicationConstants.EVALUATOR:
                    // Evaluators come from the master list and are filtered here by id, as
                    // locations are.
                    items = DataAccessLayer.GetMstListItems(ApplicationConstants.EVALUATOR);
                    foreach (MasterEntry mel in items)
                    {
                        if (StringHelper.Contains(mel.ID, stext.Trim()))
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }
                    break;
                // REQUIRES_1099 shares this branch, so it also reads the saved query results for
                // INACTIVES.
                case ApplicationConstants.REQUIRES_1099:
                case ApplicationConstants.INACTIVES:
                    var dt = MHSysQueryResultHandler.GetInstance().GetListSavedQueryResults(ApplicationConstants.INACTIVES);
                    // A row qualifies when, after dropping values whose text is empty, exactly two
                    // remain, both are strings, and either contains the typed text; the line is
                    // then built from the row's first two columns. For example, ("V10", "Acme",
                    // DBNull) keeps "V10" and "Acme", since DBNull prints as empty, while a row
                    // with a numeric third column is skipped.
                    foreach (StructureLine l in from DataRow r in dt.Rows let items6 = r.ItemArray.Where(it => !String.IsNullOrEmpty(it.ToString())) where items6.All(it => it is string) let items7 = items6.Cast<string>().ToArray() where items7.Length == 2 where StringHelper.Contains(items7[0], stext.Trim()) || StringHelper.Contains(items7[1], stext.Trim()) select new StructureLine(r[0].ToString(), r[1].ToString()))
                    {
                        var tmparr = new[] { StringHelper.GetSafeJSString(l.ID), l.Description, l.ID };
                        list.Add(tmparr);
                    }

                    break;
                case ApplicationConstants.U1099_TYPE:
                    categories = DataAccessLayer.GetCategories(stext.Trim(), string.Empty, ApplicationConstants.U1099_TYPE).ToList();
                    foreach (IEnumerable<StructureLine> items8 in categories)
                    {
                        var itemsnew1 = items8.ToList();
                        foreach (StructureLine mel in itemsnew1)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                case ApplicationConstants.REQUESTED_POSITIONS:
                    categories = DataAccessLayer.GetCategories(stext.Trim(), hlocncode, ApplicationConstants.REQUESTER).ToList();
                    foreach (IEnumerable<StructureLine> items9 in categories)
                    {
                        var itemsnew1 = items9.ToList();
                        foreach (StructureLine mel in itemsnew1)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                case ApplicationConstants.ASSIGNED_POSITIONS:
                    // Positions are searched by DataAccessLayer with the trimmed text, with no
                    // further filtering here.
                    itemsnew = DataAccessLayer.GetPostions(stext.Trim());
                    foreach (MasterEntry mel in itemsnew)
                    {
                        var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                        list.Add(tmparr);
                    }

                    break;
                case ApplicationConstants.SUBMITTED_BY:
                    // Submitted-by returns the whole master list; the typed text is not applied.
                    itemsnew = DataAccessLayer.GetMstListItems(ApplicationConstants.SUBMITTED_BY);
                    foreach (MasterEntry mel in itemsnew)
                    {
                        var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                        list.Add(tmparr);
                    }
                    break;

                // Builds rows for the requisition request. It adds one entry for each configured
                // request dimension among the four supported names, then vendor seats from
                // AppendNameIdSeat. All of them go into a SortedList whose keys order them and
                // reject duplicates.
                case ApplicationConstants.NEW_CODING_BLOCKS_NAMEID:	// for the requisition request process

                    //first, load the standard configurable dimensions
                    List<requisitionDimensions> dimDefList = requisitionDimensions.GetSearchRequestDims();

                    // Keys are "prefix|dimension|default" when a default exists and
                    // "prefix|dimension" otherwise, and the prefix groups entries by kind.
                    // SortedList.Add throws on a repeated key, so two request dimensions that
                    // produce the same key fail the request.
                    var items10 = new SortedList<string, StructureLine>();
                    if (dimDefList != null)
                    {
                        foreach (var d in dimDefList)
                        {
                            if (d.IsRequestDimension)
                            {
                                // With a default, e.g. "V001" on the NAMEID dimension, the key is
                                // "I|" plus the dimension name plus "|V001", and the line shows
                                // the default as both id and description.
                                if (!string.IsNullOrEmpty(d.DefaultValue))
                                {
                                    switch (d.DimensionName)
                                    {
                                        case ApplicationConstants.REQUESTER:
                                            items10.Add(string.Format("R|{0}|{1}", d.DimensionName, d.DefaultValue), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.NAMEID:
                                            items10.Add(string.Format("I|{0}|{1}", d.DimensionName, d.DefaultValue), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.U_NAMEID:
                                            items10.Add(string.Format("U|{0}|{1}", d.DimensionName, d.DefaultValue), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.TP_1099:
                                            items10.Add(string.Format("1|{0}|{1}", d.DimensionName, d.DefaultValue), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                    }
                                }
                                else
                                {
                                    // Without a default the line is still added, using the empty
                                    // or null default as id and description. The NAMEID dimension
                                    // then takes the prefix N instead of I.
                                    switch (d.DimensionName)
                                    {
                                        case ApplicationConstants.REQUESTER:
                                            items10.Add(string.Format("R|{0}", d.DimensionName), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.NAMEID:
                                            items10.Add(string.Format("N|{0}", d.DimensionName), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.U_NAMEID:
                                            items10.Add(string.Format("U|{0}", d.DimensionName), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.TP_1099:
                                            items10.Add(string.Format("1|{0}", d.DimensionName), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    // AppendNameIdSeat returns the list it was given, after adding the vendor
                    // seats that match the typed text.
                    items10 = AppendNameIdSeat(items10, stext);				//must read IMNMRC table data

                    if (items10 != null)
                    {
                        foreach (var mel in items10.Values)
                        {
                            // Here the third string is the description; for a vendor seat that is
                            // the HTML template, not an id. Rows come out in key order.
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.Description };
                            list.Add(tmparr);
                        }
                    }

                    break;
            }

            // The rows are sent as the checkBoxList of a ModelAutoCompleteResult in a JSON
            // response that allows GET.
            return Json(new ModelAutoCompleteResult { checkBoxList = list }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Keystroke variant of GetAutoCompleteBySearch that serves a subset of its types. It
        /// passes CatID to the tag lookup and "N" instead of "Y" as the last dimension-lookup
        /// argument. Types handled only by the other action, such as locations, evaluators,
        /// inactives and submitted-by, return an empty list here.
        /// </summary>
        public ActionResult GetAutoCompleteBySearchKeyPress(int keyCode, string stext, string type, string huserID = "", string hlocncode = "", string CatID = "", string GLDate = "")
        {
            var posAltLocations = new List<string>();

            // Validates if the PosAlt Setting is Enabled
            // This setting is located in the WebConfiguration File
            bool isPosAltEnabled;

            // Same alternate-position check as in GetAutoCompleteBySearch.
            var posAltSetting = WebConfigurationManager.GetProperty("POSALT_ENABLED");

            if (posAltSetting != null)
            {
                isPosAltEnabled = posAltSetting.ToString().ToLower() == "true";
            }
            else
            {
                isPosAltEnabled = false;
            }

            if (isPosAltEnabled && (type == "Location" || type == "Evaluator" || type == "LocationFilter"))
            {
                // If setting is enabled validates if the positionIDalt is active and locates the specified 
                // location for that position
                var posAltPosition = Convert.ToInt32((string)Session["posID"]);
                var isPosAltActive = UserManagement.IsPosAltActive();

                if (isPosAltActive)
                {
                    posAltLocations = ApplicationContext.UserManagementProvider.GetLocationsByposIDasstring(posAltPosition.ToString());
                }
            }

            List<IEnumerable<StructureLine>> categories;
            List<MasterEntry> itemsnew;
            var list = new List<String[]>();

            switch (type)
            {
                // Get Autocomplete Info Exclusively for Tags
                case ApplicationConstants.TAG:				//special treatment sine this has a dependency on the selected category !!!
                    // The tag list is narrowed to the category the user chose, passed in CatID,
                    // and is fetched only for the expenses module.
                    switch (hlocncode)
                    {
                        case ApplicationConstants.XPENSES:
                            var tags = contextDB.eDM_sp_GetCategoryTags("%", CatID, hlocncode, CurrentUser.GetFormattedData().FormattedUser).ToList();

                            foreach (eDM_sp_GetCategoryTagsResult luistags in tags)
                            {
                                if (StringHelper.Contains(luistags.eDM_Tag_Code, stext.Trim()))
                                {
                                    var tmparr = new[] { StringHelper.GetSafeJSString(luistags.eDM_Tag_Code), luistags.eDM_Tag_Description, luistags.eDM_Hint.ToString() };
                                    list.Add(tmparr);
                                }
                            }
                            break;
                    }
                    break;
                case ApplicationConstants.CODING_DIMENSION:
                    PropertyInfo propertyInfo = null;
                    switch (hlocncode)
                    {
                        case ApplicationConstants.XPENSES:
                            // Same dimension lookup as in GetAutoCompleteBySearch except for the
                            // final "N" argument. Matching ignores case, and results are ordered
                            // by the module's dimension field.
                            var dims = contextDB.eDM_sp_GetAACodesbyDim(CurrentUser.GetFormattedData().FormattedUser,
                                                                                        ApplicationConstants.NOT_ASSIGNED,
                                                                                        ApplicationConstants.DEFAULT_DESCRIPTION,
                                                                                        "%",
                                                                                        "%",
                                                                                        ApplicationConstants.ALL_LOCATIONS,
                                                                                        type,
                                                                                        "Y",
                                                                                        "N").Where(items => StringHelper.Contains(items.aaTrxDimCode, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(items.aaTrxDimCodeDescr, stext.Trim(), StringComparison.CurrentCultureIgnoreCase));

                            if (dims != null)
                            {
                                const BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty | BindingFlags.Instance;
                                propertyInfo = typeof(eDM_sp_GetAACodesbyDimResult).GetProperty(DataAccessLayer.GetCategoryDimensionFieldName(hlocncode), flags);

                                if (propertyInfo != null)
                                {
                                    var dimlist = dims.OrderBy(mylist => propertyInfo.GetValue(mylist, null)).Select(mylist => new { id = mylist.aaTrxDimCode, desc = mylist.aaTrxDimCodeDescr });

                                    foreach (var l in dimlist)
                                    {
                                        var tmparr = new[] { StringHelper.GetSafeJSString(l.id), l.desc, l.desc };
                                        list.Add(tmparr);
                                    }
                                }
                                else
                                {
                                    // An unmatched dimension field name raises the localized
                                    // DimensionFieldNotFound error.
                                    throw new Exception(Localization.GetResourceValue("DimensionFieldNotFound"));
                                }
                            }
                            break;

                        case ApplicationConstants.PURCHASE:
                            var dimsPurch = contextDB.eDM_sp_GetAACodesbyDim(CurrentUser.GetFormattedData().FormattedUser,
                                                                                    ApplicationConstants.NOT_ASSIGNED,
                                                                                    ApplicationConstants.DEFAULT_DESCRIPTION,
                                                                                    "%",
                                                                                    "%",
                                                                                    ApplicationConstants.ALL_LOCATIONS,
                                                                                    type,
                                                                                    "Y",
                                                                                    "N").Where(items => StringHelper.Contains(items.aaTrxDimCode, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(items.aaTrxDimCodeDescr, stext.Trim(), StringComparison.CurrentCultureIgnoreCase));

                            if (dimsPurch != null)
                            {
                                const BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty | BindingFlags.Instance;
                                propertyInfo = typeof(eDM_sp_GetAACodesbyDimResult).GetProperty(DataAccessLayer.GetCategoryDimensionFieldName(hlocncode), flags);

                                if (propertyInfo != null)
                                {
                                    var dimlist = dimsPurch.OrderBy(mylist => propertyInfo.GetValue(mylist, null)).Select(mylist => new { id = mylist.aaTrxDimCode, desc = mylist.aaTrxDimCodeDescr });

                                    foreach (var l in dimlist)
                                    {
                                        var tmparr = new[] { StringHelper.GetSafeJSString(l.id), l.desc, l.desc };
                                        list.Add(tmparr);
                                    }
                                }
                                else
                                {
                                    throw new Exception(Localization.GetResourceValue("DimensionFieldNotFound"));
                                }
                            }
                            break;

                        case ApplicationConstants.PCARD:
                            var dimsPCard = contextDB.eDM_sp_GetAACodesbyDim(CurrentUser.GetFormattedData().FormattedUser,
                                                                                    ApplicationConstants.NOT_ASSIGNED,
                                                                                    ApplicationConstants.DEFAULT_DESCRIPTION,
                                                                                    "%",
                                                                                    "%",
                                                                                    ApplicationConstants.ALL_LOCATIONS,
                                                                                    type,
                                                                                    "Y",
                                                                                    "N").Where(items => StringHelper.Contains(items.aaTrxDimCode, stext.Trim(), StringComparison.CurrentCultureIgnoreCase) || StringHelper.Contains(items.aaTrxDimCodeDescr, stext.Trim(), StringComparison.CurrentCultureIgnoreCase));

                            if (dimsPCard != null)
                            {
                                const BindingFlags flags = BindingFlags.IgnoreCase | BindingFlags.Public | BindingFlags.GetProperty | BindingFlags.SetProperty | BindingFlags.Instance;
                                propertyInfo = typeof(eDM_sp_GetAACodesbyDimResult).GetProperty(DataAccessLayer.GetCategoryDimensionFieldName(hlocncode), flags);

                                if (propertyInfo != null)
                                {
                                    var dimlist = dimsPCard.OrderBy(mylist => propertyInfo.GetValue(mylist, null)).Select(mylist => new { id = mylist.aaTrxDimCode, desc = mylist.aaTrxDimCodeDescr });

                                    foreach (var l in dimlist)
                                    {
                                        var tmparr = new[] { StringHelper.GetSafeJSString(l.id), l.desc, l.desc };
                                        list.Add(tmparr);
                                    }
                                }
                                else
                                {
                                    throw new Exception(Localization.GetResourceValue("DimensionFieldNotFound"));
                                }
                            }
                            break;
                    }
                    break;
                // end Tags
                case ApplicationConstants.REQUESTOR:
                    // The requestor, name id, user name id, vendor state, territory, 1099 type and
                    // position cases repeat the lookups of GetAutoCompleteBySearch with the same
                    // arguments.
                    categories = DataAccessLayer.GetCategories(stext.Trim(), hlocncode, ApplicationConstants.REQUESTOR).ToList();
                    foreach (IEnumerable<StructureLine> items1 in categories)
                    {
                        var itemsnew1 = items1.ToList();
                        foreach (StructureLine mel in itemsnew1)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                case ApplicationConstants.NAMEID:
                    categories = DataAccessLayer.GetCategories(stext.Trim(), hlocncode, ApplicationConstants.REQUESTOR).ToList();
                    foreach (IEnumerable<StructureLine> items2 in categories)
                    {
                        var itemsnew2 = items2.ToList();
                        foreach (StructureLine mel in itemsnew2)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                case ApplicationConstants.U_NAMEID:
                    categories = DataAccessLayer.GetCategories(stext.Trim(), hlocncode, ApplicationConstants.U_NAMEID).ToList();
                    foreach (IEnumerable<StructureLine> items3 in categories)
                    {
                        var itemsnew3 = items3.ToList();
                        foreach (StructureLine mel in itemsnew3)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                case ApplicationConstants.VENDOR_STATE:
                    categories = DataAccessLayer.GetCategories(stext.Trim(), string.Empty, ApplicationConstants.VENDOR_STATE).ToList();
                    foreach (IEnumerable<StructureLine> items4 in categories)
                    {
                        var itemsnew4 = items4.ToList();
                        foreach (StructureLine mel in itemsnew4)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }
                    break;
                case ApplicationConstants.TERRITORY:
                    categories = DataAccessLayer.GetCategories(stext.Trim(), string.Empty, ApplicationConstants.TERRITORY).ToList();
                    foreach (IEnumerable<StructureLine> items5 in categories)
                    {
                        var itemsnew5 = items5.ToList();
                        foreach (StructureLine mel in itemsnew5)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }
                    break;
                case ApplicationConstants.U1099_TYPE:
                    categories = DataAccessLayer.GetCategories(stext.Trim(), string.Empty, ApplicationConstants.U1099_TYPE).ToList();
                    foreach (IEnumerable<StructureLine> items8 in categories)
                    {
                        var itemsnew8 = items8.ToList();
                        foreach (StructureLine mel in itemsnew8)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                case ApplicationConstants.REQUESTED_POSITIONS:
                    categories = DataAccessLayer.GetCategories(stext.Trim(), hlocncode, ApplicationConstants.REQUESTER).ToList();
                    foreach (IEnumerable<StructureLine> items9 in categories)
                    {
                        var itemsnew9 = items9.ToList();
                        foreach (StructureLine mel in itemsnew9)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                            list.Add(tmparr);
                        }
                    }

                    break;
                case ApplicationConstants.ASSIGNED_POSITIONS:
                    itemsnew = DataAccessLayer.GetPostions(stext.Trim());
                    foreach (MasterEntry mel in itemsnew)
                    {
                        var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.ID };
                        list.Add(tmparr);
                    }

                    break;
                // Built the same way as the NEW_CODING_BLOCKS_NAMEID case of
                // GetAutoCompleteBySearch: configured request dimensions keyed by prefix, then
                // vendor seats.
                case ApplicationConstants.NEW_CODING_BLOCKS_NAMEID:	// for the requisition request process

                    //first, load the standard configurable dimensions
                    List<requisitionDimensions> dimDefList = requisitionDimensions.GetSearchRequestDims();

                    // As in the other action, a repeated key from the dimension definitions makes
                    // SortedList.Add throw.
                    var items10 = new SortedList<string, StructureLine>();
                    if (dimDefList != null)
                    {
                        foreach (var d in dimDefList)
                        {
                            if (d.IsRequestDimension)
                            {
                                if (!string.IsNullOrEmpty(d.DefaultValue))
                                {
                                    switch (d.DimensionName)
                                    {
                                        case ApplicationConstants.REQUESTER:
                                            items10.Add(string.Format("R|{0}|{1}", d.DimensionName, d.DefaultValue), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.NAMEID:
                                            items10.Add(string.Format("I|{0}|{1}", d.DimensionName, d.DefaultValue), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.U_NAMEID:
                                            items10.Add(string.Format("U|{0}|{1}", d.DimensionName, d.DefaultValue), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.TP_1099:
                                            items10.Add(string.Format("1|{0}|{1}", d.DimensionName, d.DefaultValue), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                    }
                                }
                                else
                                {
                                    switch (d.DimensionName)
                                    {
                                        case ApplicationConstants.REQUESTER:
                                            items10.Add(string.Format("R|{0}", d.DimensionName), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.NAMEID:
                                            items10.Add(string.Format("N|{0}", d.DimensionName), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.U_NAMEID:
                                            items10.Add(string.Format("U|{0}", d.DimensionName), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                        case ApplicationConstants.TP_1099:
                                            items10.Add(string.Format("1|{0}", d.DimensionName), new StructureLine(d.DefaultValue, d.DefaultValue));
                                            break;
                                    }
                                }
                            }
                        }
                    }

                    items10 = AppendNameIdSeat(items10, stext);				//must read IMNMRC table data

                    if (items10 != null)
                    {
                        foreach (var mel in items10.Values)
                        {
                            var tmparr = new[] { StringHelper.GetSafeJSString(mel.ID), mel.Description, mel.Description };
                            list.Add(tmparr);
                        }
                    }

                    break;
            }

            return Json(new ModelAutoCompleteResult { checkBoxList = list }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Looks up price list entries matching the typed text for the current user, with the first
        /// two filters left empty.
        /// </summary>
        public JsonResult GetPriceList(string stext)
        {
            var priceList = contextDB.eDM_sp_SLookupPriceListXref(string.Empty, string.Empty, CurrentUser.GetFormattedData().FormattedUser, stext).ToList();

            // Each row becomes an Id of "item - description" and a Name that also appends the
            // price level. Distinct compares anonymous objects by all their property values, so
            // identical rows collapse, while one item at two price levels gives two entries
            // sharing an Id. For example, item A1 Widget at levels RETAIL and LIST yields "A1 -
            // Widget - RETAIL" and "A1 - Widget - LIST".
            var test = priceList.Select(chdata => new { Id = chdata.ITEMNMBR + " - " + chdata.ITEMDESC, Name = chdata.ITEMNMBR + " - " + chdata.ITEMDESC + " - " + chdata.PRCLEVEL }).Distinct();

            return Json(test, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Serves tag autocomplete for one category, sending the procedure either the typed text or
        /// a wildcard.
        /// </summary>
        public ActionResult GetTagsBySearch(string stext, string catID)
        {
            // Reads the Autocomplete/Tag global setting. When it is non-empty and the typed text
            // contains it, the text itself becomes the procedure pattern.
            var existingAutocompleteTagsStr = ApplicationContext.GlobalSettings.get("Autocomplete").get("Tag").DefaultIfEmpty();
            var existingAutocompleteTags = !String.IsNullOrEmpty(existingAutocompleteTagsStr) ? stext.Contains(existingAutocompleteTagsStr) : false;
            // Otherwise, or whenever DefaultConfigurationFiles is "Off" (read as "Established"
            // when unset), the pattern is the "%" wildcard and all tags of the category are
            // fetched. For example, setting "TG" with text "TG-01" sends "TG-01", while text "01"
            // sends "%".
            if (!existingAutocompleteTags || (ApplicationContext.GlobalSettings.get("DefaultConfigurationFiles").DefaultIfEmpty("Established") == "Off"))
            {
                existingAutocompleteTagsStr = "%";
            }
            else
            {
                existingAutocompleteTagsStr = stext;
            }

            // The procedure result is enumerated once, in the loop below. It is then filtered
            // again locally, so only tags whose code contains the trimmed text become rows of
            // code, description and hint.
            var tags = contextDB.eDM_sp_GetCategoryTags(existingAutocompleteTagsStr, catID, string.Empty, CurrentUser.GetFormattedData().FormattedUser);
            var list = new List<String[]>();

            foreach (eDM_sp_GetCategoryTagsResult luistags in tags)
            {
                if (StringHelper.Contains(luistags.eDM_Tag_Code, stext.Trim()))
                {
                    var tmparr = new[] { StringHelper.GetSafeJSString(luistags.eDM_Tag_Code), luistags.eDM_Tag_Description, luistags.eDM_Hint.ToString() };
                    list.Add(tmparr);
                }
            }
            return Json(new ModelAutoCompleteResult { checkBoxList = list }, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region PRIVATE ACTIONS

        /// <summary>
        /// Appends NameId Address Seat
        /// </summary>
        /// <returns></returns>
        [NonAction]
        private SortedList<string, StructureLine> AppendNameIdSeat(SortedList<string, StructureLine> items10, string stext)
        {
            // Fetches the current user's vendor address rows for the NAMEID kind and keeps those
            // whose NameID2 contains the trimmed text. ToList runs the procedure at once; the
            // Where stays deferred until the loop below.
            var nameidSeats = contextDB.eDM_sp_GetvPMVendorsAddressXref(CurrentUser.GetFormattedData().FormattedUser,
                                                                        ApplicationConstants.NAMEID,
                                                                        true).ToList()
                                                                            .Where(line => StringHelper.Contains(line.NameID2, stext.Trim()));

            foreach (var flags in from eDM_sp_GetvPMVendorsAddressXrefResult l in nameidSeats
                                  let index1 = string.Format("N|{0}|{1}", ApplicationConstants.NAMEID, l.NameID2.Trim())
                                  where !items10.ContainsKey(index1)
                                  let index2 = string.Format("I|{0}|{1}", ApplicationConstants.NAMEID, l.NameID2.Trim())
                                  where !items10.ContainsKey(index2)
                                  let index3 = string.Format("R|{0}|{1}", ApplicationConstants.NAMEID, l.NameID2.Trim())
                                  where !items10.ContainsKey(index3)
                                  let flagsArray = new
                                  {
                                      // The HTML template is stored as the line's description,
                                      // with its numbered placeholders left unfilled here. The id
                                      // is the vendor id, name, address, city, state and zip
                                      // joined by DELETE_DIM_SEPARATOR. Null text fields become
                                      // empty strings, while VENDORID and NameID2 are trimmed
                                      // directly.
                                      t = @"
									<div style=""font-family: Courier New;font-size: 8pt; overflow: hidden;white-space:normal;padding: 2px;"">
										<table width=""100%"" cellspacing=""0"" cellpadding=""0"" border=""0"">
											<tr>
												<td class=""autocompleteHighlight"">{0}</td><td class=""autocomplete"" rowspan=""2"" valign=""top"" align=""right"" width=""100""><b>{3}</b></td>								
											</tr>
											<tr>
												<td class=""autocomplete"">{2}</td>
											</tr>
											<tr>
												<td class=""autocomplete"">{1}, {8} {9} {10}</td>
											</tr>											
										</table>
									</div>",
                                      result = l.VENDORID.Trim() + ApplicationConstants.DELETE_DIM_SEPARATOR +
                                             (l.VENDNAME ?? string.Empty).Trim() + ApplicationConstants.DELETE_DIM_SEPARATOR +
                                             (l.Address1 ?? string.Empty).Trim() + ApplicationConstants.DELETE_DIM_SEPARATOR +
                                             (l.City ?? string.Empty).Trim() + ApplicationConstants.DELETE_DIM_SEPARATOR +
                                             (l.STATE ?? string.Empty).Trim() + ApplicationConstants.DELETE_DIM_SEPARATOR +
                                             (l.ZIP ?? string.Empty).Trim()
                                  }
                                  select new[] { index1, flagsArray.result, flagsArray.t })
            {
                // flags holds the key, the joined vendor fields and the template, in that order;
                // they become the key, id and description of the new line.
                items10.Add(flags[0], new StructureLine(flags[1], flags[2]));
            }
            // The list passed in is changed in place and returned, so the caller's reference
            // already sees the added seats.
            return items10;
        }

        /// ----------------------------------------------------------------------------------
        /// [comments: the function to create a collection of Search Filters]
        /// ----------------------------------------------------------------------------------
        private void MenageViewState(SearchPreferences prefs)
        {
            // The statuses are kept as one '|' separated string, as UpdateStatusViewState reads them.
            ViewState["Status"] = string.Join("|", new[]
            {                    
                prefs.ON_HOLD,
                prefs.OPEN,
                prefs.APPROVED,
                prefs.DENIED,
                prefs.CANCELLED,
                prefs.FULFILLED,
                prefs.AWAITING_FULFILLMENT,
                prefs.IN_PROCESSS,
                prefs.COMPLETED,
                prefs.REVERSED,
                prefs.REJECTED,
                prefs.WATCHING,
                prefs.NOT_APPROVED,
                prefs.ON_PROCESS,
                prefs.PAID,
                prefs.VOIDED,
                prefs.DELETED,
                prefs.OPEN_APPROVED,
                prefs.OPEN_DENIED,
                prefs.AWAITING_REVIEW,
                prefs.AWAITING_RECON,
                prefs.RECONCILED,
                prefs.UNRECONCILIED
            });
            // Each of the twenty-three statuses sits at a fixed position that
            // UpdateStatusViewState relies on. A value containing '|' would split into extra
            // entries and shift every later position, and a null value is joined as an empty
            // entry.
            prefs.Status = ((string)ViewState["Status"]).Split('|');
        }

        /// <summary>
        /// Narrows the stored status list to the single entry at the position tied to a request
        /// status code. Positions follow the order MenageViewState writes: OPEN_REQUEST picks
        /// position 1, prefs.OPEN, and CLOSED_REQUEST picks position 4, prefs.CANCELLED. Any other
        /// code, including null, returns the full list.
        /// </summary>
        [NonAction]
        private string[] UpdateStatusViewState(string status)
        {
            // Relies on MenageViewState having saved the pipe-joined list under "Status" before
            // this call.
            string[] ret = ((string)ViewState["Status"]).Split('|');
            switch (status)
            {
                case ApplicationConstants.OPEN_REQUEST:
                    ret = new[] { ret[1] };
                    break;
                case ApplicationConstants.APPROVED_REQUEST:
                    ret = new[] { ret[2] };
                    break;
                case ApplicationConstants.DENIED_REQUEST:
                    ret = new[] { ret[3] };
                    break;
                case ApplicationConstants.CLOSED_REQUEST:
                    ret = new[] { ret[4] };
                    break;
                case ApplicationConstants.FULFILLED_REQUEST_3:
                    ret = new[] { ret[5] };
                    break;
                case ApplicationConstants.AWAITING_FULFILLMENT_REQUEST:
                    ret = new[] { ret[6] };
                    break;
                case ApplicationConstants.IN_PROCESSS_REQUEST:
                    ret = new[] { ret[7] };
                    break;
                case ApplicationConstants.COMPLETE_REQUEST:
                    ret = new[] { ret[8] };
                    break;
                case ApplicationConstants.REVERSED_REQUEST:
                    ret = new[] { ret[9] };
                    break;
                case ApplicationConstants.REJECTED_REQUEST:
                    ret = new[] { ret[10] };
                    break;
                case ApplicationConstants.WATCHING_REQUEST_14:
                    ret = new[] { ret[12] };
                    break;
                case ApplicationConstants.NOT_APPROVED_REQUEST:
                    ret = new[] { ret[13] };
                    break;
                case ApplicationConstants.ON_PROCESS_REQUEST:
                    ret = new[] { ret[14] };
                    break;
                case ApplicationConstants.PAID_REQUEST:
                    ret = new[] { ret[15] };
                    break;
                case ApplicationConstants.VOIDED_REQUEST:
                    ret = new[] { ret[16] };
                    break;
                case ApplicationConstants.DELETED_REQUEST:
                    ret = new[] { ret[17] };
                    break;
                case ApplicationConstants.OPEN_APPROVED_REQUEST:
                    ret = new[] { ret[18] };
                    break;
                case ApplicationConstants.OPEN_DENIED_REQUEST:
                    ret = new[] { ret[19] };
                    break;
                case ApplicationConstants.AWAITING_REVIEW_21:
                    ret = new[] { ret[24] };
                    break;
                case ApplicationConstants.AWAITING_RECON_OR_RECONCILED_26:
                    ret = new[] { ret[25] };
                    break;
                case ApplicationConstants.RECONCILED_27:
                    ret = new[] { ret[26] };
                    break;
                case ApplicationConstants.AWAITING_RECON_OR_UNRECONCILED_28:
                    ret = new[] { ret[27] };
                    break;
            }

            // Every path returns an array: one entry for a matched code, or all entries otherwise.
            return ret;
        }

        #endregion

        #endregion
    }
}
