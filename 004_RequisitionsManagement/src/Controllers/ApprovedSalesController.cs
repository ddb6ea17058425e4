/*
 * Serves approved sales documents to session-based pages and their grid feeds as JSON. Index
 * deletes the user's scratch query and picks a default sort column. GetSales lists approved
 * documents: normally the user's own sales, or, for a confirmed administrator who asks for it,
 * report rows from every company the user can reach. GetSalesDetails lists the lines of one
 * document. A saved query filter, when named, is extended with a bracketed Creator-or-Approver
 * group and run through the analytics layer, and the ids it returns narrow the repository lists.
 * The remaining actions return header data, approvers and delivery addresses, copy a sale, and
 * build a report file path that can be returned or emailed. GetFieldSettings and
 * GetFieldHdrSettings supply the column flags and labels that go back as grid userdata.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Dynamic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using System.Web.Mvc;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Reports;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModel;
using mproveAnalytics;
using RequisitionsManagement.Resources.Views;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// NoStore with a zero duration keeps browsers and proxies from reusing a response. Every
    /// answer depends on the session user and on data that changes, so a cached grid page would
    /// show stale or foreign rows.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class ApprovedSalesController : BaseController
    {
        /// <summary>
        /// Repositories grouped by area. The constructor rejects a null for each of them, so the
        /// actions can use these fields without checking them.
        /// </summary>
        readonly IUnitOfWork _unitOfWork;
        readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        readonly ISalesUnitOfWork _salesUnitOfWork;
        readonly IExpenseUnitOfWork _expenseUnitOfWork;
        /// <summary>
        /// One handler instance serves the controller, so emailPO sets its UserId just before each
        /// send.
        /// </summary>
        readonly IEMailsHandler _eMailsHandler;
        /// <summary>
        /// Read for the "Debug Messages" and "RestrictPOEmail" application settings.
        /// </summary>
        readonly IConfigurationManager _configurationManager;

        /// <summary>
        /// Dependencies come from the container. Each null one is reported as a ValriTixException
        /// that wraps an ArgumentNullException naming the parameter. The logger is handed to the
        /// base controller and is not checked here.
        /// </summary>
        public ApprovedSalesController(IUnitOfWork unitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, ISalesUnitOfWork salesUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork, IConfigurationManager configurationManager, IEMailsHandler eMailsHandler, ILoggingService logger)
            : base(logger)
        {
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (companyDetailUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));
            if (invoiceUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (queriesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (salesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("salesUnitOfWork"));
            if (expenseUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("expenseUnitOfWork"));
            if (configurationManager == null)
                throw new ValriTixException(new ArgumentNullException("configurationManager"));
            if (eMailsHandler == null)
                throw new ValriTixException(new ArgumentNullException("eMailsHandler"));

            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
            _eMailsHandler = eMailsHandler;
            _configurationManager = configurationManager;
        }

        public ActionResult Index()
        {
            // ToString throws when the session holds no user, so this page needs a logged-in
            // session.
            var user_id = Session["user"].ToString();
            // "_" plus the user id is the per-user scratch query name. DeleteSearch falls back to
            // the same name when it is given none, so both places always refer to one record.
            ViewBag.queryname = "_" + user_id.Trim();
            // Removing the scratch query makes the grid open unfiltered. GetSales applies no
            // filter when the query name it is sent is blank.
            DeleteSearch(ViewBag.queryname);

            ViewBag.search_id = "";
            ViewBag.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(user_id).Trim();

            // GetDefaults may return no record. Reading SORTTYPE then throws, and the catch below
            // falls back to the id sort.
            SalesUserSetup SetupRec = _salesUnitOfWork.SalesUserSetupRepository.GetDefaults(user_id, ViewBag.usercmpn_id);
            try
            {
                // SORTTYPE 1 sorts by sales id. Any other value, for example 0 or 2, sorts by
                // document date.
                ViewBag.SortOption = (SetupRec.SORTTYPE == 1) ? "eDM_Sales_ID" : "DOCDATE";
            }
            catch (Exception e)
            {
                ViewBag.SortOption = "eDM_Sales_ID";
                Logger.Error("Index error", e);
            }

            return View();
        }

        /// <summary>
        /// Removes a user's named saved query: first all of its detail rows, then its header row,
        /// with a single Save so both deletions commit together.
        /// </summary>
        private void DeleteSearch(string queryname)
        {
            //User Name

            string user_id = (string)Session["user"];

            // A null or empty name means the scratch query "_<user>", the same name that Index
            // builds.
            if ((queryname == null) || (queryname == string.Empty))
                queryname = "_" + user_id.Trim();

            // get the query detail
            var qrydList = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).ToList();

            // ToList returns a list even when nothing matched. This branch therefore still runs
            // with zero rows: it looks for a header to delete and calls Save.
            if (qrydList != null)
            {
                foreach (var qryd in qrydList)
                {
                    // Detail rows are deleted before the header that shares their USERID and
                    // QueryName.
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(qryd);
                }

                var qry = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();

                if (qry != null)
                {
                    _queriesUnitOfWork.QueryRepository.Delete(qry);
                }
                // Nothing is written until this Save. A failure in any Delete above leaves the
                // stored query as it was.
                _queriesUnitOfWork.Save();
            }
        }

        // Whether the user may use the finance box (the ERP's documents): an administrator of the employee set-up, as ApprovedSummary marks him.
        private bool IsSalesAdmin(string user_id)
        {
            var empSetup = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEmpSetup(user_id);
            return empSetup != null && empSetup.eDM_Admin_User_CB == 1;
        }

        [HttpPost]
        public ActionResult GetSales(string sidx, string sord, int page, int rows)
        {
            var user_id = (string)Session["user"];
            // Both "query" and "slctAdm" must be posted. Trim on a missing parameter throws before
            // any data is read.
            string queryname = Request.Params.Get("query");

            // Admin mode needs both the client's request ("1") and the server-side setup check. &&
            // skips the setup lookup when the client did not ask.
            var admin = Request.Params.Get("slctAdm").Trim() == "1" && IsSalesAdmin(user_id) ? "1" : "0";

            // At most one of these lists is filled. A null list means no query filter, and the
            // matching CreateApprovedModel overload then returns every row.
            var queryResults = default(List<eDM_QuerySale>);
            var querySalesGPResults = default(List<eDM_QuerySalesGP>);
            string qrystr;

            // A blank query name skips filtering entirely, so the grid shows every approved sale
            // for the user.
            if (queryname.Trim() != "")
            {
                qrystr = string.Empty;
                // The saved condition rows of the named query come first. The bracketed group
                // built below is appended after them.
                var resQryD = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim()).Where(q => q.QueryName.Trim() == queryname.Trim() && q.USERID.Trim() == user_id.Trim()).ToList();
                var qry = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();
                if (admin.Trim() == "1")
                    user_id = "Fin";

                var qr = new eDMQueryDetails { USERID = user_id.Trim() };
                // The four rows form "( Creator = user OR Approver = user )". For example, a saved
                // row "Customer equals X" becomes X AND the group, assuming the analytics layer
                // joins rows by their LinkOperation and brackets by the "(" and ")" types.
                var qr1 = new eDMQueryDetails { USERID = user_id.Trim(), QueryType = mProveQuery.QueryTypeShort("(") };
                var qr2 = new eDMQueryDetails { USERID = user_id.Trim(), FieldName = "Creator", FromString = user_id.Trim(), QueryOperation = mProveQuery.QueryOperationShort("Equals"), QueryType = mProveQuery.QueryTypeShort("String"), LinkOperation = mProveQuery.LinkOperationShort("OR") };
                var qr3 = new eDMQueryDetails { USERID = user_id.Trim(), FieldName = "Approver", FromString = user_id.Trim(), QueryOperation = mProveQuery.QueryOperationShort("Equals"), QueryType = mProveQuery.QueryTypeShort("String"), LinkOperation = mProveQuery.LinkOperationShort("AND") };
                // The closing bracket carries the AND operation, the link to whatever condition
                // follows the group.
                var qr4 = new eDMQueryDetails { USERID = user_id.Trim(), QueryType = mProveQuery.QueryTypeShort(")"), QueryOperation = mProveQuery.QueryOperationShort("AND") };

                resQryD.Add(qr1);
                resQryD.Add(qr2);
                resQryD.Add(qr3);
                resQryD.Add(qr4);

                if (admin.Trim() == "1")
                {
                    // Admin results are report-side rows keyed by Voucher_Number. The other branch
                    // returns Document_Number keys that match eDM_Sales_ID.
                    querySalesGPResults = _queriesUnitOfWork.Analytics.GetSalesGPQueryResults(resQryD, ref qrystr);
                    // CreateApprovedModel and the email flag below must use the real user, not the
                    // substitute name used for the query.
                    user_id = (string)Session["user"];
                }
                else
                {
                    queryResults = _queriesUnitOfWork.Analytics.GetSalesQueryResults(resQryD, ref qrystr);
                }
            }

            List<ApprovedSalesViewModel> salstoshow;
            
            // The type of the list picks the overload: report rows for admins, the user's own
            // approved sales otherwise.
            if (admin.Trim() == "1")
                CreateApprovedModel(user_id, querySalesGPResults, admin, out salstoshow);
            else
            {
                CreateApprovedModel(user_id, queryResults, admin, out salstoshow);
            }
            
            // sidx must name a public property of ApprovedSalesViewModel. An unknown name gives
            // null, records stays null, and the JSON carries counts but no rows.
            var propertyInfo = typeof(ApprovedSalesViewModel).GetProperty(sidx);

            // The count is taken before paging, so "records" and "total" describe the whole
            // filtered set, not just the page returned.
            var totalQty = salstoshow.Count();
            ViewBag.QtySalApproved = totalQty;

            var dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            var records = default(Array);
            int i = 0;
            string ATTCH = string.Empty;
            string CMNTS = string.Empty;
            string ID = string.Empty;
            string EMAIL = string.Empty;

            if (propertyInfo != null)
            {
                // Only the exact lower-case "desc" sorts descending; "DESC" or anything else sorts
                // ascending. The projection also runs for rows that Skip passes over, so i numbers
                // rows from 0 across the sorted list and geteMaillstSOP is called for them too.
                // For example, page 3 with 10 rows covers rows 20–29.
                records = string.Compare(sord, "desc", StringComparison.Ordinal) == 0 ? salstoshow.OrderByDescending(propertyInfo.GetValue).Select(mySals => new
                {
                    i = i++,
                    cell = new[]
                                {
                                    ID = StringHelper.GetSafeJSStringBTCH(mySals.SOPNUMBE.Trim() + "_" + mySals.eDM_Sales_ID.Trim()),
                                    StringHelper.GetSafeJSString(mySals.eDM_Sales_ID),
                                    mySals.COMPANYNAME.Trim(),
                                    mySals.ORIGIN,
                                    mySals.DOCDATE.ToString(dtFormat),
                                    mySals.APPDATE.ToString(dtFormat),
                                    mySals.SOPNUMBE.Trim(),
                                    mySals.CUSTNAME.Trim(),
                                    mySals.CURRENCY.Trim(),
                                    mySals.ACTNUMST.Trim(),
                                    mySals.ACTDESCR.Trim(),
                                    mySals.SUBTOTAL.ToString(),
                                    mySals.ORSUBTOTAL.ToString(),
                                    ATTCH = mySals.ATTCH,
                                    CMNTS = mySals.CMNTS,
                                    EMAIL = geteMaillstSOP(user_id, mySals.eDM_Sales_ID),
                                    mySals.STATUS.ToString()
                                }
                }).Skip((page - 1) * rows).Take(rows).ToArray()
                                                         : salstoshow.OrderBy(propertyInfo.GetValue).Select(mySals => new
                                                         {
                                                             i = i++,
                                                             cell = new[]
                                {
                                    ID = StringHelper.GetSafeJSStringBTCH(mySals.SOPNUMBE.Trim() + "_" + mySals.eDM_Sales_ID.Trim()),
                                    StringHelper.GetSafeJSString(mySals.eDM_Sales_ID),
                                    mySals.COMPANYNAME.Trim(),
                                    mySals.ORIGIN,
                                    mySals.DOCDATE.ToString(dtFormat),
                                    mySals.APPDATE.ToString(dtFormat),
                                    mySals.SOPNUMBE.Trim(),
                                    mySals.CUSTNAME.Trim(),
                                    mySals.CURRENCY.Trim(),
                                    mySals.ACTNUMST.Trim(),
                                    mySals.ACTDESCR.Trim(),
                                    mySals.SUBTOTAL.ToString(),
                                    mySals.ORSUBTOTAL.ToString(),
                                    ATTCH = mySals.ATTCH,
                                    CMNTS = mySals.CMNTS,
                                    EMAIL = geteMaillstSOP(user_id, mySals.eDM_Sales_ID),
                                    mySals.STATUS.ToString()
                                }
                                                         }).Skip((page - 1) * rows).Take(rows).ToArray();
            }

            var jsonData = new
            {
                total = (int)Math.Ceiling((double)totalQty / rows),
                page,
                records = totalQty,
                rows = records,
                userdata = GetFieldHdrSettings(admin.Trim())
            };
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Builds the grid model from the user's approved sales. When query results exist, only
        /// sales whose trimmed eDM_Sales_ID equals a trimmed Document_Number from the results are
        /// kept. The admin argument is not read.
        /// </summary>
        private void CreateApprovedModel(string user_id, List<eDM_QuerySale> queryResults, string admin, out List<ApprovedSalesViewModel> salstoshow)
        {
            // The repository list is filtered in memory. The Select over queryResults is
            // re-evaluated for each sale, so the cost grows with sales times results.
            var listToShow = (queryResults == null ?
                                    _salesUnitOfWork.SalesRepository.GetApprovedSalesDirect(user_id) :
                                    _salesUnitOfWork.SalesRepository.GetApprovedSalesDirect(user_id).Where(c => queryResults.Select(c1 => c1.Document_Number.Trim()).Contains(c.eDM_Sales_ID.Trim()))).ToList();

            salstoshow = listToShow.Select(saleis => new ApprovedSalesViewModel
            {
                eDM_Sales_ID = saleis.eDM_Sales_ID,
                INTERID = saleis.INTERID,
                COMPANYNAME = saleis.CMPNYNAM.Trim(),
                USERID = saleis.USERID,
                ORIGIN = saleis.USERID.Trim() == user_id.Trim() ? "Requestor" : "Approver",
                DOCDATE = saleis.DOCDATE,
                APPDATE = Convert.ToDateTime(saleis.IntegrationTimestamp),
                SOPNUMBE = saleis.SOPNUMBE,
                SUBTOTAL = saleis.SUBTOTAL,
                CURRENCY = saleis.CURNCYID,
                ORSUBTOTAL = saleis.ORSUBTOT,
                CUSTNAME = saleis.CUSTNAME,
                ATTCH = saleis.ATTCH,
                CMNTS = saleis.CMNTS,
                ACTNUMST = saleis.ACTNUMST,
                ACTDESCR = saleis.ACTDESCR,
                STATUS = saleis.Status
            }).ToList();
        }

        /// <summary>
        /// Admin variant. It builds rows from report data limited to the companies the user can
        /// access, then narrows them to SOP numbers that match a query Voucher_Number when results
        /// were supplied.
        /// </summary>
        private void CreateApprovedModel(string user_id, List<eDM_QuerySalesGP> queryResults, string admin, out List<ApprovedSalesViewModel> salstoshow)
        {
            var companies = _unitOfWork.CompanyRepository.GetCompanies(user_id);

            // A report row is kept only when its trimmed InterID matches the trimmed INTERID of
            // one of the user's companies.
            var listAll = _salesUnitOfWork.SOPReportRepository.GetAllSOPReports().Where(c => companies.Select(c1 => c1.INTERID.Trim()).Contains(c.InterID.Trim())).ToList();

            var list = queryResults == null ? listAll : listAll.Where(c => queryResults.Select(c1 => c1.Voucher_Number.Trim()).Contains(c.SOPNUMBE.Trim())).ToList();

            salstoshow = list.Select(saleis => new ApprovedSalesViewModel
            {
                eDM_Sales_ID = saleis.SOPNUMBE,
                INTERID = saleis.InterID,
                COMPANYNAME = saleis.LOCATNNM.Trim(),
                USERID = saleis.CNTCPRSN,
                ORIGIN = "GP",
                DOCDATE = saleis.DOCDATE,
                APPDATE = saleis.DUEDATE,
                SOPNUMBE = saleis.SOPNUMBE,

                SUBTOTAL = (decimal)saleis.SUBTOTAL,
                CURRENCY = saleis.CURNCYID,
                ORSUBTOTAL = (decimal)saleis.SUBTOTAL,
                CUSTNAME = saleis.CUSTNAME,
                ATTCH = "",
                CMNTS = "",
                ACTNUMST = "",
                ACTDESCR = "",
                STATUS = 4 //Always approved
            }).ToList();
        }

        [HttpPost]
        public ActionResult GetApproversList(string sales_id)
        {
            // Returns the approvers of one sale as an array. geteMaillstSOP treats Item2 of the
            // last element as the final approver's user id.
            var apps = _salesUnitOfWork.SalesApprovalsRepository.GetApprovers(sales_id);
            var jsonData = new
            {
                rows = apps.ToArray()
            };
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        public ViewResult SalesDetails()
        {
            var user_id = (string)Session["user"];
            ViewBag.user_id = user_id;

            var popup = Request.Params.Get("popup");
            // popup=1 renders inside the simple layout. Any other value, or none, uses the full
            // layout.
            var viewMode = popup == "1" ? "~/Views/Shared/_Simple.cshtml" : "~/Views/Shared/_Layout3.cshtml";

            // A missing "sal" becomes empty, matches no sale, and leaves company and document type
            // blank.
            string sSalNo = Request.Params.Get("sal") != null ? Request.Params.Get("sal").Trim() : string.Empty;
            ViewBag.sales_id = sSalNo;

            // Matching on trimmed ids lets padded stored values still match the trimmed request
            // value.
            var sales = _salesUnitOfWork.SalesRepository.Get(sal => sal.eDM_Sales_ID.Trim() == sSalNo.Trim()).FirstOrDefault();

            ViewBag.usercmpn_id = sales != null ? sales.INTERID.Trim() : "";
            ViewBag.rectype_id = sales != null ? sales.DOCTYPE.ToString().Trim() : "";
            // The session's SalesOption is handed to the view unchanged.
            ViewBag.SalesOption = Session["SalesOption"];

            return View("SalesDetails", viewMode);
        }

        /// <summary>
        /// Same sale lookup as SalesDetails, but always rendered with the view's default layout.
        /// </summary>
        public ViewResult DeliveryAddress()
        {
            ViewBag.user_id = (string)Session["user"];

            string sSalNo = Request.Params.Get("sal") != null ? Request.Params.Get("sal").Trim() : string.Empty;
            ViewBag.sales_id = sSalNo;

            var sales = _salesUnitOfWork.SalesRepository.Get(sal => sal.eDM_Sales_ID.Trim() == sSalNo.Trim()).FirstOrDefault();

            ViewBag.usercmpn_id = sales != null ? sales.INTERID.Trim() : "";
            ViewBag.rectype_id = sales != null ? sales.DOCTYPE.ToString().Trim() : "";

            return View();
        }

        [HttpPost]
        public ActionResult GetDeliveryAddress()
        {
            // A missing "sal" makes Trim below throw inside the try block, so the caller gets
            // success false instead of an unhandled error.
            string sSalNo = Request.Params.Get("sal");
            string er = string.Empty;
            bool success = true;
            object deliveryAddresses = null;
            try {
                deliveryAddresses = _salesUnitOfWork.DeliveryAddressSalesRepository.GetDeliveryAddress(sSalNo.Trim());
            }
            catch(Exception ex) {
                er = "Operation failed. Error: " + ex.Message;
                success = false;
                Logger.Error("GetDeliveryAddress error", ex);
            }

            // Errors reach the client as success/error fields with null records, never as an HTTP
            // error.
            var addresses = new
            {
                success = success,
                error = er,
                records = deliveryAddresses
            };
            return Json(addresses, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetSalesHdr()
        {
            string sSalNo = Request.Params.Get("slctSalnumber");
            var dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            // An unknown id gives null, and every field below falls back: type "0", dates set to
            // today, other values blank, line count "0".
            var sales = _salesUnitOfWork.SalesRepository.GetByID(sSalNo);

            var SalesRec = new
            {
                sSalNo = sales != null ? sales.eDM_Sales_ID.ToString() : "",
                iDocType = sales != null ? sales.DOCTYPE.ToString() : "0",
                sDOCDATE = sales != null ? sales.DOCDATE.ToString(dtFormat) : System.DateTime.Now.ToString(dtFormat),
                sSubtotal = sales != null ? sales.SUBTOTAL.ToString() : "",
                sORSubtotal = sales != null ? sales.ORSUBTOT.ToString() : "",
                sCURNCYID = ((sales != null && sales.CURNCYID != null) ? sales.CURNCYID.ToString() : ""),
                sStatus = sales != null ? sales.Status.ToString() : "",
                sUSERID = sales != null ? sales.USERID.ToString() : "",
                sINTERID = sales != null ? sales.INTERID.ToString() : "",
                sTotalLines = (sales != null && sales.SaleLines != null) ? sales.SaleLines.Count.ToString() : "0",
                sCUSTNMBR = sales != null ? sales.CUSTNMBR.ToString() : "",
                sCSTPONBR = sales != null ? sales.CSTPONBR.ToString() : "",
                sCUSTNAME = ((sales != null && sales.CUSTNMBR.Trim() != "") ? _expenseUnitOfWork.CustomerRepository.GetCustomersByID(sales.INTERID, sales.CUSTNMBR).CUSTNAME : ""),
                sDUEDATE = sales != null ? sales.DUEDATE.ToString(dtFormat) : System.DateTime.Now.ToString(dtFormat),
                sGLPOSTDT = sales != null ? sales.GLPOSTDT.ToString(dtFormat) : System.DateTime.Now.ToString(dtFormat)
            };
            return Json(SalesRec, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// One grid row of GetSalesDetails. It pairs a sale line with its document's company and
        /// user, plus the SOP number and date of the link that posted it. Unposted lines carry a
        /// blank number and the fixed date 1900-01-01.
        /// </summary>
        public class SpecialSales
        {
            public SaleLine saleis { get; set; }
            public string INTERID { get; set; }
            public string USERID { get; set; }
            public string SOPNUMBE { get; set; }
            public DateTime Date { get; set; }
        }

        [HttpPost]
        public ActionResult GetSalesDetails(string sidx, string sord, int page, int rows)
        {
            var user_id = (string)Session["user"];
            string sSalNo = Request.Params.Get("salnum") ?? String.Empty;

            var sales = _salesUnitOfWork.SalesRepository.Get(sal => sal.eDM_Sales_ID.Trim() == sSalNo.Trim()).FirstOrDefault();
            // An unknown document still gets a valid, empty grid response. Field settings for
            // document type 0 turn the type-2-only columns off.
            if (sales == null)
            {
                return Json(new { total = 0, page, records = 0, rows = new object[0], userdata = GetFieldSettings(0, string.Empty) }, JsonRequestBehavior.AllowGet);
            }

            IList<SpecialSales> saleLinesNumbers = new List<SpecialSales>();
            // For statuses 2, 4 and 7, lines are matched to SOP links by sales id and by Sales_ORD
            // equal to the line's ORD. A line without a link drops out, and a line with two links
            // appears twice. Any other status lists every line once with no SOP number.
            if (sales.Status == 2 || sales.Status == 4 || sales.Status == 7)
            {
                // All links are fetched and paired with every line in memory (SelectMany), then
                // filtered. The work grows with lines times links.
                var soplinks = _salesUnitOfWork.SalesRepository.GetSOPLinks().Select(links => new { links.eDM_Sales_ID, links.SOPNUMBE, links.Sales_ORD, links.IntegrationTimestamp.Date });
                saleLinesNumbers = (sales.SaleLines.SelectMany(saleis => soplinks, (saleis, links) => new { saleis, links })
                    .Where(a => a.links.eDM_Sales_ID.Trim() == a.saleis.eDM_Sales_ID.Trim() && a.links.Sales_ORD == a.saleis.ORD)).Select(
                        a => new SpecialSales
                        {
                            saleis = a.saleis,
                            INTERID = sales.INTERID,
                            USERID = sales.USERID,
                            SOPNUMBE = a.links.SOPNUMBE,
                            Date = a.links.Date
                        }).ToList();
            }
            else
            {
                saleLinesNumbers = (sales.SaleLines).Select(saleis => new SpecialSales
                {
                    saleis = saleis,
                    INTERID = sales.INTERID,
                    USERID = sales.USERID,
                    SOPNUMBE = string.Empty,
                    Date = new DateTime(1900, 01, 01)
                }).ToList();
            }

            // The currency symbol is set only when the document's currency differs from the
            // company's functional currency. For example, with functional currency A and a
            // document in B, the symbol of B is appended to the total label. A lookup failure,
            // such as a currency missing from the company list, is logged and leaves the symbol
            // empty.
            var decplcur = string.Empty;
            try
            {
                var _defaultCompanyRec = _unitOfWork.ItemRepository.GetDefaults(sales.INTERID, sales.USERID, "");
                if (sales.CURNCYID.Trim() != _defaultCompanyRec.FunctionalCurrency.Trim())
                {
                    var curs = _unitOfWork.CompanyRepository.GetCompanyCurrencies(sales.INTERID).ToList();
                    decplcur = curs.Where(cur => cur.CURNCYID.Trim() == sales.CURNCYID.Trim()).FirstOrDefault().CRNCYSYM;
                }
            }
            catch(Exception ex) {
                Logger.Error("GetSalesDetails error", ex);
            }

            var totalQty = saleLinesNumbers.Count;
            var dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            var records = default(Array);
            int i = 0;
            string CMNTS = string.Empty;
            string ACTNUMST = string.Empty;
            string eDM_Document_Path = string.Empty;
            string DPCUR = string.Empty;
            string DPQTY = string.Empty;
            // Both branches project the same rows in the list's order, so sord and sidx do not
            // change the line order. Each cell runs several repository lookups per line: customer,
            // project, account, comment count, decimal places.
            records = string.Compare(sord, "desc", StringComparison.Ordinal) == 0 ? (from mySals in saleLinesNumbers
                select new
                {
                    // i counts every line enumerated, including those Skip passes over, so it
                    // numbers rows from 0 across the whole list.
                    i = i++,
                    cell = new[] 
                                {
                                    mySals.saleis.ORD.ToString(),
                                    StringHelper.GetSafeJSString(_expenseUnitOfWork.CustomerRepository.GetCustomersByID(mySals.INTERID, mySals.saleis.Sale.CUSTNMBR).CUSTNAME),
                                    StringHelper.GetSafeJSString(mySals.saleis.ITEMDESC),
                                    StringHelper.GetSafeJSString(mySals.saleis.ITEMCMMT),
                                    StringHelper.GetSafeJSString(mySals.saleis.PAPROJNUMBER),
                                    StringHelper.GetSafeJSString(_unitOfWork.ProjectRepository.GetProjectNameByID(mySals.INTERID, mySals.saleis.PAPROJNUMBER)),
                                    StringHelper.GetSafeJSString(mySals.saleis.PACOSTCATID),
                                    mySals.saleis.ACTINDX.ToString(),
                                    ACTNUMST = (mySals.saleis.ACTINDX == null || mySals.saleis.ACTINDX <= 0) ? "" : StringHelper.GetSafeJSString(_unitOfWork.GLAccountRepository.GetAccountDetails(mySals.INTERID, (int)mySals.saleis.ACTINDX, "", 2).ACTNUMST),
                                    mySals.saleis.Sale.DOCDATE.ToString(dtFormat),
                                    mySals.saleis.QUANTITY.ToString(),
                                    mySals.saleis.UNITCOST.ToString(),
                                    mySals.saleis.OREXTCST.ToString(),
                                    mySals.saleis.OriginatingTaxAmount.ToString(),
                                    mySals.saleis.EXTDCOST.ToString(),
                                    mySals.SOPNUMBE.Trim(),
                                    eDM_Document_Path = mySals.saleis.eDM_Document_Path != null ? StringHelper.GetSafeJSString(mySals.saleis.eDM_Document_Path) : String.Empty,
                                    CMNTS = _salesUnitOfWork.SalesLineCommentsRepository.GetCommentsCount(sSalNo, mySals.saleis.ORD).ToString(),
                                    DPCUR = mySals.saleis.DPCurrency == null
                                          ? _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(mySals.INTERID.Trim()).DECPLCUR.ToString()
                                          : mySals.saleis.DPCurrency.ToString(),
                                    DPQTY = mySals.saleis.DPQuantity == null
                                          ? _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(mySals.INTERID.Trim()).DECPLQTY.ToString()
                                          : mySals.saleis.DPQuantity.ToString()
                                }
                }).Skip((page - 1) * rows).Take(rows).ToArray()
                                    : (from mySals in saleLinesNumbers
                                       select new
                                       {
                                           // Same projection as the "desc" branch above.
                                           i = i++,
                                           cell = new[] 
                                {
                                    mySals.saleis.ORD.ToString(),
                                    StringHelper.GetSafeJSString(_expenseUnitOfWork.CustomerRepository.GetCustomersByID(mySals.INTERID, mySals.saleis.Sale.CUSTNMBR).CUSTNAME),
                                    StringHelper.GetSafeJSString(mySals.saleis.ITEMDESC),
                                    StringHelper.GetSafeJSString(mySals.saleis.ITEMCMMT),
                                    StringHelper.GetSafeJSString(mySals.saleis.PAPROJNUMBER),
                                    StringHelper.GetSafeJSString(_unitOfWork.ProjectRepository.GetProjectNameByID(mySals.INTERID, mySals.saleis.PAPROJNUMBER)),
                                    StringHelper.GetSafeJSString(mySals.saleis.PACOSTCATID),
                                    mySals.saleis.ACTINDX.ToString(),
                                    ACTNUMST = (mySals.saleis.ACTINDX == null || mySals.saleis.ACTINDX <= 0) ? "" : StringHelper.GetSafeJSString(_unitOfWork.GLAccountRepository.GetAccountDetails(mySals.INTERID, (int)mySals.saleis.ACTINDX, "", 2).ACTNUMST),
                                    mySals.saleis.Sale.DOCDATE.ToString(dtFormat),
                                    mySals.saleis.QUANTITY.ToString(),
                                    mySals.saleis.UNITCOST.ToString(),
                                    mySals.saleis.OREXTCST.ToString(),
                                    mySals.saleis.OriginatingTaxAmount.ToString(),
                                    mySals.saleis.EXTDCOST.ToString(),
                                    mySals.SOPNUMBE.Trim(),
                                    eDM_Document_Path = mySals.saleis.eDM_Document_Path != null ? StringHelper.GetSafeJSString(mySals.saleis.eDM_Document_Path) : String.Empty,
                                    CMNTS = _salesUnitOfWork.SalesLineCommentsRepository.GetCommentsCount(sSalNo, mySals.saleis.ORD).ToString(),
                                    DPCUR = mySals.saleis.DPCurrency == null
                                          ? _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(mySals.INTERID.Trim()).DECPLCUR.ToString()
                                          : mySals.saleis.DPCurrency.ToString(),
                                    DPQTY = mySals.saleis.DPQuantity == null
                                          ? _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(mySals.INTERID.Trim()).DECPLQTY.ToString()
                                          : mySals.saleis.DPQuantity.ToString()
                                }
                                       }).Skip((page - 1) * rows).Take(rows).ToArray();


            var jsonData = new
            {
                total = (int)Math.Ceiling((double)totalQty / rows),
                page,
                records = totalQty,
                rows = records,
                userdata = GetFieldSettings((sales != null) ? sales.DOCTYPE : 0, decplcur)
            };
            var result = Json(jsonData, JsonRequestBehavior.AllowGet);
            return result;
        }

        [HttpPost]
        public ActionResult CopySale(string sopnumber, string salesN)
        {
            string er = string.Empty;
            var success = true;
            var user_id = (string)Session["user"];
            string salissuenumb = string.Empty;
            try
            {
                salissuenumb = _salesUnitOfWork.SalesRepository.CopySale(salesN, sopnumber, user_id.Trim());
                // The proxy audit row is written only when proxy login is enabled and the acting
                // user differs from the session's original user. It is logged against the source
                // sale and its company.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    var intrid = _salesUnitOfWork.SalesRepository.GetByID(salesN).INTERID;

                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(salesN, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), intrid, "Sal-SaleCopied. New Sales ID: " + salissuenumb);
                    }
                }
 
            }
            catch (Exception ex)
            {
                er = "Operation failed. Error: " + ex.Message;
                success = false;
                Logger.Error("CopySale error", ex);
            }
            var jsonData = new
            {
                success = success,
                error = er,
                Salnumber = salissuenumb
            };
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult getSOP(string sopnumber, string salesN, string slctAdm)
        {
            var success = true;
            var path = "";
            var pathscan = "";
            string er = string.Empty;
            var user_id = (string)Session["user"];

            try
            {
                string iComp = "";
                int voiceType;
                // The admin path is taken only when the client asks and the setup confirms the
                // user.
                if (slctAdm.Trim() == "1" && IsSalesAdmin(user_id))
                {
                    // The report row is found among the companies the user can access.
                    // GetCompanies runs again for each report row scanned.
                    var list = _salesUnitOfWork.SOPReportRepository.GetAllSOPReports().Where(c => _unitOfWork.CompanyRepository.GetCompanies(user_id).Select(c1 => c1.INTERID.Trim()).Contains(c.InterID.Trim()) && c.SOPNUMBE.Trim() == sopnumber.Trim()).ToList();
                    // No matching row makes FirstOrDefault null, and the outer catch reports the
                    // error.
                    iComp = list.FirstOrDefault().InterID.Trim();
                    // The report type is SOPTYPE minus 2. For example, SOPTYPE 3 gives type 1.
                    voiceType = list.FirstOrDefault().SOPTYPE - 2;

                }
                else
                {
                    // A non-admin can print only a sale from their own approved list. A sale
                    // outside it yields null and fails in the outer catch.
                    var list = _salesUnitOfWork.SalesRepository.GetApprovedSalesDirect((string)Session["user"]).ToList();

                    var approvedSale = list.Where(salis => salis.eDM_Sales_ID.Trim() == salesN.Trim()).FirstOrDefault();
                    iComp = approvedSale.INTERID;
                    voiceType = _salesUnitOfWork.SalesRepository.GetByID(salesN.Trim()).DOCTYPE;
                }
                try
                {
                    // A print failure is only logged. path stays "" and is reported below as
                    // "Empty path".
                    path = SOPReportCall.PrintReportLogic(sopnumber, iComp, voiceType, user_id, false, _companyDetailUnitOfWork, _invoiceUnitOfWork, _salesUnitOfWork, ref pathscan);
                }
                catch (Exception ex)
                {
                    Logger.Error("getSOP PrintReportLogic error", ex);
                }
            }
            catch (Exception ex)
            {
                success = false;
                er = er + ex.Message + " " + path;
                Logger.Error("getSOP error", ex);
            }

            // With "Debug Messages" set to "true", the error text is replaced by the path, even on
            // success.
            if (_configurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                er = path;
            }

            // Appends to any earlier error text, so a failed lookup reports its message followed
            // by "Empty path".
            if (path.Trim() == string.Empty)
            {
                success = false;
                er += "Empty path";
            }
            var jsonData = new
            {
                success,
                error = er,
                Path = path
            };
            ViewBag.Path = path;
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult emailPO(string sopnumber, string salesN)
        {
            var user_id = (string)Session["user"];
            var success = true;
            var path = "";
            var pathscan = "";
            string er = string.Empty;
            string companyId = string.Empty;
            string custnmbr = string.Empty;

            try
            {
               var salesForUser = _salesUnitOfWork.SalesRepository.GetApprovedSales(user_id).ToList();
               var comps = _unitOfWork.CompanyRepository.GetCompanies();

                var types = _salesUnitOfWork.SalesTypesRepository.GetSalesTypes();
                var approvalStatus = _unitOfWork.ApprovalStatusRepository.GetApprovalStatuses();
                var soplinks = _salesUnitOfWork.SalesRepository.GetSOPLinksCreator().Distinct();
                // Keeps only links whose sales id equals the sale's id and salesN, and whose SOP
                // number equals sopnumber. The sale must be among the user's approved sales,
                // otherwise the list is empty and the lookup below fails.
                var list = (salesForUser.SelectMany(saleis => soplinks, (saleis, links) => new { saleis, links })
                                    .Where(a => a.links.eDM_Sales_ID.Trim() == a.saleis.eDM_Sales_ID.Trim() && a.links.SOPNUMBE.Trim() == sopnumber.Trim() && a.links.eDM_Sales_ID.Trim() == salesN.Trim()
                                    )).Select(a => new { a.saleis, a.links.SOPNUMBE, Date = Convert.ToDateTime(a.links.DATE) }).ToList();

                // An empty match list makes FirstOrDefault null, and the outer catch reports the
                // error.
                companyId = list.FirstOrDefault().saleis.INTERID;
                custnmbr = list.FirstOrDefault().saleis.CUSTNMBR;
                var type = list.FirstOrDefault().saleis.DOCTYPE;

                try
                {
                    path = SOPReportCall.PrintReportLogic(sopnumber, companyId, type, user_id, false, _companyDetailUnitOfWork, _invoiceUnitOfWork, _salesUnitOfWork, ref pathscan);
                }
                catch (Exception ex)
                {
                    Logger.Error("emailPO PrintReportLogic error", ex);
                }
            }
            catch (Exception ex)
            {
                success = false;
                er = er + ex.Message + " " + path;
                Logger.Error("emailPO error", ex);
            }

            // Here the error text is replaced rather than appended, so an earlier exception
            // message is dropped when the path is empty.
            if (path.Trim() == string.Empty)
            {
                success = false;
                er = "Empty path";
            }
            else
            {
                // UserId must be set before emailPO on the shared handler, so that the send runs
                // for this user.
                _eMailsHandler.UserId = user_id;
                // The handler's result decides success, and it can add to the error text through
                // the reference.
                success = _eMailsHandler.emailPO(custnmbr, pathscan.Trim(), companyId, ref er);
            }

            var jsonData = new
            {
                success,
                error = er,
                Path = path
            };
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the per-column show/edit flags and labels for the line grid. Without a setup
        /// record, built-in defaults apply. Cost, category and project columns open only for
        /// document type 2, and a non-empty currency symbol adds the functional-total column.
        /// </summary>
        protected object GetFieldSettings(int document_type, string symb)
        {
            var SetupRecrde = _salesUnitOfWork.SalesSetupRepository.Get();

            var eng = CultureInfo.CurrentCulture.Name;
            object userdataSales;
            // Custom labels from the setup record are used when the showLang session flag is
            // "false" or the culture is en-GB. Otherwise the labels come from localized resource
            // strings. A missing showLang session value makes ToString throw.
            if (Session["showLang"].ToString().Trim() == "false" || eng.Trim() == "en-GB")
            {
                userdataSales = new
                {
                    editcost = document_type == 2,
                    editcategory = SetupRecrde == null ? document_type == 2 : (SetupRecrde.DisplayCostCategory && document_type == 2),
                    editcurrency = SetupRecrde == null ? false : SetupRecrde.DisplayCurrency,
                    editdescription = SetupRecrde == null ? true : SetupRecrde.DisplayDescription,
                    editglcode = SetupRecrde == null ? true : SetupRecrde.DisplayGLCode,
                    editglname = SetupRecrde == null ? false : SetupRecrde.DisplayGLDesc,
                    edititemnumber = SetupRecrde == null ? false : SetupRecrde.DisplayItemNumber,
                    editnotes = SetupRecrde == null ? true : SetupRecrde.DisplayComment,
                    editprojname = SetupRecrde == null ? document_type == 2 : (SetupRecrde.DisplayProjectName && document_type == 2),
                    editprojno = SetupRecrde == null ? document_type == 2 : (SetupRecrde.DisplayProjectNumber && document_type == 2),
                    editqty = SetupRecrde == null ? true : SetupRecrde.DisplayQuantity,
                    editsite = false,
                    edittotalcost = SetupRecrde == null ? true : SetupRecrde.DisplayTotalPrice,
                    editunitofm = SetupRecrde == null ? true : SetupRecrde.DisplayUnitOfMeasure,
                    editusercost = SetupRecrde == null ? true : SetupRecrde.DisplayUnitPrice,
                    edittaxamnt = SetupRecrde == null ? false : SetupRecrde.DisplayTaxAmount,
                    editcurren = symb != "",

                    labelcost = SetupRecrde == null ? "Cost Cat." : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelCostCategory),
                    labelcurren = SetupRecrde == null ? "Curr." : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelCurrency),
                    labeldesc = SetupRecrde == null ? "Item Desc." : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelDescription),
                    labelglcode = SetupRecrde == null ? "Account" : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelGLCode),
                    labelglname = SetupRecrde == null ? "Acct Desc." : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelGLDesc),
                    labelitemnumber = SetupRecrde == null ? "Item No." : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelItemNumber),
                    labelnotes = SetupRecrde == null ? "Item Cmmt." : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelComment),
                    labelprojname = SetupRecrde == null ? "Prj. Name" : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelProjectName),
                    labelprojno = SetupRecrde == null ? "Prj. No." : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelProjectNumber),
                    labelqty = SetupRecrde == null ? "Qty." : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelQuantity),
                    labelsite = SetupRecrde == null ? "Site" : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelSiteID),
                    labeltotalcost = (SetupRecrde == null ? "Total" : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelTotalPrice)) + (symb != "" ? "(" + symb.Trim() + ")" : ""),
                    labelunitofm = SetupRecrde == null ? "UofM" : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelUnitOfMeasure),
                    labelusercost = SetupRecrde == null ? "Cost" : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelUnitPrice),
                    labeltaxamnt = SetupRecrde == null ? "Tax Amnt" : RequisitionsManagement.Utils.StringHelper.GetSafeJSString(SetupRecrde.LabelTaxAmount),
                    labelcurren1 = symb != "" ? "Total Price(Func)" : "",
                };
            }
            else
            {
                userdataSales = new
                {
                    editcost = document_type == 2,
                    editcategory = SetupRecrde == null ? document_type == 2 : (SetupRecrde.DisplayCostCategory && document_type == 2),
                    editcurrency = SetupRecrde == null ? false : SetupRecrde.DisplayCurrency,
                    editdescription = SetupRecrde == null ? true : SetupRecrde.DisplayDescription,
                    editglcode = SetupRecrde == null ? true : SetupRecrde.DisplayGLCode,
                    editglname = SetupRecrde == null ? false : SetupRecrde.DisplayGLDesc,
                    edititemnumber = SetupRecrde == null ? false : SetupRecrde.DisplayItemNumber,
                    editnotes = SetupRecrde == null ? true : SetupRecrde.DisplayComment,
                    editprojname = SetupRecrde == null ? document_type == 2 : (SetupRecrde.DisplayProjectName && document_type == 2),
                    editprojno = SetupRecrde == null ? document_type == 2 : (SetupRecrde.DisplayProjectNumber && document_type == 2),
                    editqty = SetupRecrde == null ? true : SetupRecrde.DisplayQuantity,
                    editsite = SetupRecrde == null ? false : SetupRecrde.DisplaySiteID,
                    edittotalcost = SetupRecrde == null ? true : SetupRecrde.DisplayTotalPrice,
                    editunitofm = SetupRecrde == null ? true : SetupRecrde.DisplayUnitOfMeasure,
                    editusercost = SetupRecrde == null ? true : SetupRecrde.DisplayUnitPrice,
                    edittaxamnt = SetupRecrde == null ? false : SetupRecrde.DisplayTaxAmount,
                    editcurren = symb != "",

                    labelcost = SalesAdminStrings.CostCategory,
                    labelcurren = SalesAdminStrings.Currency,
                    labeldesc = SalesAdminStrings.ItemDescription,
                    labelglcode = SalesAdminStrings.GLCode,
                    labelglname = SalesAdminStrings.GLDescription,
                    labelitemnumber = SalesAdminStrings.ItemNumber,
                    labelnotes = SalesAdminStrings.ItemComment,
                    labelprojname = SalesAdminStrings.ProjectName,
                    labelprojno = SalesAdminStrings.ProjectNumber,
                    labelqty = SalesAdminStrings.Quantity,
                    labelsite = SalesAdminStrings.SiteID,
                    labeltotalcost = SalesAdminStrings.TotalCost + (symb != "" ? "(" + symb.Trim() + ")" : ""),
                    labelunitofm = SalesAdminStrings.UnitOfMeasure,
                    labelusercost = SalesAdminStrings.UnitCost,
                    labeltaxamnt = SalesAdminStrings.TaxAmount,
                    labelcurren1 = symb != "" ? "Total Price(Func)" : "",
                };
            }
            return userdataSales;
        }

        /// <summary>
        /// Fixed header-grid flags. Only unit cost and quantity depend on the mode: they are hidden
        /// when admin is "1".
        /// </summary>
        protected object GetFieldHdrSettings(string admin)
        {
            var userdataSales = new
            {
                editcurrency = false,
                editdescription = true,                
                editglcode = true,
                editglname = true,
                edititemnumber = true,
                editnotes = true,
                editprojname = true,
                editprojno = true,
                editsite = true,
                editusercost = (admin.Trim() != "1"),
                editqty = (admin.Trim() != "1"),
                edittaxamnt = true,
                edittotalcost = true
            };
            return userdataSales;
        }

        /// <summary>
        /// Returns "1" when the email action may show for a sale, "0" otherwise. When
        /// RestrictPOEmail is "true", only the last approver in the approvers list qualifies. With
        /// the restriction off, every user gets "1".
        /// </summary>
        public string geteMaillstSOP(string user, string id)
        {
            string ret;
            //Check if restriction Emailing applies
            if (_configurationManager.AppSettings.Get("RestrictPOEmail").Trim() == "true")
            {
                try
                {
                    var approvers = _salesUnitOfWork.SalesApprovalsRepository.GetApprovers(id).Select(s => s);
                    // LastOrDefault depends on the order GetApprovers returns. With no approvers
                    // it is null, this line throws, and the catch answers "0".
                    var lastApprover = approvers.LastOrDefault().Item2;
                    if (lastApprover.Trim() == user.Trim())
                    {
                        ret = "1";
                    }
                    else
                        ret = "0";
                }
                catch(Exception ex) {
                    // Every failure in the restricted check hides the email action instead of
                    // failing the grid request that called it.
                    Logger.Error("geteMaillstSOP error", ex);
                    ret = "0";
                }
            }
            else
                ret = "1";

            return ret;
        }
    }
}
