/*
 * Serves the approval grid for the signed-in user and records approve or untick actions on single
 * requisitions, returning JSON to the client. GetRequisitions can narrow the user's pending
 * requisitions with a saved query wrapped in a Creator-or-Approver group. It passes the rows to
 * CreateApprovedModel to shape them into view models, then sorts by the requested property, pages
 * them and formats each row as a cell array. ApproveRequisition and RejectRequisitionUntick read
 * the user from Session["user"], find the requisition among that user's pending approval rows,
 * change its Approved and Rejected flags and save through the unit of work. Caught exceptions come
 * back as a false success flag with an error text.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using RequisitionsManagement.Filters;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Web.UI;

using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.ViewModel;
using mproveAnalytics;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionApprovalsController : BaseController
    {
        /// <summary>
        /// Answers a grid request. sidx names a ToApproveRequisitionsViewModel property to sort on,
        /// sord gives the direction, page is 1-based and rows is the page size. The reply holds the
        /// total pages, the page, the record count and that page's rows.
        /// </summary>
        [SessionExpireFilter]
        [HttpPost]
        public ActionResult GetRequisitions(string sidx, string sord, int page, int rows)
        {
            var user_id = (string)Session["user"];
            IEnumerable<eDM_sp_GetMyRequisitionsResult> requisitions;
            List<ToApproveRequisitionsViewModel> reqstoshow;

            // A non-blank query parameter names one of this user's saved queries. When it is
            // blank, queryResults stays null and CreateApprovedModel applies no filter.
            var queryname = Request.Params.Get("query");
            List<eDM_QueryConsolidated> queryResults = null;
            if (queryname.Trim() != "")
            {
                var xlerr = string.Empty;
                // The rows of the user's saved query of that name are loaded first, then wrapped
                // in extra rows built below. The combined rows are passed to
                // GetConsolidatedQueryResults in this order.
                List<eDMQueryDetails> qds = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim()).Where(q => q.QueryName.Trim() == queryname.Trim() && q.USERID.Trim() == user_id.Trim()).ToList();
                var query = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();
                var qd_5 = new eDMQueryDetails();
                qd_5.USERID = user_id.Trim();

                // qd_6 and qd_12 carry the "(" and ")" query types. The Creator and Approver rows
                // are added between them.
                var qd_6 = new eDMQueryDetails();
                qd_6.USERID = user_id.Trim();
                qd_6.QueryType = mProveQuery.QueryTypeShort("(");


                // Matches requisitions whose Creator equals the current user, with its OR link set
                // on this row ahead of the Approver row.
                var qd_7 = new eDMQueryDetails();
                qd_7.USERID = user_id.Trim();
                qd_7.FieldName = "Creator";
                qd_7.FromString = user_id.Trim();
                qd_7.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                qd_7.QueryType = mProveQuery.QueryTypeShort("String");
                qd_7.LinkOperation = mProveQuery.LinkOperationShort("OR");


                var qd_8 = new eDMQueryDetails();
                qd_8.USERID = user_id.Trim();
                qd_8.FieldName = "Approver";
                qd_8.FromString = user_id.Trim();
                qd_8.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                qd_8.QueryType = mProveQuery.QueryTypeShort("String");
                qd_8.LinkOperation = mProveQuery.LinkOperationShort("AND");

                var qd_12 = new eDMQueryDetails();
                qd_12.USERID = user_id.Trim();
                qd_12.QueryType = mProveQuery.QueryTypeShort(")");
                qd_12.QueryOperation = mProveQuery.QueryOperationShort("AND");


                // The four rows are appended after the saved rows in the order open bracket,
                // Creator, Approver, close bracket.
                qds.Add(qd_6);
                qds.Add(qd_7);
                qds.Add(qd_8);
                qds.Add(qd_12);

                 
                // The result is a list of OBJECTID and CompanyId pairs, which CreateApprovedModel
                // matches against each pending requisition.
                queryResults = _queriesUnitOfWork.Analytics.GetConsolidatedQueryResults(qds, ref xlerr);
               

            }


                
            // Both outputs are materialised lists. requisitions supplies the record count, and
            // reqstoshow supplies the rows to sort and page.
            CreateApprovedModel(user_id, queryResults, out requisitions, out reqstoshow);

            // GetProperty by name is case-sensitive. An unknown sidx leaves propertyInfo null, so
            // rows is sent as null while total and records still count all requisitions.
            var propertyInfo = typeof(ToApproveRequisitionsViewModel).GetProperty(sidx);
            // Counts every filtered requisition, not just the current page.
            var totalRecords = requisitions.Count();


            // Dates use the current culture's short date pattern, for example M/d/yyyy under
            // en-US.
            var dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            Array jsonData = null;
            // i is captured by the Select lambdas, and Skip still pulls skipped rows through
            // Select. The ids therefore number positions in the whole sorted list: with rows 10,
            // page 2 gets ids 10 to 19.
            var i = 0;

            string ATTCH = string.Empty;
            string CMNTS = string.Empty;

            if (propertyInfo != null)
            {

                // Only the exact, case-sensitive string "desc" sorts descending. "DESC", null or
                // anything else sorts ascending.
                if (string.Compare(sord, "desc", StringComparison.Ordinal) != 0) //asc
                {


                    // Cells are positional, so keep this layout identical in both branches. The
                    // status cell is "Rejected" when rejected, even if also approved, then "True"
                    // when approved, otherwise empty. Amounts use N plus the currency's decimal
                    // places, so 1234.5 with DECPLCUR 2 becomes "1,234.50" under en-US.
                    jsonData =reqstoshow.OrderBy(req => propertyInfo.GetValue(req, null)).Select(requis => new
                    {
                        id = i++,
                        cell = new[]
                        {requis.eDM_Requisition_ID, requis.COMPANYNAME, requis.Requestor, requis.RequiredDate.ToString(dtFormat), 
                                       requis.CreditorName, 
                                        requis.ItemDescription, requis.CURRENCY, requis.TotalPrice.ToString("N" + requis.DECPLCUR), requis.CreditorID, 
                                       requis.GLDescription, requis.GLCode,
                                       requis.Rejected == true ? "Rejected" : requis.Approved == true ? requis.Approved.ToString() : String.Empty, requis.OrTotPrice.ToString("N" + requis.DECPLCUR),
                                       requis.ATTCH, requis.CMNTS
                                    }
                    }).Skip((page - 1) * rows).Take(rows).ToArray();

                }
                else
                {
                    // Same cell layout as the ascending branch; only the sort direction differs.
                    jsonData = reqstoshow.OrderByDescending(req => propertyInfo.GetValue(req, null)).Select(requis => new
                    {
                        id = i++,
                        cell = new[]
                        {requis.eDM_Requisition_ID, requis.COMPANYNAME, requis.Requestor, requis.RequiredDate.ToString(dtFormat), 
                                       requis.CreditorName, requis.ItemDescription, 
                                       requis.CURRENCY,requis.TotalPrice.ToString("N" + requis.DECPLCUR), requis.CreditorID, 
                                       requis.GLDescription, requis.GLCode,
                                       requis.Rejected == true ? "Rejected" : requis.Approved == true ? requis.Approved.ToString() : String.Empty, requis.OrTotPrice.ToString("N" + requis.DECPLCUR),
                                       requis.ATTCH,requis.CMNTS
                                    }
                    }).Skip((page - 1) * rows).Take(rows).ToArray();

                }
            }
            // The page count rounds up: 23 records with rows 10 gives 3 pages.
            var jsonResult = new { total = (int)Math.Ceiling((double)totalRecords / (float)rows), page, records = totalRecords, rows = jsonData };

            return Json(jsonResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Fetches the user's pending requisitions. When queryResults is not null, it keeps only
        /// those whose RequisitionDEX_ROW_ID and trimmed INTERID appear together in one query
        /// result, so an empty but non-null result list keeps nothing.
        /// </summary>
        private void CreateApprovedModel(string user_id, List<eDM_QueryConsolidated> queryResults,
            out IEnumerable<eDM_sp_GetMyRequisitionsResult> requisitions,
            out List<ToApproveRequisitionsViewModel> reqstoshow)
        {
            requisitions =
                (queryResults == null ? _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitionsDirect(user_id) : _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitionsDirect(user_id).Where(delegate(eDM_sp_GetMyRequisitionsResult Results)
                {
                    // Each pending row scans the whole result list, so the cost grows with pending
                    // rows times results.
                    return queryResults.Any(result => result.OBJECTID == Results.RequisitionDEX_ROW_ID && result.CompanyId.Trim()== Results.INTERID.Trim());
                })).ToList();

            // In the mapping, a null ReqDate becomes DateTime.MinValue, CMPNYNAM is trimmed, and
            // null Approved or Rejected values become false. The decimal DECPLCUR is what the grid
            // appends to the N format.
            reqstoshow = requisitions.
                Select(requis => new ToApproveRequisitionsViewModel
                {
                    eDM_Requisition_ID = requis.eDM_Requisition_ID,
                    CreditorName = requis.VENDNAME,
                    ItemNumber = requis.ITEMNMBR,
                    GLDescription = requis.ACTDESCR,
                    Requestor = requis.Requestor,
                    CompanyID = requis.INTERID,
                    COMPANYNAME = requis.CMPNYNAM.Trim(),
                    RequiredDate = requis.ReqDate.GetValueOrDefault(),
                    CURRENCY=requis.CURNCYID,
                    TotalPrice = requis.TotalPrice,
                    OrTotPrice = requis.ORSUBTOT,
                    CreditorID = requis.VENDORID,
                    ItemDescription = requis.ITEMDESC,
                    GLCode = requis.ACTNUMST,
                    DECPLCUR = (decimal)requis.DECPLCUR,
                    ATTCH = requis.ATTCH,
                    CMNTS = requis.CMNTS,
                    Approved = requis.Approved == null ? false : (bool)requis.Approved,
                    Rejected = requis.Rejected == null ? false : (bool)requis.Rejected

                }).ToList();
        }

        /// <summary>
        /// Toggles the current user's approval on one requisition: an approved row is unapproved,
        /// and any other row is approved and un-rejected. success is false when an AA requirement
        /// blocks approval, when final preconditions fail or on an exception. err carries the
        /// message or "ShowApprovers".
        /// </summary>
        [HttpPost]
        public ActionResult ApproveRequisition(string requisitionid)
        {
            var userid = (string)Session["user"];
            var validInvoiceOCRequest = true;
            var xlerr = string.Empty;

            // If this check throws, the error is logged and approval goes ahead, because
            // validInvoiceOCRequest is still true.
            try
            {
                var InterID = _unitOfWork.RequisitionRepository.GetByID(requisitionid).INTERID;
                // The requirement check runs only when CheckAAInstalled returns exactly
                // "Installed".
                if (CheckAAInstalled(InterID, requisitionid, 1, 20) == "Installed")
                {
                    if (_invoiceUnitOfWork.AARepository.IsAARequired(InterID, requisitionid, 20))
                    {
                        validInvoiceOCRequest = false;
                        xlerr = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG6;
                    }

                }
            }
            catch (Exception ex)
            {
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG7, ex);
            }
            if (validInvoiceOCRequest)
            {

            
                try
                {


                    // These are the user's pending approval rows for this requisition, and req is
                    // the first of them. With no such row, req is null, later member access
                    // throws, and the outer catch returns the exception message.
                    var requisitions =
                        (_unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(userid)
                            .Where(r => r.eDM_Requisition_ID == requisitionid)).ToList();
                    var req = requisitions.Where(r => r.eDM_Requisition_ID == requisitionid).FirstOrDefault();

                    // currentAppHierarchyType stays 0 when the list type is not 0, 1 or 2, or when
                    // the lookup below throws. In that case the pick-approver branch is not taken.
                    int approvalType = 0;
                    int currentAppHierarchyType = 0;
                    try
                    {
                        // Points the company detail unit of work at the requisition's company
                        // connection before reading the list header.
                        _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(req.INTERID);
                        eDM0003 hdr = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(req.eDM_List_ID).FirstOrDefault();
                        approvalType = hdr.eDM_List_Type;
                        var postedListID = req.eDM_List_ID;
                        // For type 0, if the approved row belongs to a different list than the
                        // posted one, that list's type is used; otherwise the posted type is used.
                        // With no approved row yet, reqApp is null, and the catch below logs the
                        // error.
                        if (approvalType == 0)
                        {
                            var reqApp = _unitOfWork.RequisitionApprovalsRepository.Get().Where(r => r.eDM_Requisition_ID == requisitionid && r.Approved == true).FirstOrDefault();
                            if (postedListID.Trim() != reqApp.eDM_List_ID.Trim())
                            {
                                hdr = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(reqApp.eDM_List_ID).FirstOrDefault();
                                currentAppHierarchyType = hdr.eDM_List_Type;
                            }
                            else
                                currentAppHierarchyType = approvalType;
                        }
                        // For type 1, before any approval the type comes from the list on the
                        // user's own pending row. Once any row is approved, it is the posted type.
                        if (approvalType == 1)
                        {
                            var reqApp = _unitOfWork.RequisitionApprovalsRepository.Get().Where(r => r.eDM_Requisition_ID == requisitionid && r.Approved == true).ToList();
                            if (reqApp.Count() == 0)
                            {
                                var nextOrderApprovers = _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(userid).Where(r => r.eDM_Requisition_ID == requisitionid).FirstOrDefault();
                                hdr = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(nextOrderApprovers.eDM_List_ID).FirstOrDefault();
                                currentAppHierarchyType = hdr.eDM_List_Type;
                            }
                            else
                                currentAppHierarchyType = approvalType;
                        }
                        // For type 2, the type comes from the list of the first approval row found
                        // for the requisition.
                        if (approvalType == 2)
                        {
                            var reqApp = _unitOfWork.RequisitionApprovalsRepository.Get().Where(r => r.eDM_Requisition_ID == requisitionid).FirstOrDefault();
                            hdr = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(reqApp.eDM_List_ID).FirstOrDefault();
                            currentAppHierarchyType = hdr.eDM_List_Type;
                        }
                    }
                    catch (Exception ex)
                    {
                          // Only logged here; processing continues with whatever hierarchy type
                          // was reached.
                          Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG24, ex);
                    }


                    // With PickApprover set to "1", a type 2 hierarchy, a not-yet-approved row and
                    // GetApproverOverallApp false, nothing is saved. err gets "ShowApprovers"
                    // while success stays true.
                    if (Session["PickApprover"].ToString().Trim() == "1" && currentAppHierarchyType == 2 && !req.Approved && !_unitOfWork.RequisitionApprovalsRepository.GetApproverOverallApp(requisitionid, userid))
                    {
                        //Select from  hierarchy if not one selected - pickapprover == 1
                        xlerr += "ShowApprovers";
                    }
                    else
                    {

                        // A second call on an approved row withdraws the approval.
                        if (req != null && req.Approved)
                        {
                        req.Approved = false;
                        }
                        else
                        {
                        req.Approved = true;
                        }
                        req.Rejected = false;
                        var vw = _unitOfWork.RequisitionApprovalsRepository.SubmitApprovalsTest(userid.Trim(), requisitionid);
                        RequisitionsManagement.Models.RequisitionsApprovalsTEMP checkrequis;        //get full info
                        // Only the first returned row's Unapproved count is read.
                        if (vw.FirstOrDefault().Unapproved == 0)
                        {                          //check precond only when last person has finished

                            
                               checkrequis = requisitions.Where(r => r.eDM_Requisition_ID == requisitionid).FirstOrDefault();       

                            var errmsg = string.Empty;
                            // CheckPreconditions fills errmsg. A non-empty message sets success to
                            // false and is appended to err after a space.
                            CheckPreconditions(checkrequis, ref errmsg);

                            if (errmsg != string.Empty)
                            {
                                xlerr = xlerr + " " + errmsg.Trim();
                                validInvoiceOCRequest = false;
                            }

                        }
                        // The update and save run whether or not the precondition check added an
                        // error; only the reply's success flag shows it.
                        _unitOfWork.RequisitionApprovalsRepository.Update(req);
                        _unitOfWork.Save();

                        // Proxy logging runs only when ProxLoginOp is 1 and the acting user
                        // differs from the original login, both compared after trimming.
                        if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                        {  // do proxy stuff only when switching is turned on
                            var interid = _unitOfWork.RequisitionRepository.GetByID(requisitionid).INTERID;

                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                            {
                                _unitOfWork.UserRepository.updateProxyLoggingTable(requisitionid, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interid, "Req-RequisitionApproved");
                            }
                       }
                    }

                    
                }
                catch (Exception ex)
                {
                    // Any exception here, including a missing pending row, turns success false and
                    // puts the exception message in err.
                    validInvoiceOCRequest = false;
                    xlerr = ex.Message;
                    Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG18, ex);
                }
            }
            
            return Json(new { success = validInvoiceOCRequest, err = xlerr }, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Clears the current user's approval on one requisition. A rejected row also has Rejected
        /// cleared and eDM_Approval_Hold reset to 0. No flag is ever set to true, so repeated calls
        /// leave the row unapproved.
        /// </summary>
        [HttpPost]
        public ActionResult RejectRequisitionUntick(string requisitionid) //just untick 
        {
            var userid = (string)Session["user"];
            var validInvoiceOCRequest = true;
            var xlerr = string.Empty;
            try
            {
                // Loads all of the user's pending rows and takes the first for this requisition.
                // With none, req is null, the next access throws, and the catch returns false with
                // the message.
                var requisitions =
                    (_unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(userid)).ToList();
                var req =
                    requisitions.Where(r => r.eDM_Requisition_ID == requisitionid).FirstOrDefault();

                if (req.Rejected) // switch reject status  
                {
                    req.Rejected = false; req.eDM_Approval_Hold = 0; req.Approved = false;
                }
                // Approved is cleared on every path, whether or not the row was rejected.
                req.Approved = false;
                _unitOfWork.RequisitionApprovalsRepository.Update(req);
                _unitOfWork.Save();


            }
            catch (Exception ex)
            {
                validInvoiceOCRequest = false;
                xlerr = ex.Message;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG25, ex);
                 
            }
            return Json(new { success = validInvoiceOCRequest, err = xlerr }, JsonRequestBehavior.AllowGet);
        }

    }
}
