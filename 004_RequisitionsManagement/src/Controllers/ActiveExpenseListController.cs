/*
 * Serves the active expense list page and its grid actions. The user id comes from
 * Session["user"]. When the request's slctName is "Fin" and IsFinanceUser agrees, the id is
 * swapped for "Fin" so the finance list is read or changed instead of the user's own. Index clears
 * the user's default saved search and sets view flags, and GetExpenses returns one sorted page of
 * in-progress expenses, optionally narrowed by a saved query. RestoreExpense,
 * RestoreExpenseLastApprover, SendGP and CopyExpense change a single expense chosen by request
 * value and answer with JSON carrying IsSuccess, ErrorMessage and Id. After a change, each of
 * these except SendGP writes a proxy log entry when Session["ProxLoginOp"] is 1 and the session
 * user differs from the original user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DAL;
using System.Web.Script.Serialization;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Resources.Views.Logger;
using System.Data.SqlClient;
using mproveAnalytics;
using ValriTix.Shared.Interfaces;
using ValriTix.Shared;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Output caching is switched off for every action, so the grid and the restore and send
    /// results always reflect the current database state instead of a stored response.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class ActiveExpenseListController : BaseController
    {
        /// <summary>
        /// The actions read and write through these unit-of-work objects, and changes reach the
        /// database when the matching unit's Save is called.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IConfigurationManager _configurationManager;
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        /// <summary>
        /// The mail handler carries a UserId that SendGP sets before each notification call.
        /// </summary>
        private readonly IEMailsHandler _eMailsHandler;

        /// <summary>
        /// Each required dependency is checked, and a null one raises ArgumentNullException wrapped
        /// in ValriTixException; the logger is passed to the base controller.
        /// </summary>
        public ActiveExpenseListController(IUnitOfWork unitOfWork,
                                    IInvoiceUnitOfWork invoiceUnitOfWork,
                                    IeDMQueriesUnitOfWork queriesUnitOfWork, 
                                    IExpenseUnitOfWork expenseUnitOfWork,
                                    IConfigurationManager configurationManager,
                                    IEMailsHandler eMailsHandler,
                                    ILoggingService logger)
            : base(logger)
        {
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (expenseUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("expenseUnitOfWork"));
            if (invoiceUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (queriesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (configurationManager == null)
                throw new ValriTixException(new ArgumentNullException("configurationManager"));
            if (eMailsHandler == null)
                throw new ValriTixException(new ArgumentNullException("eMailsHandler"));
            _unitOfWork = unitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _eMailsHandler = eMailsHandler;
            _configurationManager = configurationManager;
        }

        public ViewResult Index()
        {
            // Session["user"] must be set, since calling ToString on a missing entry throws before
            // the view is built.
            var user_id = Session["user"].ToString();

            ViewBag.search_id = "";
            // The default search name is the trimmed user id with a leading underscore, so a
            // session user "U1 " gives "_U1".
            ViewBag.queryname = "_" + user_id.Trim();
            // Removing the default search on each page load means a search saved under this name
            // on an earlier visit no longer applies.
            DeleteSearch(ViewBag.queryname);
            ViewBag.dpcurr_default = 2;    //default number of decimals to 2 from the beginning
            eDME0007 myExpenseSetup = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup();
            //set permissions
            if (myExpenseSetup.eDM_Admin_Final_Approval == 0) //no final approval
            {
                //if logged in as Admin
                var mySetup = _invoiceUnitOfWork.SetupRepository.getsetupMain();
                // When getsetupMain yields no row, FirstOrDefault returns null and the dereference
                // throws; the catch logs it and leaves expadminsoptn unset, so the admin option
                // stays off.
                try
                {
                    if (mySetup.FirstOrDefault().USERID.Trim() == user_id.Trim())
                        ViewBag.expadminsoptn = 1;
                }
                catch (Exception ex)
                {
                    Logger.Error(LoggerStrings.MSG22, ex);
                }
            }
            return View();
        }

        // Whether the user may act as the finance list "Fin": Index's rule for the finance box.
        private bool IsFinanceUser(string user_id)
        {
            var mySetup = _invoiceUnitOfWork.SetupRepository.getsetupMain().FirstOrDefault();
            // Both setup reads run on every call, and the && order means the USERID comparison
            // happens only when a setup row exists and final approval is switched off (0).
            return _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup().eDM_Admin_Final_Approval == 0 && mySetup != null && mySetup.USERID.Trim() == user_id.Trim();
        }

        /// <summary>
        /// Deletes the detail rows and then the header of one saved query owned by the session
        /// user, and commits them with a single Save.
        /// </summary>
        private void DeleteSearch(string queryname)
        {
            //delete existing default search if exists
            var user_id = (string)Session["user"];
            // A null or empty name falls back to the user's default name, the same "_" + user id
            // that Index builds.
            if ((queryname == null) || (queryname == string.Empty))
                queryname = "_" + user_id.Trim();
            var qd_query = _queriesUnitOfWork.QueryDetailsRepository.
                Get(q => q.USERID.Trim()==user_id.Trim() && q.QueryName.Trim()==queryname.Trim(), null).Select(q => q).ToList();
            if (qd_query != null)
            {
                foreach (var qd in qd_query)
                {
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(qd);
                }
                var myQuery = _queriesUnitOfWork.QueryRepository.
                    Get(q => q.USERID.Trim()==user_id.Trim() && q.QueryName.Trim()==queryname.Trim(), null).Select(q => q).FirstOrDefault();
                if (myQuery != null)
                {
                    _queriesUnitOfWork.QueryRepository.Delete(myQuery);
                }
                _queriesUnitOfWork.Save();
            }
        }

        [HttpPost]
        public ActionResult GetExpenses(string sidx, //sort column
                                     string sord, //sort order
                                     int page, //Page index (1-based)
                                     int rows) //Number of rows requested
        {
            string user_id = (string)Session["user"];
            string queryname = Request.Params.Get("query");
            // A missing slctName becomes an empty string, so the finance swap is skipped and the
            // user's own list is used.
            string pUserName = Request.Params.Get("slctName") != null ? Request.Params.Get("slctName") : "";
            // A client sending "Fin" only reaches the finance list when IsFinanceUser confirms the
            // session user is the setup user and final approval is off.
            if (pUserName.Trim() == "Fin" && IsFinanceUser(user_id))
                user_id = "Fin";
            List<eDM_QueryExpense> queryResults = null;
            // The query value must be present in the request, since Trim on null throws; an empty
            // value skips the saved-query filter.
            if (queryname.Trim() != "")
            {
                string errorStr = string.Empty;
                var qd_query = _queriesUnitOfWork.QueryDetailsRepository.
                    Get(q => q.USERID.Trim()==user_id.Trim(), null).Where(qd => qd.QueryName.Trim() == queryname.Trim() && qd.USERID.Trim() == user_id.Trim()).ToList();
                var myQuery = _queriesUnitOfWork.QueryRepository.
                    Get(q => q.USERID.Trim()==user_id.Trim() && q.QueryName.Trim()==queryname.Trim(), null).Select(q => q).FirstOrDefault();
                // Query results are computed only when the query header exists; otherwise
                // queryResults stays null and the full in-progress list is used.
                if (myQuery != null)
                    queryResults = _queriesUnitOfWork.Analytics.GetExpensesQueryResults(qd_query, ref errorStr);
            }
            // With a saved query, only expenses whose trimmed id matches a trimmed Document_Number
            // in the results are kept, so a query that matches nothing yields an empty grid rather
            // than the whole list.
            var result = queryResults == null ? 
                                    (_expenseUnitOfWork.ExpenseRepository.GetExpensesInProgress(user_id)) : 
                                    (_expenseUnitOfWork.ExpenseRepository.GetExpensesInProgress(user_id).Where(c => queryResults.Select(c1 => c1.Document_Number.Trim()).Contains(c.eDM_Expense_ID.Trim())));
            // These are approval rows on hold (6) that belong to this user; the projection uses
            // them to decide whether a held expense is held by the caller.
            var expsapp = _expenseUnitOfWork.ExpenseApprovalsRepository.Get(x => x.eDM_Approval_Hold == 6 && x.USERID == user_id, null, "").ToList();
            var companies = _unitOfWork.CompanyRepository.GetCompanies();
            var types = _unitOfWork.RequisitionTypesRepository.GetRequisitionTypes();
            var statuses = _expenseUnitOfWork.ExpenseRepository.GetApprovalStatuses();
            // sidx is matched to an Expense property by name through reflection, and an unknown
            // name leaves pageIndex null, so the reply carries counts but null rows.
            var propertyInfo = typeof(Expense).GetProperty(sidx);
            // The record count is taken before paging, so it covers every matching expense, not
            // only the page returned.
            var totalRecords = result.Count();
            ViewBag.QtyReq = totalRecords;
            Array pageIndex = null;
            // The counter grows inside the projection; because Skip runs after Select on an
            // in-memory sequence, skipped rows still pass through it, so page 2 with 10 rows gets
            // Ids 10 to 19.
            int i = 0;
            string ATTCH = string.Empty;
            string CMNTS = string.Empty;
            string restore = string.Empty;
            if (propertyInfo != null)
            {
                // The comparison is ordinal, so only the exact value "desc" sorts descending, and
                // "DESC" or any other value sorts ascending.
                var sorted = string.Compare(sord, "desc", StringComparison.Ordinal) != 0 ?
                                result.OrderBy(c => propertyInfo.GetValue(c, null)) :
                                result.OrderByDescending(c => propertyInfo.GetValue(c, null));
                pageIndex = sorted.
                                Select(myExps =>
                                {
                                    return new
                                    {
                                        Id = i++, //grid row number
                                        cell = new string[] {
                                            myExps.eDM_Expense_ID.GetSafeJSString(),
                                            companies.Where(comp => comp.INTERID.Trim() == myExps.INTERID.ToString()).Select(comp => comp.CMPNYNAM.Trim()).FirstOrDefault(),
                                            types.Where(reqtyp => reqtyp.RequisitionTypeID == myExps.DOCTYPE).Select(reqtyp => reqtyp.RequisitionTypeName.Trim()).FirstOrDefault(),
                                            myExps.DOCDATE.ToString(System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                                            (myExps.Status == 6 ? //Hold
                                                (expsapp.Where(ea => ea.eDM_Expense_ID.Trim() == myExps.eDM_Expense_ID.Trim()).FirstOrDefault() != null ? //held by me
                                                    (statuses.Where(status => status.ExpenseApprovalStatusID == myExps.Status).Select(status => status.ExpenseApprovalStatusName.Trim()).FirstOrDefault()) :
                                                    (statuses.Where(status => status.ExpenseApprovalStatusID == 3).Select(status => status.ExpenseApprovalStatusName.Trim()).FirstOrDefault())) :
                                                (statuses.Where(status => status.ExpenseApprovalStatusID == myExps.Status).Select(status => status.ExpenseApprovalStatusName.Trim()).FirstOrDefault())),
                                            myExps.CURNCYID.Trim(),
                                            (myExps.ORSUBTOT + myExps.OriginatingTaxAmount).ToString(),
                                            ATTCH = _expenseUnitOfWork.ExpensesAttachmentsRepository.GetByExpense(myExps.eDM_Expense_ID)==null ? "0" : "1",
                                            CMNTS = _expenseUnitOfWork.ExpenseCommentsRepository.GetCommentsCount(myExps.eDM_Expense_ID)>0 ? "1" : "0",
                                            restore = ((myExps.Status != 6) || (expsapp.Where(ea => ea.eDM_Expense_ID.Trim() == myExps.eDM_Expense_ID.Trim()).FirstOrDefault() == null)) && (myExps.Status != 5) ? "0" : "1"
                                        }
                                    };
                                }).
                                Skip((page - 1) * rows).//Number of records to be skipped in the beginning
                                Take(rows).ToArray();
            }

            var output = new
            {
                //Calculation of total pages is done by dividing Total Records / Rows 
                total = (int)Math.Ceiling((double)totalRecords / (double)rows),
                page,
                records = totalRecords,
                rows = pageIndex
            };

            // DenyGet refuses JSON to GET requests, which matches the HttpPost attribute on the
            // action.
            return Json(output, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Releases a held expense (6) for which the caller, or "Fin" for the finance user, owns a
        /// hold approval row. Id is "1" when restored and "0" when those conditions fail, and an
        /// exception sets IsSuccess false with its message.
        /// </summary>
        [HttpPost]
        public ActionResult RestoreExpense()
        {
            string user_id = (string)Session["user"];
            string expID = Request.Params.Get("slctExpnumber");
            string pUserName = Request.Params.Get("slctName") != null ? Request.Params.Get("slctName") : "";
            if (pUserName.Trim() == "Fin" && IsFinanceUser(user_id))
                user_id = "Fin";
            bool isSuccess = true;
            string errorMessage = string.Empty;
            string errorId = string.Empty;
            try
            {
                var myExp = _expenseUnitOfWork.ExpenseRepository.Get(e => e.eDM_Expense_ID.Trim()==expID.Trim(), null, "").FirstOrDefault();
                // Unlike the lookup above, this one compares the ids untrimmed, so the stored
                // approval id must equal the requested value exactly.
                var apprHold = _expenseUnitOfWork.ExpenseApprovalsRepository.Get(x => x.eDM_Approval_Hold == 6 && x.USERID == user_id && x.eDM_Expense_ID == expID, null, "").FirstOrDefault();
                if ((myExp != null) && (myExp.Status == 6) && (apprHold != null))
                {
                    // A finance restore moves the expense to 7 instead; in both cases the approval
                    // row is reset so it is visible again and neither approved nor rejected.
                    myExp.Status = 3; //same as 'ready for approval' because admin needs to continue the approval cycle
                    if (user_id == "Fin")
                        myExp.Status = 7; //Awaiting Approver
                    apprHold.Rejected = false;
                    apprHold.Approved = false;
                    apprHold.eDM_Approval_Hold = 1;
                    apprHold.Visible = true;
                    _expenseUnitOfWork.Save();
                    errorId = "1";
                    #region Log Proxy login activity
                    // Convert.ToInt16 on a missing session value returns 0, so without the proxy
                    // flag nothing is logged.
                    if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                    {
                        // The expense is read again by its untrimmed id only to get the INTERID
                        // for the log entry.
                        var intId = _expenseUnitOfWork.ExpenseRepository.GetByID(expID).INTERID;
                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                        {
                            _unitOfWork.UserRepository.updateProxyLoggingTable(expID, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), intId, "Exp-ExpenseRestore");
                        }
                    }
                    #endregion
                }
                else
                    errorId = "0";
            }
            catch (Exception ex)
            {
                isSuccess = false;
                errorMessage = ex.Message;
                Logger.Error(LoggerStrings.MSG33a, ex);
            }

            var results = new { IsSuccess = isSuccess, ErrorMessage = errorMessage, Id = errorId };

            return Json(results, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Sends an approved (5) or held (6) expense back to the approver with the highest
        /// ApprovalsOrder. There is no try/catch here, so any exception reaches the framework.
        /// IsSuccess is always true, and Id becomes "1" only when a restore happened.
        /// </summary>
        [HttpPost]
        public ActionResult RestoreExpenseLastApprover()
        {
            string user_id = (string)Session["user"];
            string expID = Request.Params.Get("slctExpnumber");
            string errorMessage = string.Empty;
            bool isSuccess = true;
            string errorId = string.Empty;
            var myExp = _expenseUnitOfWork.ExpenseRepository.Get(e => e.eDM_Expense_ID.Trim()==expID.Trim(), null, "").FirstOrDefault();
            // The page offers it on a row of the user's list or, to the finance user, of the finance list (slctName Fin) with the restore flag.
            bool canRestore = (IsFinanceUser(user_id) ? new[] { user_id, "Fin" } : new[] { user_id }).Any(u => _expenseUnitOfWork.ExpenseRepository.GetExpensesInProgress(u).Any(e => e.eDM_Expense_ID.Trim() == expID.Trim() &&
                (e.Status == 5 || (e.Status == 6 && _expenseUnitOfWork.ExpenseApprovalsRepository.Get(x => x.eDM_Approval_Hold == 6 && x.USERID == u && x.eDM_Expense_ID.Trim() == expID.Trim(), null, "").FirstOrDefault() != null))));
            // The restore also needs at least one approver returned for the expense.
            var appr = _expenseUnitOfWork.ExpenseApprovalsRepository.GetApprovers(expID);
            var myCount = appr.Count();
            if (canRestore && myCount > 0)
            {
                // The last approver is the row with the largest ApprovalsOrder, so with orders 1,
                // 2 and 3 the user at order 3 is chosen.
                var pos = _expenseUnitOfWork.ExpenseApprovalsRepository.Get(x => x.eDM_Expense_ID == expID.Trim(), null, "").Select(bl => bl.ApprovalsOrder).Max();
                var approver = _expenseUnitOfWork.ExpenseApprovalsRepository.Get(x => x.eDM_Expense_ID.Trim() == expID.Trim() && x.ApprovalsOrder == pos, null, "").Select(b => b.USERID).FirstOrDefault();
                // Any non-empty text returned by the status change is appended to ErrorMessage
                // behind " - ".
                var pCtrlMsg = _expenseUnitOfWork.ExpenseApprovalsRepository.ChangeExpenseToLastStatus(expID.Trim(), approver.Trim());
                if (pCtrlMsg != string.Empty)
                    errorMessage += " - " + pCtrlMsg.Trim();
                // If the last approver is the finance list, the expense waits at 7; any other
                // approver gets 3. Save then commits the status.
                if (approver.Trim() == "Fin")
                    myExp.Status = 7; //Awaiting Approver
                else
                    myExp.Status = 3; //same as 'ready for approval' because admin needs to continue the approval cycle
                _expenseUnitOfWork.Save();
                errorId = "1";
                #region Log Proxy login activity
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    var intId = _expenseUnitOfWork.ExpenseRepository.GetByID(expID).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(expID, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), intId, "Exp-ExpenseRestore");
                    }
                }
                #endregion
            }
            var results = new { IsSuccess = isSuccess, ErrorMessage = errorMessage, Id = errorId };

            return Json(results, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Requires the selected expense to be approved (5). It marks the expense ready (2) and
        /// then pushes every expense that GetReadyForGPExpenses returns for the user. Each success
        /// gets an audit entry and a mail, while each failure gets an error mail, an audit entry, a
        /// status rollback and a save.
        /// </summary>
        [HttpPost]
        public ActionResult SendGP()
        {
            string user_id = (string)Session["user"];
            string expID = Request.Params.Get("slctExpnumber");
            bool isSuccess = true;
            string errorMessage = string.Empty;
            string errorId = string.Empty;
            try
            {
                var myExp = _expenseUnitOfWork.ExpenseRepository.Get(e => e.eDM_Expense_ID.Trim()==expID.Trim(), null, "").FirstOrDefault();
                if ((myExp != null) && (myExp.Status == 5)) //approved
                {
                    myExp.Status = 2; //ready to be send to GP
                    // Saving before the lookup lets the ready-expense query see the new status 2
                    // of the selected expense.
                    _expenseUnitOfWork.Save();
                    var myReadyExpenses = _expenseUnitOfWork.ExpenseApprovalsRepository.GetReadyForGPExpenses(user_id);
                    // Every returned expense is pushed, not only the selected one, so other
                    // expenses of this user that are already ready go out in the same call.
                    foreach (var exp in myReadyExpenses)
                    {
                        var output = _expenseUnitOfWork.ExpenseApprovalsRepository.PushExpenseToGP(exp.eDM_Expense_ID.Trim()).ToList();
                        var outputStatus = output.FirstOrDefault();
                        // An empty result from PushExpenseToGP counts as success, and any returned
                        // row is treated as an error.
                        if (output.Count() == 0) //success
                        {
                            //insert into the audit trail
                            _expenseUnitOfWork.ExpenseCommentsRepository.InsertAuditTrail(exp.eDM_Expense_ID.Trim(), "Expense processed into GP.", user_id.Trim());
                            _eMailsHandler.UserId = user_id;
                            string emailInfo = String.Empty;
                            _eMailsHandler.OnProcessExpense(exp.eDM_Expense_ID.Trim(), ref emailInfo);
                            // Mail text is appended even on success, so ErrorMessage can carry
                            // information while IsSuccess stays true.
                            errorMessage += emailInfo;
                        }
                        else //GP error
                        {
                            errorMessage += ExpenseApprovalsStrings.MSG49;
                            foreach (var op in output) //get all errors
                            {
                                errorMessage += (op != null && op.ErrorDesc != null && op.ErrorDesc.Trim() != string.Empty ? op.ErrorDesc.Trim() : string.Empty);
                            }
                            try
                            {
                                _eMailsHandler.UserId = user_id; 
                                // The exception raised right after the notification sends the GP
                                // failure to the MSG10 log whether or not the mail itself threw a
                                // ValriTixException; other exception types from the mail call
                                // reach the outer catch.
                                _eMailsHandler.OnNotifyError(exp.eDM_Expense_ID.Trim(), outputStatus != null ? outputStatus.ErrorDesc.Trim() : string.Empty, EmailSetupType.ExpenseApprovalRequired);
                                throw new ValriTixException(LoggerStrings.MSG9ex);
                            }
                            catch (ValriTixException ex)
                            {
                                Logger.Error(LoggerStrings.MSG10, ex);
                            }
                            try
                            {
                                // Because errorMessage accumulates across the loop, the audit text
                                // for a later failing expense also carries the text appended for
                                // earlier ones.
                                _expenseUnitOfWork.ExpenseCommentsRepository.InsertAuditTrail(exp.eDM_Expense_ID.Trim(), errorMessage, user_id.Trim());
                                // isSuccess is cleared only after the audit insert returns.
                                isSuccess = false; //return the error for at least one expense
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(LoggerStrings.MSG41, ex);
                            }
                            try
                            {
                                // The failed expense is moved back to its previous status, and any
                                // returned text is appended behind " - ".
                                var pCtrlMsg = _expenseUnitOfWork.ExpenseApprovalsRepository.ChangeExpenseToLastStatus(exp.eDM_Expense_ID.Trim(), user_id.Trim());
                                if (pCtrlMsg != string.Empty)
                                    errorMessage += " - " + pCtrlMsg.Trim();
                            }
                            catch (ValriTixException ex)
                            {
                                Logger.Error(LoggerStrings.MSG42, ex);
                            }                            
                            // This Save runs even when the audit or rollback steps above failed
                            // and were logged.
                            _expenseUnitOfWork.Save();
                        }
                    }
                    // Id is "1" whenever the selected expense was approved, whatever the outcome
                    // of the individual pushes.
                    errorId = "1";
                }
                else
                    errorId = "0";
            }
            catch (Exception ex)
            {
                // An exception here replaces any text gathered so far with the exception message.
                isSuccess = false;
                errorMessage = ex.Message;
                Logger.Error(LoggerStrings.MSG9ex, ex);
            }

            var results = new { IsSuccess = isSuccess, ErrorMessage = errorMessage, Id = errorId };

            return Json(results, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Writes the same "processed into GP" audit entry that SendGP writes inline on a
        /// successful push.
        /// </summary>
        private void InsertAuditTrail(string sExpenseID, string sUserId)
        {
            _expenseUnitOfWork.ExpenseCommentsRepository.InsertAuditTrail(sExpenseID, "Expense processed into GP.", sUserId);
        }
        
        [HttpPost]
        public ActionResult CopyExpense(string expid)
        {
            string errorMessage = string.Empty;
            bool isSuccess = true;
            string user_id = (string)Session["user"];
            // The source expense id is read from the exp request value, and the new expense id is
            // returned as Id.
            string pExpNumber = Request.Params.Get("exp");
            string expID = string.Empty;
            
            try
            {
                expID = _expenseUnitOfWork.ExpenseRepository.CopyExpense(pExpNumber.Trim(), string.Empty, user_id.Trim());
                // An empty id from CopyExpense is turned into a ValriTixException, so the caller
                // gets IsSuccess false.
                if (string.IsNullOrEmpty(expID))
                    throw new ValriTixException(LoggerStrings.MSG34a);
                #region Log Proxy login activity
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    // The proxy log is keyed by the source expense, with the new id included in
                    // the activity text.
                    var intId = _expenseUnitOfWork.ExpenseRepository.GetByID(pExpNumber).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(pExpNumber, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), intId, "Exp-ExpenseCopied. New Expense ID: " + expID);
                    }
                }
                #endregion
            }
            catch (ValriTixException ex)
            {
                // Only ValriTixException is caught; its message follows the MSG5fe prefix in
                // ErrorMessage, and other exceptions propagate.
                errorMessage = LoggerStrings.MSG5fe + ex.Message;
                isSuccess = false;
                Logger.Error(LoggerStrings.MSG5fe, ex);
            }

            var results = new { IsSuccess = isSuccess, ErrorMessage = errorMessage, Id = expID };

            return Json(results, JsonRequestBehavior.DenyGet);
        }
    }
}
