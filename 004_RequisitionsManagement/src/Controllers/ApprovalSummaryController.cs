/*
 * Builds the "To Approve" summary page. It counts the current user's pending invoices,
 * requisitions, expenses and sales, and, where enabled, admin expense approvals and invoice
 * batches. The counts go into the view bag; failures in the optional counts are logged and leave
 * zeros. Module flags come from session values with defaults. These flags decide which counts are
 * shown and how the tiles are laid out. The combined total is stored in session for use outside
 * this view.
 */
namespace RequisitionsManagement.Controllers
{
    using MailSend;
    using ValriTix.Shared;
    using ValriTix.Shared.Interfaces;
    using mproveAnalytics;
    using RequisitionsManagement;
    using RequisitionsManagement.Filters;
    using RequisitionsManagement.Models;
    using RequisitionsManagement.Models.DAL;
    using RequisitionsManagement.Models.Interfaces.UnitOfWork;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Linq;
    using System.Net.Mail;
    using System.Web;
    using System.Web.Mvc;

    /// <summary>
    /// Disables response caching so the counts are recomputed on every request.
    /// </summary>
    [OutputCache(NoStore=true, Duration=0, VaryByParam="*")]
    public class ApprovalSummaryController : BaseController
    {
        private IUnitOfWork _unitOfWork;
        private IInvoiceUnitOfWork _invoiceUnitOfWork;
        private IExpenseUnitOfWork _expenseUnitOfWork;
        private ISalesUnitOfWork _salesUnitOfWork;
        private ValriTix.Shared.Interfaces.IConfigurationManager _configurationManager;

        /// <summary>
        /// All repositories and settings come in through the constructor; the logger is passed to
        /// the base controller, which exposes it as Logger.
        /// </summary>
        public ApprovalSummaryController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork, ISalesUnitOfWork salesUnitOfWork, ValriTix.Shared.Interfaces.IConfigurationManager configurationManager, ValriTix.Shared.Interfaces.ILoggingService logger) : base(logger)
        {
            this._unitOfWork = unitOfWork;
            this._invoiceUnitOfWork = invoiceUnitOfWork;
            this._expenseUnitOfWork = expenseUnitOfWork;
            this._salesUnitOfWork = salesUnitOfWork;
            this._configurationManager = configurationManager;
        }

        [SessionExpireFilter]
        public ViewResult Index()
        {
            // Requires a "user" entry in session; the same value serves as the approver key for
            // every repository query below.
            var roleValue = Session["user"].ToString();
            IntervalView.Title = "To Approve";
            // The invoice and requisition counts sit outside any try block, so an error in them
            // ends the request.
            IntervalView.QtyInvApp = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(roleValue, 0).Count();
            IntervalView.QtyReqApp = _unitOfWork.RequisitionApprovalsRepository.GetMyNumberOfPendingRequisitions(roleValue);
            IntervalView.QtyExpAppAdmin = 0;
            try
            {
                IntervalView.QtyExpApp = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(roleValue).Count();
            }
            catch (Exception e)
            {
                IntervalView.QtyExpApp = 0;
                Logger.Error("Index Error GetMyPendingExpenses", e);
            }
            try
            {
                IntervalView.QtySalApp = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSalesDirect(roleValue).Count();
            }
            catch (Exception e)
            {
                IntervalView.QtySalApp = 0;
                Logger.Error("Index Error GetMyPendingSales", e);
            }

            var myReqsOption = (Request.Params.Get("slctCall") != null) ? Request.Params.Get("slctCall").Trim() : "";
            // Requisitioning and Invoicing default to enabled (1) when absent from session;
            // Expenses and Sales default to disabled (0).
            IntervalView.reqsoptn = (Session["Requisitioning"] != null) ? Session["Requisitioning"] : 1;
            IntervalView.invsoptn = (Session["Invoicing"] != null) ? Session["Invoicing"] : 1;
            IntervalView.expsoptn = (Session["Expenses"] != null) ? Session["Expenses"] : 0;
            IntervalView.salsoptn = (Session["Sales"] != null) ? Session["Sales"] : 0;
            IntervalView.alignOption = "thumbs";
            // Only the requisition, invoice and expense flags are summed. With the defaults, 1+1+0
            // gives 2, so the layout stays "thumbs"; enabling expenses gives 3 and "thumbs3";
            // requisitions alone give "thumbs1".
            int ofCols = ((int.Parse(IntervalView.reqsoptn.ToString()) + int.Parse(IntervalView.invsoptn.ToString()) + int.Parse(IntervalView.expsoptn.ToString())));
            if (ofCols != 2)
                IntervalView.alignOption = "thumbs" + ofCols.ToString().Trim();
            IntervalView.expadminsoptn = 0;
            if (int.Parse(IntervalView.expsoptn.ToString()) == 1)
            {
                eDME0007 rowExpSetups = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup();
                // Admin counts are considered only when the expense setup's admin final approval
                // value is 0.
                if (rowExpSetups.eDM_Admin_Final_Approval == 0)
                {
                    eDME0008 rowPMEmpSetup = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEmpSetup(roleValue.Trim());
                    try
                    {
                        // Placed inside the try so that a missing employee setup row, which would
                        // throw here, is logged and the admin count stays 0.
                        if (rowPMEmpSetup.eDM_Admin_User_CB == 1)
                        {
                            IntervalView.expadminsoptn = 1;
                            IntervalView.QtyExpAppAdmin = _expenseUnitOfWork.ExpenseApprovalsRepository.GetAdminPendingExpensesDirect(roleValue).Count();
                        }
                    }
                    catch (Exception e)
                    {
                        Logger.Error("Index Error GetAdminPendingExpensesDirect", e);
                    }
                }
            }
            // Sums all five counts; any that failed or were skipped contribute 0.
            Session["toApp"] = IntervalView.QtyInvApp + IntervalView.QtyReqApp + IntervalView.QtyExpApp + IntervalView.QtyExpAppAdmin + IntervalView.QtySalApp;
            var extraOptions = _configurationManager.AppSettings.Get("ExtraOptions").Trim();
            IntervalView.batch = 0;
            IntervalView.QtyBatch = 0;
            try
            {
                // Batches are counted only when the ExtraOptions setting contains "Batch" and
                // invoicing is enabled; a failure is logged and the batch count stays 0.
                if (extraOptions.Contains("Batch") && IntervalView.invsoptn == 1)
                {
                    IntervalView.batch = 1;
                    IEnumerable<eDM_Batch_Count_procResult> rsBatch;
                    rsBatch = _invoiceUnitOfWork.InvoiceRepository.getBatchList(roleValue, 0);
                    IntervalView.QtyBatch = rsBatch.Count();
                }
            }
            catch (Exception e)
            {
                Logger.Error("Index Error getBatchList", e);
            }
            return View();
        }
    }
}
