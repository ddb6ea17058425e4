/*
 * Backs the active sales list page and its grid actions, all keyed to the user held in
 * Session["user"]. Index clears that user's scratch saved search, and GetSales returns a sorted,
 * paged JSON grid of the user's in-progress sales, optionally narrowed by a named saved query. The
 * other POST actions each act on one sale whose ID comes from the request. RestoreSales and
 * RestoreSalesLastApprover move an eligible sale back to status 3, SendGP pushes ready sales on
 * from status 5 and rolls back failures, and CopySale duplicates a sale. Restore and copy also
 * write a proxy log entry when the proxy-login session values call for it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Net.Mail;
using RequisitionsManagement.Models;
using mproveAnalytics;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;


namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Duration 0 with NoStore keeps the page and its JSON responses out of caches, so every grid
    /// reload reaches GetSales and shows current statuses.
    /// </summary>
    [OutputCache(Duration = 0, VaryByParam = "*", NoStore = true)]
    public class ActiveSalesListController : BaseController
    {
        /// <summary>
        /// Data access is split across three units of work: general data (companies, approval
        /// statuses, users and the proxy log), saved queries, and sales. Each one saves its own
        /// changes.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        private readonly ISalesUnitOfWork _salesUnitOfWork;
        private readonly IEMailsHandler _eMailsHandler;

        /// <summary>
        /// Each dependency is checked for null before anything is stored, and the
        /// ArgumentNullException is wrapped in ValriTixException.
        /// </summary>
        public ActiveSalesListController(IUnitOfWork unitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, ISalesUnitOfWork salesUnitOfWork, IEMailsHandler eMailsHandler, ILoggingService logger)
            : base(logger)
        {
            if (unitOfWork == null) throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (queriesUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (salesUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("salesUnitOfWork"));
            if (eMailsHandler == null) throw new ValriTixException(new ArgumentNullException("eMailsHandler"));

            _unitOfWork = unitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
            _eMailsHandler = eMailsHandler;
        }

        public ActionResult Index()
        {
            // Session["user"].ToString() throws if the session holds no user, so this page needs a
            // logged-in session.
            string user_id = Session["user"].ToString();

            ViewBag.search_id = string.Empty; 
            // The scratch search name is an underscore plus the trimmed user ID; for example, user
            // "U01 " gives "_U01".
            ViewBag.queryname = "_" + user_id.Trim();

            // Removing the scratch search here makes the page open without a leftover filter from
            // an earlier visit.
            DeleteSearch(ViewBag.queryname);

            ViewBag.dpqty_default = 2;
            ViewBag.dpcurr_default = 2;
            return View();
        }

        /// <summary>
        /// Removes every detail row and then the header row of one saved query for the session
        /// user, and commits them with a single Save. A null or empty name falls back to the user's
        /// scratch name.
        /// </summary>
        void DeleteSearch(string queryname)
        {
            var queryname1 = queryname; var user_id1 = (string)Session["user"];
            if (queryname1 == null || queryname1 == string.Empty) queryname1 = "_" + user_id1.Trim();

            // ToList loads the rows before the loop, so deleting does not change a sequence that
            // is still being read. ToList never returns null, so the block below always runs and
            // Save is called even when nothing matched.
            IEnumerable<eDMQueryDetails> queryDetails = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id1.Trim() && q.QueryName.Trim() == queryname1.Trim()).Select(q => q).ToList();

            if (queryDetails != null)
            {
                foreach (eDMQueryDetails qd in queryDetails)
                {
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(qd);
                }

                // The header is removed after its details, and both go in the same Save at the
                // end.
                eDMQuery query = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id1.Trim() && q.QueryName.Trim() == queryname1.Trim()).Select(q => q).FirstOrDefault();
                if (query != null)
                {
                    _queriesUnitOfWork.QueryRepository.Delete(query);
                }
                _queriesUnitOfWork.Save();
            }
        }


        [HttpPost]
        public ActionResult GetSales(string sidx, string sord, int page, int rows)
        {
            string user_id = (string)Session["user"];
            // The "query" form value holds a saved query name. An empty value means the grid is
            // not filtered.
            string queryname = Request.Params.Get("query");
            List<eDM_QueryConsolidated> queryResults = null;
            string distinct = string.Empty;


            if (queryname.Trim() != "") // query mode ? 
            {
                // Details are filtered on user ID in the repository and again in memory together
                // with the query name. Both sides of each comparison are trimmed, so padded stored
                // values still match.
                List<eDMQueryDetails> queryDetails = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim()).Where(qd => qd.QueryName.Trim() == queryname.Trim() && qd.USERID.Trim() == user_id.Trim()).ToList();
                var query = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();
                // Results are built only when the query header exists. Otherwise queryResults
                // stays null and the grid shows every in-progress sale.
                if (query != null)
                    queryResults = _queriesUnitOfWork.Analytics.GetConsolidatedQueryResults(queryDetails, ref distinct);
            }

            // In query mode a sale is kept only when its trimmed ID equals the trimmed
            // Document_Number of some consolidated result row.
            IEnumerable<Sale> temp = queryResults == null ?
                                        _salesUnitOfWork.SalesRepository.GetSalesInProgress(user_id) :
                                        _salesUnitOfWork.SalesRepository.GetSalesInProgress(user_id).Where(c => queryResults.Select(c1 => c1.Document_Number.Trim()).Contains(c.eDM_Sales_ID.Trim()));

            // These are the user's own approval rows with hold 6. They decide the status label and
            // the restore flag of sales in status 6.
            var salsapp = _salesUnitOfWork.SalesApprovalsRepository.Get(x => x.eDM_Approval_Hold == 6 && x.USERID == user_id).ToList();
            IEnumerable<Company> companies = _unitOfWork.CompanyRepository.GetCompanies();
            IEnumerable<SalesType> types = _salesUnitOfWork.SalesTypesRepository.GetSalesTypes();
            IEnumerable<ApprovalStatus> statuses = _unitOfWork.ApprovalStatusRepository.GetApprovalStatuses();

            // sidx must name a public property of Sale. An unknown name leaves propertyInfo null,
            // so rows is null while records and total are still filled in.
            var propertyInfo = typeof(Sale).GetProperty(sidx);
            // The count is taken before paging, so records and total describe the whole filtered
            // set.
            int totalRecords = temp.Count();
            ViewBag.QtyReq = totalRecords;


            Array tempData = null;

            int i = 0;
            string ATTCH = string.Empty; string CMNTS = string.Empty; string restore = string.Empty;
            if (propertyInfo != null)
            {
                // Only the exact string "desc" sorts descending (ordinal and case-sensitive);
                // "DESC" or an empty value sorts ascending. Sorting uses reflection on the
                // in-memory sequence.
                tempData = (string.Compare(sord, "desc", StringComparison.Ordinal) != 0)
                ? temp.OrderBy(mySals =>
                propertyInfo.GetValue(mySals, null))
                .Select(mySals => new
                    {
                        i = i++,
                        cell = new[] { StringHelper.GetSafeJSString(mySals.eDM_Sales_ID),
                            companies.Where(comp => comp.INTERID.Trim() == mySals.INTERID.ToString()).Select(comp => comp.CMPNYNAM.Trim()).FirstOrDefault(),
                            types.Where(saltyp => saltyp.SalesTypeID == mySals.DOCTYPE).Select(saltyp => saltyp.SalesTypeName.Trim()).FirstOrDefault(),
                            mySals.DOCDATE.ToString("dd/MM/yyyy"),
                            mySals.Status == 6 ? (salsapp.Where(sa => sa.eDM_Sales_ID.Trim() == mySals.eDM_Sales_ID.Trim()).FirstOrDefault() != null ? statuses.Where(status => status.RequisitionApprovalStatusID == mySals.Status).Select(status => status.RequisitionApprovalStatusName.Trim()).FirstOrDefault() : statuses.Where(status => status.RequisitionApprovalStatusID == 3).Select(status => status.RequisitionApprovalStatusName.Trim()).FirstOrDefault()) : statuses.Where(status => status.RequisitionApprovalStatusID == mySals.Status).Select(status => status.RequisitionApprovalStatusName.Trim()).FirstOrDefault(),
                            mySals.CURNCYID.Trim(), 
                            mySals.ORSUBTOT.ToString(),
                            ATTCH = (_salesUnitOfWork.SalesAttachmentRepository.GetBySale(mySals.eDM_Sales_ID) != null ? "1" : "0"),
                            CMNTS = (_salesUnitOfWork.SalesInternalCommentsRepository.GetCommentsCount(mySals.eDM_Sales_ID) + _salesUnitOfWork.SalesExternalCommentsRepository.GetCommentsCount(mySals.eDM_Sales_ID)).ToString(),
                            restore = ((mySals.Status == 6 && salsapp.Where(sa => sa.eDM_Sales_ID.Trim() == mySals.eDM_Sales_ID.Trim()).FirstOrDefault() != null) || mySals.Status == 5 ? "1" : "0")
                        }
                    }).Skip((page - 1) * rows).Take(rows).ToArray()
                : temp.OrderByDescending(mySals =>
                propertyInfo.GetValue(mySals, null))
                .Select(mySals => new
                {
                    i = i++,
                    cell = new[] { StringHelper.GetSafeJSString(mySals.eDM_Sales_ID),
                            companies.Where(comp => comp.INTERID.Trim() == mySals.INTERID.ToString()).Select(comp => comp.CMPNYNAM.Trim()).FirstOrDefault(),
                            types.Where(saltyp => saltyp.SalesTypeID == mySals.DOCTYPE).Select(saltyp => saltyp.SalesTypeName.Trim()).FirstOrDefault(),
                            mySals.DOCDATE.ToString("dd/MM/yyyy"),
                            mySals.Status == 6 ? (salsapp.Where(sa => sa.eDM_Sales_ID.Trim() == mySals.eDM_Sales_ID.Trim()).FirstOrDefault() != null ? statuses.Where(status => status.RequisitionApprovalStatusID == mySals.Status).Select(status => status.RequisitionApprovalStatusName.Trim()).FirstOrDefault() : statuses.Where(status => status.RequisitionApprovalStatusID == 3).Select(status => status.RequisitionApprovalStatusName.Trim()).FirstOrDefault()) : statuses.Where(status => status.RequisitionApprovalStatusID == mySals.Status).Select(status => status.RequisitionApprovalStatusName.Trim()).FirstOrDefault(),
                            mySals.CURNCYID.Trim(), 
                            mySals.ORSUBTOT.ToString(),
                            ATTCH = (_salesUnitOfWork.SalesAttachmentRepository.GetBySale(mySals.eDM_Sales_ID) != null ? "1" : "0"),
                            CMNTS = (_salesUnitOfWork.SalesInternalCommentsRepository.GetCommentsCount(mySals.eDM_Sales_ID) + _salesUnitOfWork.SalesExternalCommentsRepository.GetCommentsCount(mySals.eDM_Sales_ID)).ToString(),
                            restore = ((mySals.Status == 6 && salsapp.Where(sa => sa.eDM_Sales_ID.Trim() == mySals.eDM_Sales_ID.Trim()).FirstOrDefault() != null) || mySals.Status == 5 ? "1" : "0")
                        }
                }).Skip((page - 1) * rows).Take(rows).ToArray();
            }

            // total is the page count rounded up; for example, 23 records at 10 rows per page
            // gives Ceiling(2.3) = 3.
            var jsonData = new
            {
                total = (int)Math.Ceiling((double)totalRecords / (double)rows),
                page,
                records = totalRecords,
                rows = tempData
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult RestoreSales()
        {
            string user_id = (string)Session["user"];
            var id = Request.Params.Get("slctSalnumber");
            bool result = true;
            string message = string.Empty;

            string resultop = string.Empty;
            try
            {
                // The stored ID is trimmed before the comparison but the request value is not, so
                // the request must send the ID without padding.
                Sale sale = _salesUnitOfWork.SalesRepository.Get(s => s.eDM_Sales_ID.Trim() == id).Select(s => s).FirstOrDefault();
                SalesApprovals sa = _salesUnitOfWork.SalesApprovalsRepository.Get(x => x.eDM_Approval_Hold == 6 && x.USERID == user_id && x.eDM_Sales_ID == id).FirstOrDefault();
                // A restore needs all three: the sale exists, it is in status 6, and the current
                // user holds a hold-6 approval row for it.
                if (sale != null && sale.Status == 6 && sa != null)
                {
                    // The sale returns to status 3. The user's approval row is reset to hold 1,
                    // made visible again and marked neither approved nor rejected, and one Save
                    // commits both changes.
                    sale.Status = 3;
                    sa.Rejected = false;
                    sa.Approved = false;
                    sa.eDM_Approval_Hold = 1;
                    sa.Visible = true;
                    _salesUnitOfWork.Save();
                    resultop = "1";

                    //Proxy loggin
                    if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                    {
                        string interid = _salesUnitOfWork.SalesRepository.GetByID(id).INTERID;
                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                        {
                            _unitOfWork.UserRepository.updateProxyLoggingTable(id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interid, "Sal-SalesRestore");
                        }
                    }
                }
                else
                {
                    resultop = "0";
                }
            }
            catch (Exception ex)
            {
                result = false;
                message = ex.Message;

                Logger.Error("RestoreSales error", ex);
            }

            var jsonData = new { success = result, message, resultop };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult RestoreSalesLastApprover()
        {
            string user_id = (string)Session["user"];
            var id = Request.Params.Get("slctSalnumber");
            bool result = true;
            string message = string.Empty;

            string resultop = string.Empty;


            // The sale is looked up only among the user's in-progress sales, so sales outside that
            // list are never restored here.
            Sale sale = _salesUnitOfWork.SalesRepository.GetSalesInProgress(user_id).Where(s => s.eDM_Sales_ID.Trim() == id).FirstOrDefault();
            // Eligibility repeats the grid's restore flag: status 5, or status 6 with the user's
            // hold-6 approval row.
            bool canRestore = sale != null && (sale.Status == 5 || (sale.Status == 6 && _salesUnitOfWork.SalesApprovalsRepository.Get(x => x.eDM_Approval_Hold == 6 && x.USERID == user_id && x.eDM_Sales_ID.Trim() == id.Trim()).FirstOrDefault() != null));
            var approvers = _salesUnitOfWork.SalesApprovalsRepository.GetApprovers(id);
            if (canRestore && approvers.Count() > 0)
            {
                // The last approver is the row with the highest ApprovalsOrder. For example, with
                // orders 1, 2 and 3, that user's ID at order 3 becomes prevUser.
                int pos = _salesUnitOfWork.SalesApprovalsRepository.Get(x => x.eDM_Sales_ID.Trim() == id.Trim()).Select(bl => bl.ApprovalsOrder).Max();
                string prevUser = _salesUnitOfWork.SalesApprovalsRepository.Get(x => x.eDM_Sales_ID.Trim() == id.Trim() && x.ApprovalsOrder == pos).Select(b => b.USERID).FirstOrDefault();
                string resLastStatus = _salesUnitOfWork.SalesApprovalsRepository.ChangeSalesToLastStatus(id.Trim(), prevUser.Trim());
                // Any non-empty text returned by ChangeSalesToLastStatus becomes the response
                // message.
                if (resLastStatus != string.Empty) message = resLastStatus.Trim();
                // When that text reports an invalid tax schedule ID, taxes are recalculated for
                // each sales line, saving after each one, then for the sale header, and a notice
                // is added to the message.
                if (message.Contains("Invalid tax schedule ID"))
                {
                    string interid = _salesUnitOfWork.SalesRepository.GetByID(id.Trim()).INTERID;
                    var salesLines = _salesUnitOfWork.SalesLineRepository.GetSalesLines(id.Trim());
                    foreach (var sl in salesLines)
                    {
                        _salesUnitOfWork.SalesLineRepository.CalculateTaxes(sl);
                        _salesUnitOfWork.Save();
                    }
                    _salesUnitOfWork.SalesRepository.CalculateTaxes(id.Trim());

                    message = message + " The system has tried to amend the incorrect tax data.";
                }
                // The sale is set to status 3 whatever message ChangeSalesToLastStatus returned.
                sale.Status = 3;
                _salesUnitOfWork.Save();
                resultop = "1";

                //Proxy loggin
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    string interid = _salesUnitOfWork.SalesRepository.GetByID(id).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interid, "Sal-SalesRestore");
                    }
                }
            }


            var jsonData = new { success = result, message, resultop };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }


        [HttpPost]
        public ActionResult SendGP()
        {
            string user_id = (string)Session["user"];
            var id = Request.Params.Get("slctSalnumber");
            bool result = true;
            string comments = string.Empty;
            string resultop = string.Empty;

            try
            {
                Sale sale = _salesUnitOfWork.SalesRepository.Get(s => s.eDM_Sales_ID.Trim() == id).FirstOrDefault();
                // Only a sale in status 5 is sent. Any other status, or a missing sale, returns
                // resultop "0".
                if (sale != null && sale.Status == 5)
                {
                    // Status 2 is saved first, and then the user's ready-for-GP list is read.
                    // Every sale in that list is pushed, not only the one chosen in the request.
                    sale.Status = 2;
                    _salesUnitOfWork.Save();

                    IEnumerable<eDM_sp_GetSalesReadyForGPResult> rfgpsales = _salesUnitOfWork.SalesApprovalsRepository.GetReadyForGPSales(user_id);

                    foreach (var sal in rfgpsales)
                    {
                        // PushSaleToGP returns error rows, and an empty result means the push
                        // succeeded.
                        var res = _salesUnitOfWork.SalesApprovalsRepository.PushSaleToGP(sal.eDM_Sales_ID.Trim()).ToList();
                        var resFirst = res.FirstOrDefault();
                        if (res.Count() == 0) //All ok...
                        {
                            // On success the audit trail gets "Sale processed into GP." and the
                            // e-mail handler's message is added to the response text.
                            InsertAuditTrail(sal.eDM_Sales_ID.Trim(), user_id.Trim());
                            _eMailsHandler.UserId = user_id;
                            string message = string.Empty;
                            _eMailsHandler.OnProcessSale(sal.eDM_Sales_ID.Trim(), ref message);
                            comments += message;
                        }
                        else
                        {
                            // comments builds up across the loop, so the error text also carries
                            // messages left by sales handled earlier in this request.
                            comments += "There was an error processing a Sale. The Administrator has already been notified. Please wait for instructions. ";
                            foreach (var r in res)
                            {
                                comments += (r != null && r.ErrorDesc != null && r.ErrorDesc.Trim() != string.Empty) ? r.ErrorDesc.Trim() : string.Empty;
                            }
                            try
                            {
                                _eMailsHandler.UserId = user_id;
                                // The error e-mail uses only the first error description. A
                                // failure while sending it is swallowed so that the audit entry
                                // and the status rollback below still run.
                                _eMailsHandler.OnNotifyError(sal.eDM_Sales_ID.Trim(), resFirst != null && resFirst.ErrorDesc != null ? resFirst.ErrorDesc.Trim() : string.Empty, EmailSetupType.SalesApprovalRequired);
                            }
                            catch (Exception) { }

                            _salesUnitOfWork.SalesInternalCommentsRepository.InsertAuditTrail(sal.eDM_Sales_ID.Trim(), comments, user_id.Trim());

                            // One failed push marks success false but does not stop the loop, and
                            // resultop is still "1".
                            result = false;
                            // The failed sale is returned to its previous status on behalf of the
                            // current user, and any text from that call is appended after " - ".
                            var slsstatuschagned = _salesUnitOfWork.SalesApprovalsRepository.ChangeSalesToLastStatus(sal.eDM_Sales_ID.Trim(), user_id.Trim());
                            if (slsstatuschagned != string.Empty) comments = comments + " - " + slsstatuschagned.Trim();
                            _salesUnitOfWork.Save();
                        }
                    }
                    resultop = "1";
                }
                else resultop = "0";
            }
            catch (Exception ex)
            {
                result = false;
                comments = ex.Message;

                Logger.Error("Send GP", ex);
            }

            var jsonData = new { success = result, message = comments, resultop };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Writes the fixed audit comment "Sale processed into GP." for a sale that was pushed
        /// successfully.
        /// </summary>
        void InsertAuditTrail(string sSalesID, string sUserId)
        {
            _salesUnitOfWork.SalesInternalCommentsRepository.InsertAuditTrail(sSalesID, "Sale processed into GP.", sUserId);
        }

        [HttpPost]
        public ActionResult CopySale(string salid)
        {
            string message = string.Empty;
            bool result = true;
            string user_id = (string)Session["user"];
            // The sale to copy is read from the "sal" form value, not from the salid parameter.
            var id = Request.Params.Get("sal");

            string salid_new = string.Empty;
            try
            {
                // CopySale returns the new sale's ID, which goes back to the client as salid. It
                // stays empty when the copy throws.
                salid_new = _salesUnitOfWork.SalesRepository.CopySale(id.Trim(), string.Empty, user_id.Trim());

                //proxy login
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    string interid = _salesUnitOfWork.SalesRepository.GetByID(id).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        // The proxy log entry names the new sales ID, so the copy can be traced
                        // from the source sale.
                        _unitOfWork.UserRepository.updateProxyLoggingTable(id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interid, "Sal-SaleCopied. New Sales ID: " + salid_new);
                    }
                }
            }
            catch (Exception ex)
            {
                // The exception text is returned after an "Operation failed. Error: " prefix, and
                // the full exception is logged.
                message = "Operation failed. Error: " + ex.Message;
                result = false;

                Logger.Error("CopySale error", ex);
            }

            var jsonData = new { success = result, message, salid = salid_new };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
    }
}
