/*
 * Builds the "To Approve" page for the user in session. It counts that user's pending invoices,
 * requisitions, expenses and sales through four unit-of-work repositories and stores their total
 * in Session["qtyQueried"]. It then sets module option flags on IntervalView from session values
 * and from the invoice and expense setup repositories. Expense and sales counts fall back to 0 on
 * error, but invoice and requisition failures propagate.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Filters;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Duration 0 with NoStore keeps the page out of caches, so the counts are recomputed on every
    /// request.
    /// </summary>
    [OutputCache(VaryByParam = "*", Duration = 0, NoStore = true)]
    public class ApprovalQuerySummaryController : BaseController
    {
        #region Private Variables
        IUnitOfWork _unitOfWork;
        IInvoiceUnitOfWork _invoiceUnitOfWork;
        IExpenseUnitOfWork _expenseUnitOfWork;
        ISalesUnitOfWork _salesUnitOfWork;
        ValriTix.Shared.Interfaces.IConfigurationManager _configurationManager;
        #endregion

        #region Constructor

        public ApprovalQuerySummaryController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork, ISalesUnitOfWork salesUnitOfWork, ValriTix.Shared.Interfaces.IConfigurationManager configurationManager, ValriTix.Shared.Interfaces.ILoggingService logger)
            : base(logger)

        {
            this._unitOfWork = unitOfWork;
            this._invoiceUnitOfWork = invoiceUnitOfWork;
            this._expenseUnitOfWork = expenseUnitOfWork;
            this._salesUnitOfWork = salesUnitOfWork;
            this._configurationManager = configurationManager;
        }

        #endregion

        #region Index

        [SessionExpireFilter]
        public ViewResult Index()
        {
            // A missing "user" session entry would throw a NullReferenceException here.
            string login = Session["user"].ToString();

            ViewBag.Title = "To Approve";

            // These two counts have no try/catch, so an exception from either repository aborts
            // the action.
            this.IntervalView.QtyInvQry = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(login, 2).Count();
            this.IntervalView.QtyReq = _unitOfWork.RequisitionRepository.GetRequisitionsInProgress(login).Count();
            try
            {
                this.IntervalView.QtyExpQry = _expenseUnitOfWork.ExpenseRepository.GetExpensesInProgress(login).Count();
            }
            catch (Exception ex)
            {
                Logger.Error("GetExpensesInProgress Index error", ex);
                this.IntervalView.QtyExpQry = 0;
            }
            try
            {
                this.IntervalView.QtySalQry = _salesUnitOfWork.SalesRepository.GetSalesInProgress(login).Count();
            }
            catch (Exception ex)
            {
                Logger.Error("GetSalesInProgress Index error", ex);
                this.IntervalView.QtySalQry = 0;
            }
            // The total is the sum of the four counts, for example 2 requisitions + 3 invoices + 0
            // expenses + 1 sale gives 6.
            Session["qtyQueried"] = this.IntervalView.QtyReq + this.IntervalView.QtyInvQry + this.IntervalView.QtyExpQry + this.IntervalView.QtySalQry;

            string strCanCall = Request.Params.Get("slctCall") == null ? "" : Request.Params.Get("slctCall").Trim();

            this.IntervalView.reqsoptn = _invoiceUnitOfWork.InvoiceSetupRepository.requisitionOption();
            // Absent session keys default invoicing to on (1), and expenses and sales to off (0).
            this.IntervalView.invsoptn = (Session["Invoicing"] != null ? Session["Invoicing"] : 1);
            this.IntervalView.expsoptn = (Session["Expenses"] != null ? Session["Expenses"] : 0);
            this.IntervalView.salsoptn = (Session["Sales"] != null ? Session["Sales"] : 0);
            // Reset first so the expense-admin flag is 1 only when every check below passes.
            this.IntervalView.expadminsoptn = 0;
                        
            // The session value is parsed as text, so a non-numeric entry makes int.Parse throw a
            // FormatException.
            if (int.Parse(this.IntervalView.expsoptn.ToString()) == 1)
            {
                eDME0007 PmExpSetup = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup();

                // The per-user admin check runs only when the setup's admin final approval field
                // is 0.
                if (PmExpSetup.eDM_Admin_Final_Approval == 0)
                {
                    eDME0008 PmEmpSetup = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEmpSetup(login.Trim());
                    // If the employee setup is null, the exception is logged and expadminsoptn
                    // stays 0.
                    try
                    {
                        if (PmEmpSetup.eDM_Admin_User_CB == 1)
                        {
                            this.IntervalView.expadminsoptn = 1;
                        }
                    }
                    catch (Exception ex)
                    {
                        Logger.Error("Index Error GetAdminPendingExpensesDirect", ex);
                    }
                }
            }

            return View();
        }
        #endregion


    }
}
