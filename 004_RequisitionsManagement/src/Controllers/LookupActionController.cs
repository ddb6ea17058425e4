/*
 * Backs a modal lookup dialog. Index copies request parameters into ViewBag for the dialog view
 * and picks a title for the kind of record being looked up. LookupGrid reads the lookup type,
 * company, requisition type, project and item from the request and the user from session, then
 * switches on the type to call one Search method. Most Search methods load a full list from one
 * repository of the injected units of work, keep rows whose code or description contains the
 * search text case-insensitively, order by code and number the rows from zero. LookupGrid wraps
 * the rows in a LookupModel for a partial view.
 */
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModel;
using mproveAnalytics;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Each lookup kind maps to one repository call. The "site" lookup also depends on the
    /// "RestrictLocn" session value and the "Sites" app setting.
    /// </summary>
    public class LookupActionController : BaseController
    {
        public const int PageSize = 10;
        /// <summary>
        /// Action name under which LookupGrid is exposed, set through the ActionName attribute on
        /// that method.
        /// </summary>
        public const string LookupGridAction = "LookupGrid";

        #region Private Fields

        /// <summary>
        /// Main unit of work. It serves vendors, items, sites, delivery sites, GL accounts,
        /// projects, cost categories, companies, currencies and users.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Source of expense types and customers.
        /// </summary>
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        /// <summary>
        /// Used only for AA code lookups by dimension, through AARepository.
        /// </summary>
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        /// <summary>
        /// Read in LookupGrid for the "Sites" app setting, which switches site lookups to the
        /// restricted form.
        /// </summary>
        private readonly IConfigurationManager _configurationManager;
        /// <summary>
        /// Source of saved queries (eDMQuery rows), filtered by the session user in the query
        /// lookups.
        /// </summary>
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;

        #endregion

        #region Construction

        /// <summary>
        /// All five dependencies are required. A null one fails construction before any field is
        /// set, so every action can use the fields without checks.
        /// </summary>
        public LookupActionController(IUnitOfWork unitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork,
            IInvoiceUnitOfWork invoiceUnitOfWork, 
            IConfigurationManager configurationManager, ILoggingService logger)
            : base(logger)
        {
            // Each missing dependency is reported as an ArgumentNullException wrapped in the
            // shared exception type.
            if (unitOfWork == null) throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (configurationManager == null) throw new ValriTixException(new ArgumentNullException("configurationManager"));
            if (expenseUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("expenseUnitOfWork"));
            if (invoiceUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (queriesUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));

            this._unitOfWork = unitOfWork;
            this._configurationManager = configurationManager;
            this._invoiceUnitOfWork = invoiceUnitOfWork;
            this._expenseUnitOfWork = expenseUnitOfWork;
            this._queriesUnitOfWork = queriesUnitOfWork;
        }

        #endregion

        /// <summary>
        /// Any initialization the modal lookup needs before displaying the lookup.
        /// </summary>
        // GET: LookupAction
        public ActionResult Index()
        {
            // Prepares the lookup dialog. Every parameter comes through GetParameterOrDefault, so
            // an absent value becomes an empty string and the Trim calls below cannot meet null.
            // Only ViewBag is filled; the rows themselves are fetched later through LookupGrid.
            string stype = string.Empty;

            stype = GetParameterOrDefault("stype");
            ViewBag.item_type = GetParameterOrDefault("stype");
            ViewBag.company = GetParameterOrDefault("scompany");
            ViewBag.req_type = GetParameterOrDefault("ireqtype");
            ViewBag.user = GetParameterOrDefault("suser");
            ViewBag.project = GetParameterOrDefault("sproject");
            ViewBag.id_field = GetParameterOrDefault("sidfield");
            ViewBag.desc_field = GetParameterOrDefault("sdescfield");
            ViewBag.custom_fld = GetParameterOrDefault("scustomfld");
            ViewBag.itemnumber = GetParameterOrDefault("sitem");

            // For AA code lookups the caller packs different data into the generic parameters. The
            // value sent as sdescfield becomes the project and the value sent as scustomfld
            // becomes the item number, and both original slots are blanked.
            if (ViewBag.item_type == "aacode" || ViewBag.item_type == "aacodeD")
            {
                ViewBag.project = ViewBag.desc_field;
                ViewBag.desc_field = "";
                ViewBag.itemnumber = ViewBag.custom_fld;
                ViewBag.custom_fld = "";
            }
            // The default title is the type plus "s", so "vendor" gives "vendors". "costcategory"
            // takes the whole left branch and gives "cost categories" with no extra "s". "query"
            // gives "queries", although the check further down replaces that with "Enquiry".
            ViewBag.item_type_title = ViewBag.item_type == "costcategory" ? "cost categories" : (ViewBag.item_type == "query" ? "querie" : ViewBag.item_type) + "s";

            // These checks run in order after the default, so a matching type overrides the plural
            // built above. Because each uses the trimmed type, " user " still gets "Users".
            if (stype.Trim() == "delsite")
                ViewBag.item_type_title = "Addresses";
            if (stype.Trim() == "reqquery")
                ViewBag.item_type_title = "Records";
            if (stype.Trim() == "invquery")
                ViewBag.item_type_title = "Records";
            if (stype.Trim() == "query")
                ViewBag.item_type_title = "Enquiry";
            if (stype.Trim() == "currency")
                ViewBag.item_type_title = "Currencies";
            if (stype.Trim() == "company")
                ViewBag.item_type_title = "Companies";
            if (stype.Trim() == "user")
                ViewBag.item_type_title = "Users";
            if (stype.Trim() == "exptype")
                ViewBag.item_type_title = "Expense Types";
            if (stype.Trim() == "customer")
                ViewBag.item_type_title = "Customers";
            // The prefix check covers both "aacode" and "aacodeD", giving both the same title.
            if (stype.Trim().StartsWith("aaco"))
                ViewBag.item_type_title = "AA Codes";

            return View();
        }

        /// <summary>
        /// Request.Params searches the query string, form, cookies and server variables. Both null
        /// and empty come back as string.Empty, so callers never see null.
        /// </summary>
        private string GetParameterOrDefault(string paramName)
        {
            return string.IsNullOrEmpty(Request.Params.Get(paramName)) ? string.Empty : Request.Params.Get(paramName);
        }

        /// <summary>
        /// Grid Data to be displayed on Modal Lookup
        /// </summary>
        [ActionName(LookupGridAction)]
        public ActionResult LookupGrid(string page, string sort, string sortdir, string search)
        {
            // The client sends a one-based page number, stored here as zero-based. For example,
            // "3" becomes 2, while a missing or empty page gives 0. A non-numeric value makes
            // int.Parse throw a FormatException, which is not caught here.
            int pageno = 0;
            if (!String.IsNullOrEmpty(page))
            {
                pageno = int.Parse(page) - 1;

            }
            // A null search becomes empty so the Search methods can call Trim on it.
            search = search ?? string.Empty;

            LookupModel model = new LookupModel();

            string suser = string.Empty;
            string stype = string.Empty;
            string s1 = string.Empty;
            int ireqtype = 0;
            string sproject = string.Empty;
            string sitem = string.Empty;
            string sSites = string.Empty;

            try
            {
                // These reads share one try block, so a failure stops the reads that follow it. If
                // ireqtype is not a number, Convert.ToInt32 throws after suser, stype and s1 are
                // read, leaving sproject and sitem empty. Convert.ToInt32 of a null value gives 0
                // without throwing.
                suser = (string)Session["user"];
                stype = Request.Params.Get("stype");
                s1 = Request.Params.Get("scompany");
                ireqtype = Convert.ToInt32(Request.Params.Get("ireqtype"));
                sproject = Request.Params.Get("sproject");
                sitem = Request.Params.Get("sitem");
                
            }
            catch (Exception ex)
            {
                // A failed read is only logged as a warning. The action goes on with whatever
                // values were read before the failure.
                Logger.Warn(ex.Message);
            }

            try
            {
                // A missing setting makes Get return null, and the Trim then throws. That failure
                // is caught below, and sSites stays empty, which selects the unrestricted site
                // search.
                if (_configurationManager.AppSettings.Get("Sites").Trim() != string.Empty)
                    sSites =  _configurationManager.AppSettings.Get("Sites").Trim();
            }
            catch (Exception ex)
            {
                Logger.Warn("Unable to read config setting 'Sites':{0}", ex.Message);
            }
            
            // stype is compared exactly, without trimming, unlike in Index. It selects one
            // repository query. The remaining request values, s1 (company), sproject and sitem,
            // are passed on according to what that lookup needs.
            switch (stype)
            {
                case "item"://Item Lookup
                    model = SearchItems(sort, sortdir, pageno, search, s1, suser, ireqtype);
                    break;
                case "vendor"://VENDORS Lookup
                    // When the client sends the literal text "undefined" as the company, vendors
                    // are looked up for the user across companies instead of for one company.
                    model = s1 == "undefined"
                        ? SearchAllVendors(sort, sortdir, pageno, search, suser)
                        : SearchVendors(sort, sortdir, pageno, search, s1);
                    break;
                case "account":
                    model = SearchAccounts(sort, sortdir, pageno, search, s1, suser);
                    break;
                case "project":
                    model = SearchProjects(sort, sortdir, pageno, search, s1);
                    break;
                case "costcategory":
                    // The literal "undefined" as the project selects every cost category of the
                    // company. Otherwise the list depends on the project and on whether sitem
                    // matches a company item.
                    model = sproject == "undefined"
                        ? SearchAllCostCategories(sort, sortdir, pageno, search, s1)
                        : SearchCostCategories(sort, sortdir, pageno, search, s1, sitem, sproject);
                    break;
                case "site":
                    // When RestrictLocn is "1", no search runs and the freshly built empty
                    // LookupModel goes to the view. Otherwise a non-empty "Sites" setting takes
                    // the place of the user's search text as the filter.
                    if (Session["RestrictLocn"].ToString() != "1")
                        model = sSites == string.Empty ? SearchSites(sort, sortdir, pageno, search, s1) : SearchSitesRestricted(sort, sortdir, pageno, sSites, s1);
                    break;
                case "delsite":
                    model = SearchDeliverySites(sort, sortdir, s1, search, pageno);
                    break;
                case "query":
                    model = SearchQueries(sort, sortdir, s1, search, pageno, suser);
                    break;
                case "reqquery":
                    // The saved-query lookups share one method and differ only in the QueryObject
                    // value matched: "2" here, "3" for "expquery" and "4" for "recquery".
                    model = SearchRequisitionQueries(sort, sortdir, s1, search, pageno, suser, "2");
                    break; 
                case "invquery":
                    model = SearchInvoiceQueries(sort, sortdir, s1, search, pageno, suser);
                    break;
                case "expquery":
                    model = SearchRequisitionQueries(sort, sortdir, s1, search, pageno, suser, "3");
                    break;
                case "recquery":
                    model = SearchRequisitionQueries(sort, sortdir, s1, search, pageno, suser, "4");
                    break; 
                case "company":
                    model = SearchCompanies(sort, sortdir, s1, search, pageno);
                    break;
                case "currency":
                    // As with vendors, "undefined" as the company selects the currency list that
                    // is not tied to a company.
                    model = s1 == "undefined" ? SearchAllCurrencies(sort, sortdir, s1, search, pageno) : SearchCurrencies(sort, sortdir, s1, search, pageno);
                    break;
                case "user":
                    model = SearchUsers(sort, sortdir, s1, search, pageno);
                    break;
                case "exptype":
                    model = SearchExpenseTypes(sort, sortdir, s1, search, pageno);
                    break;
                case "customer":
                    model = SearchCustomers(sort, sortdir, s1, search, pageno);
                    break;
                case "aacodeD":
                    model = SearchAACodesByDim(sort, sortdir, s1, sproject, sitem, search, pageno);
                    break;
                default:
                    // An unrecognised type returns a JSON null result instead of the grid partial
                    // view.
                    return Json(null, JsonRequestBehavior.DenyGet);
            }

            // The result copies the rows and the RowCount from the chosen search and adds the
            // zero-based page computed above. The view receives CurrentPage 0 for the first page.
            var viewModel = new LookupModel
            {
                LookupViewModel = model.LookupViewModel,
                RowCount = model.RowCount,
                CurrentPage = pageno

            };

            return PartialView(viewModel);
        }

        /// <summary>
        /// Looks up vendors for one company. Rows are kept when the trimmed search text appears in
        /// the vendor ID or the name, ignoring case under the current culture. The vendor ID serves
        /// as both the shown and the hidden value.
        /// </summary>
        protected LookupModel SearchVendors(string sort, string sortdir, int pageNo, string sSearch, string company)
        {
            var items = _unitOfWork.VendorRepository.GetVendors(company);

            var invModel = new LookupModel();

            int rowID = 0;

            // rowID is captured by the Select lambda and incremented as each row is projected.
            // ToList enumerates once after ordering, so rows are numbered by position in VENDORID
            // order. For example, three matches get "0", "1" and "2". The same pattern runs
            // through every Search method below.
            List<Lookup> Invoices = items
                .Where(invs => invs.VENDORID.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || invs.VendorName.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(invs => invs.VENDORID)
                .Select(invs => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = invs.VENDORID,
                    rec_desc = invs.VendorName,
                    rec_id_hidden = invs.VENDORID
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// Same filtering and numbering as SearchVendors, but the source list is fetched for the
        /// user rather than for a company.
        /// </summary>
        protected LookupModel SearchAllVendors(string sort, string sortdir, int pageNo, string sSearch, string user)
        {
            var items = _unitOfWork.VendorRepository.GetAllVendors(user);

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = items
                .Where(invs => invs.VENDORID.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || invs.VendorName.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(invs => invs.VENDORID)
                .Select(invs => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = invs.VENDORID,
                    rec_desc = invs.VendorName,
                    rec_id_hidden = invs.VENDORID
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// Items come from GetUserItems, narrowed by company, user and requisition type. The filter
        /// then matches item number or item description.
        /// </summary>
        protected LookupModel SearchItems(string sort, string sortdir, int pageNo, string sSearch, string company, string suser, int ireqtype)
        {
            //Filter by the sSearch criteria
            var results = _unitOfWork.ItemRepository.GetUserItems(company, suser, ireqtype);

            var invModel = new LookupModel();

            int rowID = 0;

            // ITEMNMBR is used for rec_id and rec_id_hidden, so the value returned to the form is
            // the item number.
            List<Lookup> Invoices = results
                .Where(items => items.ITEMNMBR.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || items.ITEMDESC.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(items => items.ITEMNMBR)
                .Select(items => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = items.ITEMNMBR,
                    rec_desc = items.ITEMDESC,
                    rec_id_hidden = items.ITEMNMBR
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;

        }

        /// <summary>
        /// Unrestricted site lookup. It matches the search text against the location code or the
        /// location description.
        /// </summary>
        protected LookupModel SearchSites(string sort, string sortdir, int pageNo, string sSearch, string company)
        {
            //Filter by the sSearch criteria
            var items = _unitOfWork.CompanyRepository.GetAvailableSites(company);

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = items
                .Where(sites => sites.LOCNCODE.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || sites.LOCNDSCR.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(sites => sites.LOCNCODE)
                .Select(sites => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = sites.LOCNCODE,
                    rec_desc = sites.LOCNDSCR,
                    rec_id_hidden = sites.LOCNCODE
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// Restricted site lookup. LookupGrid passes the "Sites" setting in the sSearch slot, so
        /// the user's typed search text plays no part here.
        /// </summary>
        protected LookupModel SearchSitesRestricted(string sort, string sortdir, int pageNo, string sSearch, string company)
        {
            //Filter by the sSearch criteria
            var items = _unitOfWork.CompanyRepository.GetAvailableSites(company); 

            var invModel = new LookupModel();

            int rowID = 0;

            // The test runs the other way round from the other methods. A site is kept when its
            // trimmed code appears inside the configured string. For example, a setting of
            // "MAIN,EAST" keeps sites coded "MAIN" and "EAST", and also any code that is a
            // substring of it, such as "AIN".
            List<Lookup> Invoices = items
                .Where(sites => sSearch.Trim().Contains(sites.LOCNCODE.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(sites => sites.LOCNCODE)
                .Select(sites => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = sites.LOCNCODE,
                    rec_desc = sites.LOCNDSCR,
                    rec_id_hidden = sites.LOCNCODE
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// GL accounts come from the company and user, with a fixed third argument of 1. Matching
        /// is on account number string or description.
        /// </summary>
        protected LookupModel SearchAccounts(string sort, string sortdir, int pageNo, string sSearch, string company, string suser)
        {
            //Filter by the sSearch criteria
            var items = _unitOfWork.GLAccountRepository.GetGLAccounts(company, suser, 1);

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = items
                .Where(accs => accs.ACTNUMST.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || accs.ACTDESCR.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(accs => accs.ACTNUMST)
                .Select(accs => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = accs.ACTNUMST,
                    rec_desc = accs.ACTDESCR,
                    rec_id_hidden = accs.ACTNUMST
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;

        }

        /// <summary>
        /// Projects for the company, matched on project number or name. The project number is the
        /// value returned.
        /// </summary>
        protected LookupModel SearchProjects(string sort, string sortdir, int pageNo, string sSearch, string company)
        {
            //Filter by the sSearch criteria
            var items = _unitOfWork.ProjectRepository.GetProjects(company);

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = items
                .Where(projs => projs.PAPROJNUMBER.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || projs.PAprojname.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(projs => projs.PAPROJNUMBER)
                .Select(projs => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = projs.PAPROJNUMBER,
                    rec_desc = projs.PAprojname,
                    rec_id_hidden = projs.PAPROJNUMBER
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// Every cost category of the company, used when no project was given. Matching is on
        /// category ID or name.
        /// </summary>
        protected LookupModel SearchAllCostCategories(string sort, string sortdir, int pageNo, string sSearch, string company)
        {
            //Filter by the sSearch criteria
            var items = _unitOfWork.ProjectRepository.GetAllCostCategories(company);

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = items
                .Where(ccts => ccts.PACOSTCATID.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || ccts.PACOSTCATNME.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(ccts => ccts.PACOSTCATID)
                .Select(ccts => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = ccts.PACOSTCATID,
                    rec_desc = ccts.PACOSTCATNME,
                    rec_id_hidden = ccts.PACOSTCATID
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// Cost categories for one project. The flag sent to the repository depends on whether the
        /// chosen item is among the company's items fetched with the argument 2.
        /// </summary>
        protected LookupModel SearchCostCategories(string sort, string sortdir, int pageNo, string sSearch, string company, string sitem, string sproject)
        {
            // Both item numbers are trimmed before comparing, so stored padding does not prevent a
            // match. FirstOrDefault stops at the first hit and gives null when nothing matches.
            var matchingItem = _unitOfWork.ItemRepository.GetItems(company.Trim(), 2).Where(allItems=> allItems.ITEMNMBR.Trim() == sitem.Trim()).FirstOrDefault<eDM_sp_GetCompanyItemsResult>();
            bool pbPASite = false;
            // pbPASite is true only when sitem matched an item in that list. It is then passed on
            // to GetCostCategories together with the project.
            if (matchingItem!=null)
            {
                pbPASite = true;
            }
               //Filter by the sSearch criteria
            var items = _unitOfWork.ProjectRepository.GetCostCategories(company, sproject, pbPASite);

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = items
                .Where(ccts => ccts.PACOSTCATID.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || ccts.PACOSTCATNME.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(ccts => ccts.PACOSTCATID)
                .Select(ccts => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = ccts.PACOSTCATID,
                    rec_desc = ccts.PACOSTCATNME,
                    rec_id_hidden = ccts.PACOSTCATID
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// The list is materialised with ToList before filtering. Unlike most lookups, only the
        /// expense type ID is matched: a search on text in the description (DSCRIPTN) finds nothing
        /// unless the ID also contains it.
        /// </summary>
        protected LookupModel SearchExpenseTypes(string sidx, string sord, string scompany, string sSearch, int ipage)
        {
            //Filter by the sSearch criteria
            var items = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(scompany).ToList<eDM_sp_GetExpenseTypesResult>();

            var invModel = new LookupModel();

            int rowID = 0;

            // The description is still shown as rec_desc, while the ID is returned as both the
            // shown and the hidden value.
            List<Lookup> Invoices = items
                .Where(ets => ets.eDM_ExpenseType_ID.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(ets => ets.eDM_ExpenseType_ID)
                .Select(ets => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = ets.eDM_ExpenseType_ID,
                    rec_desc = ets.DSCRIPTN,
                    rec_id_hidden = ets.eDM_ExpenseType_ID
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// Customers for the company, matched on customer number or name. The customer number is
        /// the value returned.
        /// </summary>
        protected LookupModel SearchCustomers(string sidx, string sord, string scompany, string sSearch, int ipage)
        {
            //Filter by the sSearch criteria
            var items = _expenseUnitOfWork.CustomerRepository.GetCustomers(scompany).ToList<eDM_sp_GetCustomersResult>();

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = items
                .Where(cust => cust.CUSTNMBR.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || cust.CUSTNAME.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(cust => cust.CUSTNMBR)
                .Select(cust => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = cust.CUSTNMBR,
                    rec_desc = cust.CUSTNAME,
                    rec_id_hidden = cust.CUSTNMBR
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// AA codes are fetched for company, account and dimension. In LookupGrid, dim comes from
        /// sproject and acct from sitem, which Index filled from the rearranged aacode parameters.
        /// Matching is on the dimension code or its description.
        /// </summary>
        protected LookupModel SearchAACodesByDim(string sidx, string sord, string scompany, string dim, string acct, string sSearch, int ipage)
        {
            //Filter by the sSearch criteria
            var results = _invoiceUnitOfWork.AARepository.GetAACodesD(scompany,acct,dim).ToList<eDM_sp_GetAACodesbyDimResult>();

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = results
                .Where(items => items.aaTrxDimCode.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || items.aaTrxDimCodeDescr.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(items => items.aaTrxDimCode)
                .Select(items => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = items.aaTrxDimCode,
                    rec_desc = items.aaTrxDimCodeDescr,
                    rec_id_hidden = items.aaTrxDimCode
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }
 
        /// <summary>
        /// Delivery sites for the company, filtered and numbered like ordinary sites, with the
        /// location code as the returned value.
        /// </summary>
        public LookupModel SearchDeliverySites(string sidx, string sord, string scompany, string sSearch, int ipage)
        {

            //Filter by the sSearch criteria
            var results = _unitOfWork.CompanyRepository.GetAvailableDeliverySites(scompany).ToList<eDM_sp_GetDeliverySitesResult>();

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = results
                .Where(items => items.LOCNCODE.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || items.LOCNDSCR.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(items => items.LOCNCODE)
                .Select(items => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = items.LOCNCODE,
                    rec_desc = items.LOCNDSCR,
                    rec_id_hidden = items.LOCNCODE
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// Saved queries of the session user, compared after trimming both user IDs. Only queries
        /// whose QueryObject converts to a number below 3 are kept. The query name is both the
        /// match field and the returned value.
        /// </summary>
        public LookupModel SearchQueries(string sidx, string sord, string scompany, string sSearch, int ipage, string suser)
        {
            //Filter by the sSearch criteria
            IEnumerable<eDMQuery> results = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == suser.Trim() && Convert.ToInt32(q.QueryObject) < 3);

            var invModel = new LookupModel();

            int rowID = 0;

            // rec_desc turns QueryObject into a label: "0" becomes "All", "1" becomes "Invoices"
            // and any other value becomes "Requisitions". With the below-3 filter, that other
            // value is "2".
            List<Lookup> Invoices = results
                .Where(items => items.QueryName.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(items => items.QueryName)
                .Select(items => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = items.QueryName,
                    rec_desc = items.QueryObject.Trim()=="0" ? "All" : items.QueryObject.Trim()=="1" ? "Invoices" : "Requisitions",
                    rec_id_hidden = items.QueryName
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// Saved queries of the user whose trimmed QueryObject equals the type passed in by
        /// LookupGrid ("2", "3" or "4"). The search text matches only the query name.
        /// </summary>
        public LookupModel SearchRequisitionQueries(string sidx, string sord, string scompany, string sSearch, int ipage, string suser, string type)
        {
            //Filter by the sSearch criteria
            IEnumerable<eDMQuery> results = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == suser.Trim() && q.QueryObject.Trim()==type.Trim());

            var invModel = new LookupModel();

            int rowID = 0;

            // The label chain maps "0" to "All", "1" to "Invoices" and "2" to "Requisitions", with
            // anything else becoming "Expenses". For example, type "3" labels every row
            // "Expenses", and so does type "4".
            List<Lookup> Invoices = results
                .Where(items => items.QueryName.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(items => items.QueryName)
                .Select(items => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = items.QueryName,
                    rec_desc = items.QueryObject.Trim()=="0" ? "All" : items.QueryObject.Trim()=="1" ? "Invoices" : items.QueryObject.Trim()=="2" ? "Requisitions" : "Expenses",
                    rec_id_hidden = items.QueryName
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// The QueryObject comparison here is exact and untrimmed. Only rows stored as exactly "1"
        /// match, so every returned row carries the "Invoices" label.
        /// </summary>
        public LookupModel SearchInvoiceQueries(string sidx, string sord, string scompany, string sSearch, int ipage, string suser)
        {
            //Filter by the sSearch criteria
            IEnumerable<eDMQuery> results = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == suser.Trim() && q.QueryObject == "1");

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = results
                .Where(items => items.QueryName.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(items => items.QueryName)
                .Select(items => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = items.QueryName,
                    rec_desc = items.QueryObject.Trim() == "0" ? "All" : items.QueryObject.Trim() == "1" ? "Invoices" : "Requisitions",
                    rec_id_hidden = items.QueryName
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }
 
        /// <summary>
        /// All companies from the repository's Get, with no company filter. The scompany argument
        /// does not narrow the list. Matching is on the company ID (INTERID) or name, and INTERID
        /// is returned.
        /// </summary>
        public LookupModel SearchCompanies(string sidx, string sord, string scompany, string sSearch, int ipage)
        {
            //Filter by the sSearch criteria
            var results = _unitOfWork.CompanyRepository.Get().ToList<RequisitionsManagement.Models.DAL.Company>();

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = results
                .Where(items => items.INTERID.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || items.CMPNYNAM.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(items => items.INTERID)
                .Select(items => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = items.INTERID,
                    rec_desc = items.CMPNYNAM,
                    rec_id_hidden = items.INTERID
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// Every currency, used when the company is the literal "undefined". Matching is on
        /// currency ID or description, and the ID is returned.
        /// </summary>
        public LookupModel SearchAllCurrencies(string sidx, string sord, string scompany, string sSearch, int ipage)
        {
            //Filter by the sSearch criteria
            var results = _unitOfWork.CompanyRepository.GetAllCurrencies().ToList<RequisitionsManagement.Models.DAL.eDM_sp_GetAllCurrenciesResult>();

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = results
                .Where(items => items.CURNCYID.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || items.CRNCYDSC.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(items => items.CURNCYID)
                .Select(items => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = items.CURNCYID,
                    rec_desc = items.CRNCYDSC,
                    rec_id_hidden = items.CURNCYID
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// Currencies for the given company, with the same matching and numbering as
        /// SearchAllCurrencies.
        /// </summary>
        public LookupModel SearchCurrencies(string sidx, string sord, string scompany, string sSearch, int ipage)
        {
            //Filter by the sSearch criteria
            var results = _unitOfWork.CompanyRepository.GetCompanyCurrencies(scompany).ToList<RequisitionsManagement.Models.DAL.eDM_sp_GetCurrenciesResult>();

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = results
                .Where(items => items.CURNCYID.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || items.CRNCYDSC.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(items => items.CURNCYID)
                .Select(items => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = items.CURNCYID,
                    rec_desc = items.CRNCYDSC,
                    rec_id_hidden = items.CURNCYID
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }

        /// <summary>
        /// All users from the repository's Get, matched on user ID or user name. The user ID is
        /// returned as both the shown and the hidden value.
        /// </summary>
        public LookupModel SearchUsers(string sidx, string sord, string scompany, string sSearch, int ipage)
        {
            //Filter by the sSearch criteria
            var results = _unitOfWork.UserRepository.Get().ToList<RequisitionsManagement.Models.DAL.User>();

            var invModel = new LookupModel();

            int rowID = 0;

            List<Lookup> Invoices = results
                .Where(items => items.USERID.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase) || items.USERNAME.Contains(sSearch.Trim(), StringComparison.CurrentCultureIgnoreCase))
                .OrderBy(items => items.USERID)
                .Select(items => new Lookup
                {
                    rowID = (rowID++).ToString(),
                    rec_id = items.USERID,
                    rec_desc = items.USERNAME,
                    rec_id_hidden = items.USERID
                }).ToList();

            invModel.LookupViewModel = Invoices;

            return invModel;
        }
        

    }
}
