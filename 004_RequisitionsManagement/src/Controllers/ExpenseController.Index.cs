/*
 * Gathers everything the expense entry page needs into ViewBag and renders the default view. The
 * user ID from session drives every repository lookup: saved expenses, companies, requisition
 * types, the next expense ID and the user's default company.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;


namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Description: This class implements the methods for the expense type controller
    /// </summary>
    public partial class ExpenseController : BaseController
    {
        /// <summary>
        /// This action method will initialize the controller with needed variables and return a view
        /// </summary>
        /// <returns>ViewResult</returns>
        public ViewResult Index()
        {
            string user = (string)Session["user"];
            IEnumerable<RequisitionType> reqtypes;

            ViewBag.user_id = (string)Session["user"];

            ViewBag.IISVersion = _configurationManager.AppSettings.Get("IISVersion").Trim();

            ViewBag.expenses = _expenseUnitOfWork.ExpenseRepository.GetSavedExpenses(ViewBag.user_id);

            ViewBag.companies = _unitOfWork.CompanyRepository.GetCompanies(user).ToList();

            reqtypes = _unitOfWork.RequisitionTypesRepository.GetRequisitionTypesForUser(ViewBag.user_id);

            // Only requisition types with an ID below 2 are offered as expense types.
            ViewBag.exptypes = reqtypes.Where(exp => (exp.RequisitionTypeID < 2));

            ViewBag.next_expense_id = (string)_expenseUnitOfWork.ExpenseRepository.GetNextID(ViewBag.user_id).Trim();

            // An "exp" request parameter opens that existing expense; without it the page uses the
            // freshly fetched next ID.
            ViewBag.expense_id = Request.Params.Get("exp") != null ? Request.Params.Get("exp").Trim() : ViewBag.next_expense_id;

            ViewBag.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(ViewBag.user_id).Trim();

            ViewBag.Date = DateTime.Now.Date;

            ExpenseUserSetup ex_user = _expenseUnitOfWork.ExpenseUserSetupRepository.GetDefaults(ViewBag.user_id, ViewBag.usercmpn_id);

            // When no setup row exists for this user and company, the document type defaults to 1.
            ViewBag.exptype_id = ex_user != null ? ex_user.DOCTYPE : 1;

            string Userid = _unitOfWork.UserRepository.GetUserDefaultCompany(ViewBag.user_id).Trim();

            // Decimal places for quantities and currency come from the user's default company.
            var currency = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(Userid.Trim());

            // With no currency row, both decimal-place ViewBag entries stay unset.
            if (currency != null)
            {
                ViewBag.dpqty_default = currency.DECPLQTY;
                ViewBag.dpcurr_default = currency.DECPLCUR;
            }

            
            return View();
        }

    }
}
