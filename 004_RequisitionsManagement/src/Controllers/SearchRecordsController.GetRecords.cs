/*
 * Serves POST endpoints that turn request form values into lookups and return JSON. GetRecords
 * reads the search type, company, request type and filter text from the request and session. It
 * dispatches to a per-type search helper, which fills an Array by reference and returns a record
 * count, then wraps those rows with paging totals. GetRecord and GetRecordFromID run a similar
 * dispatch for page 1 with one row, and report success only when exactly one row came back.
 * GetItemDefaults resolves a single item, then looks up its default cost category and site through
 * the unit of work, and GetItemByID builds item rows by sorting and paging the user's items in
 * memory.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Utils;
using Unity;
using RequisitionsManagement.Controllers;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {
        /// <summary>
        /// Returns one page of search results for the type named in the "stype" form value. sidx
        /// and sord carry the sort column and direction, page is 1-based, and rows is the page
        /// size. These four values are passed unchanged to whichever search helper the type
        /// selects.
        /// </summary>
        [HttpPost]
        public ActionResult GetRecords(String sidx, string sord, int page, int rows)
        {
            // Filled by reference by the chosen search helper; each element is one result row, and
            // the array becomes the Data field of the response.
            Array employees;
            // Count reported by the helper. It drives both Records and the page total, so it is
            // the helper's count and not the length of the returned page.
            int totalRecords = 0;

            try
            {
                // Stays null until a helper assigns it, so a helper that never sets it produces
                // Data = null in the response.
                employees = null;
                String suser = (string)Session["user"];
                // Defaults used when the request read below fails part way, so every search helper
                // still gets non-null text for these values.
                string stype = String.Empty;
                string scompany = String.Empty;
                int ireqtype = 0;
                String sproject = String.Empty;
                String sitem = String.Empty;
                String sites = String.Empty;

                String sLocation = String.Empty;

                // These reads run in order inside one try block. If "ireqtype" is not numeric,
                // Convert.ToInt32 throws, the error is logged, and sproject and sitem keep their
                // empty defaults.
                try
                {
                    suser = (string)Session["user"];
                    stype = Request.Params.Get("stype");
                    scompany = Request.Params.Get("scompany");
                    ireqtype = Convert.ToInt32(Request.Params.Get("ireqtype"));
                    sproject = Request.Params.Get("sproject");
                    sitem = Request.Params.Get("sitem");
                }
                catch (Exception ex)
                {
                    //  Log the exception
                    Logger.Error(ex, null);
                }
              
                // Read separately, so a failure in the block above does not stop the field used by
                // the TaxDetails search from being read.
                try
                {
                    sLocation = Request.Params.Get("sfield");
                }
                catch (Exception ex)
                {
                   // Log the exception
                    Logger.Error(ex, null);
                }
                
                ////multistie

                try
                {
                    //Location restriction configured in Admin restricts
                    if (_configurationManager.AppSettings.Get("Sites").Trim() != String.Empty)
                        sites = System.Configuration.ConfigurationManager.AppSettings.Get("Sites").Trim();
                }
                catch (Exception ex)
                {
                    //  Log the exception
                    Logger.Error("Continuing configuration 'Sites' missing", ex);
                }

                //multisite code end

                string stext1 = Request.Params.Get("stext");
                // Text that contains both "Search " and "..." is treated as no filter and set to
                // null, so "Search items..." becomes null. Any other text is trimmed, so " A100 "
                // becomes "A100".
                stext1 = (stext1.Contains("Search ") && stext1.Contains("...")) ? null : stext1.Trim();

                // A missing "sorigin" counts as "1". Only "2" switches ElementType to 1; every
                // other value keeps 2. ElementType is passed only to the TaxDetails search.
                string isorigin = ((Request.Params.Get("sorigin") != null ? Request.Params.Get("sorigin") : "1"));
                short ElementType = 2;
                if (isorigin == "2") ElementType = 1;

                // Each case calls one helper with the shared paging arguments. Several types check
                // whether scompany holds the literal text "undefined" and then call an "All"
                // variant that takes no company.
                switch (stype)
                {
                    // Item search is the only case here that is scoped by user and request type as
                    // well as by company.
                    case "item":
                        totalRecords = SearchItems(sidx, sord, suser, scompany, ireqtype, stext1, page, rows, ref employees);
                        break;
                    case "vendor":
                        // The literal text "undefined" means no company was chosen, so vendors
                        // from all companies are searched.
                        if (scompany == "undefined")
                            totalRecords = SearchAllVendors(sidx, sord, stext1, page, rows, ref employees);
                        else
                            totalRecords = SearchVendors(sidx, sord, scompany, stext1, page, rows, ref employees);
                        break;
                    case "account":
                        totalRecords = SearchAccounts(sidx, sord, scompany, stext1, page, rows, ref employees);
                        break;
                    case "project":
                        totalRecords = SearchProjects(sidx, sord, scompany, stext1, page, rows, ref employees);
                        break;

                    case "costcategory":
                        // A real project value narrows cost categories to that project and item;
                        // "undefined" falls back to all categories of the company.
                        if(sproject != "undefined")
                            totalRecords = SearchCostCategories(sidx, sord, scompany,sproject, sitem, stext1, page, rows, ref employees);
                        else
                            totalRecords = SearchAllCostCategories(sidx, sord, scompany, stext1, page, rows, ref employees);
                        break;
                    case "site":
                        // If the session flag "RestrictLocn" is "1", sites come from the per-user
                        // search. Otherwise a non-empty configured site list gives the restricted
                        // search, and an empty list searches all company sites.
                        if ((string)Session["RestrictLocn"].ToString() != "1")
                        {
                            // The restricted search gets the configured site list in the slot
                            // where the other calls pass the filter text.
                            if (sites == String.Empty)
                                totalRecords = SearchSites(sidx, sord, scompany, stext1, page, rows, ref employees);
                            else
                                totalRecords = SearchSitesRestricted(sidx, sord, scompany, sites, page, rows, ref employees);
                        }
                        else
                            totalRecords = SearchSitesByUser(sidx, sord, scompany, stext1, page, rows, ref employees);
                        break;
                    case "delsite":
                        totalRecords = SearchDeliverySites(sidx, sord, scompany, stext1, page, rows, ref employees);
                        break;
                    case "TaxDetails":
                        totalRecords = SearchTaxDetails(sLocation, sidx, sord, scompany, stext1, page, rows, ElementType, ref employees);
                        break;
                    case "query":
                        totalRecords = SearchQueries(sidx, sord, suser, stext1, page, rows, ref employees);
                        break;
                    case "reqquery":
                        // Requisition, expense and receipt queries share one helper and differ
                        // only by the code passed: "2", "3" or "4".
                        totalRecords = SearchRequisitionQueries(sidx, sord, suser, stext1, page, rows, "2", ref employees);
                        break;
                    case "invquery":
                        totalRecords = SearchInvoiceQueries(sidx, sord, suser, stext1, page, rows, ref employees);
                        break;
                    case "expquery":
                        totalRecords = SearchRequisitionQueries(sidx, sord, suser, stext1, page, rows, "3", ref employees);
                        break;
                    case "recquery":
                        totalRecords = SearchRequisitionQueries(sidx, sord, suser, stext1, page, rows, "4", ref employees);
                        break;
                    case "company":
                        totalRecords = SearchCompanies(sidx, sord, stext1, page, rows, ref employees);
                        break;
                    case "currency":
                        if (scompany == "undefined")
                            totalRecords = SearchAllCurrencies(sidx, sord, stext1, page, rows, ref employees);
                        else
                            totalRecords = SearchCurrencies(sidx, sord, scompany, stext1, page, rows, ref employees);
                        break;
                    case "user":
                        totalRecords = SearchUsers(sidx, sord, stext1, page, rows, ref employees);
                        break;
                    case "exptype":
                        if (scompany == "undefined")
                            totalRecords = SearchAllExpenseTypes(sidx, sord, stext1, page, rows, ref employees);
                        else
                            totalRecords = SearchExpenseTypes(sidx, sord, scompany, stext1, page, rows, ref employees);
                        break;
                    case "customer":
                        totalRecords = SearchCustomers(sidx, sord, scompany, stext1, page, rows, ref employees);
                        break;
                    case "salesterr":
                        totalRecords = SearchSalesTerr(sidx, sord, scompany, stext1, page, rows, ref employees);
                        break;
                    
                    case "aacode":
                        // Starts at 1 so that a non-numeric project value, such as "undefined",
                        // still leaves a usable number after the conversion fails and is logged.
                        int intproject = 1;
                        try
                        {
                            intproject = Convert.ToInt32(sproject);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("Project code invalid", ex);
                        }
                        totalRecords = SearchAACodes(sidx, sord, scompany, intproject, sitem, stext1, page, rows, ref employees);
                        break;

                    /* Search by AA Code for string dimensions */
                    case "aacodeD":
                        // Unlike "aacode", this passes the project value through as text without
                        // converting it.
                        totalRecords = SearchAACodesByDim(sidx, sord, scompany, sproject, sitem, stext1, page, rows, ref employees);
                        break;

                    case "custdelsite":
                        totalRecords = SearchCustDeliverySites(sidx, sord, scompany, sitem, stext1, page, rows, ref employees);
                        break;
                    default:
                        // An unknown search type returns a JSON null immediately, and no paging
                        // wrapper is built.
                        return Json(null, JsonRequestBehavior.AllowGet);
                }
                // Total is the page count, rounded up: 25 records with 10 rows per page gives
                // Ceiling(2.5) = 3.
                var jsonData = new
                {
                    Total = ((int)Math.Ceiling((double)totalRecords / (double)rows)),
                    Page = page,
                    Records = totalRecords,
                    Data = employees
                };
                return Json(jsonData, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                // Any failure outside the inner guarded reads is logged and answered with a JSON
                // null.
                Logger.Error(ex, null);
                return Json(null, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Looks up a single record of the given type, using the same helpers as GetRecords with an
        /// empty sort, page 1 and page size 1. User-scoped query searches get an empty user here.
        /// </summary>
        [HttpPost]
        public ActionResult GetRecord()
        {
            try
            {
                Array results = null;
                int totalRecords = 0;
                String suser = (string)Session["user"];
                string stype = Request.Params.Get("stype");
                string scompany = Request.Params.Get("scompany");
                // Unlike GetRecords, these reads are not separately guarded, so a non-numeric
                // "ireqtype" goes straight to the outer catch and yields a JSON null.
                int ireqtype = Convert.ToInt32(Request.Params.Get("ireqtype"));
                string stext = Request.Params.Get("stext");
                string sproject = Request.Params.Get("sproject");
                switch (stype)
                {
                    case "item":
                        // The filter text is passed as received, without the placeholder check or
                        // the trimming that GetRecords applies.
                        totalRecords = SearchItems(String.Empty, String.Empty, suser, scompany, ireqtype, stext, 1, 1, ref results);
                        break;
                    case "vendor":
                        totalRecords = SearchVendors(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "account":
                        totalRecords = SearchAccounts(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "project":
                        totalRecords = SearchProjects(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "costcategory":
                        totalRecords = SearchCostCategories(String.Empty, String.Empty, scompany, sproject, String.Empty, stext, 1, 1, ref results);
                        break;
                    case "site":
                        // Only the "RestrictLocn" session flag is checked here; the configured
                        // site list is not read in this method.
                        if ((string)Session["RestrictLocn"].ToString() != "1")
                            totalRecords = SearchSites(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        else
                            totalRecords = SearchSitesByUser(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "delsite":
                        totalRecords = SearchDeliverySites(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "query":
                        totalRecords = SearchQueries(String.Empty, String.Empty, String.Empty, stext, 1, 1, ref results);
                        break;
                    case "reqquery":
                        totalRecords = SearchRequisitionQueries(String.Empty, String.Empty, String.Empty, stext, 1, 1, "2", ref results);
                        break;
                    case "invquery":
                        totalRecords = SearchInvoiceQueries(String.Empty, String.Empty, String.Empty, stext, 1, 1, ref results);
                        break;
                    case "expquery":
                        totalRecords = SearchRequisitionQueries(String.Empty, String.Empty, String.Empty, stext, 1, 1, "3", ref results);
                        break;
                    case "company":
                        totalRecords = SearchCompanies(String.Empty, String.Empty, stext, 1, 1, ref results);
                        break;
                    case "currency":
                        totalRecords = SearchCurrencies(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "user":
                        totalRecords = SearchUsers(String.Empty, String.Empty, stext, 1, 1, ref results);
                        break;
                    case "custdelsite":
                        totalRecords = SearchCustDeliverySites(String.Empty, String.Empty, scompany, sproject, stext, 1, 1, ref results);
                        break;
                    default:
                        // An unknown type falls back to the item search instead of returning null.
                        totalRecords = SearchItems(String.Empty, String.Empty, suser, scompany, ireqtype, stext, 1, 1, ref results); /* Default case */
                        break;
                }

                // success is true only for exactly one row, and item is the first row or null. If
                // the helper left results null, reading Length throws and the catch returns a JSON
                // null.
                var jsonData = new
                {
                    success = results.Length == 1,
                    item = results.Length > 0 ? results.GetValue(0) : null
                };

                return Json(jsonData, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, null);
                return Json(null, JsonRequestBehavior.AllowGet);
            }
        }

        /// <summary>
        /// Looks up one record by its identifier from "stext". It prefers the GetXByID helpers
        /// where they exist and uses the search helpers otherwise, always with page 1 and page size
        /// 1.
        /// </summary>
        [HttpPost]
        public ActionResult GetRecordFromID()
        {
            try
            {

                string suser = String.Empty;
                String stype = String.Empty;
                String scompany = String.Empty;
                int ireqtype = 0;
                String stext = String.Empty;
                String sproject = String.Empty;
                String sitem = String.Empty;
                String stextfield = String.Empty;
                string sites = String.Empty;

                try
                {
                    suser = (string)Session["user"];
                    stype = Request.Params.Get("stype");
                    scompany = Request.Params.Get("scompany");
                    // As in GetRecords, a non-numeric "ireqtype" stops the later reads in this
                    // block, so stext, sproject, sitem and stextfield stay empty.
                    ireqtype = Convert.ToInt32(Request.Params.Get("ireqtype"));
                    stext = Request.Params.Get("stext");
                    sproject = Request.Params.Get("sproject");
                    sitem = Request.Params.Get("sitem");
                    // "scustomfld" supplies the field argument for the two AA code lookups in
                    // place of sitem.
                    stextfield = Request.Params.Get("scustomfld");
                }
                catch (Exception ex)
                {
                    //  Log the exception
                    Logger.Error(ex, null);
                }

                ////multistie

                try
                {
                    //Location restriction configured in Admin restricts
                    if (_configurationManager.AppSettings.Get("Sites").Trim() != String.Empty)
                        sites = System.Configuration.ConfigurationManager.AppSettings.Get("Sites").Trim();
                }
                catch (Exception ex)
                {
                    //  Log the exception
                    Logger.Error("Continuing configuration 'Sites' missing", ex);
                }

                //multisite code end

                Array results = null;
                int totalRecords = 0;

                // Account, company, currency, user and customer have no by-ID helper here and
                // reuse their search helpers, with the identifier as the search text.
                switch (stype)
                {
                    case "item":
                        totalRecords = GetItemByID(String.Empty, String.Empty, suser, scompany, ireqtype, stext, 1, 1, ref results);
                        break;
                    case "vendor":
                        totalRecords = GetVendorByID(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "account":
                        totalRecords = SearchAccounts(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "project":
                        totalRecords = GetProjectByID(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "costcategory":
                        totalRecords = GetCostCategoryByID(String.Empty, String.Empty, scompany, sproject,sitem, stext, 1, 1, ref results);
                        break;
                    case "site":
                        if ((string)Session["RestrictLocn"].ToString() != "1")
                        {
                            // Same three-way site choice as in GetRecords, but here the restricted
                            // lookup receives both the identifier and the configured site list.
                            if (sites == String.Empty)
                                totalRecords = GetSiteByID(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                            else
                                totalRecords = GetSiteByIDRestricted(String.Empty, String.Empty, scompany, stext, sites, 1, 1, ref results); // multisite
                        }
                        else
                            totalRecords = GetSiteByIDByUser(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "delsite":
                        totalRecords = GetDeliverySiteByID(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "query":
                        totalRecords = GetQueryByID(String.Empty, stext, 1, 1, ref results);
                        break;
                    case "reqquery":
                        totalRecords = GetRequisitionQueryByID(String.Empty, stext, 1, 1, ref results);
                        break;
                    case "invquery":
                        totalRecords = GetInvoiceQueryByID(String.Empty, stext, 1, 1, ref results);
                        break;
                    case "company":
                        totalRecords = SearchCompanies(String.Empty, String.Empty, stext, 1, 1, ref results);
                        break;
                    case "currency":
                        totalRecords = SearchCurrencies(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "user":
                        totalRecords = SearchUsers(String.Empty, String.Empty, stext, 1, 1, ref results);
                        break;
                    case "customer":
                        totalRecords = SearchCustomers(String.Empty, String.Empty, scompany, stext, 1, 1, ref results);
                        break;
                    case "aacode":
                        int intproject = 1;
                        try
                        {
                            // A non-numeric project is logged and leaves intproject at 1.
                            intproject = Convert.ToInt32(sproject);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error("Project code invalid", ex);
                        }
                        totalRecords = SearchAACodes(String.Empty, String.Empty, scompany, intproject,  stextfield, stext, 1, 1, ref results);
                        break;
                    /* Search by AA Code for string dimensions */
                    case "aacodeD":
                        totalRecords = SearchAACodesByDim(String.Empty, String.Empty, scompany, sproject, stextfield, stext, 1, 1, ref results);
                        break;
                    default:
                        // Unknown types fall back to the item search, as in GetRecord.
                        totalRecords = SearchItems(String.Empty, String.Empty, suser, scompany, ireqtype, stext, 1, 1, ref results); /* Default case */
                        break;
                }

                var jsonData = new
                {
                    success = results.Length == 1,
                    item = results.Length > 0 ? results.GetValue(0) : null
                };

                return Json(jsonData, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Logger.Error(ex, null);
                return Json(null, JsonRequestBehavior.AllowGet);
            }
        }
        
        /// <summary>
        /// Returns an item's default values for a new line, or a JSON null when no defaults are
        /// found. When "stype" is "1" the item is resolved with SearchItemsbyID; any other value,
        /// including a missing one, uses SearchItems.
        /// </summary>
        [HttpPost]
        public ActionResult GetItemDefaults()
        {
            string suser = (string)Session["user"];
            string scompany = Request.Params.Get("scompany");
            int ireqtype = Convert.ToInt32(Request.Params.Get("ireqtype"));
            string sitem = Request.Params.Get("sitem");
            // A missing or empty "stype" becomes "", so the Trim call below has a value to work
            // on.
            string stype = !String.IsNullOrEmpty(Request.Params.Get("stype")) ? Request.Params.Get("stype") : "";

            Array results = null;
            if (stype.Trim() == "1")
                SearchItemsbyID(String.Empty, String.Empty, suser, scompany, ireqtype, sitem, 1, 1, ref results);
            else
                SearchItems(String.Empty, String.Empty, suser, scompany, ireqtype, sitem, 1, 1, ref results);
            eDM_sp_GetItemUserDefaultsResult tmpObj = null;
            
            
            // When exactly one item matched, the defaults are read using the first grid cell
            // (index 0) of that row, which carries the item number. Otherwise the raw request
            // value is passed straight through. The row type is anonymous, so its "cell" property
            // has to be read through reflection.
            if (sitem != "" && results != null && results.Length == 1)
            {
                System.Reflection.PropertyInfo propertyInfo = results.GetValue(0).GetType().GetProperty("cell");

                String[] itmsrc = (String[])propertyInfo.GetValue(results.GetValue(0), null);

                tmpObj = _unitOfWork.ItemRepository.GetDefaults(scompany, suser, itmsrc[0]);
            }
                
            else
            {
                tmpObj = _unitOfWork.ItemRepository.GetDefaults(scompany, suser, sitem);
            }

            eDM_sp_GetCostCategoriesbyProjectResult CstTmp = null;

            // The cost category is looked up only when both the default project and the default
            // category are non-blank; otherwise CstTmp stays null.
            if (tmpObj != null && tmpObj.DefaultProjectNumber.Trim() != String.Empty && tmpObj.DefaultCostCategory.Trim() != String.Empty)
            {
                CstTmp = _unitOfWork.ProjectRepository.GetCostCategoryByID(scompany, tmpObj.DefaultProjectNumber, tmpObj.DefaultCostCategory);
            }

            eDM_sp_GetCompanySitesResult SiteTmp = null;
            // The site description is looked up only for a non-blank default site ID.
            if (tmpObj != null && tmpObj.DefaultSiteID.Trim() != String.Empty)
            {
                SiteTmp = _unitOfWork.CompanyRepository.GetSiteByID(scompany, tmpObj.DefaultSiteID);
            }

            // Becomes 1 when the defaults carry a non-blank item number and 0 otherwise; the
            // response sends it as the string "1" or "0".
            int bool_itmnmbr = tmpObj != null ? (tmpObj.ItemNumber.Trim() != String.Empty ? 1 : 0) : 0;

            // DefaultCostCategory is sent only when its lookup found a row, so a category not
            // valid for the project goes out as empty text. The two descriptions read from the
            // lookups become "" when no row was found.
            var jsonData = tmpObj == null ? null : new
            {
                DecimalPlacesCurrency = tmpObj.DecimalPlacesCurrency,
                DecimalPlacesQuantity = tmpObj.DecimalPlacesQuantity,
                DefaultCostCategory = CstTmp != null ? tmpObj.DefaultCostCategory : string.Empty,
                DefaultGLAccountDescription = tmpObj.DefaultGLAccountDescription.GetSafeJSString(),
                DefaultGLAccountIndex = tmpObj.DefaultGLAccountIndex,
                DefaultGLAccountNumber = tmpObj.DefaultGLAccountNumber.GetSafeJSString(),
                DefaultProjectDescription = tmpObj.DefaultProjectDescription.GetSafeJSString(),
                DefaultProjectNumber = tmpObj.DefaultProjectNumber.GetSafeJSString(),
                DefaultQTY = tmpObj.DefaultQTY,
                DefaultSiteID = tmpObj.DefaultSiteID,
                DefaultUnitCost = tmpObj.DefaultUnitCost,
                DefaultUofM = tmpObj.DefaultUofM.GetSafeJSString(),
                FunctionalCurrency = tmpObj.FunctionalCurrency.GetSafeJSString(),
                ItemDescription = tmpObj.ItemDescription.GetSafeJSString(),
                ItemNumber = tmpObj.ItemNumber.GetSafeJSString(),
                PrimaryVendorID = tmpObj.PrimaryVendorID.GetSafeJSString(),
                PrimaryVendorName = tmpObj.PrimaryVendorName.GetSafeJSString(),
                DefaultProjectCostCatDescription = (CstTmp != null ? CstTmp.PACOSTCATNME : "").Trim(),
                DefaultSiteDescription = (SiteTmp != null ? SiteTmp.LOCNDSCR : "").Trim(),
                Boolean_TMP_ITMNMBR = bool_itmnmbr.ToString()
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Builds result rows from all items of the company that the user may request for the
        /// request type, filtered to an exact item number when stext is given. It returns the count
        /// of all those items before the filter, so 50 items with one match returns 50 and a single
        /// row.
        /// </summary>
        public int GetItemByID(String sidx, String sord, String suser, String scompany, int ireqtype, String stext, int ipage, int irows, ref Array results)
        {
            // The whole list is loaded, so the sorting, filtering and paging below all run in
            // memory.
            var items = _unitOfWork.ItemRepository.GetUserItems(scompany, suser, ireqtype).ToList<eDM_sp_GetCompanyItemsForUserResult>();

            var totalRecords = items.Count();

            var sortOrder = sord == String.Empty ? "desc" : sord;
            //If sort column is empty then perform the sorting based on ITEMNMBR.
            var sortColumn = sidx == String.Empty ? "ITEMNMBR" : (sidx == "rec_id" ? "ITEMNMBR" : "ITEMDESC");
            // The sort key is read by reflection: an empty sidx or "rec_id" sorts by ITEMNMBR, and
            // any other value, such as "ITEMDESC" or "UOFM", sorts by ITEMDESC.
            var propertyInfo = typeof(eDM_sp_GetCompanyItemsForUserResult).GetProperty(sortColumn);

            // If any step below throws, the error is logged and results keeps whatever the caller
            // passed in, while the count is still returned.
            try
            {
                //Sorting the data based on the sidx entered.
                //ToUpper() will match all the conditions,like if the data is 
                //in Upper, Lower or combination of both.

                if (String.Compare(sord, "desc", StringComparison.Ordinal) == 0)
                {
                    // Only the item whose trimmed number equals stext matches, ignoring case, and every
                    // output cell is upper-cased. Page n skips (n-1)*rows entries, so page 2 of 10
                    // rows returns entries 11 to 20.
                    if (stext == null || stext == String.Empty)
                        results = items
                            .OrderByDescending(c => propertyInfo.GetValue(c, null))
                            .Select(c => new{ id = c.rec_id, cell = new string[] { c.ITEMNMBR.ToUpper(), c.ITEMDESC.ToUpper(), c.UOFM.ToUpper(),c.ITEMNMBR.ToUpper(), "",c.ITNMDSCR.ToUpper() }})
                                             .Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        results = items
                            .OrderByDescending(c => propertyInfo.GetValue(c, null))
                            .Where(c => c.ITEMNMBR != null && String.Equals(c.ITEMNMBR.Trim(), stext.Trim(), StringComparison.OrdinalIgnoreCase))
                            .Select(c => new { id = c.rec_id, cell = new string[] { c.ITEMNMBR.ToUpper(), c.ITEMDESC.ToUpper(), c.UOFM.ToUpper(), c.ITEMNMBR.ToUpper(),"", c.ITNMDSCR.ToUpper() }})
                                          .Skip((ipage - 1) * irows).Take(irows).ToArray();
                    
                }
                else
                {
                    // Any sord other than exactly "desc" sorts ascending, including "DESC" and the
                    // empty string that GetRecordFromID passes. Each row's cell array holds the
                    // item number, description, unit of measure, item number again, an empty
                    // string and ITNMDSCR, all upper-cased.
                    if (stext == null || stext == String.Empty)
                        results = items
                            .OrderBy(c => propertyInfo.GetValue(c, null))
                            .Select(c => new { id = c.rec_id, cell = new string[] { c.ITEMNMBR.ToUpper(), c.ITEMDESC.ToUpper(), c.UOFM.ToUpper(), c.ITEMNMBR.ToUpper(),"", c.ITNMDSCR.ToUpper()}})
                                     .Skip((ipage - 1) * irows).Take(irows).ToArray();
                    else
                        results = items
                            .OrderBy(c => propertyInfo.GetValue(c, null))
                            .Where(c => c.ITEMNMBR != null && String.Equals(c.ITEMNMBR.Trim(), stext.Trim(), StringComparison.OrdinalIgnoreCase))
                            .Select(c => new { id = c.rec_id, cell = new string[] { c.ITEMNMBR.ToUpper(), c.ITEMDESC.ToUpper(), c.UOFM.ToUpper(), c.ITEMNMBR.ToUpper(), "", c.ITNMDSCR.ToUpper() }})
                                         .Skip((ipage - 1) * irows).Take(irows).ToArray();
                }
            }
            catch (Exception ex)
            {
                // The count is still returned after a logged failure, so a caller can get a
                // positive count together with no rows.
                Logger.Error(ex, null);
            }

            // The count is taken from the unfiltered list, so it does not change when stext
            // narrows the rows.
            return totalRecords;
        }
    }
}
