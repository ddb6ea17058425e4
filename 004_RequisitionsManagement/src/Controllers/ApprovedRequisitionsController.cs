/*
 * Serves the approved-requisitions pages of an MVC site and the JSON that their grids and buttons
 * call. Index deletes the user's temporary saved query, named "_" plus the trimmed
 * Session["user"]. GetRequisitions takes a query name from the request and appends a
 * Creator-or-Approver group to that query's saved rows. It filters the user's approved
 * requisitions by the analytics results, sorts them by reflection and returns one page.
 * GetRequisitionDetails joins each requisition line to its PO link and returns a page of cells
 * plus field settings. CopyRequisition, getPO and emailPO act on one requisition and answer with
 * success and msg.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Resources.Views.Logger;
using RequisitionsManagement.Reports;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModel;
using System.Collections;
using System.Reflection;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using mproveAnalytics;


namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Duration 0 with NoStore turns off output caching, so every grid, details and action request
    /// runs its repository queries again rather than receiving a stored response.
    /// </summary>
    [OutputCache(Duration = 0, VaryByParam = "*", NoStore = true)]
    public class ApprovedRequisitionsController : BaseController
    {
        /// <summary>
        /// Main unit of work: users, requisitions, approvals, setups, companies, projects,
        /// comments, delivery addresses and GL accounts are all read through it.
        /// </summary>
        readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Used only as an argument to POReportCall.PrintReportLogic in getPO and emailPO, together
        /// with _unitOfWork and _companyDetailUnitOfWork.
        /// </summary>
        readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        /// <summary>
        /// Holds the saved query header and detail repositories and the analytics runner;
        /// DeleteSearch removes rows through it and GetRequisitions reads rows and runs queries
        /// through it.
        /// </summary>
        readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        /// <summary>
        /// Source of the 'RestrictPOEmail' and 'Debug Messages' app settings read by geteMaillstPO
        /// and getPO.
        /// </summary>
        readonly IConfigurationManager _configurationManager;
        /// <summary>
        /// Sends the PO report file; emailPO sets its UserId before each send.
        /// </summary>
        readonly IEMailsHandler _eMailsHandler;

        public ApprovedRequisitionsController(IeDMQueriesUnitOfWork queriesUnitOfWork, IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, IConfigurationManager configurationManager, IEMailsHandler eMailsHandler, ILoggingService logger)
            : base(logger)
        {
            // Each of these five dependencies is rejected when null with a ValriTixException
            // wrapping an ArgumentNullException that names it; the logger goes straight to
            // BaseController.
            if (unitOfWork == null) throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (invoiceUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (companyDetailUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));
            if (queriesUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (eMailsHandler == null) throw new ValriTixException(new ArgumentNullException("eMailsHandler"));

            this._queriesUnitOfWork = queriesUnitOfWork;

            this._unitOfWork = unitOfWork;
            this._invoiceUnitOfWork = invoiceUnitOfWork;
            this._companyDetailUnitOfWork = companyDetailUnitOfWork;
            this._eMailsHandler = eMailsHandler;
            this._configurationManager = configurationManager;
        }

        public ViewResult Index()
        {
            // Session["user"] must be set, since ToString on a missing entry throws before
            // anything else runs. The query name is "_" plus the trimmed id, so user "jsmith "
            // gets "_jsmith".
            var userId = Session["user"].ToString();

            ViewBag.queryname = "_" + userId.Trim();

            // Deleting this query first means the grid opens unfiltered even if an earlier visit
            // saved search rows under the same name.
            DeleteSearch(ViewBag.queryname);

            ViewBag.search_id = "";
            // The default company is trimmed before use, both for the view and as the key for the
            // user's requisition setup defaults.
            ViewBag.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(userId).Trim();

            RequisitionUserSetup setup = _unitOfWork.RequisitionUserSetupRepository.GetDefaults(userId, ViewBag.usercmpn_id);

            try
            {
                // SORTTYPE 1 sorts the grid by requisition ID; any other value sorts by document
                // date.
                if (setup.SORTTYPE == 1)
                {
                    ViewBag.SortOption = "eDM_Requisition_ID";
                }
                else
                {
                    ViewBag.SortOption = "DOCDATE";
                }
            }
            catch (Exception ex)
            {
                // Any failure reading the setup, a null setup included, is logged and falls back
                // to the requisition ID sort, so the page still renders.
                Logger.Error(LoggerStrings.MSG22, ex);
                ViewBag.SortOption = "eDM_Requisition_ID";
            }

            return View();
        }

        private void DeleteSearch(string queryname)
        {
            var user_id = (string)Session["user"];
            // A null or empty name falls back to the user's temporary name, "_" plus the trimmed
            // user id. Names and ids are compared trimmed on both sides, so padded stored values
            // still match.
            if (queryname == null || queryname == String.Empty) queryname = "_" + user_id.Trim();
            var queryDetailsList = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).ToList();
            // ToList yields a list, empty when nothing matches, so the header lookup, delete and
            // Save still run for a query that has no detail rows.
            if (queryDetailsList != null)
            {
                // Detail rows are deleted first, then the single header row; nothing is written
                // until the one Save, so both deletes are committed by the same call.
                foreach (eDMQueryDetails queryDetails in queryDetailsList)
                {
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(queryDetails);
                }

                var query = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();
                if (query != null)
                {
                    _queriesUnitOfWork.QueryRepository.Delete(query);
                }
                _queriesUnitOfWork.Save();
            }
        }

        [HttpPost]
        public ActionResult GetColumnsToShow()
        {
            var user_id = (string)Session["user"];
            // Most of the time these get inserted but in case they were not inserted or don't exist in bd
            // We provide a defaults
            string errorRes = String.Empty;
            try
            {
                // The rows returned for the argument 20 supply both the visibility flags and the
                // display labels sent to the client.
                var columns = _unitOfWork.RequisitionSetupRepositoryHdr.getHdrDisplay(20).ToList();
                bool defCol = true;
                bool altCol = false;
                if (columns == null || columns.Count == 0)
                {
                    // With no configured rows, every listed column is visible and no labels are
                    // sent; columns not listed here, such as CreditorID or GLCode, are absent from
                    // the object.
                    var defaultCols = new
                    {
                        error = errorRes,
                        RequisitionNo = defCol,
                        Requestor = defCol,
                        DateReq = defCol,
                        Currency = defCol,
                        CompanyName = defCol,
                        TotalCost = defCol,
                        DecPlacesCurr = defCol,
                        AttachmentURL = defCol,
                        Approve = defCol,
                        Reject = defCol,
                        CommentCnt = defCol
                    };
                    return Json(defaultCols, JsonRequestBehavior.AllowGet);
                }

                // Each flag and label comes from the first row whose trimmed ColumnName matches. A
                // column missing from the rows yields the default of its type, for example null
                // for a label. errorRes is still empty here, so a blank error means the call
                // worked.
                var res = new
                {
                    error = errorRes,
                    RequisitionNo = columns.Where(col => col.ColumnName.Trim() == "RequisitionNo").Select(col => col.Visible).FirstOrDefault(),
                    Requestor = columns.Where(col => col.ColumnName.Trim() == "Requestor").Select(col => col.Visible).FirstOrDefault(),
                    DateReq = columns.Where(col => col.ColumnName.Trim() == "DateReq").Select(col => col.Visible).FirstOrDefault(),
                    Currency = columns.Where(col => col.ColumnName.Trim() == "Currency").Select(col => col.Visible).FirstOrDefault(),
                    CompanyName = columns.Where(col => col.ColumnName.Trim() == "CompanyName").Select(col => col.Visible).FirstOrDefault(),
                    TotalCost = columns.Where(col => col.ColumnName.Trim() == "TotalCost").Select(col => col.Visible).FirstOrDefault(),
                    CreditorID = columns.Where(col => col.ColumnName.Trim() == "CreditorID").Select(col => col.Visible).FirstOrDefault(),
                    CreditorName = columns.Where(col => col.ColumnName.Trim() == "CreditorName").Select(col => col.Visible).FirstOrDefault(),
                    ItemNumber = columns.Where(col => col.ColumnName.Trim() == "ItemNumber").Select(col => col.Visible).FirstOrDefault(),
                    ItemDescription = columns.Where(col => col.ColumnName.Trim() == "ItemDescription").Select(col => col.Visible).FirstOrDefault(),
                    GLDescription = columns.Where(col => col.ColumnName.Trim() == "GLDescription").Select(col => col.Visible).FirstOrDefault(),
                    CompanyID = columns.Where(col => col.ColumnName.Trim() == "CompanyID").Select(col => col.Visible).FirstOrDefault(),
                    GLCode = columns.Where(col => col.ColumnName.Trim() == "GLCode").Select(col => col.Visible).FirstOrDefault(),
                    DecPlacesCurr = columns.Where(col => col.ColumnName.Trim() == "DecPlacesCurr").Select(col => col.Visible).FirstOrDefault(),
                    AttachmentURL = columns.Where(col => col.ColumnName.Trim() == "AttachmentURL").Select(col => col.Visible).FirstOrDefault(),
                    Approve = columns.Where(col => col.ColumnName.Trim() == "Approve").Select(col => col.Visible).FirstOrDefault(),
                    Reject = columns.Where(col => col.ColumnName.Trim() == "Reject").Select(col => col.Visible).FirstOrDefault(),
                    CommentCnt = columns.Where(col => col.ColumnName.Trim() == "CommentCnt").Select(col => col.Visible).FirstOrDefault(),
                    lblReq = columns.Where(col => col.ColumnName.Trim() == "RequisitionNo").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblEmp = columns.Where(col => col.ColumnName.Trim() == "Requestor").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblDate = columns.Where(col => col.ColumnName.Trim() == "DateReq").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblCurrency = columns.Where(col => col.ColumnName.Trim() == "Currency").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblCompName = columns.Where(col => col.ColumnName.Trim() == "CompanyName").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblCost = columns.Where(col => col.ColumnName.Trim() == "TotalCost").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblVen = columns.Where(col => col.ColumnName.Trim() == "CreditorID").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblVenName = columns.Where(col => col.ColumnName.Trim() == "CreditorName").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblItem = columns.Where(col => col.ColumnName.Trim() == "ItemNumber").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblItemDesc = columns.Where(col => col.ColumnName.Trim() == "ItemDescription").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblActDesc = columns.Where(col => col.ColumnName.Trim() == "GLDescription").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblIntNum = columns.Where(col => col.ColumnName.Trim() == "CompanyID").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblActNum = columns.Where(col => col.ColumnName.Trim() == "GLCode").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblDP = columns.Where(col => col.ColumnName.Trim() == "DecPlacesCurr").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblAttch = columns.Where(col => col.ColumnName.Trim() == "AttachmentURL").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblApprove = columns.Where(col => col.ColumnName.Trim() == "Approve").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblReject = columns.Where(col => col.ColumnName.Trim() == "Reject").Select(col => col.DisplayLabel).FirstOrDefault(),
                    lblComment = columns.Where(col => col.ColumnName.Trim() == "CommentCnt").Select(col => col.DisplayLabel).FirstOrDefault(),
                };
                return Json(res, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                // On failure the exception is logged and only its message is returned, with no
                // column flags or labels.
                errorRes = ex.Message;

                Logger.Error(LoggerStrings.MSG29, ex);
            }
            var resErr = new
            {
                error = errorRes
            };
            return Json(resErr, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetRequisitions(string sidx, string sord, int page, int rows)
        {
            var user_id = (string)Session["user"];
            // sidx names a property of ApprovedRequisitionsViewModel, sord gives the direction,
            // page is 1-based and rows is the page size. The 'query' parameter must be present
            // because it is trimmed without a null check; an empty or blank value skips filtering
            // and leaves queryResults null.
            var queryname = Request.Params.Get("query");
            List<eDM_QueryConsolidated> queryResults = null;
            if (queryname.Trim() != "")
            {
                string queryOutput = string.Empty;
                // The saved details are this user's rows for the query name. The list is extended
                // only in memory, and no Save follows, so the rows appended below are not stored.
                var myQueryDetailsList = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim()).Where(qd => qd.QueryName.Trim() == queryname.Trim() && qd.USERID.Trim() == user_id.Trim()).ToList();
                var query = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();

                // The four rows appended below wrap the user into a bracketed group: an open
                // parenthesis, Creator equals the user linked by OR, Approver equals the user
                // linked by AND, then a close parenthesis whose operation is AND.
                eDMQueryDetails queryDetailsOpenParenQuery = new eDMQueryDetails();
                queryDetailsOpenParenQuery.USERID = user_id.Trim();
                queryDetailsOpenParenQuery.QueryType = mProveQuery.QueryTypeShort("(");

                eDMQueryDetails queryDetailsDocNbr = new eDMQueryDetails();
                queryDetailsDocNbr.USERID = user_id.Trim();
                queryDetailsDocNbr.FieldName = "Creator";
                queryDetailsDocNbr.FromString = user_id.Trim();
                queryDetailsDocNbr.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                queryDetailsDocNbr.QueryType = mProveQuery.QueryTypeShort("String");
                queryDetailsDocNbr.LinkOperation = mProveQuery.LinkOperationShort("OR");

                eDMQueryDetails queryDetailsDocNbr2 = new eDMQueryDetails();
                queryDetailsDocNbr2.USERID = user_id.Trim();
                queryDetailsDocNbr2.FieldName = "Approver";
                queryDetailsDocNbr2.FromString = user_id.Trim();
                queryDetailsDocNbr2.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                queryDetailsDocNbr2.QueryType = mProveQuery.QueryTypeShort("String");
                queryDetailsDocNbr2.LinkOperation = mProveQuery.LinkOperationShort("AND");

                eDMQueryDetails queryDetailsCloseParenQuery = new eDMQueryDetails();
                queryDetailsCloseParenQuery.USERID = user_id.Trim();
                queryDetailsCloseParenQuery.QueryType = mProveQuery.QueryTypeShort(")");
                queryDetailsCloseParenQuery.QueryOperation = mProveQuery.QueryOperationShort("AND");

                myQueryDetailsList.Add(queryDetailsOpenParenQuery);
                myQueryDetailsList.Add(queryDetailsDocNbr);
                myQueryDetailsList.Add(queryDetailsDocNbr2);
                myQueryDetailsList.Add(queryDetailsCloseParenQuery);
                // The consolidated results carry Document_Number values, which CreateApprovedModel
                // compares with requisition IDs.
                queryResults = _queriesUnitOfWork.Analytics.GetConsolidatedQueryResults(myQueryDetailsList, ref queryOutput);
            }

            IEnumerable<eDM_sp_GetMyApprovedRequisitionsResult> requisitions;
            List<ApprovedRequisitionsViewModel> reqstoshow;
            // CreateApprovedModel loads the user's approved requisitions, keeps only those in
            // queryResults when it is not null, and maps them into view models.
            CreateApprovedModel(user_id, queryResults, out requisitions, out reqstoshow);

            // The sort column is looked up by exact property name. An unknown sidx leaves
            // propertyInfo null, so no rows are built and the response carries the record count
            // with rows set to null.
            var propertyInfo = typeof(ApprovedRequisitionsViewModel).GetProperty(sidx);
            var totalRecods = reqstoshow.Count();

            ViewBag.QtyReqApproved = totalRecods;

            string dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
           
            Array dataForPage = null;
            int i = 0;
            string ATTCH = String.Empty;
            string CMNTS = String.Empty;
            string ID = String.Empty;
            string EMAIL = String.Empty;
            if (propertyInfo != null)
            {
                // Only the exact ordinal string "desc" sorts descending; "DESC", null or anything
                // else sorts ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    // The ordering key is read by reflection for each row, so sidx can name any
                    // public property of the view model.
                    dataForPage = reqstoshow.OrderBy(myReqs => propertyInfo.GetValue(myReqs, null))
                        .Select(myReqs =>
                        {
                            // Select runs its projection for every row that Skip passes over as
                            // well, so i counts from the first sorted row. With rows 10, page 2
                            // gets ids 11 to 20, and geteMaillstPO is also called for the ten
                            // skipped rows.
                            i++;
                            // Each cell holds 20 strings in a fixed order, and position is the
                            // only link between a value and its column. Both branches must
                            // therefore keep the same order. The first cell joins PONUMBER and the
                            // requisition ID with "_". Dates use the current culture's short date
                            // pattern. The assignments inside the array put each value into it and
                            // also overwrite the outer locals.
                            return new
                            {
                                id = i,
                                cell = new[]
                                {
                                    ID = StringHelper.GetSafeJSStringBTCH(String.Concat(myReqs.PONUMBER.Trim(), "_", myReqs.eDM_Requisition_ID.Trim())),
                                    StringHelper.GetSafeJSString(myReqs.eDM_Requisition_ID),
                                    myReqs.CreditorID.Trim(),
                                    myReqs.CreditorName.Trim(),
                                    myReqs.ItemNumber.Trim(),
                                    myReqs.ItemDescription.Trim(),
                                    myReqs.GLCode.Trim(),
                                    myReqs.GLDescription.Trim(),
                                    myReqs.CompanyID.Trim(),
                                    myReqs.COMPANYNAME.Trim(),
                                    myReqs.ORIGIN,
                                    myReqs.DOCDATE.ToString(dtFormat),
                                    myReqs.APPDATE.ToString(dtFormat),
                                    myReqs.PONUMBER.Trim(),
                                    myReqs.CURRENCY.Trim(),
                                    myReqs.ORSUBTOTAL.ToString(),
                                    myReqs.SUBTOTAL.ToString(),
                                    ATTCH = myReqs.ATTCH,
                                    CMNTS = myReqs.CMNTS,
                                    EMAIL = geteMaillstPO(user_id, myReqs.eDM_Requisition_ID)
                                }
                            };
                        }).Skip((page - 1) * rows).Take(rows).ToArray();
                }
                else
                {
                    // Same projection as the ascending branch, with the key order reversed; the
                    // ids still follow the sorted position.
                    dataForPage = reqstoshow.OrderByDescending(myReqs => propertyInfo.GetValue(myReqs, null))
                        .Select(myReqs =>
                        {
                            i++;
                            return new
                            {
                                id = i,
                                cell = new[]
                                {
                                    ID = StringHelper.GetSafeJSStringBTCH(String.Concat(myReqs.PONUMBER.Trim(), "_", myReqs.eDM_Requisition_ID.Trim())),
                                    StringHelper.GetSafeJSString(myReqs.eDM_Requisition_ID),
                                    myReqs.CreditorID.Trim(),
                                    myReqs.CreditorName.Trim(),
                                    myReqs.ItemNumber.Trim(),
                                    myReqs.ItemDescription.Trim(),
                                    myReqs.GLCode.Trim(),
                                    myReqs.GLDescription.Trim(),
                                    myReqs.CompanyID.Trim(),
                                    myReqs.COMPANYNAME.Trim(),
                                    myReqs.ORIGIN,
                                    myReqs.DOCDATE.ToString(dtFormat),
                                    myReqs.APPDATE.ToString(dtFormat),
                                    myReqs.PONUMBER.Trim(),
                                    myReqs.CURRENCY.Trim(),
                                    myReqs.ORSUBTOTAL.ToString(),
                                    myReqs.SUBTOTAL.ToString(),
                                    ATTCH = myReqs.ATTCH,
                                    CMNTS = myReqs.CMNTS,
                                    EMAIL = geteMaillstPO(user_id, myReqs.eDM_Requisition_ID)
                                }
                            };
                        }).Skip((page - 1) * rows).Take(rows).ToArray();
                }
            }

            // Page count is rounded up: 45 records at 20 rows per page gives 3 pages.
            var jsonData = new
            {
                total = (int)Math.Ceiling(totalRecods / (double)rows),
                page,
                records = totalRecods,
                rows = dataForPage
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Filter requisitions
        /// </summary>
        /// <param name="user_id"></param>
        /// <param name="queryResults">results to filter</param>
        /// <param name="requisitions">filtered requisitions</param>
        /// <param name="reqstoshow">filtered requisitions viewmodel</param>
        private void CreateApprovedModel(string user_id, List<eDM_QueryConsolidated> queryResults, out IEnumerable<eDM_sp_GetMyApprovedRequisitionsResult> requisitions, out List<ApprovedRequisitionsViewModel> reqstoshow)
        {
            #region Query Filtering
            // With query results, a requisition is kept only when its trimmed ID equals some
            // trimmed Document_Number, and that list of numbers is rebuilt for each requisition
            // checked. Without results, every approved requisition of the user is kept.
            if (queryResults != null)
            {
                requisitions = _unitOfWork.RequisitionRepository.GetApprovedRequisitionsDirect(user_id).Where(c => queryResults.Select(qr => qr.Document_Number.Trim()).Contains(c.eDM_Requisition_ID.Trim())).ToList();
            }
            else
            {
                requisitions = _unitOfWork.RequisitionRepository.GetApprovedRequisitionsDirect(user_id).ToList();
            }
            #endregion

            // ORIGIN is "Requestor" when the requisition's trimmed USERID equals the user,
            // otherwise "Approver". APPDATE comes from IntegrationTimestamp through
            // Convert.ToDateTime, which gives DateTime.MinValue for null. Each "*" in PONUMBER
            // becomes "_VOID", so "PO100*" shows as "PO100_VOID". INTERID fills both INTERID and
            // CompanyID.
            reqstoshow = requisitions.Select(requis => new ApprovedRequisitionsViewModel
            {
                eDM_Requisition_ID = requis.eDM_Requisition_ID,
                INTERID = requis.INTERID,
                COMPANYNAME = requis.CMPNYNAM.Trim(),
                USERID = requis.USERID,
                ORIGIN = requis.USERID.Trim() == user_id.Trim() ? "Requestor" : "Approver",
                DOCDATE = requis.DOCDATE,
                APPDATE = Convert.ToDateTime((object)requis.IntegrationTimestamp),
                PONUMBER = requis.PONUMBER.Replace("*","_VOID"),
                SUBTOTAL = requis.SUBTOTAL,
                CURRENCY = requis.CURNCYID,
                ORSUBTOTAL = requis.ORSUBTOT,
                ATTCH = requis.ATTCH,
                CMNTS = requis.CMNTS,
                CreditorName = requis.VENDNAME,
                ItemNumber = requis.ITEMNMBR,
                GLDescription = requis.ACTDESCR,
                CompanyID = requis.INTERID,
                CreditorID = requis.VENDORID,
                ItemDescription = requis.ITEMDESC,
                GLCode = requis.ACTNUMST
            }).ToList();
        }

        [HttpPost]
        public ActionResult GetApproversList(string requisition_id)
        {
            // The approvers go back as an array under rows. geteMaillstPO reads the same list and
            // takes Item2 of its last entry as a user id.
            var approversList = _unitOfWork.RequisitionApprovalsRepository.GetApprovers(requisition_id);
            
            var jsonData = new
            {
                rows = approversList.ToArray()
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        public ViewResult RequisitionDetails()
        {
            ViewBag.user_id = (string)Session["user"];
            // A missing 'req' becomes an empty string, which matches no requisition; company and
            // document type then reach the view as empty strings.
            var reqNo = Request.Params.Get("req") != null ? Request.Params.Get("req").Trim() : string.Empty;
            var popup = Request.Params.Get("popup");
            // A popup value of "1" renders inside the simple layout; any other value, or none,
            // uses the full layout.
            var masterPageName = popup == "1" ? "~/Views/Shared/_Simple.cshtml" : "~/Views/Shared/_Layout3.cshtml";
            ViewBag.requisition_id = reqNo;

            var requisition = _unitOfWork.RequisitionRepository.Get(req => req.eDM_Requisition_ID.Trim() == reqNo.Trim(), null, String.Empty).FirstOrDefault();
            ViewBag.usercmpn_id = requisition != null ? requisition.INTERID.Trim() : "";
            ViewBag.rectype_id = requisition != null ? requisition.DOCTYPE.ToString().Trim() : "";

            // The view name is fixed, and the second argument is the master page chosen above.
            return View("RequisitionDetails",masterPageName);
        }

        public ViewResult DeliveryAddress()
        {
            ViewBag.user_id = (string)Session["user"];
            var reqNo = Request.Params.Get("req") != null ? Request.Params.Get("req").Trim() : String.Empty;
            ViewBag.requisition_id = reqNo;


            // Same lookup as RequisitionDetails: an unmatched number gives empty company and
            // document type, and the default layout is always used.
            var requisition = _unitOfWork.RequisitionRepository.Get(req => req.eDM_Requisition_ID.Trim() == reqNo.Trim(), null, String.Empty).FirstOrDefault();
            ViewBag.usercmpn_id = requisition != null ? requisition.INTERID.Trim() : "";
            ViewBag.rectype_id = requisition != null ? requisition.DOCTYPE.ToString().Trim() : "";

            return View();
        }

        public ViewResult ViewInvoices()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();
            // The PO number comes trimmed from 'ponumber', or is empty; inter_id starts blank for
            // the view.
            var poNumber = Request.Params.Get("ponumber") != null ? Request.Params.Get("ponumber").Trim() : "";
            ViewBag.po = poNumber;
            ViewBag.inter_id = "";
            return View();
        }

        [HttpPost]
        //This gets the address used when the job was submitted
        public ActionResult GetDeliveryAddress()
        {
            var reqNo = Request.Params.Get("req");
            var msg = string.Empty;
            var success = true;
            object data = null;
            try
            {
                // A missing 'req' makes Trim throw inside the try, so the client gets success
                // false with the message rather than an unhandled error.
                data = _unitOfWork.DeliveryAddressRepository.GetDeliveryAddress(reqNo.Trim());
            }
            catch (Exception ex)
            {
                msg = LoggerStrings.MSG12a + ex.Message;
                success = false;
                Logger.Error(LoggerStrings.MSG12a, ex);
            }

            var value = new { success, msg, data };
            return Json(value, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetRequisitionDetails(string sidx, string sord, int page, int rows)
        {
            var user_id = (string)Session["user"];
            // A missing 'reqnum' becomes empty and matches no requisition.
            var sReqNo = Request.Params.Get("reqnum") ?? String.Empty;

            var requisition = _unitOfWork.RequisitionRepository.Get(req => req.eDM_Requisition_ID.Trim() == sReqNo.Trim(), null, String.Empty).FirstOrDefault();
            if (requisition == null)
            {
                // With no requisition the grid gets zero rows and the field settings for document
                // type 0, so the cost category and project flags are all false.
                return Json(new { total = 0, page, records = 0, rows = new object[0], fieldSettings = GetFieldSettings(0) }, JsonRequestBehavior.AllowGet);
            }

            var reqList = new List<SpecialRequision>();
            // For statuses 1 and 4, each line is joined to PO links on requisition ID and line
            // ORD. A line appears once per matching link, and a line with no link is left out.
            if ((requisition.Status == 1) || (requisition.Status == 4)) // submitted or approved
            {
                // Only the date part of IntegrationTimestamp is kept for each link.
                var polinks = _unitOfWork.RequisitionRepository.GetPOLinks().Select(links => new { links.eDM_Requisition_ID, links.PONUMBER, links.Requisition_ORD, links.IntegrationTimestamp.Date });
                // The nested from clauses enumerate the link sequence again for each requisition
                // line.
                var poreqlist = from requis in requisition.RequisitionLines from links in polinks select new { requis, links } into a where a.links.eDM_Requisition_ID == a.requis.eDM_Requisition_ID.Trim() && a.links.Requisition_ORD == a.requis.ORD select a;

                reqList = poreqlist.Select(a => new SpecialRequision
                {
                    requis = a.requis,
                    INTERID = requisition.INTERID,
                    USERID = requisition.USERID,
                    PONUMBER = a.links.PONUMBER,
                    Date = a.links.Date
                }).ToList();
            }
            else
            {
                // Other statuses list every line once, with an empty PO number and the date 1
                // January 1900.
                reqList = requisition.RequisitionLines.Select(requis => new SpecialRequision
                {
                    requis = requis,
                    INTERID = requisition.INTERID,
                    USERID = requisition.USERID,
                    PONUMBER = String.Empty,
                    Date = new DateTime(1900, 1, 1, 0, 0, 0)
                }).ToList();
            }
            var totalRecods = reqList.Count();
            string dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            Array dataForPage = null;
            int i = 0;
            string ACTNUMST = String.Empty;
            string CMNTS = String.Empty;
            string eDM_Document_Path = String.Empty;
            string DPCUR = String.Empty;
            string DPQTY = String.Empty;
            // Both branches keep the order of reqList; sord only picks the branch and sidx is not
            // read. As in GetRequisitions, the projection also runs for rows that Skip passes
            // over, so ids continue across pages.
            if (string.Compare(sord, "desc", StringComparison.Ordinal) == 0)
            {
                dataForPage = reqList
                    .Select(myReqs =>
                    {
                        i++;
                        // For each row, the project name, account string, comment count and up to
                        // two company decimal-place reads each call a repository. REQDATE must
                        // have a value because .Value throws on null. The account string is empty
                        // when ACTINDX is null or not above zero.
                        return new
                        {
                            id = i,
                            cell = new[]
                            {
                                (myReqs.requis.ORD).ToString(), 
                                StringHelper.GetSafeJSString(myReqs.requis.VENDNAME), 
                                StringHelper.GetSafeJSString(myReqs.requis.ITEMDESC), 
                                StringHelper.GetSafeJSString(myReqs.requis.PAPROJNUMBER), 
                                StringHelper.GetSafeJSString(_unitOfWork.ProjectRepository.GetProjectNameByID(myReqs.INTERID, myReqs.requis.PAPROJNUMBER)),
                                StringHelper.GetSafeJSString(myReqs.requis.PACOSTCATID), 
                                myReqs.requis.ACTINDX.ToString(), 
                                ACTNUMST = (myReqs.requis.ACTINDX ?? 0) > 0 ? getAccountNoStr(myReqs.INTERID, myReqs.requis.ACTINDX.Value) : "", 
                                myReqs.requis.REQDATE.Value.ToString(dtFormat), 
                                myReqs.requis.QUANTITY.ToString(),
                                ((myReqs.requis.OREXTCST != 0) ? ((myReqs.requis.UNITCOST * myReqs.requis.EXTDCOST) / myReqs.requis.OREXTCST).ToString("0.00") : myReqs.requis.UNITCOST.ToString()), 
                                myReqs.requis.OREXTCST.ToString(), 
                                myReqs.requis.EXTDCOST.ToString(), 
                                myReqs.PONUMBER.Trim(), 
                                eDM_Document_Path = myReqs.requis.eDM_Document_Path != null ? StringHelper.GetSafeJSString((string)myReqs.requis.eDM_Document_Path) : string.Empty,
                                CMNTS = _unitOfWork.RequisitionCommentsRepository.GetCommentsCount(sReqNo, myReqs.requis.ORD).ToString(),
                                DPCUR = myReqs.requis.DPCurrency == null ? _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(myReqs.INTERID.Trim()).DECPLCUR.ToString() : myReqs.requis.DPCurrency.ToString(),
                                DPQTY = myReqs.requis.DPQuantity == null ? _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(myReqs.INTERID.Trim()).DECPLQTY.ToString() : myReqs.requis.DPQuantity.ToString()
                            }
                        };
                    }).Skip((page - 1) * rows).Take(rows).ToArray();
            }
            else
            {
                // The unit cost cell scales UNITCOST by EXTDCOST over OREXTCST when OREXTCST is
                // not zero: UNITCOST 10, EXTDCOST 150 and OREXTCST 100 give "15.00". With OREXTCST
                // 0 the raw UNITCOST is shown without formatting.
                dataForPage = reqList
                    .Select(myReqs =>
                    {
                        i++;
                        // DPCUR and DPQTY use the line's own decimal places when set, and
                        // otherwise the company default looked up by trimmed INTERID.
                        return new
                        {
                            id = i,
                            cell = new[]
                            {
                                (myReqs.requis.ORD).ToString(),
                                StringHelper.GetSafeJSString(myReqs.requis.VENDNAME), 
                                StringHelper.GetSafeJSString(myReqs.requis.ITEMDESC), 
                                StringHelper.GetSafeJSString(myReqs.requis.PAPROJNUMBER), 
                                StringHelper.GetSafeJSString(_unitOfWork.ProjectRepository.GetProjectNameByID(myReqs.INTERID, myReqs.requis.PAPROJNUMBER)), 
                                StringHelper.GetSafeJSString(myReqs.requis.PACOSTCATID), 
                                myReqs.requis.ACTINDX.ToString(), 
                                ACTNUMST = (myReqs.requis.ACTINDX ?? 0) > 0 ? getAccountNoStr(myReqs.INTERID, (int)myReqs.requis.ACTINDX) : "", 
                                myReqs.requis.REQDATE.Value.ToString(dtFormat), 
                                myReqs.requis.QUANTITY.ToString(), 
                                ((myReqs.requis.OREXTCST != 0) ? ((myReqs.requis.UNITCOST * myReqs.requis.EXTDCOST) / myReqs.requis.OREXTCST).ToString("0.00") : myReqs.requis.UNITCOST.ToString()), 
                                myReqs.requis.OREXTCST.ToString(), 
                                myReqs.requis.EXTDCOST.ToString(), 
                                myReqs.PONUMBER.Trim(), 
                                eDM_Document_Path = myReqs.requis.eDM_Document_Path != null ? StringHelper.GetSafeJSString((string)myReqs.requis.eDM_Document_Path) : string.Empty,
                                CMNTS = _unitOfWork.RequisitionCommentsRepository.GetCommentsCount(sReqNo, myReqs.requis.ORD).ToString(),
                                DPCUR = myReqs.requis.DPCurrency == null ? _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(myReqs.INTERID.Trim()).DECPLCUR.ToString() : myReqs.requis.DPCurrency.ToString(),
                                DPQTY = myReqs.requis.DPQuantity == null ? _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(myReqs.INTERID.Trim()).DECPLQTY.ToString() : myReqs.requis.DPQuantity.ToString()
                            }
                        };
                    }).Skip((page - 1) * rows).Take(rows).ToArray();

            }

            // fieldSettings is sent with every page, so the client receives the column flags and
            // labels for the requisition's document type together with the rows.
            var jsonData = new
            {
                total = (int)Math.Ceiling(totalRecods / (double)rows),
                page,
                records = totalRecods,
                rows = dataForPage,
                fieldSettings = GetFieldSettings(requisition != null ? requisition.DOCTYPE : 0)
                
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult CopyRequisition(string ponumber, string reqnumber)
        {
            var msg = String.Empty;
            var success = true;
            string user_id = (string)Session["user"];
            var req2num = String.Empty;
            try
            {
                // The repository copies the requisition and returns the new requisition number,
                // which the response returns as req2num.
                req2num = _unitOfWork.RequisitionRepository.CopyRequisition(reqnumber.Trim(), ponumber.Trim(), user_id.Trim());

                // Convert.ToInt16 turns a missing ProxLoginOp into 0. The proxy log entry is
                // therefore written only when the flag is 1 and the current user differs from
                // Session["orginalUser"], and it records the new requisition ID.
                if(Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                { 
                  string interId = _unitOfWork.RequisitionRepository.GetByID(reqnumber).INTERID;

                  if(Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                  {
                   _unitOfWork.UserRepository.updateProxyLoggingTable(reqnumber.Trim(), Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Req-RequisitionCopied. New Req ID: " + req2num);
                  } 
                }
            }
            catch (Exception ex)
            {
                // A failure after the copy, for example while writing the proxy log, still returns
                // success false but with req2num filled; a failure in the copy itself leaves
                // req2num empty.
                msg = LoggerStrings.MSG5f + ex.Message;
                success = false;
                Logger.Error(LoggerStrings.MSG5f, ex);
            }
            var value = new
            {
                success,
                msg,
                req2num
            };
            return Json(value, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult getPO(string ponumber, string reqnumber)
        {
            var user_id = (string)Session["user"];
            var success = true;
            string dbPath = "";
            string dbName = "";
            var msg = string.Empty;

            try
            {
                // The company comes from the user's own approved list. A reqnumber not in that
                // list makes FirstOrDefault return null, the INTERID read throws, and the outer
                // catch reports it.
                var reqList = _unitOfWork.RequisitionRepository.GetApprovedRequisitionsDirect(user_id).ToList();
                var interid = reqList.Where(requis => requis.eDM_Requisition_ID.Trim() == reqnumber.Trim()).FirstOrDefault().INTERID;

                try
                {
                    // PrintReportLogic returns the report path and sets dbName through ref. Both
                    // catches append the exception text and the path so far to msg.
                    dbPath = POReportCall.PrintReportLogic(ponumber, interid, user_id, _unitOfWork, _invoiceUnitOfWork, _companyDetailUnitOfWork, ref dbName);
                }
                catch (Exception ex)
                {
                    success = false;
                    msg = msg + ex.Message + " " + dbPath;
                    Logger.Error(LoggerStrings.MSG31, ex);
                }
            }
            catch (Exception ex)
            {
                success = false;
                msg = msg + ex.Message + " " + dbPath;
                Logger.Error(LoggerStrings.MSG31, ex);
            }
            // With 'Debug Messages' set to "true", success is forced false and msg is replaced by
            // dbName, so the report name reaches the client as the message.
            if (_configurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                success = false;
                msg = dbName;
            }
            // An empty path always ends with success false, and "Empty path" is appended to any
            // earlier message.
            if (dbPath.Trim() == string.Empty)
            {
                success = false;
                msg = msg + "Empty path";
            }

            var value = new
            {   
                success, 
                msg,
                dbPath
            };
            ViewBag.Path = dbPath;
            return Json(value, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult emailPO(string ponumber, string reqnumber)
        {
            var user_id = (string)Session["user"];
            var success = true;
            string dbPath = "";
            string dbName = "";
            var msg = string.Empty;
            var interid = string.Empty;
            var vendorid = string.Empty;

            try
            {
                var reqList = _unitOfWork.RequisitionRepository.GetApprovedRequisitionsDirect(user_id).ToList();
                // Company and vendor come from the same matching row of the user's approved list.
                // An unmatched reqnumber throws on the first read, and the outer catch sets
                // success false.
                interid = reqList.Where(requis => requis.eDM_Requisition_ID.Trim() == reqnumber.Trim()).FirstOrDefault().INTERID;
                vendorid = reqList.Where(requis => requis.eDM_Requisition_ID.Trim() == reqnumber.Trim()).FirstOrDefault().VENDORID;

                try
                {
                    dbPath = POReportCall.PrintReportLogic(ponumber, interid, user_id, _unitOfWork, _invoiceUnitOfWork, _companyDetailUnitOfWork, ref dbName);
                }
                catch (Exception ex)
                {
                    // A report failure here is only logged. dbPath stays empty, and the check
                    // below turns that into the MSG12 message.
                    Logger.Error(LoggerStrings.MSG31, ex);
                }
            }
            catch (Exception ex)
            {
                success = false;
                msg = msg + ex.Message + " " + dbPath;
                Logger.Error(LoggerStrings.MSG31a, ex);
            }

            // Any earlier failure also leaves dbPath empty, so this branch replaces msg with the
            // resource text and the exception text never reaches the client.
            if (dbPath.Trim() == string.Empty)
            {
                success = false;
                msg = Resources.Views.ApprovedRequisitionsStrings.MSG12;
            }
            else
            {
                // UserId is set on the handler before the send. emailPO returns the result and may
                // rewrite msg through ref; dbName is passed trimmed.
                _eMailsHandler.UserId = user_id;
                success = _eMailsHandler.emailPO(vendorid, dbName.Trim(), interid, ref msg);

                // The proxy entry is written after the send whatever its result, keyed by the PO
                // number and naming the vendor.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(ponumber, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interid, "Req-emailPO. Vendor: " + vendorid.Trim() + ". PO Number: " + ponumber);
                    }
                }
            }

            var value = new
            {
                success,
                msg,
                dbPath
            };
            return Json(value, JsonRequestBehavior.AllowGet);
        }

        protected object GetFieldSettings(int document_type)
        {
            // setup may be null; each flag and label then takes the fixed fallback written beside
            // it.
            var setup = _unitOfWork.RequisitionSetupRepository.Get();
            var LangCode = CultureInfo.CurrentCulture.Name;

            // Session["showLang"] must be set. When it is "false" or the culture is en-GB, labels
            // come from the setup, made safe for script, with English fallbacks. Otherwise they
            // come from the ApprovedRequisitionsStrings resources for the current culture, and
            // setup labels are ignored.
            if (Session["showLang"].ToString().Trim() == "false" || LangCode.Trim() == "en-GB")
            {
                // CostCategory displayed on Req Header and Line, not PO
                var fieldSettings = new
                {
                    BudgetCheckActive = setup != null ? setup.BudgetCheckActive : false,
                    BudgetOverrideActive = setup != null ? setup.BudgetOverrideActive : false,
                    CostCategory = document_type == 2,
                    DisplayCostCategory = (setup != null ? (setup.DisplayCostCategory && (document_type == 2)) : (document_type == 2)),  
                    DisplayCurrency = setup != null ? setup.DisplayCurrency : false,
                    DisplayDescription = setup != null ? setup.DisplayDescription : true,
                    DisplayGLCode = setup != null ? setup.DisplayGLCode : true,
                    DisplayGLDesc = setup != null ? setup.DisplayGLDesc : false,
                    DisplayItemNumber = setup != null ? setup.DisplayItemNumber : false,
                    DisplayProjectName = (setup != null ? (setup.DisplayProjectName && (document_type == 2)) : (document_type == 2)),  
                    DisplayProjectNumber = (setup != null ? (setup.DisplayProjectNumber && (document_type == 2)) : (document_type == 2)),  
                    DisplayQuantity = setup != null ? setup.DisplayQuantity : true,
                    DisplayRequiredBy = setup != null ? setup.DisplayRequiredBy : true,
                    DisplaySiteID = setup != null ? setup.DisplaySiteID : false,
                    DisplayTotalPrice = setup != null ? setup.DisplayTotalPrice : true,
                    DisplayUnitOfMeasure = setup != null ? setup.DisplayUnitOfMeasure : true,
                    DisplayUnitPrice = setup != null ? setup.DisplayUnitPrice : true,
                    DisplayVendorID = setup != null ? setup.DisplayVendorID : false,
                    DisplayVendorName = setup != null ? setup.DisplayVendorName : false,
                    LabelCostCategory = setup != null ? StringHelper.GetSafeJSString(setup.LabelCostCategory) : "Cost Cat.",
                    LabelCurrency = setup != null ? StringHelper.GetSafeJSString(setup.LabelCurrency) : "Curr.",
                    LabelDescription = setup != null ? StringHelper.GetSafeJSString(setup.LabelDescription) : "Item Desc.",
                    LabelGLCode = setup != null ? StringHelper.GetSafeJSString(setup.LabelGLCode) : "Account",
                    LabelGLDesc = setup != null ? StringHelper.GetSafeJSString(setup.LabelGLDesc) : "Acct Desc.",
                    LabelItemNumber = setup != null ? StringHelper.GetSafeJSString(setup.LabelItemNumber) : "Item No.",
                    LabelProjectName = setup != null ? StringHelper.GetSafeJSString(setup.LabelProjectName) : "Prj. Name",
                    LabelProjectNumber = setup != null ? StringHelper.GetSafeJSString(setup.LabelProjectNumber) : "Prj. No.",
                    LabelQuantity = setup != null ? StringHelper.GetSafeJSString(setup.LabelQuantity) : "Qty.",
                    LabelRequiredBy = setup != null ? StringHelper.GetSafeJSString(setup.LabelRequiredBy) : "Req. By",
                    LabelSiteID = setup != null ? StringHelper.GetSafeJSString(setup.LabelSiteID) : "Site",
                    LabelTotalPrice = setup != null ? StringHelper.GetSafeJSString(setup.LabelTotalPrice) : "Total",
                    LabelUnitOfMeasure = setup != null ? StringHelper.GetSafeJSString(setup.LabelUnitOfMeasure) : "UofM",
                    LabelUnitPrice = setup != null ? StringHelper.GetSafeJSString(setup.LabelUnitPrice) : "Cost",
                    LabelVendorID = setup != null ? StringHelper.GetSafeJSString(setup.LabelVendorID) : "Vendor ID",
                    LabelVendorName = setup != null ? StringHelper.GetSafeJSString(setup.LabelVendorName) : "Vendor Name"
                };

                return fieldSettings;
            }

            else
            {
                // The display flags here are the same as in the first branch; only the labels
                // differ. CostCategory and the project name and number flags need document type 2.
                // With no setup, type 2 shows them and any other type hides them; with a setup,
                // its own flag must also be true.
                var fieldSettings = new
                {
                    BudgetCheckActive = setup != null ? setup.BudgetCheckActive : false,
                    BudgetOverrideActive = setup != null ? setup.BudgetOverrideActive : false,
                    CostCategory = document_type == 2,
                    DisplayCostCategory = (setup != null ? (setup.DisplayCostCategory && (document_type == 2)) : (document_type == 2)),
                    DisplayCurrency = setup != null ? setup.DisplayCurrency : false,
                    DisplayDescription = setup != null ? setup.DisplayDescription : true,
                    DisplayGLCode = setup != null ? setup.DisplayGLCode : true,
                    DisplayGLDesc = setup != null ? setup.DisplayGLDesc : false,
                    DisplayItemNumber = setup != null ? setup.DisplayItemNumber : false,
                    DisplayProjectName = (setup != null ? (setup.DisplayProjectName && (document_type == 2)) : (document_type == 2)),
                    DisplayProjectNumber = (setup != null ? (setup.DisplayProjectNumber && (document_type == 2)) : (document_type == 2)),
                    DisplayQuantity = setup != null ? setup.DisplayQuantity : true,
                    DisplayRequiredBy = setup != null ? setup.DisplayRequiredBy : true,
                    DisplaySiteID = setup != null ? setup.DisplaySiteID : false,
                    DisplayTotalPrice = setup != null ? setup.DisplayTotalPrice : true,
                    DisplayUnitOfMeasure = setup != null ? setup.DisplayUnitOfMeasure : true,
                    DisplayUnitPrice = setup != null ? setup.DisplayUnitPrice : true,
                    DisplayVendorID = setup != null ? setup.DisplayVendorID : false,
                    DisplayVendorName = setup != null ? setup.DisplayVendorName : false,
                    LabelCostCategory = ApprovedRequisitionsStrings.CostCat,
                    LabelCurrency = ApprovedRequisitionsStrings.Currency,
                    LabelDescription = ApprovedRequisitionsStrings.ItemDesc,
                    LabelGLCode = ApprovedRequisitionsStrings.GLCode,
                    LabelGLDesc = ApprovedRequisitionsStrings.GLDesc,
                    LabelItemNumber = ApprovedRequisitionsStrings.ItemDesc,
                    LabelProjectName = ApprovedRequisitionsStrings.ProjectName,
                    LabelProjectNumber = ApprovedRequisitionsStrings.ProjectNo,
                    LabelQuantity = ApprovedRequisitionsStrings.Qty,
                    LabelRequiredBy = ApprovedRequisitionsStrings.RequireBy,
                    LabelSiteID = ApprovedRequisitionsStrings.Site,
                    LabelTotalPrice = ApprovedRequisitionsStrings.TotalPrice,
                    LabelUnitOfMeasure = ApprovedRequisitionsStrings.UnitOfMeasure,
                    LabelUnitPrice = ApprovedRequisitionsStrings.UnitPrice,
                    LabelVendorID = ApprovedRequisitionsStrings.VendorID,
                    LabelVendorName = ApprovedRequisitionsStrings.VendorName
                };

                return fieldSettings;
            }
        }

        /// <summary>
        /// returns "1" when the user may e-mail the PO of the requisition, otherwise "0"
        /// </summary>
        /// <param name="user"></param>
        /// <param name="id"></param>
        /// <returns></returns>

        public string geteMaillstPO(string user, string id)
        {
  
            // With 'RestrictPOEmail' set to "true", only the user named by Item2 of the last
            // approver entry gets "1". If that entry is "mgr", user "mgr" gets "1" and user
            // "clerk" gets "0". An empty list makes LastOrDefault return null, and the resulting
            // exception is logged and answered with "0".
            if ("true" == _configurationManager.AppSettings.Get("RestrictPOEmail").Trim())
            {
                try
                {
                    string userid2 = _unitOfWork.RequisitionApprovalsRepository.GetApprovers(id).Select(r => r).LastOrDefault().Item2;
                    if (userid2.Trim() == user.Trim())
                    {
                        return "1";
                    }
                    else
                    {
                        return "0";
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error(LoggerStrings.MSG24, ex);
                    return "0";
                }
            }
            else
            {
                // The value "all" blocks PO e-mail for every user, and any other value allows it.
                // GetRequisitions calls this method once per grid row, so the setting is read
                // again for each row.
                if ("all" == _configurationManager.AppSettings.Get("RestrictPOEmail").Trim()) return "0";
                else return "1";
            }
        }

        /// <summary>
        /// gets the account number string of the account index
        /// </summary>
        /// <param name="interid"></param>
        /// <param name="actindx"></param>
        /// <returns></returns>
        public string getAccountNoStr(string interid, int actindx)
        {
            string str = string.Empty;
            try
            {
                // The last two arguments, "" and 1, are passed as they stand. A lookup that
                // throws, including on a null account result, is logged and yields an empty
                // string.
                str = StringHelper.GetSafeJSString(_unitOfWork.GLAccountRepository.GetAccountDetails(interid, actindx, "", 1).ACTNUMST);
            }
            catch (Exception ex)
            {
                str = string.Empty;
                Logger.Error(LoggerStrings.MSG32, ex);
            }
            // If the helper returns null, the caller still receives an empty string.
            return str != null ? str : string.Empty;
        }

        #region Nested type: SpecialRequision

        /// <summary>
        /// Pairs one requisition line with its header's company and user and with a PO number and
        /// date. GetRequisitionDetails fills the PO number and date from a PO link for statuses 1
        /// and 4, and with an empty string and 1 January 1900 otherwise.
        /// </summary>
        public class SpecialRequision
        {
            public RequisitionLine requis { get; set; }
            public string INTERID { get; set; }
            public string USERID { get; set; }
            public string PONUMBER { get; set; }
            public DateTime Date { get; set; }
        }

        #endregion
    }
}
