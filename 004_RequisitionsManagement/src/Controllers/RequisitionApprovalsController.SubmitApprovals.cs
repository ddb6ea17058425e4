/*
 * Handles the approval-screen actions on the signed-in user's pending requisitions: rejecting one
 * with a note, marking all as approved or clearing all marks, summing the marked totals, and
 * submitting the marks. Each action reads the user from Session["user"], loads that user's pending
 * rows through the shared _unitOfWork, changes the Approved/Rejected flags and commits with one
 * Save. The marking actions only set flags. SubmitApprovals then passes the marks to the
 * SubmitApprovals repository call, sends notifications, and pushes each requisition reported ready
 * for GP through PushRequisitionToGP, reacting to any recorded process errors. Every action
 * answers with JSON whose iserror value starts true and turns false when something fails, with the
 * message in errorMessage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using System.Web.UI;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Utils;
using System.Data;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionApprovalsController : BaseController
    {
        /// <summary>
        /// Marks one pending requisition as rejected, stores the rejection comment as an internal
        /// note, and commits both changes in one Save. The option number picks the hold value, for
        /// example 1 gives hold 1, 2 gives hold 0, and any other value such as 3 or 0 gives hold 2.
        /// </summary>
        [HttpPost]
        public ActionResult RejectRequisition(string requisitionid, string rjctcmmnt, int rjctoptn)
        {
            string currentuser = ((string)Session["user"]);
            string RejectionOption = "";
         
            bool iserrorvalue = true;
            string ErrMsg = string.Empty;
            List<RequisitionsApprovalsTEMP> query;

            try
            {

                // Only requisitions pending for this user can match, so an id belonging to another
                // approver finds no row.
                query = _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(currentuser).ToList();

                // Only the stored id is trimmed; the incoming requisitionid must already be
                // trimmed to match.
                RequisitionsApprovalsTEMP req = query.Where(reqapp => (reqapp.eDM_Requisition_ID.Trim()==requisitionid)).FirstOrDefault();

                if (rjctoptn == 1)
                {
                    req.Rejected = true;
                    req.eDM_Approval_Hold = 1;
                    // The option text is used only in the proxy log entry below.
                    RejectionOption = "Place In Query";
                }
                else if (rjctoptn == 2)
                {
                    req.Rejected = true;
                    req.eDM_Approval_Hold = 0;
                    RejectionOption = "Return To Req Creator";
                }
                else
                {
                    req.Rejected = true;
                    req.eDM_Approval_Hold = 2;
                    RejectionOption = "Return To Previous Approver";
                }


                var newRequisitionNote = new RequisitionInternalComment
                                               {
                                                   DateTimeEntered = DateTime.Now,
                                                   eDM_Requisition_ID = requisitionid,
                                                   Note = rjctcmmnt,
                                                   USERID = currentuser
                                               };

                // The note is inserted before the approval row is updated, but nothing is
                // committed until the single Save, so either both are stored or neither is.
                _unitOfWork.RequisitionInternalCommentsRepository.Insert(newRequisitionNote);

                req.Approved = false;
                _unitOfWork.RequisitionApprovalsRepository.Update(req);
                _unitOfWork.Save();

                // Proxy logging happens only when the ProxLoginOp session value converts to 1 and
                // the acting user differs from orginalUser after trimming. It runs after Save, so
                // an exception here still leaves the rejection stored but returns a failure.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    string TransID = _unitOfWork.RequisitionRepository.GetByID(requisitionid).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(requisitionid, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), TransID, "Req-RejectRequisition. Option: "+RejectionOption);
                    }
                }
                
            }
            catch (Exception e)
            {
                // Any exception replaces the message with its own text; the JSON then carries
                // iserror false.
                iserrorvalue = false;
                ErrMsg = e.Message;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG18a, e);
            }

            var result = new { iserror = iserrorvalue, errorMessage = ErrMsg };
            return Json(result, JsonRequestBehavior.DenyGet);
        }
        
        /// <summary>
        /// Marks every pending requisition that passes CheckPreconditions as approved and leaves
        /// failing ones unchanged. Failures build up one message, for example " REQ1:msgA
        /// REQ2:msgB", and set iserror false, while the passing rows are still saved.
        /// </summary>
        [HttpPost]
        public ActionResult ApproveAll()
        {
            string currentuser = ((string)Session["user"]);
            bool iserrorvalue = true;
            string ErrMsg = string.Empty;


            try
            {
                List<RequisitionsApprovalsTEMP> query = _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(currentuser).ToList();

                foreach (var queryvalue in query)
                {
                    string reason = string.Empty;
                    // The bool result is not used; an empty reason is what means the requisition
                    // passed.
                    CheckPreconditions(queryvalue, ref reason);
                    if (reason != string.Empty)
                    {
                        ErrMsg = ErrMsg + " " + queryvalue.eDM_Requisition_ID + ":" + reason.Trim();
                        iserrorvalue = false;
                    }
                    else
                    {
                        queryvalue.Approved = true;
                        queryvalue.Rejected = false;
                        _unitOfWork.RequisitionApprovalsRepository.Update(queryvalue);
                    }

                }
                // One Save commits all passing rows together, after the whole list has been
                // checked.
                _unitOfWork.Save();
            }
            catch (Exception e)
            {
                iserrorvalue = false;
                ErrMsg = e.Message;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG18b, e);
            }

            var result = new { iserror = iserrorvalue, errorMessage = ErrMsg };
            return Json(result, JsonRequestBehavior.DenyGet);
        
        }


        /// <summary>
        /// Checks a requisition before approval: it stops at the first line failing
        /// CheckLinePreconditions, then rejects the whole requisition if the AA check reports
        /// "Installed" and IsAARequired is true. The first failure's text is left in message, and
        /// true means no rule failed.
        /// </summary>
        private bool CheckPreconditions(RequisitionsApprovalsTEMP reqapp,ref string message)
        {
             var queryreqapp = _unitOfWork.RequisitionRepository.Get(r => r.eDM_Requisition_ID.Trim() == reqapp.eDM_Requisition_ID.Trim()).FirstOrDefault();
             
             foreach (var rq in queryreqapp.RequisitionLines)
             {
                 if (!CheckLinePreconditions(rq, ref message))
                     return false;
             }
             // CheckAAInstalled and IsAARequired are called with the same id and the same trailing
             // 20 as in SubmitApprovals, so both paths judge AA the same way.
             if (CheckAAInstalled(queryreqapp.INTERID, queryreqapp.eDM_Requisition_ID, 1, 20) == "Installed")
             {
                 if (_invoiceUnitOfWork.AARepository.IsAARequired(queryreqapp.INTERID, queryreqapp.eDM_Requisition_ID, 20))
                 {
                     message = Resources.Views.Logger.LoggerStrings.MSG6;
                     return false;
                }

             }
            return true;  
        }
        
        /// <summary>
        /// Checks one line in a fixed order and returns at the first rule broken, putting that
        /// rule's resource text in message. Currency, vendor, item and location must be non-empty.
        /// A line needs an account index or a project number. A project number requires a cost
        /// category.
        /// </summary>
        private bool CheckLinePreconditions(RequisitionLine rl,ref string message)
        {
            
            if (rl.CURNCYID == string.Empty)
            {
                message = RequisitionStrings.MSG58;
                return false;
            }
            if (rl.VENDORID == string.Empty)
            {
                message = RequisitionStrings.MSG59;
                return false;
            }
            if (rl.ITEMNMBR == string.Empty)
            {
                message = RequisitionStrings.MSG60;
                return false;
            }
            // A line with ACTINDX 0 passes only if it has a non-blank project number, and a line
            // with any non-zero ACTINDX passes this rule without one.
            if ((rl.ACTINDX == 0)&&(rl.PAPROJNUMBER.Trim()== string.Empty))
            {
                message = RequisitionStrings.MSG61;
                return false;
            }
            if (rl.LOCNCODE == string.Empty)
            {
                message = RequisitionStrings.MSG62;
                return false;
            }

            if (rl.PAPROJNUMBER != string.Empty)
            {
                if (rl.PACOSTCATID == string.Empty)
                {
                    message = RequisitionStrings.MSG63;
                    return false;
                }
            }
            
            // Clearing message on success matters because the caller treats any non-empty text as
            // a failure.
            message = string.Empty;
            return true;  
        }

        /// <summary>
        /// Clears both the Approved and Rejected marks on every pending requisition of the user and
        /// commits them with one Save.
        /// </summary>
        [HttpPost]
        public ActionResult UnmarkAll()
        {
            string currentuser = ((string)Session["user"]);
            bool iserrorvalue = true;
            string ErrMsg = string.Empty;

            try
            {
                IEnumerable<RequisitionsApprovalsTEMP> query = _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(currentuser);

                foreach (var queryvalue in query)
                {
                    queryvalue.Approved = false;
                    queryvalue.Rejected = false;
                    _unitOfWork.RequisitionApprovalsRepository.Update(queryvalue);
                }
                _unitOfWork.Save();
            }
            catch (Exception e)
            {
                iserrorvalue = false;
                ErrMsg = e.Message;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG18c, e);
            }

            var result = new { iserror = iserrorvalue, errorMessage = ErrMsg };
            return Json(result, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Submits the user's marks and then pushes each requisition that is ready into GP. It
        /// collects email and push errors in one ErrMsg. A requisition with blocking process errors
        /// is returned to its last status and gets an audit comment holding the message text.
        /// </summary>
        [HttpPost]
        public ActionResult SubmitApprovals()
        {
            string currentuser = ((string)Session["user"]);
            bool iserrorvalue = true;
            string ErrMsg = string.Empty;
            
            bool iserrorgp = true;
            IEnumerable<eDM_sp_SubmitApprovalsSelectionResult> requisitionytobeapproved ;
            string tmpsortderrors = string.Empty;
            bool isInstalled = false;
            string sIDUSR="", sReqInterID="";
            
            IEnumerable<eDM_sp_GetRequisitionsReadyForGPResult> queryready;

            try
            {

                //DELETE OLD EMAILS FOR THE USER IN THE PROCESS TABLE
                _unitOfWork.RequisitionRepository.preEmaildelete(currentuser);
                //SEND NOTIFICATIONS
                requisitionytobeapproved = _unitOfWork.RequisitionApprovalsRepository.SubmitApprovals(currentuser.Trim()).ToList();
          
                // Notification errors go to a separate string and are added after the check at
                // 258, so they show in the message without setting iserror false.
                HandleNotifications(requisitionytobeapproved, ref tmpsortderrors);

                //SEND EMAILSs to following approvers
                _eMailsHandler.UserId = currentuser;
               _eMailsHandler.sendEmailsNextApprovers(ref ErrMsg);

               // Only errors reported by sendEmailsNextApprovers make the result a failure at this
               // point.
               if (ErrMsg.Trim() != "")
               {
                   iserrorvalue = false;
               } 
                ErrMsg += tmpsortderrors;

                // The ready list is read after SubmitApprovals has run, so it reflects the marks
                // just submitted.
                queryready = _unitOfWork.RequisitionApprovalsRepository.GetReadyForGPRequisitions(currentuser);

                foreach (var storeddisplay in queryready)
                {
                    string sourthing = "";
                    // These flags are reset for each requisition so that one requisition's AA
                    // result cannot block the next.
                    isInstalled = false;
                    iserrorgp = true;
                    var basicreq = _unitOfWork.RequisitionRepository.GetByID(storeddisplay.eDM_Requisition_ID.Trim()); 
                    sReqInterID = basicreq.INTERID;
                    sIDUSR = basicreq.USERID;
                    // An exception in the AA check is only logged and leaves iserrorgp true, so
                    // the requisition is still pushed.
                    try
                    {
                        if (CheckAAInstalled(sReqInterID, storeddisplay.eDM_Requisition_ID.Trim(), 1, 20) == "Installed")
                        {
                            isInstalled = true;
                            if (_invoiceUnitOfWork.AARepository.IsAARequired(sReqInterID, storeddisplay.eDM_Requisition_ID.Trim(), 20))
                            {
                                iserrorgp=false;
                                ErrMsg += Resources.Views.Logger.LoggerStrings.MSG6;
                            }
                        }
                    }
                     catch (Exception ex)
                        {
                            Logger.Error(Resources.Views.Logger.LoggerStrings.MSG7, ex);
                        }
                    // When AA is required the requisition is skipped entirely: no push, no audit
                    // trail and no emails, only MSG6 added to the message.
                    if (iserrorgp)
                    {
                    //OBSERVE THE FOLLOWING CODE WHEN REQUISITION IS APPROVED
                    var queryyesornot =_unitOfWork.RequisitionApprovalsRepository.PushRequisitionToGP(storeddisplay.eDM_Requisition_ID.Trim()).ToList();

                     // After the push, any rows recorded under the requisition id with type
                     // "Requisition" decide whether it counts as failed.
                     var tupleslist = _unitOfWork.ProcessErrorsRepository.getErrors(storeddisplay.eDM_Requisition_ID.Trim(), "Requisition").ToList();
                     var errortuple = tupleslist.FirstOrDefault();
                     
                     // With no recorded errors the push counts as successful, so an audit comment
                     // is written and the processing emails are sent.
                     if (tupleslist.Count() == 0)
                     {

                         InsertAuditTrail(storeddisplay.eDM_Requisition_ID.Trim(), currentuser.Trim());
                         //Send emails notifications to Requisition Creator, Previous and next step approvers
                         _eMailsHandler.UserId = currentuser;
                       string erroremail = string.Empty;

                    
                       _eMailsHandler.OnProcessRequisition(storeddisplay.eDM_Requisition_ID.Trim(), _companyDetailUnitOfWork,
                                                               ref erroremail);

                        ErrMsg += erroremail;
                     }
                     else
                     {
                         // MSG49 is added whenever any error row exists, even if all the rows
                         // later prove to have blank text.
                         ErrMsg += RequisitionStrings.MSG49; 
                         string email = "";
                         foreach (var error in tupleslist)
                         {
                             // Each error row adds its trimmed Item2, and null rows or empty text
                             // add nothing; for example rows with " A " and "" give "A".
                             email += (error != null) ? ((string.IsNullOrEmpty(error.Item2) == false) ? (error.Item2.Trim() != string.Empty ? error.Item2.Trim() : string.Empty) : string.Empty) : string.Empty;
                             
                         }
                         // Error rows without text are treated as success: the same audit and
                         // email steps as the no-error branch run.
                         if (email.Trim() == string.Empty)
                         {
                             InsertAuditTrail(storeddisplay.eDM_Requisition_ID.Trim(), currentuser.Trim());
                             //Send emails notifications to Requisition Creator, Previous and next step approvers
                            _eMailsHandler.UserId = currentuser;
                           string erroremail = string.Empty;


                            _eMailsHandler.OnProcessRequisition(storeddisplay.eDM_Requisition_ID.Trim(), _companyDetailUnitOfWork,
                                                                ref erroremail);

                            ErrMsg += erroremail;
                         }
                         else
                         {
                             ErrMsg += email;
                             //Send email to Requisition Creator
                             try
                             {
                                 _eMailsHandler.UserId = currentuser;
                                 // The creator is told only the first error's text. Any exception
                                 // from sending is swallowed so that the status rollback below
                                 // still happens.
                                 _eMailsHandler.OnNotifyError(storeddisplay.eDM_Requisition_ID.Trim(),
                                                              (errortuple != null)
                                                                  ? errortuple.Item2.Trim()
                                                                  : string.Empty, EmailSetupType.Requisition);
                             }
                             catch (Exception)
                             {

                                // Email wont be sent due to configuration problems
                             }

                             
                             // The audit comment stores ErrMsg as built so far, which includes
                             // messages from requisitions handled earlier in this loop.
                             _unitOfWork.RequisitionInternalCommentsRepository.InsertAuditTrail(storeddisplay.eDM_Requisition_ID.Trim(), ErrMsg,
                                                       currentuser.Trim());

                             iserrorvalue = false;
                             
                             // A non-empty response from restoring the last status is added after
                             // " - ".
                             string response = _unitOfWork.RequisitionApprovalsRepository.ChangeRequisitionToLastStatus(storeddisplay.eDM_Requisition_ID.Trim(), currentuser.Trim());

                             if (response != string.Empty)
                                ErrMsg = ErrMsg + " - " + response.Trim();
                            //PreAR Validacion Indicador Impuesto
                             if (ErrMsg.Contains("Invalid tax schedule ID")){
                                 
                                 // The company id from the requisition header decides whether line
                                 // taxes are recalculated.
                                 sourthing = _unitOfWork.RequisitionRepository.GetByID(storeddisplay.eDM_Requisition_ID).INTERID;
                                 // Line taxes are recalculated only when CheckForEnhancedVAT
                                 // returns false, and each line is saved right after its
                                 // recalculation.
                                 if (!_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(sourthing))
                                 {
                                     var queryLines0 =_unitOfWork.RequisitionLineRepository.GetRequisitionLines(storeddisplay.eDM_Requisition_ID);
                                     foreach (RequisitionLine Rl0 in queryLines0)
                                     {
                                         _unitOfWork.RequisitionLineRepository.CalculateTaxes(Rl0);
                                         _unitOfWork.Save();
                                     }
                                 }
                                 
                                 // Header taxes are recalculated in every tax-schedule case,
                                 // whatever the VAT check returned.
                                 _unitOfWork.RequisitionRepository.CalculateTaxes(storeddisplay.eDM_Requisition_ID);
                                 ErrMsg += RequisitionStrings.MSG64;
                                 // When checkTaxSchedules is true and the PickApprover session
                                 // value is "1", MSG65 replaces the whole message instead of being
                                 // added to it.
                                 if (_unitOfWork.RequisitionLineRepository.checkTaxSchedules(storeddisplay.eDM_Requisition_ID))
                                 {
                                     if (Session["PickApprover"].ToString().Trim()=="1")
                                        ErrMsg = RequisitionStrings.MSG65;
                                 }
                             }
                             _unitOfWork.Save();
                         }
                     }
                    }
                }
            }
            catch (Exception  e)
            {
                iserrorvalue = false;
                // An exception here replaces every message built so far, including those from
                // requisitions already pushed.
                ErrMsg = e.Message;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG9, e);
            }

            var result = new { iserror = iserrorvalue, errorMessage = ErrMsg };
            return Json(result, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Sends one notification per row returned by SubmitApprovals, with the handler's user set
        /// to the current user each time. A failure on one message is logged and the loop goes on,
        /// and any error text the handler returns is added to errors.
        /// </summary>
        private void HandleNotifications(IEnumerable<eDM_sp_SubmitApprovalsSelectionResult> messages,ref string errors)
        {
            try
            {
                string currentuser = ((string) Session["user"]);
                // Count() enumerates the rows, so an exception while reading them is caught by the
                // outer handler and only logged.
                if (messages.Count()>0)
                {
                    foreach (var message in messages)
                    {

                        //SEND EMAILS to next step and email notification aproved
                        try
                        {
                            _eMailsHandler.UserId = currentuser;
                            _eMailsHandler.SendMessage(message,ref errors);
            
                        }
                        catch (Exception e2)
                        {
                            Logger.Error(Resources.Views.Logger.LoggerStrings.MSG11, e2);
                        }
                    }

                }


            }
            catch (Exception  e)
            {
                var errorMessage = e.Message;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG11, e);
            }
                      
        }

        /// <summary>
        /// Writes the fixed MSG67 text as an audit comment for a requisition whose push into GP
        /// succeeded.
        /// </summary>
        private void InsertAuditTrail(string sRequisitionID, string sUserId)
        {
            _unitOfWork.RequisitionInternalCommentsRepository.InsertAuditTrail(sRequisitionID, RequisitionStrings.MSG67, sUserId);
        }

        /// <summary>
        /// Returns the summed TotalPrice of the user's unprocessed pending requisitions marked
        /// approved and of those marked rejected. For example, approved rows of 100 and 50 give an
        /// approvedtotal of "150", and no matching rows give 0.
        /// </summary>
        [HttpPost]
        public ActionResult GetTotals()
        {
            string currentuser = ((string)Session["user"]);
            bool iserrorvalue = true;
            string ErrMsg = string.Empty;
            decimal approvedtotalrequisition = 0;
            decimal rejectedtotalrequisition = 0;

            try
            {
           
                // The pending list is fetched separately for each total, so the two sums come from
                // two reads.
                approvedtotalrequisition = _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(currentuser).Where(reqapp => ((reqapp.Processed == false) && (reqapp.Approved==true))
                    ).Select(reqapp => reqapp.TotalPrice).Sum();


                rejectedtotalrequisition =  _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(currentuser).Where(reqapp => ((reqapp.Processed == false) && (reqapp.Rejected==true))
                    ).Select(reqapp => reqapp.TotalPrice).Sum();
                
                }
            catch (Exception e)
            {
                iserrorvalue = false;
                ErrMsg = e.Message;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG26, e);
            }

            // Both totals are sent as strings formatted by decimal.ToString with the current
            // culture, and they stay 0 if an exception occurred.
            var result = new { iserror = iserrorvalue, errorMessage = ErrMsg, approvedtotal = approvedtotalrequisition.ToString(), rejectedtotal = rejectedtotalrequisition.ToString() };
            JsonResult jsonResult= Json(result, JsonRequestBehavior.DenyGet);
            return jsonResult;

        }
    }
}
