/*
 * Submits the signed-in user's queued invoice approvals and then rejections, and shows the outcome
 * on a view. Every invoice switches the shared company unit of work to its own company's database
 * before any repository call on it. Approvals pass an analytical account check, then a chain of
 * status, note, smartlist and holiday steps, where the first failing step ends that invoice's
 * chain. Rejections are updated, noted and collected for email, and the notices are sent before
 * the outcome is judged. Any failure, blocked invoice or duplicate approver clears statuses 4 and
 * 12 in all of the user's companies.
 */
using Unity;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Collections.Generic;
using System.Dynamic;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        public ViewResult SubmitCallEmail()
        {
            // Throws if the session has no "user" entry, before anything is changed. The trimmed
            // id drives every queue read, status change and reset below.
            ViewBag.user_id = Session["user"].ToString().Trim();
            var errorMessages = string.Empty;
            var strsubMessage = string.Empty;
            var isSuccess = true;
            var flag12 = true;
            var duplicate = 0;

            // Runs before either queue is read, so it acts on the user's state before this
            // submission.
            _invoiceUnitOfWork.InvoiceRepository.preEmaildelete(ViewBag.user_id);

            // Argument 1 selects the approval queue and argument 2 further down selects
            // rejections. Rejections are handled only after every approval has been processed.
            IEnumerable<Invoice> approvals = _invoiceUnitOfWork.InvoiceRepository.GetMyApprovalsToSubmit(ViewBag.user_id, 1);

            if (approvals.Count() > 0)
            {
                foreach (var app in approvals)
                {
                    var invoice = app;
                    var companyid = invoice.INTERID;
                    // Must come before any repository call for this invoice, because invoices in
                    // one queue can belong to different companies.
                    _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(companyid);

                    // Summed over every approval, so the check near the end catches a duplicate on
                    // any of them.
                    duplicate += _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.checkDuplicateApprovers(invoice.VCHRNMBR, invoice.SERIES, invoice.eDM_List_Order);
                    // Reset for each invoice, so an analytical account block on one invoice does
                    // not hold back the next.
                    flag12 = true;
                    
                    #region Accounts
                    try
                    {
                        _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository
                            .initAccountB4View(invoice.VCHRNMBR, _companyDetailUnitOfWork.CompanyDetailRepository.setType(invoice.DocumentType, invoice.SERIES.ToString()), (short) invoice.SERIES);

                        if (checkAAInstalled(companyid, invoice.VCHRNMBR, _companyDetailUnitOfWork.CompanyDetailRepository.setType(invoice.DocumentType, invoice.SERIES.ToString()), (short) invoice.SERIES) == "Installed")
                        {
                            try
                            {
                                // Only PURCH distribution lines get analytical codes seeded.
                                // Series 4 is passed as 1 and any other series as 2.
                                var accounts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository
                                    .getAccounts(invoice.VCHRNMBR, _companyDetailUnitOfWork.CompanyDetailRepository.setType(invoice.DocumentType, invoice.SERIES.ToString()), (short) invoice.SERIES, "false").Where(ats => ats.DistTypeN.Trim() == "PURCH").ToList();
                                foreach (var account in accounts)
                                {
                                    _invoiceUnitOfWork.AARepository.initializeAACodes(companyid, invoice.VCHRNMBR, account.DSTSQNUM, account.DSTINDX,
                                        (invoice.SERIES == 4 ? 1 : 2), ViewBag.user_id);
                                }
                            }
                            catch (Exception ex)
                            {
                                // A seeding failure is logged and ignored. IsAARequired below
                                // still decides whether the invoice may go on.
                                Logger.Error(ex);
                            }

                            // If codes are still required after seeding, the invoice is skipped.
                            // Only the last such message is kept, and a non-blank message later
                            // fails the whole request.
                            if (_invoiceUnitOfWork.AARepository.IsAARequired(companyid, invoice.VCHRNMBR, invoice.SERIES))
                            {
                                flag12 = false;
                                strsubMessage = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG6;
                            }
                        }
                    }
                    catch
                    {
                        // An error in account setup or in the installed check skips this invoice
                        // and marks the request as failed.
                        flag12 = false;
                        isSuccess = false;
                    }

                    #endregion

                    // Each step runs only if the one before it succeeded. A false result marks
                    // failure and leaves the remaining steps undone for this invoice.
                    if (flag12)
                    {
                        if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.changeStatusOfSubmitted(invoice.VCHRNMBR, (short) invoice.SERIES,
                            invoice.eDM_List_ID, invoice.eDM_List_Order, ViewBag.user_id))
                        {
                            isSuccess = false;
                        }                        
                        else
                        {
                            if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.addNoteToApproval(
                                ViewBag.user_id, (int) invoice.NOTEINDX, "Approved"))
                            {
                                isSuccess = false;
                            }
                            else
                            {
                                if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.updateSmartlists(invoice.VCHRNMBR, invoice.SERIES))
                                {
                                    isSuccess = false;
                                }
                                else
                                {
                                    if (
                                        !_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.checkHolidays(
                                            ViewBag.user_id, invoice.VCHRNMBR, invoice.SERIES))
                                    {
                                        isSuccess = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            IEnumerable<Invoice> rejections = _invoiceUnitOfWork.InvoiceRepository.GetMyApprovalsToSubmit(ViewBag.user_id, 2);

            var Rejes = new List<EmailDetail>();

            if (rejections.Count() > 0)
            {
                foreach (var rej in rejections)
                {
                    var invoice = rej;
                    var companyid = invoice.INTERID;
                    _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(companyid);

                    List<EmailDetail> types = _companyDetailUnitOfWork.InvoiceApproveSubmitRepository
                        .updateRejections(invoice.VCHRNMBR, ViewBag.user_id, (short) invoice.SERIES, invoice.eDM_List_Order, invoice.VENDORID, invoice.ORIGAMT, invoice.EDMREJ, invoice.INTERID);

                    // An empty result fails the request, and continue skips the note and smartlist
                    // steps for this invoice.
                    if (types.Count() == 0)
                    {
                        isSuccess = false;
                        continue;
                    }

                    // Only the first email detail is kept, which gives one notice per rejected
                    // invoice.
                    Rejes.Add(types.FirstOrDefault());

                    if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.addNoteToApproval(
                                    ViewBag.user_id, (int) invoice.NOTEINDX, "Rejected"))
                    {
                        isSuccess = false;
                    }
                    else
                    {
                        if (!_companyDetailUnitOfWork.InvoiceApproveSubmitRepository.updateSmartlists(invoice.VCHRNMBR, invoice.SERIES))
                        {
                            isSuccess = false;
                        }
                    }
                }
            }

            List<EmailDetail> edlist = new List<EmailDetail>();
            foreach (EmailDetail type in Rejes)
            {
                edlist.Add(type);
            }

            // Sent before success is judged, so rejection notices go out even if statuses are
            // reset below. The returned response is not read.
            _invoiceUnitOfWork.EmailRepository.SendEmails(ViewBag.user_id, _invoiceUnitOfWork, _companyDetailUnitOfWork, edlist);

            errorMessages += strsubMessage;
            if (errorMessages.Trim() != "") isSuccess = false;

            // Clears statuses 4 and 12 in every company the user belongs to, not only the
            // companies touched in this request.
            if (!isSuccess || duplicate > 0)
            {
                IEnumerable<CompanyUser> companies = _unitOfWork.CompanyRepository.GetCompanies(ViewBag.user_id);
                foreach (var company in companies)
                {
                    _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company.INTERID);
                    _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.clearApprovalStatus(ViewBag.user_id, 4);
                    _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.clearApprovalStatus(ViewBag.user_id, 12);
                }
            }

            if (duplicate > 0)
            {
                errorMessages += RequisitionsManagement.Resources.Views.InvoiceStrings.MSG30;
                isSuccess = false;
            }

            // The result and message text reach the client through the view rather than as JSON.
            ViewBag.result = isSuccess;
            ViewBag.msg = errorMessages;
            return View();
        }        
    }
}
