/*
 * Serves the active requisitions grid and the actions a user can take on one requisition selected
 * in it. Index clears the user's default saved search. GetRequisitions then returns the user's
 * in-progress requisitions as a sorted, paged JSON grid, optionally filtered by a saved search.
 * Restore, send-to-GP, copy and print actions read the user from Session["user"] and the
 * requisition from a request parameter. Most reply with JSON holding result, error and either
 * execut or a new ID or path. While Session["ProxLoginOp"] is 1 and Session["user"] differs from
 * Session["orginalUser"], each action also writes a row to the proxy logging table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Globalization;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using mproveAnalytics;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement;
using System.Reflection;
using RequisitionsManagement.Utils;
using System.IO;
using RequisitionsManagement.Reports;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Resources.Views;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// NoStore with zero duration keeps every grid and action response out of the output cache, so
    /// each call reads current requisition state.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class ActiveRequisitionListController : BaseController
    {
        private readonly Models.Interfaces.UnitOfWork.IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IConfigurationManager _configurationManager;
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        /// <summary>
        /// Holds saved searches, which are an eDMQuery header plus eDMQueryDetails rows keyed by
        /// USERID and QueryName, and the Analytics object that runs them.
        /// </summary>
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        /// <summary>
        /// Shared handler whose UserId is set just before each mail call in SendGP.
        /// </summary>
        private readonly IEMailsHandler _eMailsHandler;

        /// <summary>
        /// A null unitOfWork, queriesUnitOfWork or eMailsHandler throws a ValriTixException
        /// wrapping ArgumentNullException; invoiceUnitOfWork and companyDetailUnitOfWork are stored
        /// without a check.
        /// </summary>
        public ActiveRequisitionListController(ILoggingService logger, Models.Interfaces.UnitOfWork.IUnitOfWork unitOfWork,
             IeDMQueriesUnitOfWork queriesUnitOfWork, IEMailsHandler eMailsHandler, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork)
            : base(logger)
        {
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (queriesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (eMailsHandler == null)
                throw new ValriTixException(new ArgumentNullException("eMailsHandler"));

            this._unitOfWork = unitOfWork;
            this._queriesUnitOfWork = queriesUnitOfWork;
            this._eMailsHandler = eMailsHandler;
            this._invoiceUnitOfWork = invoiceUnitOfWork;
            this._companyDetailUnitOfWork = companyDetailUnitOfWork;
        }

        public ViewResult Index()
        {
            // Session["user"] must be set here, because ToString is called on it directly.
            var user_id = Session["user"].ToString();
            ViewBag.search_id = "";
            // The default search name is an underscore plus the trimmed user ID, so user "jdoe "
            // gets "_jdoe"; deleting it means each page load starts with no filter.
            ViewBag.queryname = "_" + user_id.Trim();
            DeleteSearch((string) ViewBag.queryname);
            // These decimal defaults only reach the view; the grid JSON formats quantities and
            // amounts on its own.
            ViewBag.dpqty_default = 2; //default number of decimal for Qty 
            ViewBag.dpcurr_default = 2; //default number of decimal for Currency
            return View();
        }

        /// <summary>
        /// Deletes user search history.
        /// </summary>
        /// <param name="queryname">Name of the query.</param>
        private void DeleteSearch(string queryname)
        {
            IEnumerable<eDMQueryDetails> qd;
            eDMQuery query;
            var user_id = (string)Session["user"];

            // An empty or null name falls back to the same default "_" + user ID that Index
            // builds.
            if (queryname == null || queryname == "")
                queryname = "_" + user_id.Trim();

            // Both stored and given values are trimmed, so padded USERID or QueryName columns
            // still match. ToList loads the rows before any are deleted, so deletes don't run
            // while the query is being enumerated.
            qd = this._queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).ToList();

            // ToList never returns null, so this block always runs; with zero detail rows the
            // header is still looked up and Save still called.
            if (qd != null)
            {
                // Detail rows are removed before their header so no detail is left pointing at a
                // deleted query.
                foreach (var d in qd)
                {
                    this._queriesUnitOfWork.QueryDetailsRepository.Delete(d);
                }

                query = this._queriesUnitOfWork.QueryRepository.Get(q2 => q2.USERID.Trim() == user_id.Trim() && q2.QueryName.Trim() == queryname.Trim()).Select(q2 => q2).FirstOrDefault();

                if (query != null)
                {
                    this._queriesUnitOfWork.QueryRepository.Delete(query);
                }

                // One Save commits all detail and header deletions together.
                this._queriesUnitOfWork.Save();
            }
        }

        /// <summary>
        /// Gets the requisitions.
        /// </summary>
        /// <param name="sidx">The sidx.</param>
        /// <param name="sord">The sord.</param>
        /// <param name="page">The page.</param>
        /// <param name="rows">The rows.</param>
        /// <returns>Returns a list of requisitions and all its related data.</returns>
        [HttpPost]
        public ActionResult GetRequisitions(string sidx, string sord, int page, int rows)
        {
            string out_mess;
            var user_id = (string)Session["user"];
            // The grid posts the active saved-search name as "query"; a blank name skips filtering
            // and lists every in-progress requisition.
            var queryname = Request.Params.Get("query");
            List<eDM_QueryConsolidated> queryResults = null;
            if (queryname.Trim() != "")
            {
                out_mess = string.Empty;
                // Details are fetched by user and then narrowed by name and user again, giving the
                // criteria rows passed to the analytics engine.
                List<eDMQueryDetails> qd1 = this._queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim()).Where(qd => qd.QueryName.Trim() == queryname.Trim() && qd.USERID.Trim() == user_id.Trim()).ToList();
                eDMQuery q1 = this._queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();

                // Results are computed only when the header exists. Otherwise queryResults stays
                // null and the unfiltered list is used.
                if (q1 != null)
                    queryResults = this._queriesUnitOfWork.Analytics.GetConsolidatedQueryResults(qd1, ref out_mess);
            }

            // With a saved search, a requisition is kept only if its trimmed ID matches a trimmed
            // Document_Number in the results; a result "REQ001 " keeps requisition "REQ001".
            IEnumerable<Requisition> myReqs = queryResults == null ? this._unitOfWork.RequisitionRepository.GetRequisitionsInProgress(user_id) :
                this._unitOfWork.RequisitionRepository.GetRequisitionsInProgress(user_id).Where(c => queryResults.Select(c1 => c1.Document_Number.Trim()).Contains(c.eDM_Requisition_ID.Trim()));
            
            // The user's approvals with hold 6 decide how a status-6 requisition is shown and
            // whether it can be restored.
            List<RequisitionApprovals> reqsapp = this._unitOfWork.RequisitionApprovalsRepository.Get(x => x.eDM_Approval_Hold == 6 && x.USERID == user_id).ToList();
            var companies = this._unitOfWork.CompanyRepository.GetCompanies();
            var types = this._unitOfWork.RequisitionTypesRepository.GetRequisitionTypes();
            var statuses = this._unitOfWork.ApprovalStatusRepository.GetApprovalStatuses();
            // sidx must exactly match a public Requisition property name (GetProperty is
            // case-sensitive). If none matches, results stays null, so rows is null while records
            // and total still reflect the count.
            var propertyInfo = typeof(Requisition).GetProperty(sidx);

            // The count is taken on the whole filtered set before paging, so records and total
            // describe all matches, not one page.
            var count = myReqs.Count();
            ViewBag.QtyReq = count;
            object[] results = null;
            // i numbers rows as the projection runs. Skip pulls skipped rows through the lazy
            // Select too, so ids follow the sorted position; page 3 with 10 rows gets ids 20 to
            // 29.
            int i = 0;
            // ATTCH, CMNTS and restore are assigned inside the cell initializer; each assignment's
            // value becomes that cell.
            string ATTCH = string.Empty;
            string CMNTS = string.Empty;
            string restore = string.Empty;
            #region datacolumns
            //*  Requisition ID         0
            //*  Company                1
            //*  Type id:Order formid   2
            //*  Date                   3
            //*  Status                 4
            //*  Currency               5
            //*  Subtotal               6
            //*  #Attachments           7
            //*  #Comments              8
            //*  Restorable             9
            //*  Andon                  10
            //*  Budget total           11

            #endregion
            if (propertyInfo != null)
            {
                // Ordinal comparison means only the exact string "desc" sorts descending; "DESC",
                // "asc" or null all sort ascending.
                if (String.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                {
                    // A status-6 requisition shows its own status name only when the current user
                    // holds a hold-6 approval on it; otherwise it shows the name of status 3.
                    // Restore is "1" for that case or for status 5. Comments are internal plus
                    // external counts. The last two cells query CheckBudgetLimits twice, giving
                    // "1" if any row exists and the largest TotalReqAmount. Paging skips (page -
                    // 1) * rows, so page 2 with 20 rows skips 20 and takes 20. Repository calls
                    // run for skipped rows as well.
                    results = myReqs.OrderBy(propertyInfo.GetValue).Select(
                                   
                        myreqs => new
                        {
                            id = i++,
                            cell = new[] {
                            StringHelper.GetSafeJSString(myreqs.eDM_Requisition_ID),
                            companies.Where(comp => comp.INTERID.Trim() == myreqs.INTERID.ToString()).Select(comp =>comp.CMPNYNAM.Trim()).FirstOrDefault() ,
                            types.Where(reqtyp => reqtyp.RequisitionTypeID == myreqs.DOCTYPE).Select(reqtyp => reqtyp.RequisitionTypeName.Trim()).FirstOrDefault(),                                               
                            myreqs.DOCDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                            myreqs.Status==6?
                                reqsapp.Where(ra => ra.eDM_Requisition_ID.Trim()==myreqs.eDM_Requisition_ID.Trim()).FirstOrDefault()!=null?
                                statuses.Where(status=>status.RequisitionApprovalStatusID== myreqs.Status).Select(status=>status.RequisitionApprovalStatusName.Trim()).FirstOrDefault()
                                :statuses.Where(status => status.RequisitionApprovalStatusID == 3).Select(status => status.RequisitionApprovalStatusName.Trim()).FirstOrDefault()
                                :statuses.Where(status=>status.RequisitionApprovalStatusID== myreqs.Status).Select(status=>status.RequisitionApprovalStatusName.Trim()).FirstOrDefault(),
                            myreqs.CURNCYID.Trim(),
                            myreqs.ORSUBTOT.ToString(),
                            ATTCH=this._unitOfWork.RequisitionsAttachmentsRepository.GetByRequisition(myreqs.eDM_Requisition_ID)!=null? "1":"0",
                            CMNTS= (this._unitOfWork.RequisitionInternalCommentsRepository.GetCommentsCount(myreqs.eDM_Requisition_ID) + 
                            this._unitOfWork.RequisitionExternalCommentRepository.GetCommentsCount(myreqs.eDM_Requisition_ID)).ToString(),   
                            restore=(myreqs.Status==6 && reqsapp.Where(ra => ra.eDM_Requisition_ID.Trim()==myreqs.eDM_Requisition_ID.Trim()).FirstOrDefault()!=null)  || myreqs.Status == 5? "1":"0",   
                            this._unitOfWork.RequisitionRepository.CheckBudgetLimits(myreqs.eDM_Requisition_ID).Select(bl=>bl.RequisitionID).Count()>0?"1":"0",
                            this._unitOfWork.RequisitionRepository.CheckBudgetLimits(myreqs.eDM_Requisition_ID).Select(bl=>bl.TotalReqAmount).Max().ToString()                         
                            }
                        }).Skip((page - 1) * rows).Take(rows).ToArray();
                }
                else
                {
                    // Same cells and paging as the ascending branch, sorted in reverse by the
                    // chosen property.
                    results = myReqs.OrderByDescending(propertyInfo.GetValue).Select(                        
                        myreqs => new
                        {
                            id=i++,
                            cell = new[] {
                            StringHelper.GetSafeJSString(myreqs.eDM_Requisition_ID.ToString()),
                            companies.Where(comp => comp.INTERID.Trim() == myreqs.INTERID.ToString()).Select(comp => comp.CMPNYNAM.Trim()).FirstOrDefault(),
                            types.Where(reqtyp => reqtyp.RequisitionTypeID == myreqs.DOCTYPE).Select(reqtyp => reqtyp.RequisitionTypeName.Trim()).FirstOrDefault(),
                            myreqs.DOCDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                            myreqs.Status==6?
                                reqsapp.Where(ra => ra.eDM_Requisition_ID.Trim()==myreqs.eDM_Requisition_ID.Trim()).FirstOrDefault()!=null?
                                statuses.Where(status=>status.RequisitionApprovalStatusID== myreqs.Status).Select(status=>status.RequisitionApprovalStatusName.Trim()).FirstOrDefault()
                                :statuses.Where(status => status.RequisitionApprovalStatusID == 3).Select(status => status.RequisitionApprovalStatusName.Trim()).FirstOrDefault()
                                :statuses.Where(status=>status.RequisitionApprovalStatusID== myreqs.Status).Select(status=>status.RequisitionApprovalStatusName.Trim()).FirstOrDefault(),
                            myreqs.CURNCYID.Trim(),
                            myreqs.ORSUBTOT.ToString(),
                            ATTCH=this._unitOfWork.RequisitionsAttachmentsRepository.GetByRequisition(myreqs.eDM_Requisition_ID)!=null? "1":"0",
                            CMNTS= (this._unitOfWork.RequisitionInternalCommentsRepository.GetCommentsCount(myreqs.eDM_Requisition_ID) + 
                            this._unitOfWork.RequisitionExternalCommentRepository.GetCommentsCount(myreqs.eDM_Requisition_ID)).ToString(),   
                            restore=(myreqs.Status==6 && reqsapp.Where(ra => ra.eDM_Requisition_ID.Trim()==myreqs.eDM_Requisition_ID.Trim()).FirstOrDefault()!=null)  || myreqs.Status == 5? "1":"0",
                            this._unitOfWork.RequisitionRepository.CheckBudgetLimits(myreqs.eDM_Requisition_ID).Select(bl=>bl.RequisitionID).Count()>0?"1":"0",
                            this._unitOfWork.RequisitionRepository.CheckBudgetLimits(myreqs.eDM_Requisition_ID).Select(bl=>bl.TotalReqAmount).Max().ToString()     
                            }
                        }).Skip((page - 1) * rows).Take(rows).ToArray();
                }
            }

            // Total pages rounds up: 45 records at 20 rows gives 2.25, reported as 3; zero records
            // gives 0.
            var jsonData = new
            {
                total = (int)Math.Ceiling((double)count / (double)rows),
                page,
                records = count,
                rows = results
            };
            // AllowGet only permits serialization; the HttpPost attribute still limits the action
            // to POST.
            return Json(jsonData, JsonRequestBehavior.AllowGet);
           
        }

        /// <summary>
        /// Restores the requisition.
        /// </summary>
        /// <returns>Returns the status of restoring a requisition</returns>
        [HttpPost]
        public ActionResult RestoreRequisition()
        {
            var user_id = (string)Session["user"];
            var id = Request.Params.Get("slctReqnumber");
            bool resul = true;
            string err = string.Empty;
            string exec = string.Empty;

            try
            {
                    // Only the stored ID is trimmed, so the posted slctReqnumber must arrive
                    // without padding to match.
                    var r = this._unitOfWork.RequisitionRepository.Get(c => c.eDM_Requisition_ID.Trim() == id).FirstOrDefault();
                    // Only approvals held at 6 by the current user for this requisition are
                    // restored; other approvers' rows are left unchanged.
                    var appprv = this._unitOfWork.RequisitionApprovalsRepository.Get(x => x.eDM_Approval_Hold == 6 && x.USERID == user_id && x.eDM_Requisition_ID==id).ToList();

                    // ToList never returns null. A status-6 requisition with no matching approvals
                    // skips the loop and leaves execut empty rather than "0".
                    if (r != null && r.Status == 6 && appprv!=null)
                    {                        
                        // Each matching approval is made visible and pending again (hold 1,
                        // neither approved nor rejected), and the requisition goes to status 3.
                        // Save runs on every pass, so changes from earlier passes persist if a
                        // later one throws.
                        foreach (var aph in appprv)
                        {
                            r.Status = 3;
                            aph.Rejected = false;
                            aph.Approved = false;
                            aph.eDM_Approval_Hold = 1;
                            aph.Visible = true;
                            this._unitOfWork.Save();
                            exec = "1";
                            // This check sits inside the loop, so a proxy entry is written per
                            // restored approval row.
                            if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                            {
                                string INTERID = this._unitOfWork.RequisitionRepository.GetByID(id).INTERID;
                                if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                                {
                                    this._unitOfWork.UserRepository.updateProxyLoggingTable(id, Session["orginalUser"].ToString(), (Session["user"].ToString()).Trim(), INTERID, "Req-RequisitionRestore");
                                }
                            }
                        }
                    }
                    else
                    {
                        exec = "0"; //dialog for error already approved asking to refresh the grid
                    }
            }
            catch (Exception e)
            {
                resul = false;
                err = e.Message;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG33, e);
            }

            var jsonResp = new
            {
                result = resul,
                error = err,
                execut = exec
            };
            return Json(jsonResp, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Restores the last approver.
        /// </summary>
        /// <returns>Status whether the requisition was restored to its last approver</returns>
        [HttpPost]
        public ActionResult RestoreRequisitionLastApprover()
        {
            string user_id = (string)Session["user"];
            string id = Request.Params.Get("slctReqnumber");
            string recalculatedDropShipErrors = string.Empty;
            // resul is never changed in this action, so result is always true; failures reach the
            // client only through error and execut.
            bool resul = true;
            string err = string.Empty;
            string exec = string.Empty;

            // Restoring is only offered for requisitions in the user's in-progress list; any other
            // ID yields execut "0".
            var r = this._unitOfWork.RequisitionRepository.GetRequisitionsInProgress(user_id).Where(c => c.eDM_Requisition_ID.Trim() == id).FirstOrDefault();
            var approvers = this._unitOfWork.RequisitionApprovalsRepository.GetApprovers(id);

            if (r == null)
            {
                exec = "0";
            }
            else if (approvers.Count() == 0)
            {
                r.Status = 0;
                this._unitOfWork.Save();
                exec = "1";
            }
            else if (approvers.Count() > 0)
            {
                // The last approver is the row with the highest ApprovalsOrder; with orders 1, 2
                // and 3 the user at order 3 is chosen.
                int pos = this._unitOfWork.RequisitionApprovalsRepository.Get(x => x.eDM_Requisition_ID.Trim() == id.Trim()).Max(bl => bl.ApprovalsOrder);
                var user = this._unitOfWork.RequisitionApprovalsRepository.Get(x => x.eDM_Requisition_ID.Trim() == id.Trim() && x.ApprovalsOrder == pos).Select(b => b.USERID).FirstOrDefault();
                // ChangeRequisitionToLastStatus returns error text, which is empty when nothing
                // failed; any text becomes the reply's error.
                recalculatedDropShipErrors = _unitOfWork.RequisitionApprovalsRepository.ChangeRequisitionToLastStatus(id.Trim(), user.Trim());

                if (recalculatedDropShipErrors != string.Empty)
                    err = recalculatedDropShipErrors.Trim();

                // An invalid tax schedule triggers recalculation. Lines are recalculated and saved
                // one by one only when CheckForEnhancedVAT is false, then the header taxes are
                // recalculated and MSG64 is appended.
                if (err.Contains("Invalid tax schedule ID"))
                {
                        var INTERID = this._unitOfWork.RequisitionRepository.GetByID(id.Trim()).INTERID;
                        if (!this._unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(INTERID))
                        {
                            var req1 = this._unitOfWork.RequisitionLineRepository.GetRequisitionLines(id.Trim());
                            foreach (var i in req1) //in case of enhanced VAT tax schedule ID is null at the beginning of the process...
                            {
                                this._unitOfWork.RequisitionLineRepository.CalculateTaxes(i);
                                this._unitOfWork.Save();
                            }
                        }
                    this._unitOfWork.RequisitionRepository.CalculateTaxes(id.Trim());
                    err = err + RequisitionStrings.MSG64;

                    // When schedules check out and Session["PickApprover"] is "1", MSG65 replaces
                    // the whole error text, including MSG64.
                    if (this._unitOfWork.RequisitionLineRepository.checkTaxSchedules(id.Trim()))
                    {
                        if (Session["PickApprover"].ToString().Trim() == "1")
                            err = RequisitionStrings.MSG65;
                    }
                }

                // Status 3 is set even when errors were collected, so the requisition is restored
                // regardless of the tax outcome.
                r.Status = 3;		
                this._unitOfWork.Save();
                exec = "1";
            }

            #region Proxy Login logging
            // Proxy logging runs for every outcome, including execut "0".
            if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
            {
                string INTERID = this._unitOfWork.RequisitionRepository.GetByID(id).INTERID;
                if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                {
                    this._unitOfWork.UserRepository.updateProxyLoggingTable(id, Session["orginalUser"].ToString(), (Session["user"].ToString()).Trim(), INTERID, "Req-RequisitionRestore");
                }
            }
            #endregion

            var jsonResp = new
            {
                result = resul,
                error = err,
                execut = exec
            };
            return Json(jsonResp, JsonRequestBehavior.AllowGet);        
        }

        /// <summary>
        /// Sends the GP.
        /// </summary>
        /// <returns>Returns a info indicating whether an email was sent.</returns>
        [HttpPost]
        public ActionResult SendGP()
        {
            string user_id = (string)Session["user"];
            string id = Request.Params.Get("slctReqnumber");
            bool resul = true;
            string err = string.Empty;
            string exec = string.Empty;

            try
            {
                var po = this._unitOfWork.RequisitionRepository.Get(c => c.eDM_Requisition_ID.Trim() == id).FirstOrDefault();
                
                // Only a status-5 requisition can be sent; anything else returns execut "0".
                if (po != null && po.Status == 5)
                {
                    // Status 2 is saved before the ready list is fetched, so this requisition
                    // appears in it.
                    po.Status = 2; //Send to Great Plains
                    this._unitOfWork.Save();
                    // The ready list is per user and can hold more requisitions than the selected
                    // one; the loop pushes all of them.
                    var myReadyGPReqs = this._unitOfWork.RequisitionApprovalsRepository.GetReadyForGPRequisitions(user_id);
                    foreach (eDM_sp_GetRequisitionsReadyForGPResult myReqs in myReadyGPReqs)
                    {
                        // An empty log list from the push means success; any rows describe errors.
                        var results = this._unitOfWork.RequisitionApprovalsRepository.PushRequisitionToGP(myReqs.eDM_Requisition_ID.Trim()).ToList();
                        var result = results.FirstOrDefault();                        
                        if (results.Count() == 0)
                        {
                            //einvoice logging IMP-1535
                            InsertAuditTrail((myReqs.eDM_Requisition_ID).Trim(), user_id.Trim());
                            //Send N.34 Email
                            _eMailsHandler.UserId=user_id;
                            var output = string.Empty;
                            _eMailsHandler.OnProcessRequisition(myReqs.eDM_Requisition_ID.Trim(), _companyDetailUnitOfWork, ref output);
                            err+=output;
                        }
                        else
                        {
                            //Send to GP VAT Error   
                            err+=RequisitionStrings.MSG49;
                            // The VAT error text is MSG49 followed by every non-blank ErrorDesc,
                            // concatenated with no separator.
                            foreach (var log in results)
                            {
                                err+=(log != null && log.ErrorDesc != null && log.ErrorDesc.Trim() != string.Empty ? log.ErrorDesc.Trim(): string.Empty);
                            }

                            #region Notification by email if SendToGPVATError

                            try
                            {
                                //Notification by email if SendToGPVATError (NRBLNotf)                                
                                _eMailsHandler.UserId=user_id;
                                // The notification carries only the first log row's ErrorDesc. The
                                // ValriTixException thrown next is caught at once, so its only
                                // effect is the MSG10 log entry; other exception types from
                                // OnNotifyError reach the outer catch.
                                _eMailsHandler.OnNotifyError(myReqs.eDM_Requisition_ID.Trim(), result != null && result.ErrorDesc != null ? result.ErrorDesc.Trim() : string.Empty, EmailSetupType.Requisition);
                                throw new ValriTixException(Resources.Views.Logger.LoggerStrings.MSG9);
                            }
                            catch (ValriTixException ex)
                            {
                                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG10, ex);
                            }

                            #endregion

                            // err accumulates across loop passes, so this audit entry can include
                            // messages from requisitions pushed earlier in the same call.
                            this._unitOfWork.RequisitionInternalCommentsRepository.InsertAuditTrail(myReqs.eDM_Requisition_ID.Trim(), err, user_id.Trim());
                            // One failed push sets result false, but the loop goes on with the
                            // remaining ready requisitions.
                            resul = false;
                            
                            var recalculatedDropShipErrors = _unitOfWork.RequisitionApprovalsRepository.ChangeRequisitionToLastStatus(myReqs.eDM_Requisition_ID.Trim(), user_id.Trim());
                            if (recalculatedDropShipErrors != string.Empty)
                                err += " - " + recalculatedDropShipErrors.Trim();
                            
                            this._unitOfWork.Save(); //save the approver status back to 3 and send email with the last status change
                        }
                    }

                    // execut is "1" whenever the loop finished, even with failed pushes; result
                    // and error carry those failures.
                    exec = "1";
                }
                else
                    exec = "0"; //dialog for error already approved asking to refresh the grid
            }
            catch (Exception e)
            {
                resul = false;
                err = e.Message;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG9, e);
            }

            var jsonResp = new
            {
                result = resul,
                error = err,
                execut = exec
            };
            return Json(jsonResp, JsonRequestBehavior.AllowGet);        
        }

        /// <summary>
        /// Inserts the audit trail.
        /// </summary>
        /// <param name="sRequisitionID">The s requisition ID.</param>
        /// <param name="sUserId">The s user id.</param>
        private void InsertAuditTrail(string sRequisitionID, string sUserId)
        {
            // The audit text is always MSG67; only the requisition and user vary.
            this._unitOfWork.RequisitionInternalCommentsRepository.InsertAuditTrail(sRequisitionID, RequisitionStrings.MSG67, sUserId);
        }

        /// <summary>
        /// Copies the requisition.
        /// </summary>
        /// <param name="reqid">The id.</param>
        /// <returns>Returns success or error message in case of failure</returns>
        [HttpPost]
        public ActionResult CopyRequisition(string reqid)
        {
            var err=string.Empty;
            bool resul=true;
            var user_id = (string)Session["user"];
            // The requisition to copy comes from the "req" request parameter.
            var reqtocopy= Request.Params.Get("req");
            var newreqcopied=string.Empty;

            try
            {
                // CopyRequisition returns the new requisition ID; a null or empty return is turned
                // into a ValriTixException so the client gets an error.
                newreqcopied= this._unitOfWork.RequisitionRepository.CopyRequisition(reqtocopy.Trim(), string.Empty, user_id.Trim());
                if (string.IsNullOrEmpty(newreqcopied))
                    throw new ValriTixException(Resources.Views.Logger.LoggerStrings.MSG34);

                // The proxy entry is written against the source requisition, with the new ID
                // appended to its message.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    string INTERID = this._unitOfWork.RequisitionRepository.GetByID(reqtocopy).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        this._unitOfWork.UserRepository.updateProxyLoggingTable(reqtocopy, Session["orginalUser"].ToString(), (Session["user"].ToString()).Trim(), INTERID, "Req-RequisitionCopied. New Req ID: " + newreqcopied);
                    }
                }
            }
            catch (ValriTixException e)
            {
                err = Resources.Views.Logger.LoggerStrings.MSG5f + e.Message;
                resul=false;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG5f, e);
            }

            var jsonResp = new
            {
                result = resul,
                error = err,
                req = newreqcopied
            };
            return Json(jsonResp, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Prints the requisition.
        /// </summary>
        /// <returns>Requisition path</returns>
        [HttpPost]
        public ActionResult PrintRequisition()
        {
            #region Print Requisition

            var reqid = Request.Params.Get("slctReqnumber");
            var userId = (string)Session["user"];
            bool r = true;
            var p = "";
            string path = "";
            string ri = string.Empty;

            var eDM_Requisition_ID = reqid;
            
            // header is null for an unknown ID; header.INTERID below then throws inside the try
            // and is reported as a failure.
            var header = this._unitOfWork.RequisitionRepository.GetByID(eDM_Requisition_ID);
            var directory = new { INTERID = header!=null ? header.INTERID.ToString() : ""};
            try
            {
                // PrintReportLogic returns the report path and fills p by reference.
                path = POReportPreviewCall.PrintReportLogic(eDM_Requisition_ID, header.INTERID, userId, _unitOfWork, _invoiceUnitOfWork, _companyDetailUnitOfWork, ref p);
            }
            catch (System.Exception exc)
            {
                r = false;
                // The error text joins the exception message with whatever path was set before the
                // failure.
                ri = ri + exc.Message + " " + path;
            }

            // A blank path also counts as failure, even when no exception occurred.
            if (path.Trim() == string.Empty)
            {
                r = false;
                ri += "Empty path";
            }

            var jsonResp = new
            {
                result = r,
                error = ri,
                Path = path
            };

            ViewBag.Path = path;

            // This block is outside the try and reads header.INTERID directly, so it needs a
            // non-null header.
            if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
            {
                if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                {
                    this._unitOfWork.UserRepository.updateProxyLoggingTable(reqid, Session["orginalUser"].ToString(), (Session["user"].ToString()).Trim(), header.INTERID, "Req-PrintReqPreview");
                }
            }

            return Json(jsonResp, JsonRequestBehavior.AllowGet);


            #endregion
        }
    }
}
