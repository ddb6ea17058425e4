/*
 * Handles the POST that either submits a requisition for approval or toggles the current user's
 * approval on it, and answers with JSON holding a success flag and an accumulated message. The
 * SubmitBySQL app setting picks the path. When it is false, a qip of 0 submits to the first type-2
 * approver, writes an audit trail, runs the holiday check and sends submission emails, while a
 * nonzero qip flips the user's own approval. When it is true, the requisition goes to the first
 * type-4 approver and a RequisitionSubmit row is inserted.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using ImageViewing;
using RequisitionsManagement.Resources.Views.Logger;



namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionController : BaseController
    {
        [HttpPost]
        public ActionResult setApproversSubmit()
        {
            // A missing session user makes ToString throw here, before any try block can catch it.
            ViewBag.user_id = Session["user"].ToString().Trim();
            string reqid = (Request.Params.Get("sreqid") != null) ? Request.Params.Get("sreqid").Trim() : string.Empty;

            // A qip that is not numeric makes Convert.ToInt32 throw here, also outside the try
            // blocks.
            int qip = (Request.Params.Get("qip") != null) ? Convert.ToInt32(Request.Params.Get("qip")) : 0;
            bool ret = true;
            string msg = string.Empty;
            bool database = false;
            try
            {
                // Only a trimmed value of exactly "true" selects the SQL path. A missing key
                // throws, is logged below, and leaves database false.
                database = (ConfigurationManager.AppSettings.Get("SubmitBySQL").Trim() == "true") ? true : false;

            }
            catch(Exception ex)
            {
               Logger.Error(LoggerStrings.MSG2 + " SubmitBySQL", ex);
            }
               
            try
            {

                if (database == false)
                {
                    if (qip == 0)
                    {

                        List<RequisitionApprovals> _requisitionApprovals = _unitOfWork.RequisitionApprovalsRepository.Get().ToList();

                        // Searches every approval row the repository returns, not only this
                        // requisition's. If none has Sequence 0 and Type 2, first_appr is null and
                        // the next line throws into the outer catch.
                        var first_appr = _requisitionApprovals.Where(a => a.Sequence == 0 && a.Type == 2).FirstOrDefault();

                        SubmitRequisitionwithOptions(reqid, 2, first_appr.USERID.Trim(), ref msg);

                        InsertAuditTrail(reqid, ViewBag.user_id.Trim());

                        // The connection string is switched to the one returned for the approver's
                        // INTERID before the holiday check runs.
                        _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(first_appr.INTERID);
                        _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.checkHolidays(first_appr.USERID.Trim(), reqid, 20);

                        // Email failures are only logged, so ret stays true and the submission
                        // still reports success.
                        try
                        {
                            if (ret)
                            {
                                _eMailsHandler.UserId = ViewBag.user_id;
                                string _Message = string.Empty;
                                _eMailsHandler.OnSubmitRequisition(reqid.Trim(), ref _Message);
                                msg += _Message;
                            }
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(LoggerStrings.MSG10, ex);
                        }

                    }
                    else
                    {

                        var requisitionApproval = _unitOfWork.RequisitionApprovalsRepository.GetMyRequisitionToApprove(ViewBag.user_id, reqid);
                        // Toggling means a second post undoes the approval. Rejected is cleared in
                        // both directions.
                        requisitionApproval.Approved = !requisitionApproval.Approved;
                        requisitionApproval.Rejected = false;
                        IEnumerable<eDM_sp_SubmitApprovalsSelectionTestResult> queryParameters = _unitOfWork.RequisitionApprovalsRepository.SubmitApprovalsTest(ViewBag.user_id, reqid);
                        // Preconditions are checked only when the stored procedure reports no
                        // unapproved entries left.
                        if (queryParameters.FirstOrDefault().Unapproved == 0)
                        {
                            string auxMessage = string.Empty;
                            CheckPreconditions(requisitionApproval, ref auxMessage);
                            if (auxMessage != string.Empty)
                            {
                                msg += " " + auxMessage.Trim();
                                ret = false;
                            }
                        }

                        // The toggled approval is saved even when a precondition failed and ret is
                        // false.
                        _unitOfWork.RequisitionApprovalsRepository.Update(requisitionApproval);
                        _unitOfWork.Save();
                    }

                }
                else
                {

                    List<RequisitionApprovals> _requisitionApprovals = _unitOfWork.RequisitionApprovalsRepository.Get().ToList();

                    var first_appr = _requisitionApprovals.Where(a => a.Sequence == 0 && a.Type == 4).FirstOrDefault();

                    SubmitRequisitionwithOptions(reqid, 4, first_appr.USERID.Trim(), ref msg);

                    try
                    {
                        RequisitionSubmit data = new RequisitionSubmit();
                        data.eDM_Requisition_ID = reqid;
                        data.DOCTYPE = 1;
                        data.USERID = Convert.ToString(ViewBag.user_id);
                        data.Status = 0;
                        _unitOfWork.RequisitionSubmitRepository.Insert(data);
                        _unitOfWork.Save();
                    }
                    catch (Exception ex)
                    {
                        // This replaces, rather than appends to, any message already set by
                        // SubmitRequisitionwithOptions.
                        ret = false;
                        msg = ex.Message;
                        Logger.Error(LoggerStrings.MSG19, ex);
                    }
                }

            }
            catch (Exception ex)
            {
                ret = false;
                msg = ex.Message;
                Logger.Error(LoggerStrings.MSG18, ex);
            }

            // DenyGet restricts the JSON response to POST requests.
            return Json(new { result = ret, Message = msg }, JsonRequestBehavior.DenyGet);
        }
              
    }
}
