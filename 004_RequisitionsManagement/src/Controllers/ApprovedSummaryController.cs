/*
 * Builds the data for the "Approved" summary page for the user stored in the session. It counts
 * that user's invoice history, approved requisitions, expenses and sales, using a separate unit of
 * work for each. It puts each count in ViewBag and their sum in Session["approved"]. It then sets
 * per-module flags from session values, falling back to defaults, and sets a sales-admin flag from
 * the user's employee setup.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Filters;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// A zero duration with NoStore keeps responses out of caches, so the counts are recomputed on
    /// every request.
    /// </summary>
    [OutputCache(Duration = 00, VaryByParam = "*", NoStore = true)]
    public class ApprovedSummaryController : BaseController
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        private readonly ISalesUnitOfWork _salesUnitOfWork;

        public ApprovedSummaryController(
            IUnitOfWork unitOfWork,
            IInvoiceUnitOfWork invoiceUnitOfWork,
            IExpenseUnitOfWork expenseUnitOfWork,
            ISalesUnitOfWork salesUnitOfWork,
            ILoggingService logger)
            : base(logger)
        {
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
        }

        [SessionExpireFilter]
        public ViewResult Index()
        {
            #region attributes

            // Session["user"] must be present here; calling ToString on a missing entry throws.
            string user = Session["user"].ToString();
            ViewBag.Title = "Approved";
            ViewBag.QtyInvApproved = _invoiceUnitOfWork.InvoiceHistoryRepository.GetMyHistoryInvoices(user).Count();

            ViewBag.QtyReqApproved = _unitOfWork.RequisitionRepository.GetApprovedRequisitionsDirect(user).Count();

            // Failures in the expense and sales counts show as 0 instead of failing the page,
            // while the invoice and requisition counts above are not guarded.
            try
            {
                ViewBag.QtyExpApproved = _expenseUnitOfWork.ExpenseRepository.GetApprovedExpensesDirect(user).Count();
            }
            catch
            {
                ViewBag.QtyExpApproved = 0;
            }

            try
            {
                ViewBag.QtySalApproved = _salesUnitOfWork.SalesRepository.GetApprovedSalesDirect(user).Count();
            }
            catch
            {
                ViewBag.QtySalApproved = 0;
            }

            // Totals the four counts, for example 2 + 3 + 0 + 1 gives 6.
            Session["approved"] = ViewBag.QtyInvApproved + ViewBag.QtyReqApproved + ViewBag.QtyExpApproved
                + ViewBag.QtySalApproved;


            // When a session key is missing, requisitioning and invoicing default to 1 and
            // expenses and sales default to 0.
            ViewBag.reqsoptn = Session["Requisitioning"] != null ? Session["Requisitioning"] : 1;
            ViewBag.invsoptn = Session["Invoicing"] != null ? Session["Invoicing"] : 1;
            ViewBag.expsoptn = Session["Expenses"] != null ? Session["Expenses"] : 0;
            ViewBag.salsoptn = Session["Sales"] != null ? Session["Sales"] : 0;

            ViewBag.saladminsoptn = 0;

            if ((ViewBag.salsoptn) == 1)
            {
                var empSetup = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEmpSetup(user.Trim());
                // If the setup lookup returns null, the member access throws and is swallowed, so
                // saladminsoptn stays 0.
                try
                {
                    if (empSetup.eDM_Admin_User_CB == 1)
                        ViewBag.saladminsoptn = 1;
                }
                catch
                {
                }
            }
            #endregion attributes
            return View();
        }

    }
}
