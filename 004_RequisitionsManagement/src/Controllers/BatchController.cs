/*
 * Handles the batch-approval screen and its AJAX calls. Index reads the invoice setup to choose
 * which mark buttons and how many grid rows to show. getBatches joins the user's batch list with
 * the company list, sorts it by a property chosen by name, and returns one page as jqGrid-style
 * JSON. GetTotals returns two totals per user. ApproveBatch, ApproveAll and UnmarkAll each build a
 * list of eDMQueryDetails criteria, turn it into a where clause through the queries unit of work,
 * and pass that clause to setApprovalAll with a numeric action code.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using ValriTix.Shared.Interfaces;
using mproveAnalytics;
using RequisitionsManagement.Filters;
using RequisitionsManagement.Models.DAL;
using System.Collections;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Utils;
using ValriTix.Shared;
using RequisitionsManagement.ViewModel;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Controller over three units of work, each checked for null once in the constructor and
    /// read-only afterwards; the logger comes from BaseController through base(logger).
    /// </summary>
    public class BatchController : BaseController
    {
        /// <summary>
        /// Used only for the company list that supplies company names in CreateApprovedModel.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Source of the invoice setup, the batch list, the totals and the setApprovalAll update.
        /// </summary>
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        /// <summary>
        /// Used only to turn criteria lists into where clauses through Analytics.GetWhereClause.
        /// </summary>
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="unitOfWork"></param>
        /// <param name="invoiceUnitOfWork"></param>
        /// <param name="queriesUnitOfWork"></param>
        /// <param name="logger"></param>
        public BatchController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, ILoggingService logger)
            : base(logger)
        {
            // Each missing dependency fails construction with an ArgumentNullException named after
            // the parameter, wrapped in a ValriTixException.
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));

            if (invoiceUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));

            if (queriesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));

            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;

        }

        /// <summary>
        /// Batches screen
        /// </summary>
        /// <returns></returns>
        public ActionResult Index()
        {
            // Defaults that hold when no setup row exists or eDM_DefaultScreen is not positive: no
            // "approve first" buttons and a 10-row grid.
            ViewBag.ShowMarkFirstButtons = 0;
            ViewBag.NoRows = 10;

            // ShowMarkAllButtons follows the eDM_ApproveAllActive flag when a setup row exists.
            InvoiceSetup invMailInvoiceSetup = _invoiceUnitOfWork.InvoiceSetupRepository.Get();
            if (invMailInvoiceSetup != null)
            {
                if (invMailInvoiceSetup.eDM_ApproveAllActive)
                {
                    ViewBag.ShowMarkAllButtons = 1;
                }
                else
                {
                    ViewBag.ShowMarkAllButtons = 0;
                };

                // A positive eDM_DefaultScreen turns on the "approve first" buttons and scales by
                // ten; for example 5 gives the label "Approve First 50" (the trimmed text "5"
                // followed by "0") and NoRows 50, so the label and the row count agree.
                if (invMailInvoiceSetup.eDM_DefaultScreen > 0)
                {
                    ViewBag.ShowMarkFirstButtons = 1;
                    ViewBag.MarkLabel = "Approve First " + invMailInvoiceSetup.eDM_DefaultScreen.ToString().Trim() + "0";
                    ViewBag.NoRows = invMailInvoiceSetup.eDM_DefaultScreen * 10;
                }
            }
            else
            {
                // With no setup row the mark-all buttons are shown and the other defaults from the
                // start of the method are kept.
                ViewBag.ShowMarkAllButtons = 1;
            }

            return View();

        }

        /// <summary>
        /// Get batches for the To Sign Invoices screen
        /// </summary>
        /// <param name="sidx">sort by</param>
        /// <param name="sord">sort direction</param>
        /// <param name="page">Page</param>
        /// <param name="rows">Number of rows</param>
        /// <returns></returns>
        [HttpPost, SessionExpireFilter]
        public ActionResult getBatches(string sidx, string sord, int page, int rows)
        {
            // Requires a "user" entry in session, as the SessionExpireFilter on this action
            // implies; the trimmed value is the user id passed to the repository.
            string user_id = Session["user"].ToString().Trim();

            // An absent slctCall parameter becomes "0"; the value is only stored in ViewBag and
            // does not change the query.
            string sCaller = (Request.Params.Get("slctCall") != null ? Request.Params.Get("slctCall").Trim() : "0");
            ViewBag.caller = sCaller;

            IEnumerable<eDM_Batch_Count_procResult> batch;
            List<ToApproveBatchViewModel> btchstoshow;
            // Fills btchstoshow with one view model per batch whose company is found; only that
            // list is paged below.
            CreateApprovedModel(user_id, sCaller, out batch, out btchstoshow);

            // The grid column "applabel" is sorted through the property named eDM_AppName; every
            // other sidx is used as a ToApproveBatchViewModel property name as it stands,
            // case-sensitively.
            if (sidx == "applabel")
                sidx = "eDM_AppName";

            // Null when the view model has no public property of that name.
            var propertyInfo = typeof(ToApproveBatchViewModel).GetProperty(sidx);

            // Counted before paging, so records and total describe the whole list, not the current
            // page.
            int totalRecords = btchstoshow.Count();
            var dest = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            Array jsonData = null;
            int i = 0;

            string outProvider = string.Empty, outString = string.Empty, outStringErrorDesc = string.Empty;

            // When no property matched, rows is sent as null while total and records still
            // describe the full list.
            if (propertyInfo != null)
            {
                // Ordinal, case-sensitive test: only the exact text "desc" sorts descending;
                // "DESC", an empty string or null sort ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    // Select runs lazily before Skip, so i also counts the skipped rows; with rows
                    // 10 and page 2, the first row sent gets i = 10. Each cell holds the escaped
                    // ID, batch number and source, the amount in "n2" format for the current
                    // culture, the batch total, company id, company name, EDMAPR and EDMREJ, in
                    // the column order the grid expects.
                    jsonData = btchstoshow.OrderBy(myInvs => propertyInfo.GetValue(myInvs, null)).Select(myInvs => new
                    {
                        i = i++,
                        cell = new[]
                        {
                            StringHelper.GetSafeJSStringINV(myInvs.ID),
                            StringHelper.GetSafeJSString(myInvs.BACHNUMB), StringHelper.GetSafeJSString(myInvs.BCHSOURC),
                            myInvs.DOCAMNT.ToString("n2"), myInvs.TOTALBACH.ToString(),myInvs.Company,myInvs.CompanyName,myInvs.EDMAPR,myInvs.EDMREJ
                        }
                    })
                        .Skip((page - 1) * rows)
                        .Take(rows)
                        .ToArray();
                }
                else
                {
                    jsonData = btchstoshow.OrderByDescending(myInvs => propertyInfo.GetValue(myInvs, null)).Select(myInvs => new
                    {
                        i = i++,
                        cell = new[]
                        {
                            StringHelper.GetSafeJSStringINV(myInvs.ID),
                            StringHelper.GetSafeJSString(myInvs.BACHNUMB), StringHelper.GetSafeJSString(myInvs.BCHSOURC),
                            myInvs.DOCAMNT.ToString("n2"), myInvs.TOTALBACH.ToString(),myInvs.Company,myInvs.CompanyName,myInvs.EDMAPR,myInvs.EDMREJ
                        }
                    })
                        .Skip((page - 1) * rows)
                        .Take(rows)
                        .ToArray();
                }
            }

            // Rounds up so that a partial last page counts; 25 records at 10 rows gives
            // Math.Ceiling(2.5) = 3 pages.
            var totalPages = (int)Math.Ceiling((double)totalRecords / (double)rows);
            var o = new
            {
                total = totalPages,
                page,
                records = totalRecords,
                rows = jsonData
            };

            // Sent as { total, page, records, rows }, the paging shape the grid reads.
            return Json(o, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Loads the user's batches with getBatchList(user_id, 0) and pairs them with company rows;
        /// both the raw batch list and the view models are handed back through out parameters.
        /// </summary>
        private void CreateApprovedModel(string user_id, string sCaller, out IEnumerable<eDM_Batch_Count_procResult> batch, out List<ToApproveBatchViewModel> btchstoshow)
        {
            batch = _invoiceUnitOfWork.InvoiceRepository.getBatchList(user_id, 0);

            var companies = _unitOfWork.CompanyRepository.GetCompanies();
            // Behaves as an inner join on trimmed INTERID: a batch with no matching company is
            // dropped, and a company id listed twice yields the batch twice. DOCAMNT.Value and
            // TOTALBACH.Value throw InvalidOperationException if either nullable is empty.
            btchstoshow = (from invs in batch
                           from comp in companies
                           where comp.INTERID.Trim() == invs.INTERID.Trim()
                           select new ToApproveBatchViewModel()
                               {
                                   // The row key is "batch_source_company" built from trimmed
                                   // values, for example "B1_SRC_ABC", then passed through
                                   // GetSafeJSStringBTCH.
                                   ID = StringHelper.GetSafeJSStringBTCH(invs.BACHNUMB.Trim() + "_" + invs.BCHSOURC.Trim() + "_" + invs.INTERID.Trim()),
                                   BACHNUMB = invs.BACHNUMB,
                                   BCHSOURC = invs.BCHSOURC,
                                   DOCAMNT = invs.DOCAMNT.Value,
                                   TOTALBACH = invs.TOTALBACH.Value,
                                   EDMAPR = invs.EDMAPR,
                                   EDMREJ = invs.EDMREJ,
                                   Company = invs.INTERID,
                                   CompanyName = comp.CMPNYNAM

                               }).ToList();
        }

        /// <summary>
        /// Get a selected totals to approve/reject
        /// </summary>
        /// <returns>TotalView</returns>
        [HttpPost]
        public ActionResult GetTotals()
        {
            // The user id sits in ViewBag here and is read back from it for both repository calls.
            ViewBag.user_id = Session["user"].ToString().Trim();

            bool webMethod = true;
            string err = string.Empty;
            decimal ret = 0, ret2 = 0;
            try
            {
                // Codes 1 and 2 select the two totals; if the second call throws, ret keeps the
                // value from the first and ret2 stays 0.
                ret = _invoiceUnitOfWork.InvoiceRepository.getAppRej(ViewBag.user_id, 1);
                ret2 = _invoiceUnitOfWork.InvoiceRepository.getAppRej(ViewBag.user_id, 2);
            }
            catch (Exception ex)
            {
                // Errors reach the client as webmethod false plus the exception message, and are
                // logged as well.
                webMethod = false;
                err = ex.Message;

                Logger.Error("GetTotals error", ex);
            }

            // Both totals are sent as strings produced by decimal.ToString in the current culture.
            var o = new { webmethod = webMethod, err, ret = ret.ToString(), ret2 = ret2.ToString() };
            return Json(o, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Approve a batch
        /// </summary>
        /// <returns>True or fales</returns>
        [HttpPost]
        public ActionResult ApproveBatch()
        {
            // Reads the batch key and the approve flag from the posted parameters; any that is
            // absent becomes an empty string.
            string user_id = Session["user"].ToString().Trim();

            // An empty batch number skips building the criteria and makes the second block below
            // report "Failed to mark invoices." without calling the repository.
            string batchNumber = (Request.Params.Get("slctBatch") != null ? Request.Params.Get("slctBatch").Trim() : "");
            string batchSource = (Request.Params.Get("btchsource") != null ? Request.Params.Get("btchsource").Trim() : "");

            // Compared against "0" below to choose the action code.
            string slctApp = (Request.Params.Get("slctApp") != null ? Request.Params.Get("slctApp").Trim() : "");

            string outQuery = "";

            string sCaller = (Request.Params.Get("slctCall") != null ? Request.Params.Get("slctCall").Trim() : "0");
            ViewBag.caller = sCaller;

            List<eDM_QueryInvoiceToApprove> invToApprov = null;

            // The criteria become, in list order: Approver = user, AND Batch_Number = number, AND
            // Batch_Source = source, then a bracketed group holding Document_Status = "In
            // Progress".
            if (batchNumber.Trim() != "")
            {
                string outProvider = string.Empty;

                // The first line carries no LinkOperation, unlike the Approver line in ApproveAll
                // and UnmarkAll.
                List<eDMQueryDetails> eDMQueryDetailList = new List<eDMQueryDetails>();
                eDMQueryDetails eDMQueryLines = new eDMQueryDetails();
                eDMQueryLines.USERID = user_id.Trim();
                eDMQueryLines.FieldName = "Approver";
                eDMQueryLines.FromString = user_id.Trim();
                eDMQueryLines.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                eDMQueryLines.QueryType = mProveQuery.QueryTypeShort("String");

                eDMQueryDetailList.Add(eDMQueryLines);


                // Batch number and source are compared with Equals on the trimmed posted text.
                eDMQueryDetails eDMQueryLines2 = new eDMQueryDetails();
                eDMQueryLines2.USERID = user_id.Trim();
                eDMQueryLines2.FieldName = "Batch_Number";
                eDMQueryLines2.FromString = batchNumber.Trim();
                eDMQueryLines2.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                eDMQueryLines2.QueryType = mProveQuery.QueryTypeShort("String");
                eDMQueryLines2.LinkOperation = mProveQuery.LinkOperationShort("AND");

                eDMQueryDetailList.Add(eDMQueryLines2);

                eDMQueryDetails eDMQueryLines3 = new eDMQueryDetails();
                eDMQueryLines3.USERID = user_id.Trim();
                eDMQueryLines3.FieldName = "Batch_Source";
                eDMQueryLines3.FromString = batchSource.Trim();
                eDMQueryLines3.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                eDMQueryLines3.QueryType = mProveQuery.QueryTypeShort("String");
                eDMQueryLines3.LinkOperation = mProveQuery.LinkOperationShort("AND");

                eDMQueryDetailList.Add(eDMQueryLines3);

                eDMQueryDetails eDMQueryLines4 = new eDMQueryDetails();
                eDMQueryLines4.USERID = user_id.Trim();
                eDMQueryLines4.QueryType = mProveQuery.QueryTypeShort("(");

                eDMQueryDetails eDMQueryLines5 = new eDMQueryDetails();
                eDMQueryLines5.USERID = user_id.Trim();
                eDMQueryLines5.FieldName = "Document_Status";
                eDMQueryLines5.FromString = "In Progress";
                eDMQueryLines5.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                eDMQueryLines5.QueryType = mProveQuery.QueryTypeShort("String");
                eDMQueryLines5.LinkOperation = mProveQuery.LinkOperationShort("AND");

                eDMQueryDetails eDMQueryLines6 = new eDMQueryDetails();
                eDMQueryLines6.USERID = user_id.Trim();
                eDMQueryLines6.QueryType = mProveQuery.QueryTypeShort(")");
                eDMQueryLines6.QueryOperation = mProveQuery.QueryOperationShort("AND");

                eDMQueryDetailList.Add(eDMQueryLines4);
                eDMQueryDetailList.Add(eDMQueryLines5);
                eDMQueryDetailList.Add(eDMQueryLines6);


                eDMQueryLines.USERID = user_id.Trim();

                try
                {
                    // Exceptions are logged rather than returned; outQuery then keeps its initial
                    // empty value.
                    outQuery = _queriesUnitOfWork.Analytics.GetWhereClause(eDMQueryDetailList,ref outProvider);
                }
                catch (Exception ex)
                {
                    Logger.Error("ApproveBatch error", ex);
                }
            }

            // webmethod starts true and is turned to false only by the branches below that set
            // err.
            bool webMethod = true;
            string err = string.Empty;
            try
            {
                if (batchNumber.Trim() != "")
                {
                    // A slctApp of "0" selects code 3; any other value, including an absent
                    // parameter, selects code 1, the same code ApproveAll uses.
                    short approvalType = 1;
                    if (slctApp.Trim() == "0")
                        approvalType = 3;

                    var outSuccess = _invoiceUnitOfWork.InvoiceRepository.setApprovalAll(user_id, approvalType, outQuery);
                    if (outSuccess)
                    {
                        webMethod = false;
                        err = "Failed to mark invoices.";
                    }
                }
                else
                {
                    webMethod = false;
                    err = "Failed to mark invoices.";
                }
            }
            catch (Exception ex)
            {
                webMethod = false;

                err += ex.Message;

                Logger.Error("ApproveBatch error", ex);
            }

            // The client reads { webmethod, err } from each of the three marking actions.
            var modelReturn = new { webmethod = webMethod, err };
            return Json(modelReturn, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Approve all invoices in batches
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult ApproveAll()
        {
            // Marks every matching invoice of the current user rather than one batch, using the
            // same two-stage pattern of building a where clause and then calling setApprovalAll.
            string user_id = Session["user"].ToString().Trim();

            string outQuery = "";

            string sCaller = (Request.Params.Get("slctCall") != null ? Request.Params.Get("slctCall").Trim() : "0");
            ViewBag.caller = sCaller;

            string outProvider = string.Empty;

            // Criteria: Approver = user, then a bracketed group holding Document_Status = "In
            // Progress"; unlike ApproveBatch there is no batch number or source filter.
            List<eDMQueryDetails> lstDetails = new List<eDMQueryDetails>();
            eDMQueryDetails eDMQueryLines = new eDMQueryDetails();
            eDMQueryLines.USERID = user_id.Trim();
            eDMQueryLines.FieldName = "Approver";
            eDMQueryLines.FromString = user_id.Trim();
            eDMQueryLines.QueryOperation = mProveQuery.QueryOperationShort("Equals");
            eDMQueryLines.QueryType = mProveQuery.QueryTypeShort("String");
            eDMQueryLines.LinkOperation = mProveQuery.LinkOperationShort("AND");

            lstDetails.Add(eDMQueryLines);

            // The "(" and ")" lines carry no field and only bracket the status condition.
            eDMQueryDetails eDMQueryLines2 = new eDMQueryDetails();
            eDMQueryLines2.USERID = user_id.Trim();
            eDMQueryLines2.QueryType = mProveQuery.QueryTypeShort("(");

            lstDetails.Add(eDMQueryLines2);

            eDMQueryDetails eDMQueryLines3 = new eDMQueryDetails();
            eDMQueryLines3.USERID = user_id.Trim();
            eDMQueryLines3.FieldName = "Document_Status";
            eDMQueryLines3.FromString = "In Progress";
            eDMQueryLines3.QueryOperation = mProveQuery.QueryOperationShort("Equals");
            eDMQueryLines3.QueryType = mProveQuery.QueryTypeShort("String");
            eDMQueryLines3.LinkOperation = mProveQuery.LinkOperationShort("AND");

            lstDetails.Add(eDMQueryLines3);

            eDMQueryDetails eDMQueryLines4 = new eDMQueryDetails();
            eDMQueryLines4.USERID = user_id.Trim();
            eDMQueryLines4.QueryType = mProveQuery.QueryTypeShort(")");
            eDMQueryLines4.QueryOperation = mProveQuery.QueryOperationShort("AND");

            lstDetails.Add(eDMQueryLines4);

            // A GetWhereClause exception is logged and outQuery stays empty.
            try
            {
                outQuery = _queriesUnitOfWork.Analytics.GetWhereClause(lstDetails, ref outProvider);
            }
            catch (Exception ex)
            {
                Logger.Error("ApproveAll error", ex);
            }

            bool webMethod = true;
            string err = string.Empty;
            try
            {
                // Code 1 is passed here; ApproveBatch passes the same code unless slctApp is "0".
                var outSuccess = _invoiceUnitOfWork.InvoiceRepository.setApprovalAll(user_id,1, outQuery);
                if (outSuccess)
                {
                    webMethod = false;
                    err = "Failed to mark invoices.";
                }
            }
            catch (Exception ex)
            {
                webMethod = false;

                err += ex.Message;

                Logger.Error("ApproveAll error", ex);
            }

            var modelReturn = new { webmethod = webMethod, err };
            return Json(modelReturn, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Unmark all invoices in batches
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult UnmarkAll()
        {
            // Uses the same criteria as ApproveAll (Approver = user, then bracketed
            // Document_Status = "In Progress") and differs only in the code passed to
            // setApprovalAll and in its messages.
            string user_id = Session["user"].ToString().Trim();

            string outQuery = "";

            string sCaller = (Request.Params.Get("slctCall") != null ? Request.Params.Get("slctCall").Trim() : "0");
            ViewBag.caller = sCaller;

            string outProvider = string.Empty;

            // The list is built in the same order as ApproveAll, so both actions produce their
            // where clause from identical criteria.
            List<eDMQueryDetails> lstQryDetails = new List<eDMQueryDetails>();

            eDMQueryDetails eDMQueryLines = new eDMQueryDetails();
            eDMQueryLines.USERID = user_id.Trim();
            eDMQueryLines.FieldName = "Approver";
            eDMQueryLines.FromString = user_id.Trim();
            eDMQueryLines.QueryOperation = mProveQuery.QueryOperationShort("Equals");
            eDMQueryLines.QueryType = mProveQuery.QueryTypeShort("String");
            eDMQueryLines.LinkOperation = mProveQuery.LinkOperationShort("AND");

            lstQryDetails.Add(eDMQueryLines);


            eDMQueryDetails eDMQueryLines2 = new eDMQueryDetails();
            eDMQueryLines2.USERID = user_id.Trim();
            eDMQueryLines2.QueryType = mProveQuery.QueryTypeShort("(");

            lstQryDetails.Add(eDMQueryLines2);

            eDMQueryDetails eDMQueryLines3 = new eDMQueryDetails();
            eDMQueryLines3.USERID = user_id.Trim();
            eDMQueryLines3.FieldName = "Document_Status";
            eDMQueryLines3.FromString = "In Progress";
            eDMQueryLines3.QueryOperation = mProveQuery.QueryOperationShort("Equals");
            eDMQueryLines3.QueryType = mProveQuery.QueryTypeShort("String");
            eDMQueryLines3.LinkOperation = mProveQuery.LinkOperationShort("AND");

            lstQryDetails.Add(eDMQueryLines3);

            eDMQueryDetails eDMQueryLines4 = new eDMQueryDetails();
            eDMQueryLines4.USERID = user_id.Trim();
            eDMQueryLines4.QueryType = mProveQuery.QueryTypeShort(")");
            eDMQueryLines4.QueryOperation = mProveQuery.QueryOperationShort("AND");

            lstQryDetails.Add(eDMQueryLines4);

            try
            {
                outQuery = _queriesUnitOfWork.Analytics.GetWhereClause(lstQryDetails, ref outProvider);
            }
            catch (Exception ex)
            {
                Logger.Error("UnmarkAll error", ex);
            }

            bool webMethod = true;
            string err = string.Empty;
            try
            {
                // Code 2 is the value used by this action; the other two marking actions pass 1 or
                // 3.
                var outSuccess = _invoiceUnitOfWork.InvoiceRepository.setApprovalAll(user_id, 2, outQuery);
                if (outSuccess)
                {
                    webMethod = false;
                    err = "Failed to unmark invoices.";
                }
            }
            catch (Exception ex)
            {
                webMethod = false;

                err += ex.Message;

                Logger.Error("UnmarkAll error", ex);
            }

            // Same { webmethod, err } shape as the two approve actions, so the client can handle
            // all three responses alike.
            var modelReturn = new { webmethod = webMethod, err };
            return Json(modelReturn, JsonRequestBehavior.AllowGet);
        }

    }
}
