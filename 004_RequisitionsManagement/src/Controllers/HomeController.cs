/*
 * Builds the logged-in user's dashboard by counting invoices, requisitions, expenses and sales in
 * three groups: awaiting the user's approval, already approved, and queried or in progress. The
 * four unit-of-work objects come in through the constructor, and every count is read from their
 * repositories using the name held in Session["user"]. Expense and sales lookups are wrapped so
 * that a failure gives zero, while invoice and requisition failures propagate out of the action.
 * Counts reach the view through IntervalView, and each group's total is also stored in session.
 */
using RequisitionsManagement.Models;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// NoStore with a zero duration keeps responses out of caches, so the counts are recomputed on
    /// every request.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class HomeController : BaseController
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        private readonly ISalesUnitOfWork _salesUnitOfWork;

        public HomeController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork, ISalesUnitOfWork salesUnitOfWork, ILoggingService logger)
            : base(logger)
        {
            // Each null dependency is rejected at construction, so the actions use the fields
            // without further checks.
            if (unitOfWork == null) throw new ArgumentException("UnitOfWork Not configured");
            if (invoiceUnitOfWork == null) throw new ArgumentException("InvoiceUnitOfWork Not configured");
            if (expenseUnitOfWork == null) throw new ArgumentException("ExpenseUnitOfWork Not configured");
            if (salesUnitOfWork == null) throw new ArgumentException("SalesUnitOfWork Not configured");
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
        }

        /// <summary>
        /// Displays home page content, including counts on sales, invoices, expenses, requisitions
        /// </summary>
        public ActionResult Index()
        {
            IntervalView.Message = "";

            // Session["user"] must be set before this action runs; if it is missing, ToString
            // throws.
            string user = Session["user"].ToString();
            //collect count data for pending invoices, requisitions, expenses
            IntervalView.QtyInvApp = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(user, 0).Count();
            // Requisitions return a ready count, whereas invoices are counted from the sequence
            // fetched with status 0.
            IntervalView.QtyReqApp = _unitOfWork.RequisitionApprovalsRepository.GetMyNumberOfPendingRequisitions(user);            
            // Set before the try so it stays zero when the user is not the admin or when the
            // expense lookups throw.
            IntervalView.QtyExpAppAdmin = 0;

            try
            {
                IntervalView.QtyExpApp = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(user).Count();

                //collect any additional pending expenses for admin (if user is admin, included in count)
                eDME0007 admin = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup();
                
                // A setup value of 0 means final approval goes to the admin, so only then are the
                // admin's extra pending expenses added.
                if (admin.eDM_Admin_Final_Approval == 0)//just add count if finale approver is admin
                {
                    IEnumerable<SetupMain> setup = _invoiceUnitOfWork.SetupRepository.getsetupMain();
                    // Only the first setup row's USERID is compared, with both sides trimmed; if
                    // there is no row, the exception lands in the catch below.
                    if (setup.FirstOrDefault().USERID.Trim() == user.Trim())
                    {
                        IntervalView.QtyExpAppAdmin = _expenseUnitOfWork.ExpenseApprovalsRepository.GetAdminPendingExpensesDirect(user).Count();
                    }                   
                }
            }
            catch
            {
                // Any failure in the block zeroes the user's own expense count, even if it was
                // already read before the admin lookups failed.
                IntervalView.QtyExpApp = 0;
            }
            try
            {
                IntervalView.QtySalApp = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(user).Count();
            }
            catch
            {
                IntervalView.QtySalApp = 0;
            }
            // For example, 3 invoices, 2 requisitions, 1 expense, 0 admin expenses and 4 sales
            // store 10.
            Session["toApp"] = IntervalView.QtyInvApp + IntervalView.QtyReqApp + IntervalView.QtyExpApp + IntervalView.QtyExpAppAdmin +  IntervalView.QtySalApp;
            
            IntervalView.QtyInvApproved = _invoiceUnitOfWork.InvoiceHistoryRepository.GetMyHistoryInvoices(user).Count();
            IntervalView.QtyReqApproved = _unitOfWork.RequisitionRepository.GetApprovedRequisitionsDirect(user).Count();
            try
            {
                IntervalView.QtyExpApproved = _expenseUnitOfWork.ExpenseRepository.GetApprovedExpensesDirect(user).Count();
            }
            catch
            {
                IntervalView.QtyExpApproved = 0;
            }
            try
            {
                IntervalView.QtySalApproved = _salesUnitOfWork.SalesRepository.GetApprovedSalesDirect(user).Count();
            }
            catch
            {
                IntervalView.QtySalApproved = 0;
            }
            Session["approved"] = IntervalView.QtyInvApproved + IntervalView.QtyReqApproved + IntervalView.QtyExpApproved + IntervalView.QtySalApproved;

            //queried
            IntervalView.QtyInvQry = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(user, 2).Count();
            // In-progress requisitions join the total below together with the invoices fetched
            // with status 2.
            IntervalView.QtyReq = _unitOfWork.RequisitionRepository.GetRequisitionsInProgress(user).Count();
            try
            {
                IntervalView.QtyExpQry = _expenseUnitOfWork.ExpenseRepository.GetExpensesInProgress(user).Count();
            }
            catch
            {
                IntervalView.QtyExpQry = 0;
            }
            try
            {
                IntervalView.QtySalQry = _salesUnitOfWork.SalesRepository.GetSalesInProgress(user).Count();
            }
            catch
            {
                IntervalView.QtySalQry = 0;
            }
            Session["qtyQueried"] = IntervalView.QtyInvQry + IntervalView.QtyReq + IntervalView.QtyExpQry + IntervalView.QtySalQry;

            string build = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Session["build"] = "Build No:" + build.Trim();

            return View();
        }




        public ActionResult Analytics()
        {
            // The relative path is resolved against the current request URL.
            return Redirect("../Reports/Analytics.aspx");
        }

        public ActionResult About()
        {
            return View();
        }

        /// <summary>
        /// Returns ViewBag typed as dynamic, so properties set through it become ViewBag entries
        /// that the view reads.
        /// </summary>
        protected dynamic IntervalView
        {
            get
            {
                var viewData = ViewBag;
                if ((viewData == null))
                {
                    return new object();
            }
                else
                {
                    return viewData;
                }
            }
        }
     
    }


}
