/*
 * Serves the expense admin page. Index builds an ExpenseSetupViewModel from the stored expense
 * setup, fills its company list and chooses the selected company. Save copies the posted model
 * onto the stored setup, commits it through the expense unit of work and redirects back to Index.
 * The outcome of a save reaches Index through the TempData keys "SaveMessage" and "SaveError". The
 * session "user" value determines both the default company and the fallback company list.
 */
namespace RequisitionsManagement.Controllers
{
    using ValriTix.Shared;
    using ValriTix.Shared.Interfaces;
    using RequisitionsManagement.Models.DAL;
    using RequisitionsManagement.Models.Interfaces.UnitOfWork;
    using RequisitionsManagement.ViewModel;
    using System;
    using System.Linq;
    using System.Web.Mvc;

    /// <summary>
    /// NoStore with a zero duration keeps responses out of the cache, so each load shows the
    /// current setup and any pending save message.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class ExpenseAdminController : BaseController
    {
        #region Instance Fields
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        private readonly IUnitOfWork _unitOfWork;
        #endregion

        #region Constructor
        /// <summary>
        /// COnstuctor with dependencies for IOC
        /// </summary>
        /// <param name="unitOfWork"> UnitOfWork Dependency</param>
        /// <param name="expenseUnitOfWork">Expense UnitOfWork dependency</param>
        public ExpenseAdminController(IUnitOfWork unitOfWork, IExpenseUnitOfWork expenseUnitOfWork, ILoggingService logger)
            : base(logger)
        {
            // Both units of work are required; a null argument is reported as an
            // ArgumentNullException wrapped in ValriTixException.
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));

            if (expenseUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("expenseUnitOfWork"));

            _unitOfWork = unitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
        }
        #endregion

        #region Action Methods
        /// <summary>
        ///  Default Page Load for the Expenses Admin page
        /// </summary>
        /// <returns></returns>
        public ViewResult Index()
        {
            //DEBUG:ExpenseAdmin.Index()

            string user = (string)Session["user"];  //Web User
            string CompanyUser = string.Empty;

            ViewBag.user_id = user;  //Web User

            CompanyUser = string.Empty;

            // The default company is trimmed so that it compares equal to the trimmed INTERID
            // values in the list built below.
            CompanyUser = _unitOfWork.UserRepository.GetUserDefaultCompany(user).Trim();

            ViewBag.usercmpn_id = CompanyUser;

            var model = new ExpenseSetupViewModel(_expenseUnitOfWork.ExpenseSetupRepository.Get());

            // Companies with budgets are listed first: each value is the trimmed INTERID and each
            // text is the trimmed CMPNYNAM.
            SelectList selCompanies = new SelectList(_unitOfWork.RequisitionSetupRepository.GetCompaniesWithBudgets().Select(c => new TextValuePair<string, string>(c.INTERID.Trim(), c.CMPNYNAM.Trim())).ToArray(), "Value", "Text"); 

            if (selCompanies == null || selCompanies.Count() == 0)
            {
                // If no company has budgets, the companies returned for the current user are
                // listed instead.
                selCompanies = new SelectList(_unitOfWork.CompanyRepository.GetCompanies(user).Select(c => new TextValuePair<string, string>(c.INTERID.Trim(), c.CMPNYNAM.Trim())).ToArray(), "Value", "Text"); 
            }

            model.Companies = selCompanies;

            bool found = false;
            // This checks whether the user's default company appears in the list. For example, a
            // default of "ABC" with values "ABC" and "XYZ" sets found to true.
            foreach (SelectListItem c in selCompanies)
            {
                if (c.Value.Trim() == CompanyUser.Trim()) found = true;
            }

            // The selection falls back in order: the default company if it is listed, otherwise
            // the first listed company, otherwise the default company value even though it is not
            // listed.
            if (found) 
                model.SelectedCompany = CompanyUser;
            else
              if (selCompanies != null && selCompanies.Count() > 0)
                model.SelectedCompany = model.Companies.FirstOrDefault().Value.Trim(); 
            else
                model.SelectedCompany = CompanyUser;

            // Save fills TempData before redirecting here, so the result shows after the
            // post-redirect-get cycle, and TempData keeps it for only that one read.
            if (TempData["SaveMessage"] != null)
            {
                model.SaveMessage = TempData["SaveMessage"].ToString();
                model.ShowSaveResults = true;
            }

            if (TempData["SaveError"] != null)
            {
                // The cast matches the bool that Save stores under "SaveError".
                model.SaveError = (bool)TempData["SaveError"];
            }
            
            //END: ExpenseAdmin.Index()

            return View(model);
        }

        /// <summary>
        /// Saves the Admin Data
        /// </summary>
        /// <param name="model">the model data from the page</param>
        /// <returns>Redirect to the index page</returns>
        [HttpPost]
        public ActionResult Save(ExpenseSetupViewModel model)
        {
            //DEBUG:ExpenseAdmin.Save()/

            if (ModelState.IsValid)
            {
                try
                {
                    // The posted values are copied onto the entity returned by Get, and Save on
                    // the expense unit of work then commits that entity.
                    ExpensesSetup setting = _expenseUnitOfWork.ExpenseSetupRepository.Get();
                    model.CopyTo(setting);
                    _expenseUnitOfWork.Save();
                    model.SaveError = false;
                    model.SaveMessage = Resources.Views.Logger.LoggerStrings.MSG30;

                    TempData["SaveMessage"] = model.SaveMessage;
                    TempData["SaveError"] = model.SaveError;
                }
                catch (Exception ex)
                {
                    // The failure message adds the exception text to MSG30a, while the log entry
                    // records MSG30a together with the full exception.
                    model.SaveMessage = Resources.Views.Logger.LoggerStrings.MSG30a +ex.Message;
                    ModelState.AddModelError("", model.SaveMessage);
                    model.SaveError = true;

                    TempData["SaveMessage"] = model.SaveMessage;
                    TempData["SaveError"] = model.SaveError;

                    this.Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG30a, ex);
                }
            }
            else
            {
                // Nothing is saved; the validation errors are reported on the page.
                model.SaveMessage = Resources.Views.Logger.LoggerStrings.MSG30a + string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
                // Every branch sets both TempData keys, so Index always has a message and an error
                // flag to show after the redirect.
                model.SaveError = true;

                TempData["SaveMessage"] = model.SaveMessage;
                TempData["SaveError"] = model.SaveError;
            }
            //END: ExpenseAdmin.Save()/

            return RedirectToAction("Index");
        }
        #endregion
    }
}
