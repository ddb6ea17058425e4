/*
 * Runs the sales-approval screen for the logged-in user. It builds the page state, returns a paged
 * and sorted JSON grid of pending sales, and handles approve, reject and unmark actions on one
 * sale or on all of them, followed by submission. Every action reads the user id from
 * Session["user"] and changes flags on SalesApprovalsHeader_TEMP rows through the sales unit of
 * work, whose Save commits them. GetSales can narrow the grid with a saved query, adding Creator
 * and Approver conditions before the analytics component runs it. SubmitApprovals sends approval
 * e-mails, then pushes each ready sale, and either records an audit note or rolls the sale back
 * with error text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using System.Globalization;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModel;
using System.Reflection;
using RequisitionsManagement.Models.Interfaces.Repositories;
using mproveAnalytics;
using System.Linq.Expressions;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Duration 0 with NoStore keeps responses out of output and browser caches, so the grid and
    /// totals always show the flags that were just toggled.
    /// </summary>
    [OutputCache(Duration = 0, NoStore = true, VaryByParam = "*")]
    public class SalesApprovalsController : BaseController
    {
        /// <summary>
        /// General unit of work: user default company, the proxy logging table and process-error
        /// lookups go through it.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Its ConnectionString is reassigned per company in ApproveSales, so list headers are read
        /// from the database that matches the sale's INTERID.
        /// </summary>
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        /// <summary>
        /// Saved searches: header rows and detail rows, both keyed by user id and query name.
        /// </summary>
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        /// <summary>
        /// Source of approval rows, sales, sale lines and internal comments; its Save persists the
        /// flag updates made by the actions below.
        /// </summary>
        private readonly ISalesUnitOfWork _salesUnitOfWork;
        /// <summary>
        /// Shared handler whose UserId is set before each send, since the same instance serves
        /// every notification in a request.
        /// </summary>
        private readonly IEMailsHandler _eMailsHandler;

        /// <summary>
        /// Every unit of work and the e-mail handler is required. A null one fails construction
        /// with an ArgumentNullException wrapped in a ValriTixException.
        /// </summary>
        public SalesApprovalsController(IUnitOfWork unitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, ISalesUnitOfWork salesUnitOfWork, IEMailsHandler eMailsHandler, ILoggingService logger)
            : base(logger)
        {
            if (unitOfWork == null)
                throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("unitOfWork"));
            if (companyDetailUnitOfWork == null)
                throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));
            if (invoiceUnitOfWork == null)
                throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (salesUnitOfWork == null)
                throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("salesUnitOfWork"));
            if (queriesUnitOfWork == null)
                throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (eMailsHandler == null)
                throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("eMailsHandler"));

            _unitOfWork = unitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _eMailsHandler = eMailsHandler;
        }

        // GET: /SalesApprovals/

        public ViewResult Index()
        {
            // Requires an authenticated session; the trimmed id also builds the scratch query name
            // below.
            var user_id = Session["user"].ToString();
            // The scratch query is an underscore plus the trimmed user id, e.g. user "u1 " gives
            // "_u1".
            ViewBag.queryname = "_" + user_id.Trim();

            // Removes any leftover scratch query and its detail rows for this user before the page
            // renders.
            DeleteSearch(ViewBag.queryname);

            ViewBag.dpqty_default = 2;
            ViewBag.dpcurr_default = 2;

            var objsalesXI = _salesUnitOfWork.SalesSetupRepository.Get();
            // The mark-all buttons are hidden only when a setup row exists and ApproveAllActive is
            // not true; with no setup row they are shown.
            if (objsalesXI != null)
            {
                if (objsalesXI.ApproveAllActive == true)
                {
                    ViewBag.ShowMarkAllSalesButtons = 1;
                }
                else
                {
                    ViewBag.ShowMarkAllSalesButtons = 0;
                }
            }
            else
            {
                ViewBag.ShowMarkAllSalesButtons = 1;
            }
            // Sort settings
            try
            { ViewBag.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(user_id).Trim(); 
                var setup = (SalesUserSetup)_salesUnitOfWork.SalesUserSetupRepository.GetDefaults(user_id, ViewBag.usercmpn_id);
                // SORTTYPE 1 sorts by eDM_Sales_ID; every other value sorts by DOCDATE.
                ViewBag.SortOption = setup.SORTTYPE == 1 ? "eDM_Sales_ID" : "DOCDATE";
            }
            catch
            {
                ViewBag.SortOption = "eDM_Sales_ID";
            }

            return View();
        }



        /// <summary>
        /// Tells the rejection view, through ViewBag.amifirst, whether the current user is the
        /// first approver for the sale at the user's current position.
        /// </summary>
        public ViewResult Rejection(string sal)
        {
            var userid = (string)Session["user"];
            var salid = sal.Trim();
            ViewBag.user_id = userid;
            ViewBag.sales_id = salid;
            var approvers = _salesUnitOfWork.SalesApprovalsRepository.GetApprovers(salid).ToList();
            var mySales = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(userid).ToList();
            // currentPosition is the lowest ApprovalsOrder among this user's unprocessed pending
            // rows for the sale; Min throws when there are none.
            var currentPosition = mySales.Where(sals => sals.eDM_Sales_ID.Trim() == salid.Trim() && sals.USERID.Trim() == userid.Trim() && !sals.Processed).Select(sals => sals.ApprovalsOrder).Min();
            // Approver tuples hold the order in Item1 and the user id in Item2; me is the user's
            // entry at the current position.
            var me = approvers.Where(app => app.Item2.Trim() == userid.Trim() && app.Item1 == currentPosition).FirstOrDefault();
            // Any other approver with a smaller order counts as above, e.g. approvers (1,A),(2,B):
            // for B at 2 myAbove is A, giving amifirst 0, while A at 1 finds nobody and gets 1.
            var myAbove = approvers.Where(app => app.Item2.Trim() != userid.Trim() && app.Item1 < me.Item1).FirstOrDefault();
            if (myAbove== null)
            {
                ViewBag.amifirst = 1;
            }
            else
            {
                ViewBag.amifirst = 0;
            }
            return View();
        }



        /// <summary>
        /// Deletes the matching detail rows, then the matching query header, and commits both with
        /// one Save of the queries unit of work.
        /// </summary>
        private void DeleteSearch(string queryname)
        {
            var user_id = (string)Session["user"];
            // A null or empty name falls back to the same per-user scratch name Index builds.
            if (queryname == null || queryname == String.Empty) queryname = "_" + user_id.Trim();
            var lstSA = _queriesUnitOfWork.QueryDetailsRepository.Get(q => (q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim())).Select(q => q).ToList();
            // The list comes from ToList, so this block runs even when it is empty; then only the
            // header lookup and Save take place.
            if (lstSA != null)
            {
                foreach (var lsta in lstSA) { _queriesUnitOfWork.QueryDetailsRepository.Delete(lsta); }
                var lstSAM = _queriesUnitOfWork.QueryRepository.Get(q => (q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim())).Select(q => q).FirstOrDefault();
                if (lstSAM != null) { _queriesUnitOfWork.QueryRepository.Delete(lstSAM); }
                _queriesUnitOfWork.Save();
            }
            return;
        }

        /// <summary>
        /// Paging request: sidx names a ToApproveSalesViewModel property to sort by, sord gives the
        /// direction, page is 1-based and rows is the page size.
        /// </summary>
        [HttpPost]
        public ActionResult GetSales(string sidx, string sord, int page, int rows)
        {
            var user_id = (string)Session["user"];
            // The saved query to apply is named by the request's "query" value; a blank name
            // leaves queryResults null and the grid unfiltered.
            string queryname = Request.Params.Get("query");

            List<eDM_QuerySale> queryResults = null;

            if (queryname.Trim() != "")
            {
                string query = String.Empty;
                // Saved detail rows for this user and query name; the user filter is applied in
                // the repository call and again in memory.
                var qds = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim()).Where(qd => qd.QueryName.Trim() == queryname.Trim() && qd.USERID.Trim() == user_id.Trim()).ToList();
                var query2Edit = _queriesUnitOfWork.QueryRepository.Get(q => (q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim())).Select(q => q).FirstOrDefault();
                var qd1 = new eDMQueryDetails();
                qd1.USERID = user_id.Trim();
                var qd2 = new eDMQueryDetails();
                qd2.USERID = user_id.Trim();
                // Opening bracket row; qd3 and qd4 add Creator equals user and Approver equals
                // user conditions, the first linked with OR, and qd5 closes the bracket.
                qd2.QueryType = mProveQuery.QueryTypeShort("(");
                var qd3 = new eDMQueryDetails();
                qd3.USERID = user_id.Trim();
                qd3.FieldName = "Creator";
                qd3.FromString = user_id.Trim();
                qd3.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                qd3.QueryType = mProveQuery.QueryTypeShort("String");
                qd3.LinkOperation = mProveQuery.LinkOperationShort("OR");
                var qd4 = new eDMQueryDetails();
                qd4.USERID = user_id.Trim();
                qd4.FieldName = "Approver";
                qd4.FromString = user_id.Trim();
                qd4.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                qd4.QueryType = mProveQuery.QueryTypeShort("String");
                qd4.LinkOperation = mProveQuery.LinkOperationShort("AND");
                var qd5 = new eDMQueryDetails();
                qd5.USERID = user_id.Trim();
                qd5.QueryType = mProveQuery.QueryTypeShort(")");
                qd5.QueryOperation = mProveQuery.QueryOperationShort("AND");

                // The four built rows go after the saved ones, so the user's own conditions come
                // first and the bracketed creator/approver test follows.
                qds.Add(qd2);
                qds.Add(qd3);
                qds.Add(qd4);
                qds.Add(qd5);




                // Returns matching documents; CreateApprovedModel then keeps only pending sales
                // whose id appears among their Document_Number values.
                queryResults = _queriesUnitOfWork.Analytics.GetSalesQueryResults(qds, ref query);
            }

            IEnumerable<eDM_sp_GetMySalesResult> sales;
            List<ToApproveSalesViewModel> salstoshow;

            // A null queryResults means no filtering: all of the user's pending sales are loaded.
            CreateApprovedModel(user_id, queryResults, out sales, out salstoshow);

            // An unknown sidx gives null, so rowsToShow stays null and the JSON carries counts but
            // no rows.
            var propertyInfo = typeof(ToApproveSalesViewModel).GetProperty(sidx);

            // Counted before paging, so records and total describe the whole filtered set, not one
            // page.
            var count = sales.Count();
            // Dates in the grid use the current culture's short date pattern.
            string dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            Array rowsToShow = null;
            // i is captured by the lazy Select and increments for each projected row, skipped ones
            // included, so page 2 with rows 10 numbers its rows 10 to 19.
            int i = 0;
            // ATTCH and CMNTS are assigned inside the cell array; each assignment yields the value
            // placed in the cell.
            string ATTCH = string.Empty;
            string CMNTS = string.Empty;

            if (propertyInfo != null)
            {
                // Any sord other than exactly "desc", compared ordinally and so case-sensitively,
                // sorts ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                    rowsToShow = salstoshow.OrderBy(mySals => propertyInfo.GetValue(mySals, null)).Select(mySals => new { i = i++, cell = new[] { StringHelper.GetSafeJSString(mySals.eDM_Sales_ID), StringHelper.GetSafeJSString(mySals.Requestor), StringHelper.GetSafeJSString(mySals.COMPANYNAME), StringHelper.GetSafeJSString(mySals.CUSTNMBR), mySals.DOCDATE.ToString(dtFormat), StringHelper.GetSafeJSString(mySals.CURRENCY.Trim()), mySals.ACTNUMST.Trim(),mySals.ACTDESCR.Trim() , mySals.TotalPrice.ToString(), mySals.OrigTotPrice.ToString(), mySals.DECPLCUR.ToString(), ATTCH = mySals.ATTCH, CMNTS = mySals.CMNTS, mySals.Approved.ToString(), mySals.Rejected.ToString() } }).Skip((page - 1) * rows).Take(rows).ToArray();
                else
                    rowsToShow = salstoshow.OrderByDescending(mySals => propertyInfo.GetValue(mySals, null)).Select(mySals => new { i = i++, cell = new[] { StringHelper.GetSafeJSString(mySals.eDM_Sales_ID), StringHelper.GetSafeJSString(mySals.Requestor), StringHelper.GetSafeJSString(mySals.COMPANYNAME), StringHelper.GetSafeJSString(mySals.CUSTNMBR), mySals.DOCDATE.ToString(dtFormat), StringHelper.GetSafeJSString(mySals.CURRENCY.Trim()), mySals.ACTNUMST.Trim(), mySals.ACTDESCR.Trim(), mySals.TotalPrice.ToString(), mySals.OrigTotPrice.ToString(), mySals.DECPLCUR.ToString(), ATTCH = mySals.ATTCH, CMNTS = mySals.CMNTS, mySals.Approved.ToString(), mySals.Rejected.ToString() } }).Skip((page - 1) * rows).Take(rows).ToArray();
            }


            // total is the page count rounded up: 25 records at 10 rows gives Math.Ceiling(2.5) =
            // 3.
            var jsonResult = Json(new
            {
                total = (int)Math.Ceiling((double)count / rows),
                page = page,
                records = count,
                rows = rowsToShow
            }, JsonRequestBehavior.AllowGet);

            return jsonResult;
        }

        /// <summary>
        /// Loads the user's pending sales and, when queryResults is given, keeps those whose
        /// trimmed eDM_Sales_ID is among the trimmed Document_Number values; both outputs keep the
        /// same order.
        /// </summary>
        private void CreateApprovedModel(string user_id, List<eDM_QuerySale> queryResults, out IEnumerable<eDM_sp_GetMySalesResult> sales, out List<ToApproveSalesViewModel> salstoshow)
        {
            // The view model copies fields one-to-one, trimming company name, customer number and
            // PO number and casting DECPLCUR to decimal; those trimmed fields must not be null.
            sales = (
                    queryResults == null ?
                    _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSalesDirect(user_id).ToList() :
                    _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSalesDirect(user_id).Where(c => queryResults.Select(c1 => c1.Document_Number.Trim()).Contains(c.eDM_Sales_ID.Trim())).ToList()
                    ).ToList();
            // Into ToShow Model:
            salstoshow = sales.Select(sals => new ToApproveSalesViewModel
            {
                eDM_Sales_ID = sals.eDM_Sales_ID,
                Requestor = sals.Requestor,
                COMPANYNAME = sals.CMPNYNAM.Trim(),
                CUSTNMBR = sals.CUSTNMBR.Trim(),
                CUSTPONO = sals.CSTPONBR.Trim(),
                DOCDATE = sals.DOCDATE,
                CURRENCY = sals.CURNCYID,
                TotalPrice = sals.TotalPrice,
                OrigTotPrice = sals.ORSUBTOT,
                DECPLCUR = (decimal)sals.DECPLCUR,
                ATTCH = sals.ATTCH,
                CMNTS = sals.CMNTS,
                Approved = sals.Approved,
                Rejected = sals.Rejected,
                ACTNUMST=sals.ACTNUMST,
                ACTDESCR=sals.ACTDESCR

            }).ToList();

        }

        /// <summary>
        /// Toggles the user's approval on one sale, checks sale lines when a test submission
        /// reports nothing left unapproved, saves the row and logs proxy activity.
        /// </summary>
        [HttpPost]
        public ActionResult ApproveSales(string salesid)
        {
            var user_id = (string)Session["user"];

            //user history
            bool success = true;
            string message = string.Empty;
            try
            {
                // Only the current user's pending rows for this sale.
                var sales = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(user_id).Where(sals2 => sals2.eDM_Sales_ID.Trim() == salesid.Trim()).ToList();
                // A row is chosen only if it has both the first row's eDM_List_Order and the
                // smallest ORD overall; when those belong to different rows sal is null and the
                // later use of it lands in the outer catch.
                var sal = sales.Where(sals => sals.eDM_Sales_ID.Trim() == salesid.Trim() && sals.eDM_List_Order == sales.FirstOrDefault().eDM_List_Order && sals.ORD == sales.Min(x => x.ORD)).FirstOrDefault();
                var myListType = 0;
                var myLastApproverType = 0;
                
                // List-type lookups are best effort: any failure here is logged with "Continuing"
                // and the approval toggle still goes ahead.
                try
                {
                    // Switches the company-detail unit of work to the connection returned for the
                    // sale's INTERID before reading list headers.
                    _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(sal.INTERID);

                    var header = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(sal.eDM_List_ID).FirstOrDefault();
                    myListType = header.eDM_List_Type;

                    string approversList = sal.eDM_List_ID;

                    // List type 0: takes the first approval row of this sale at this list order or
                    // later; if it belongs to another list, that list header's type is read.
                    if (myListType == 0)
                    {
                        var lastList = _salesUnitOfWork.SalesApprovalsRepository.Get().Where(salapp => salapp.eDM_Sales_ID.Trim() == salesid.Trim() && salapp.eDM_List_Order >= sal.eDM_List_Order).FirstOrDefault();
                        if (approversList.Trim() != lastList.eDM_List_ID.Trim())
                        {
                            var headerl = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(lastList.eDM_List_ID).FirstOrDefault();
                            myLastApproverType = headerl.eDM_List_Type;
                        }
                        else myLastApproverType = myListType;
                    }
                    // List type 1: once no unapproved row remains in this list, the type of the
                    // next list (higher order, different id) is read; otherwise the type stays 1.
                    if (myListType == 1)
                    {
                        var pendingInList = _salesUnitOfWork.SalesApprovalsRepository.Get().Where(salapp => salapp.eDM_Sales_ID.Trim() == salesid.Trim() && salapp.eDM_List_ID.Trim() == sal.eDM_List_ID.Trim() && !salapp.Approved).ToList();
                        if (pendingInList.Count() == 0)
                        {
                            var nextList = _salesUnitOfWork.SalesApprovalsRepository.Get().Where(salapp => salapp.eDM_Sales_ID.Trim() == salesid.Trim() && salapp.eDM_List_Order > sal.eDM_List_Order && salapp.eDM_List_ID.Trim() != sal.eDM_List_ID.Trim()).FirstOrDefault();
                            var headerl = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(nextList.eDM_List_ID).FirstOrDefault();
                            myLastApproverType = headerl.eDM_List_Type;
                        }
                        else myLastApproverType = myListType;
                    }
                    // List type 2: looks up the next unprocessed row of another list with a higher
                    // ApprovalsOrder.
                    if (myListType == 2)
                    {
                        var nextList = _salesUnitOfWork.SalesApprovalsRepository.Get().Where(salapp => salapp.eDM_Sales_ID.Trim() == salesid.Trim() && salapp.ApprovalsOrder > sal.ApprovalsOrder && salapp.eDM_List_ID.Trim() != sal.eDM_List_ID.Trim() && !salapp.Processed).FirstOrDefault();
                        var headerl = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(nextList.eDM_List_ID).FirstOrDefault();
                        myLastApproverType = header.eDM_List_Type;
                    }
                }
                catch (Exception Ex)
                {
                    
                    Logger.Error("Continuing", Ex);
                }
                // Approval toggles: a second call on the same row clears it, and any reject mark
                // is cleared either way.
                sal.Approved = !sal.Approved;
                sal.Rejected = false;
                // Test submission for this sale; the first result's Unapproved count decides
                // whether the line checks run.
                var messages = _salesUnitOfWork.SalesApprovalsRepository.SubmitApprovalsTest(user_id.Trim(), salesid);

                // At zero unapproved the sale's lines are checked; a failure only adds its reason
                // to the message and sets success false, and the toggled flag is still saved
                // below.
                if (messages.FirstOrDefault().Unapproved == 0)
                {
                    var salW = sales.Where(sals => sals.eDM_Sales_ID.Trim() == salesid.Trim()).FirstOrDefault();

                    string errorMessage = string.Empty;
                    CheckPreconditions(salW, ref errorMessage);
                    if (errorMessage != string.Empty)
                    {
                        message = message + " " + errorMessage.Trim();
                        success = false;

                    }
                }
                _salesUnitOfWork.SalesApprovalsRepository.Update(sal);
                _salesUnitOfWork.Save();
                // When ProxLoginOp is 1 and the acting user differs from Session["orginalUser"],
                // the action is written to the proxy logging table with both ids and the sale's
                // INTERID.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    var gpId = _salesUnitOfWork.SalesRepository.GetByID(salesid).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(salesid, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), gpId, "Sal-SaleApproved");
                    }
                }

            }
            catch (Exception Ex)
            {
                success = false;
                message = Ex.Message;
                Logger.Error(Ex.Message, Ex);
            }

            // On an exception the message is replaced by the exception text and success is false.
            var result1 = new Tuple<bool, string>(success, message);

            return Json(result1, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Clears approval on the user's first pending row for the sale; if the row was rejected,
        /// the reject mark is cleared and eDM_Approval_Hold returns to 0.
        /// </summary>
        [HttpPost]
        public ActionResult RejectSalesUntick(string salesid)
        {
            var user_id = (string)Session["user"];
            bool success = true;
            string message = string.Empty;
            try
            {
                var sales = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(user_id).ToList();
                // Matches on sale id only and takes the first of the user's pending rows for it.
                var sal = sales.Where(sals => sals.eDM_Sales_ID.Trim() == salesid.Trim()).FirstOrDefault();
                if (sal.Rejected)
                {
                    sal.Rejected = false;
                    sal.eDM_Approval_Hold = (int)0;
                }
                sal.Approved = false;
                _salesUnitOfWork.SalesApprovalsRepository.Update(sal);
                _salesUnitOfWork.Save();
            }
            catch (Exception Ex)
            {
                success = false;
                message = Ex.Message;
                Logger.Error(Ex);
            }

            var result = new Tuple<bool, string>(success, message);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Marks the sale rejected with a hold mode, stores the comment as an internal note and
        /// clears approval, all committed by one Save.
        /// </summary>
        [HttpPost]
        public ActionResult RejectSales(string salesid, string rjctcmmnt, int rjctoptn)
        {
            var user_id = (string)Session["user"];
            string hld = "";
            bool success = true;
            string message = string.Empty;
            try
            {
                var sales = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(user_id).ToList();
                var sal = sales.Where(sals => sals.eDM_Sales_ID.Trim() == salesid.Trim()).FirstOrDefault();
                // rjctoptn 1 sets hold 1 (Place In Query), 2 sets hold 0 (Return To Req Creator),
                // and any other number, such as 3 or 0, sets hold 2 (Return To Previous Approver).
                if (rjctoptn == 1)
                {
                    sal.Rejected = true;
                    sal.eDM_Approval_Hold = 1; hld = "Place In Query";
                }
                else if (rjctoptn == 2)
                {
                    sal.Rejected = true;
                    sal.eDM_Approval_Hold = 0; hld = "Return To Req Creator";
                }
                else
                {
                    sal.Rejected = true;
                    sal.eDM_Approval_Hold = 2; hld = "Return To Previous Approver";
                }

                // The comment is stamped with local server time and the acting user; its Insert
                // and the row Update share the Save below.
                SalesInternalComment ic = new SalesInternalComment();
                ic.DateTimeEntered = DateTime.Now;
                ic.eDM_Sales_ID = salesid;
                ic.Note = rjctcmmnt;
                ic.USERID = user_id;
                _salesUnitOfWork.SalesInternalCommentsRepository.Insert(ic);

                sal.Approved = false;
                _salesUnitOfWork.SalesApprovalsRepository.Update(sal);
                _salesUnitOfWork.Save();
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    var gpId = _salesUnitOfWork.SalesRepository.GetByID(salesid).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        // The chosen option text is appended to the proxy log entry so the hold
                        // mode is recorded.
                        _unitOfWork.UserRepository.updateProxyLoggingTable(salesid.Trim(), Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), gpId, "Sal-RejectSale. Option: " + hld);
                    }
                }

            }
            catch (Exception Ex)
            {
                success = false;
                message = Ex.Message;
                Logger.Error(Ex);
            }

            var result = new Tuple<bool, string>(success, message);
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// Approves each of the user's pending rows whose sale passes the line checks; failing rows
        /// stay unchanged and passing ones are still saved, with one Save for all.
        /// </summary>
        [HttpPost]
        public ActionResult ApproveAll()
        {
            var user_id = (string)Session["user"];
            bool success = true;
            string message = string.Empty;
            try
            {

                var sales = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(user_id).ToList();


                foreach (var sal in sales)
                {
                    string errorMessage = string.Empty;
                    // Result is read from the message: empty means every line passed.
                    CheckPreconditions(sal, ref errorMessage);
                    if (errorMessage != string.Empty)
                    {
                        // Failures accumulate as " id:reason", e.g. two give " S1:No currency on a
                        // sales line. S2:missing item on a sales line."
                        message = message + " " + sal.eDM_Sales_ID + ":" + errorMessage.Trim();
                        success = false;
                    }
                    else
                    {
                        sal.Approved = true;
                        sal.Rejected = false;
                        _salesUnitOfWork.SalesApprovalsRepository.Update(sal);
                    }

                }


                _salesUnitOfWork.Save();

            }
            catch (Exception Ex)
            {
                success = false;
                message = Ex.Message;
                Logger.Error(Ex);
            }

            var result = new  Tuple<bool,string>(success, message);

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Finds the sale by trimmed id and checks its lines in order, stopping at the first
        /// failing line and leaving that line's reason in message.
        /// </summary>
        private bool CheckPreconditions(SalesApprovalsHeader_TEMP salapp, ref string message)
        {
            var sal = _salesUnitOfWork.SalesRepository.Get(r => (r.eDM_Sales_ID.Trim() == salapp.eDM_Sales_ID.Trim())).FirstOrDefault();
            foreach (var salline in sal.SaleLines)
            {
                if (!CheckLinePreconditions(salline, ref message)) return false;
            }
            return true;
        }
        /// <summary>
        /// Checks run in order: currency, item number, nonzero GL account index, then cost category
        /// only when a project number is set; the first failure decides the message.
        /// </summary>
        private bool CheckLinePreconditions(SaleLine sl, ref string message)
        {
            if (sl.CURNCYID == string.Empty) { message = "No currency on a sales line."; return false; }
            if (sl.ITEMNMBR == string.Empty) { message = "missing item on a sales line."; return false; }
            if (sl.ACTINDX == 0) { message = "missing GL code on a sales line."; return false; }
            if (sl.PAPROJNUMBER != string.Empty)
            {
                if (sl.PACOSTCATID == string.Empty) { message = "missing cost category id on a sales line."; return false; }
            }
            // A passing line resets message, so after all lines pass the caller finds it empty.
            message = string.Empty;
            return true;
        }

        /// <summary>
        /// Clears approve and reject marks on every pending row of the user and commits once;
        /// eDM_Approval_Hold values are left as they are.
        /// </summary>
        [HttpPost]
        public ActionResult UnmarkAll()
        {
            var user_id = (string)Session["user"];
            bool success = true;
            string message = string.Empty;
            try
            {
                var sales = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(user_id);
                foreach (var sal in sales)
                {
                    sal.Approved = false;
                    sal.Rejected = false;
                    _salesUnitOfWork.SalesApprovalsRepository.Update(sal);
                }
                _salesUnitOfWork.Save();

            }
            catch (Exception Ex)
            {
                success = false;
                message = Ex.Message;
                Logger.Error(Ex);
            }
            var result = new Tuple<bool, string>(success, message);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
        
        [HttpPost]
        public ActionResult SubmitApprovals()
        {
            var user_id = (string)Session["user"];
            bool success = true;
            string message = string.Empty;
            string messageemails = string.Empty;
            try
            {
                // Runs before the submission so the e-mails below start from the state
                // preEmaildelete leaves for this user.
                _salesUnitOfWork.SalesRepository.preEmaildelete(user_id);

                //send emails first
                var messages = _salesUnitOfWork.SalesApprovalsRepository.SubmitApprovals(user_id.Trim()).ToList();
                // Each submission result row goes to the e-mail handler; send failures are logged
                // and their text collected in messageemails instead of thrown.
                HandleNotifications(messages, ref messageemails);
                _eMailsHandler.UserId = user_id;
                // Any text reported while notifying next approvers marks the call unsuccessful;
                // messageemails is appended afterwards without changing success.
                _eMailsHandler.sendEmailsNextApproversSales(ref message);
                if (message.Trim()!= "")
                { success = false; }
                message = message + messageemails;

                // Each sale now ready is pushed in turn; a recorded process error on one sale does
                // not stop the remaining ones.
                var sales = _salesUnitOfWork.SalesApprovalsRepository.GetReadyForGPSales(user_id);
                foreach (var sal in sales)
                {
                    var pms = _salesUnitOfWork.SalesApprovalsRepository.PushSaleToGP(sal.eDM_Sales_ID.Trim()).ToList();
                    // The push outcome is judged by process errors recorded for the sale under
                    // type "Sale", not by the push call's own return.
                    var errors = _unitOfWork.ProcessErrorsRepository.getErrors(sal.eDM_Sales_ID.Trim(), "Sale").ToList();
                    var error = errors.FirstOrDefault();
                    // No error rows: the sale gets the processed audit note and the processed
                    // e-mail.
                    if (errors.Count() == 0)
                    {
                        //processed
                        //add to audit feed
                        InsertAuditTrail(sal.eDM_Sales_ID.Trim(), user_id.Trim());
                        //send email
                        _eMailsHandler.UserId = user_id;
                        messageemails = string.Empty;
                        _eMailsHandler.OnProcessSale(sal.eDM_Sales_ID.Trim(), ref messageemails);
                        message = message + messageemails;
                    }
                    else
                    {
                        message = message + "There was an error processing a Sale. The Administrator has already been notified. Please wait for instructions. ";
                        //error
                        string problems = "";
                        // Concatenates the trimmed Item2 text of every error row; rows with blank
                        // text add nothing.
                        foreach (var problem in errors)
                        {
                            problems = problems + (problem != null && problem.Item2 != null && problem.Item2.Trim() != string.Empty ? problem.Item2.Trim() : string.Empty);
                        }
                        // When all error texts are blank the sale is still audited and announced
                        // as processed, although the generic error sentence was already added to
                        // the message.
                        if (problems.Trim() == string.Empty)
                        {
                            InsertAuditTrail(sal.eDM_Sales_ID.Trim(), user_id.Trim());
                            _eMailsHandler.UserId = user_id;
                            messageemails = string.Empty;
                            _eMailsHandler.OnProcessSale(sal.eDM_Sales_ID.Trim(), ref messageemails);
                            message = message + messageemails;
                        }
                        else
                        {
                            // With real error text, the text is shown, an error notification is
                            // sent (its failures only logged), the whole message is stored as an
                            // audit comment and the sale is moved back to its last status.
                            message = message + problems;
                            try
                            { _eMailsHandler.UserId = user_id; _eMailsHandler.OnNotifyError(sal.eDM_Sales_ID.Trim(), error != null ? error.Item2.Trim() : string.Empty, Models.EmailSetupType.SalesApprovalRequired); }
                            catch (Exception e) { Logger.Error("Error sending email", e); }
                            _salesUnitOfWork.SalesInternalCommentsRepository.InsertAuditTrail(sal.eDM_Sales_ID.Trim(), message, user_id.Trim());
                            success = false;

                            var message2 = _salesUnitOfWork.SalesApprovalsRepository.ChangeSalesToLastStatus(sal.eDM_Sales_ID.Trim(), user_id.Trim());
                            if (message2 != string.Empty) message = message + " - " + message2.Trim();

                            // If the accumulated message mentions an invalid tax schedule ID,
                            // taxes are recalculated and saved line by line, then for the sale
                            // itself, and the user is asked to resubmit.
                            if (message.Contains("Invalid tax schedule ID"))
                            {
                                var intid = _salesUnitOfWork.SalesRepository.GetByID(sal.eDM_Sales_ID).INTERID;
                                var lines=_salesUnitOfWork.SalesLineRepository.GetSalesLines(sal.eDM_Sales_ID);
                                foreach (var line in lines)
                                {
                                    _salesUnitOfWork.SalesLineRepository.CalculateTaxes(line);
                                    _salesUnitOfWork.Save();
                                }
                                _salesUnitOfWork.SalesRepository.CalculateTaxes(sal.eDM_Sales_ID);
                                message = message + " The system has tried to amend the tax data. Please try again and resubmit.";
                            }

                            _salesUnitOfWork.Save();

                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                // An exception replaces the whole message, dropping notes gathered for sales
                // already handled in this call.
                success = false;
                message = Ex.Message;
                Logger.Error(Ex);
            }
            var result = new Tuple<bool, string>(success, message);
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sends one notification per result row; each send's exception is logged and the loop
        /// continues, while errors collects the handler's own report text.
        /// </summary>
        private void HandleNotifications(IEnumerable<eDM_sp_SubmitApprovalsSelectionSalesResult> messages, ref string errors)
        {
            var user_id = (string)Session["user"];
            try
            {
                if (messages.Count() > 0)
                {
                    foreach (var message in messages)
                    {
                        try
                        { _eMailsHandler.UserId = user_id; _eMailsHandler.SendMessage(message, ref errors); }
                        catch (Exception e)
                        {
                            Logger.Error("HandleNotifications Continuing", e);
                        }
                    }
                }
            }
            catch (Exception Ex)
            {
                Logger.Error(Ex);
            }
        }

        /// <summary>
        /// Fixed audit note written once a sale has been processed.
        /// </summary>
        private void InsertAuditTrail(string sSalesID, string sUserId)
        {
            _salesUnitOfWork.SalesInternalCommentsRepository.InsertAuditTrail(sSalesID, "Sale processed into GP.", sUserId);
        }

        /// <summary>
        /// Sums TotalPrice over the user's visible, unprocessed rows, once for those marked
        /// approved and once for those marked rejected; a failure leaves both sums at 0 and sets
        /// success false.
        /// </summary>
        [HttpPost]
        public ActionResult GetTotals()
        {
            var user_id = (string)Session["user"];
            bool success = true;
            string message = string.Empty;
            decimal sumTotValue = 0;
            decimal sumOTotValue = 0;
            try
            {
                sumTotValue = _salesUnitOfWork.SalesApprovalsRepository.Get().Where(salapp => salapp.USERID.Trim() == user_id.Trim() && !salapp.Processed && salapp.Approved && salapp.Visible).Select(salapp => salapp.TotalPrice).Sum();
                sumOTotValue = _salesUnitOfWork.SalesApprovalsRepository.Get().Where(salapp => salapp.USERID.Trim() == user_id.Trim() && !salapp.Processed && salapp.Rejected && salapp.Visible).Select(salapp => salapp.TotalPrice).Sum();
            }
            catch (Exception Ex)
            {
                success = false;
                message = Ex.Message;
                Logger.Error(Ex);
            }

            var result = new Tuple<bool, string, string, string>(success, message, sumTotValue.ToString(), sumOTotValue.ToString());

            var jsonResult = Json(result, JsonRequestBehavior.AllowGet);
            return jsonResult;
        }

        //from multi approval, helper from approval control
        [HttpPost]
        public ActionResult setApproversSubmit()
        {
            // Toggles approval on the user's pending row for ssalid but saves it only when a later
            // row from another list already has eDM_Approval_Hold 1; otherwise nothing is stored
            // and the client is told no next approver is marked.
            ViewBag.user_id = Session["user"].ToString().Trim();
            // A missing ssalid becomes empty, which matches no row, so the later use of sal fails
            // into the catch.
            var salid = Request.Params.Get("ssalid") != null ? Request.Params.Get("ssalid").Trim() : string.Empty;
            bool success = true;
            string message = string.Empty;
            string listID = string.Empty;
            int listOrder = 0;
            try
            {
                List<SalesApprovalsHeader_TEMP> sales = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(ViewBag.user_id);
                var sal = sales.Where(sals => sals.eDM_Sales_ID.Trim() == salid.Trim()).FirstOrDefault();
                // The toggle is only in memory until the Update below, which runs only when a
                // marked next approver exists.
                sal.Approved = !sal.Approved;
                sal.Rejected = false;
                listID = sal.eDM_List_ID.Trim();
                listOrder = sal.ApprovalsOrder;
                IEnumerable<eDM_sp_SubmitApprovalsSelectionSalesTestResult> messages = _salesUnitOfWork.SalesApprovalsRepository.SubmitApprovalsTest(ViewBag.user_id, salid);
                // Same line checks as ApproveSales; a failure adds its reason, but whether the row
                // is saved depends only on target.
                if (messages.FirstOrDefault().Unapproved == 0)
                {
                    var salW = sales.Where(sals => sals.eDM_Sales_ID.Trim() == salid.Trim()).FirstOrDefault();
                    string errorMessage = string.Empty;
                    CheckPreconditions(salW, ref errorMessage);
                    if (errorMessage != string.Empty)
                    {
                        message = message + " " + errorMessage.Trim();
                        success = false;

                    }

                }
                // Rows of this sale in a different list, later than the user's ApprovalsOrder and
                // with hold 1; e.g. the user's row at order 2 in list L1 and a row at order 3 in
                // L2 with hold 1 allow the save.
                var target = _salesUnitOfWork.SalesApprovalsRepository.Get().Where(sals => sals.eDM_Sales_ID.Trim() == salid.Trim() && sals.eDM_List_ID.Trim() != listID.Trim() && sals.ApprovalsOrder > listOrder && sals.eDM_Approval_Hold == 1);
                if (target.Count() > 0)
                {
                    _salesUnitOfWork.SalesApprovalsRepository.Update(sal);
                    _salesUnitOfWork.Save();
                }
                else
                {
                    message = message + " No next approver is marked.";
                    success = false;
                }
            }
            catch (Exception Ex)
            {
                success = false;
                message = Ex.Message;
                Logger.Error(Ex);
            }
            var result = new Tuple<bool, string>(success, message);
            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
