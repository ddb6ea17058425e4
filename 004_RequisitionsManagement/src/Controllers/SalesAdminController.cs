/*
 * Serves the sales setup admin page. Index builds a SalesSetupViewModel from the stored sales
 * setup, adds company and document-ID dropdowns, and picks a selected company. Save copies posted
 * values onto the stored setup record and commits it, then redirects to Index. It passes the
 * outcome through the TempData keys SaveMessage and SaveError, which Index reads to show the
 * result. Company data comes from the general unit of work, sales setup data from the sales unit
 * of work, and the user id from Session["user"].
 */
using System;
using System.Linq;
using System.Web.Mvc;
using ValriTix.Shared;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.ViewModel;
using mproveAnalytics;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Responses are never stored or reused, so Index always shows the latest saved settings and
    /// any pending save message.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class SalesAdminController : BaseController
    { 
        readonly IUnitOfWork _unitOfWork;
        readonly ISalesUnitOfWork _salesUnitOfWork;

        /// <summary>
        /// A null for either unit of work throws a wrapped ArgumentNullException before any field
        /// is assigned.
        /// </summary>
        public SalesAdminController(IUnitOfWork unitOfWork, ISalesUnitOfWork salesUnitOfWork, ILoggingService logger) : base(logger)
        {
            if (unitOfWork == null) throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (salesUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("salesUnitOfWork"));
            
            _unitOfWork = unitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
        }

        public ViewResult Index()
        {
            var currentUser = (string)Session["user"];
            ViewBag.user_id = currentUser;

            //Initialize user company
            string _userCompany = string.Empty;
            // The trimmed default company is used both to load document IDs and as the preferred
            // selected company.
            _userCompany = _unitOfWork.UserRepository.GetUserDefaultCompany(currentUser).Trim();

            ViewBag.usercmpn_id = _userCompany;

            SalesSetupViewModel vm = new SalesSetupViewModel(_salesUnitOfWork.SalesSetupRepository.Get());

            // Companies that have budgets are preferred; only when that list is empty does it fall
            // back to the companies returned for the current user.
            vm.Companies = new SelectList(_unitOfWork.RequisitionSetupRepository.GetCompaniesWithBudgets()
                                        .Select(c => new { Value = c.INTERID.Trim(), Text = c.CMPNYNAM.Trim() }).ToArray(), "Value", "Text");
            if(vm.Companies == null || vm.Companies.Count() == 0)
            {
                vm.Companies = new SelectList(_unitOfWork.CompanyRepository.GetCompanies(currentUser)
                                        .Select(c => new { Value = c.INTERID.Trim(), Text = c.CMPNYNAM.Trim() }).ToArray(), "Value", "Text");
            }

            // Document IDs are loaded for the user's default company, not for whichever company
            // ends up selected.
            vm.SalesDocIDs = new SelectList(_salesUnitOfWork.SalesSetupRepository.getSalesDocIDs(_userCompany)
                                        .Select(d => new { Value = d.DOCID.Trim(), Text = d.DOCID.Trim() }).ToArray(), "Value", "Text");
            
            var exists = false;
            // Values are compared after trimming, so a default of "TWO " matches a list value of
            // "TWO".
            foreach (var company in (MultiSelectList)vm.Companies)
            {
                if (company.Value.Trim() == _userCompany.Trim())
                    exists = true;
            }
            // Example: the default company is absent and the list holds "A" and "B", so "A" is
            // selected; with an empty list the default company is kept.
            if (exists)
            {
                vm.SelectedCompany = _userCompany;
            }
            else if (vm.Companies != null && vm.Companies.Count() > 0)
            {
                vm.SelectedCompany = vm.Companies.FirstOrDefault().Value.Trim();
            }
            else
            {
                vm.SelectedCompany = _userCompany;
            }

            // Save sets these keys right before redirecting here.
            if (TempData["SaveMessage"] != null)
            {
                vm.SaveMessage = TempData["SaveMessage"].ToString();
                vm.ShowSaveResults = true;
            }
            if (TempData["SaveError"] != null)
            {
                // The cast relies on Save storing a bool under this key.
                vm.SaveError = (bool)TempData["SaveError"];
            }

            return View(vm);
        }

        [HttpPost]
        public ActionResult Save(SalesSetupViewModel model)
        {
            if (ModelState.IsValid)
            {
                try
                {
                    // The loaded setup record is overwritten in place by CopyTo, and the unit of
                    // work's Save persists it.
                    SalesSetup dbVersion = _salesUnitOfWork.SalesSetupRepository.Get();

                    model.CopyTo(dbVersion);
                    _salesUnitOfWork.Save();

                    model.SaveError = false;
                    model.SaveMessage = "Settings have been succesfully updated";
                    TempData["SaveMessage"] = model.SaveMessage;
                    TempData["SaveError"] = model.SaveError;

                }
                catch (Exception ex)
                {
                    // The exception text is added to the message that is shown and logged.
                    model.SaveMessage = "Error editing record. " + ex.Message;
                    ModelState.AddModelError("", model.SaveMessage);

                    model.SaveError = true;
                    TempData["SaveMessage"] = model.SaveMessage;
                    TempData["SaveError"] = model.SaveError;

                    Logger.Error(model.SaveMessage, ex);
                }
            }
            else
            {
                // All validation messages are joined with spaces, e.g. "A required" and "B
                // invalid" give "Error editing record. A required B invalid".
                model.SaveMessage = "Error editing record. " + string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
                model.SaveError = true;
                TempData["SaveMessage"] = model.SaveMessage;
                TempData["SaveError"] = model.SaveError;
            }

            // Redirecting after the post keeps a browser refresh from resubmitting the form.
            return RedirectToAction("Index");
        }

        #region sample of reading webresources through json in controller
        /// <summary>
        /// Returns a JSON object with a single Message property taken from msg.
        /// </summary>
        [HttpPost]
        public ActionResult ReadResource()
        {
            var msg = string.Empty;

            var data = new { Message = msg };
            return Json(data, JsonRequestBehavior.AllowGet);
            

        }
        #endregion
    }

}
