/*
 * Submits the session user's pending invoice decisions and returns one JSON result for the whole
 * batch. Approvals (query type 1) are handled first, then rejections (query type 2). For each
 * invoice, the shared _companyDetailUnitOfWork.ConnectionString is pointed at that invoice's
 * company before any company-specific call. Approvals go through account and analytical-code
 * preparation and then a chain of status, note, smartlist and holiday steps. Rejections collect
 * one email detail each, and all of these are sent together after both loops. If anything failed
 * or a duplicate approver was counted, pending statuses are cleared in every company the user
 * belongs to.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Mvc;
using Elmah;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        //
        // POST: /Invoice/SubmitApprovals
        [HttpPost]
        public ActionResult SubmitApprovals()
        {
            // The trimmed session user id is the key passed to nearly every repository call below.
            this.ViewBag.user_id = Session["user"].ToString().Trim();

            var msg = string.Empty;
            var tmpMsg = string.Empty;

            bool is_success = true;
            bool is_success2 = true;
            int nDuplicate = 0;
            _invoiceUnitOfWork.InvoiceRepository.preEmaildelete(ViewBag.user_id);
            // The second argument picks the batch: 1 here gives the approvals, which later get an
            // "Approved" note, while 2 further down gives the rejections.
            IEnumerable<RequisitionsManagement.Models.DAL.Invoice> inv = _invoiceUnitOfWork.InvoiceRepository.GetMyApprovalsToSubmit(ViewBag.user_id, 1);
            if (inv.Count() > 0)
            {
                foreach (Invoice i in inv)
                {
                    string interId = i.INTERID;
                    // This must run before any _companyDetailUnitOfWork call for this invoice,
                    // because consecutive invoices can belong to different companies.
                    _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(interId);

                    // Added up over the passes, so the check at the end sees a duplicate in any
                    // approval processed.
                    nDuplicate += _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.checkDuplicateApprovers(i.VCHRNMBR, i.SERIES, i.eDM_List_Order);

                    // Reset for each invoice, so one blocked invoice does not stop later ones;
                    // is_success, by contrast, never returns to true once cleared.
                    is_success2 = true;
                    try
                    {
                        _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.initAccountB4View(i.VCHRNMBR, _companyDetailUnitOfWork.CompanyDetailRepository.setType(i.DocumentType, i.SERIES.ToString()), (Int16)i.SERIES);
                        // The analytical-code path runs only when checkAAInstalled returns exactly
                        // "Installed"; any other value skips straight to the status chain.
                        if (checkAAInstalled(interId, i.VCHRNMBR, _companyDetailUnitOfWork.CompanyDetailRepository.setType(i.DocumentType, i.SERIES.ToString()), (Int16)i.SERIES) == "Installed")
                        {
                            try
                            {
                                // Only distribution lines whose trimmed DistTypeN is "PURCH" are
                                // initialised. The fifth argument to initializeAACodes is 1 for
                                // series 4 and 2 for any other series, so series 5 passes 2.
                                // Exceptions here are swallowed, so IsAARequired below still runs.
                                List<eDM_Approval_AccountsResult> collAts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(i.VCHRNMBR, _companyDetailUnitOfWork.CompanyDetailRepository.setType(i.DocumentType, i.SERIES.ToString()), (Int16)i.SERIES, "false")
                                                        .Where(ats => ats.DistTypeN.Trim() == "PURCH").ToList();
                                foreach (eDM_Approval_AccountsResult ats in collAts)
                                {
                                    _invoiceUnitOfWork.AARepository.initializeAACodes(interId, i.VCHRNMBR, ats.DSTSQNUM, ats.DSTINDX, (i.SERIES == 4 ? 1 : 2), ViewBag.user_id);
                                }
                            }
                            catch { }
                            // When codes are still required, this invoice is skipped and MSG6 is
                            // stored. tmpMsg is overwritten, not appended, so the message appears
                            // once however many invoices hit this case. The request fails later,
                            // when msg becomes non-empty.
                            if (_invoiceUnitOfWork.AARepository.IsAARequired(interId, i.VCHRNMBR, i.SERIES))
                            {
                                is_success2 = false;
                                tmpMsg = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG6;
                            }
                        }
                    }
                    catch
                    {
                        is_success2 = false;
                        is_success = false;
                    }

                    if (is_success2)
                    {
                        // Each step runs only if the previous one returned true; the first false
                        // clears is_success and stops the chain for this invoice. For example, a
                        // failed addNoteToApproval means updateSmartlists and checkHolidays never
                        // run.
                        if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.changeStatusOfSubmitted(i.VCHRNMBR, (Int16)i.SERIES, i.eDM_List_ID, i.eDM_List_Order, ViewBag.user_id))
                        {
                            is_success = false;
                        }
                        else
                        {
                            if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.addNoteToApproval(ViewBag.user_id, (int)i.NOTEINDX, "Approved"))
                            {
                                is_success = false;
                            }
                            else
                            {
                                if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.updateSmartlists(i.VCHRNMBR, i.SERIES))
                                {
                                    is_success = false;
                                }
                                else
                                {
                                    if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.checkHolidays(ViewBag.user_id, i.VCHRNMBR, i.SERIES))
                                    {
                                        is_success = false;
                                    }
                                    else
                                    {
                                        // Convert.ToInt16 turns a missing session value into 0, so
                                        // proxy logging happens only when ProxLoginOp is 1 and the
                                        // trimmed current user differs from the original user.
                                        if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                                        {
                                            if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                                            {
                                                // log the transaction
                                                _unitOfWork.UserRepository.updateProxyLoggingTable(i.VCHRNMBR, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Inv-InvoiceApproved");
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            IEnumerable<RequisitionsManagement.Models.DAL.Invoice> invRejects = _invoiceUnitOfWork.InvoiceRepository.GetMyApprovalsToSubmit(ViewBag.user_id, 2);
            // Holds at most one EmailDetail per rejected invoice, which is the first item
            // updateRejections returns.
            List<EmailDetail> lstEmails = new List<EmailDetail>();
            if (invRejects.Count() > 0)
            {
                foreach (Invoice i in invRejects)
                {
                    string interId = i.INTERID;
                    _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(interId);
                    List<EmailDetail> tmp = _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.updateRejections(i.VCHRNMBR, ViewBag.user_id, (Int16)i.SERIES, i.eDM_List_Order, i.VENDORID, i.ORIGAMT, i.EDMREJ, interId);

                    // An empty result counts as a failure and skips the note, the smartlist update
                    // and the email for this invoice.
                    if (tmp.Count() == 0)
                    {
                        is_success = false;
                    }
                    else
                    {
                        // Only the first detail is kept, even when updateRejections returns
                        // several.
                        lstEmails.Add(tmp.FirstOrDefault());
                        if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.addNoteToApproval(ViewBag.user_id, (int)i.NOTEINDX, "Rejected"))
                        {
                            is_success = false;
                        }
                        else
                        {
                            if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.updateSmartlists(i.VCHRNMBR, i.SERIES))
                            {
                                is_success = false;
                            }
                            else
                            {
                                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                                {
                                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                                    {
                                        // log the transaction
                                        _unitOfWork.UserRepository.updateProxyLoggingTable(i.VCHRNMBR, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Inv-InvoiceRejected");
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Emails are sent once, after both loops, even when earlier steps failed.
            dynamic cResponse = _invoiceUnitOfWork.EmailRepository.SendEmails(ViewBag.user_id, _invoiceUnitOfWork, _companyDetailUnitOfWork, lstEmails);
            StringBuilder sbMsgInfo = new StringBuilder();

            // UserId must be set before the eMailMsg calls below read it.
            _emailHandler.UserId = ViewBag.user_id;
            foreach (dynamic csResponseData in cResponse.GetMessages())
            {
                // Each response message is turned into text, and only non-empty texts are
                // appended.
                var eMail = _emailHandler.eMailMsg(csResponseData);

                if (!String.IsNullOrEmpty((string)eMail))
                {
                    sbMsgInfo.AppendLine(eMail);
                }
            }
            // At this point msg can only hold MSG6, so needing analytical codes is enough to make
            // the result a failure.
            msg += tmpMsg;
            if (msg.Trim() != "")
            {
                is_success = false;
            }

            // On failure, pending states are cleared in every company the user belongs to, not
            // only the companies touched in this request. Statuses 4 and 12 are cleared for each
            // one. A duplicate approver counts as a failure here too.
            if (!is_success || nDuplicate > 0)
            {
                IEnumerable<CompanyUser> coll;
                coll = _unitOfWork.CompanyRepository.GetCompanies(ViewBag.user_id);

                foreach (CompanyUser comp in coll)
                {
                    // The connection is switched for each company in turn, because
                    // clearApprovalStatus acts on whichever company is currently connected.
                    _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(comp.INTERID);
                    _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.clearApprovalStatus(ViewBag.user_id, 4);
                    _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.clearApprovalStatus(ViewBag.user_id, 12);
                }
            }

            // A duplicate approver adds its message and reports failure.
            if (nDuplicate > 0)
            {
                // Appended after any MSG6 text, so an invoice needing codes plus a duplicate
                // approver returns both messages.
                msg += RequisitionsManagement.Resources.Views.InvoiceStrings.MSG30;
                is_success = false;
            }

            // result is false if any step failed, any message was set, or any duplicate approver
            // was counted.
            return Json(new { result = is_success, msg = msg }, JsonRequestBehavior.AllowGet);
        }

    }
}
