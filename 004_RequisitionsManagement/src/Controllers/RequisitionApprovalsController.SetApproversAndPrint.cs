/*
 * Handles the approval and print requests from the requisition pages, plus an account check for
 * invoices. setApproversSubmit flips the current user's approval on one pending requisition, runs
 * precondition checks when nothing is left unapproved, and saves only while the approval list
 * still has unapproved rows. PrintRequisition has POReportPreviewCall build the report and returns
 * its path, logging the action during a proxy login. CheckAAInstalled sets the shared
 * company-detail connection before querying accounts. Both posted actions reply with JSON holding
 * a redirect flag and an error message.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.Linq;
using System.Web;
using System.Security.Cryptography;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.Security;
using System.Web.UI;
using Unity;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.Interfaces;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModel;
using System.IO;
using Microsoft.Reporting.WebForms;
using System.Drawing.Imaging;
using RequisitionsManagement.Reports;
using System.Data.OleDb;
using mproveAnalytics;
using System.Collections;
using ValriTix.Shared.Interfaces;
using System.Web.Configuration;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionApprovalsController : BaseController
    {
        [HttpPost]
        public ActionResult setApproversSubmit()
        {
            // Before sending, do the Checks otherwise exit.
            int from = Request.Params.Get("qip") != null ? System.Convert.ToInt32(Request.Params.Get("qip")) : 0;
            // This runs before the try block, so a missing session user throws here instead of
            // coming back as a JSON error.
            ViewBag.user_id = Session["user"].ToString().Trim(); 

            // setup form values

            string requisitionid = Request.Params.Get("sreqid") != null ? Request.Params.Get("sreqid").Trim() : string.Empty;
            
            var status = true;
            var message = string.Empty;

            // get data
            string _eDMList_ID = string.Empty;
            int _eDMList_Order = 0;
            try
            {
                List<RequisitionsApprovalsTEMP> reqs = _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(ViewBag.user_id);

                // FirstOrDefault gives null when the user has no unprocessed row for this
                // requisition; the next line then throws, and the catch returns status false with
                // the exception text.
                var requisition = reqs.Where(req => req.eDM_Requisition_ID.Trim() == requisitionid.Trim() && req.USERID.Trim() == ViewBag.user_id.Trim() && req.Processed == false).FirstOrDefault();

                // Each submit toggles the flag, so a second click on the same requisition undoes
                // the first.
                if (requisition.Approved == true)
                    requisition.Approved = false;
                else
                    requisition.Approved = true;

                // We should not reject from the FrontPage
                requisition.Rejected = false;
                // The list id limits the chain query below to this requisition's own approval
                // list.
                _eDMList_ID = requisition.eDM_List_ID.Trim();
                _eDMList_Order = requisition.ApprovalsOrder;

                IEnumerable<eDM_sp_SubmitApprovalsSelectionTestResult> approved = _unitOfWork.RequisitionApprovalsRepository.SubmitApprovalsTest(ViewBag.user_id, requisitionid);
                var submitApp = approved.FirstOrDefault();

                // When the test reports zero unapproved, CheckPreconditions may fill
                // CustomMessage. A non-empty message sets status false, but it does not stop the
                // save below.
                if (submitApp.Unapproved == 0)
                {
                    var currentRequisition = reqs.Where(req => req.eDM_Requisition_ID.Trim() == requisitionid.Trim()).FirstOrDefault();

                    var CustomMessage = string.Empty;
                    CheckPreconditions(currentRequisition, ref CustomMessage);

                    if (CustomMessage != string.Empty)
                    {
                        message += " " + CustomMessage.Trim();
                        status = false;
                    }
                }

                //This will tell us if there are pending approvals in eDM_List_ID chains
                var apps = _unitOfWork.RequisitionApprovalsRepository.Get(null, null, "").Where(req => req.eDM_Requisition_ID.Trim() == requisitionid.Trim() && req.eDM_List_ID.Trim() == _eDMList_ID 
                                       && req.Approved == false);

                // The update is saved only when the list still has rows with Approved false.
                // Otherwise MSG28 is appended, logged as a warning and nothing is written.
                if (apps.Count() > 0)
                {
                    _unitOfWork.RequisitionApprovalsRepository.Update(requisition);
                    _unitOfWork.Save();
                }
                else
                {
                    message += RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG28;
                    status = false;
                    Logger.Warn(message);
                }
            }
            catch (Exception exc)
            {
                // The message is replaced here, so any precondition text gathered earlier is lost.
                status = false;
                message = exc.Message;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG18, exc);
            }

            var result = new
            {
                redirect = status,
                err = message
            };

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns "Installed" if any account row has AAinst equal to 1, "Not Installed" if none
        /// does or analytical accounting is off, and the exception message on failure.
        /// </summary>
        public string CheckAAInstalled(string company, string id, short doctype, short series)
        {
            string result = "Not Installed";

            try
            {
                // The connection must be set first, so that aaEnabled and the account query run
                // against the requested company's database.
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);

                if (_companyDetailUnitOfWork.CompanyDetailRepositoryV.aaEnabled())
                {
                    var sp_codes = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccountsforDisplay(id, doctype, series, "false");

                    foreach (var account in sp_codes)
                    {
                        if (account.AAinst == 1)
                        {
                            result = "Installed";
                        }
                    }
                }
            }
            catch (Exception exc)
            {
                result = exc.Message;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG7, exc);
            }

            return result;
        }
        [HttpPost]
        public ActionResult PrintRequisition()
        {
            var requisitionNumber = Request.Params.Get("slctReqnumber");
            var _company = Request.Params.Get("slctCompany");
            var loggedin = (string)Session["user"];

            var status = true;
            var path = "";
            string message="";
            string eDocument_Path = string.Empty;
            try
            {
                // On an exception path stays empty, so the empty-path check below also fires and
                // both messages are joined in err.
                path = POReportPreviewCall.PrintReportLogic(requisitionNumber, _company, loggedin, _unitOfWork, _invoiceUnitOfWork, _companyDetailUnitOfWork,ref eDocument_Path);
            }
            catch (Exception exc)
            {
                status = false;
                message += exc.Message + " " + path;
            }

            // With debug messages on, err carries the path in place of any error text.
            if (_configurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                message = path;
            }

            // A blank path always fails the request, even when no exception was thrown.
            if (path.Trim() == string.Empty)
            {
                status = false;
                message += "Empty path";
            }

            var result = new
            {
                redirect = status,
                err = message,
                Path = path
            };

            ViewBag.Path = path;

            //Proxy 
            
            if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
            {
                // The print is logged only when the proxy option is 1 and the acting user differs
                // from the original user. The entry records both users under
                // "Req-PrintReqPreview", whether or not printing succeeded.
                if(Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                _unitOfWork.UserRepository.updateProxyLoggingTable(requisitionNumber, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(),_company, "Req-PrintReqPreview");
            }
            
            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
