/*
 * Keeps one expense-settings record per session user and company, keyed by a (user, company)
 * tuple. Index fills ViewBag with the user's companies, requisition types, default company and the
 * stored sort choice for that default company. GetUserSettings returns the record for a posted
 * company as JSON, or default values when none exists. SaveUserSettings updates or inserts the
 * record from posted form fields, saves the expense unit of work, and writes a proxy log entry
 * when a proxy session acts for a different user. The sort choice is stored as an integer and
 * mapped to and from option text by the two protected helpers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.ViewModels;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.DAL;


namespace RequisitionsManagement.Controllers
{
    public class ExpenseUserSetupController : BaseController
    {
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        private readonly IUnitOfWork _unitOfWork;
        #region constructor
        /// <summary>
        /// Both units of work are required and rejected when null; the logger goes to the base
        /// class without a check here.
        /// </summary>
        public ExpenseUserSetupController(IUnitOfWork unitOfWork, IExpenseUnitOfWork expenseUnitOfWork, ILoggingService logger)
            : base(logger)
        {
            if (unitOfWork == null) throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (expenseUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("expenseUnitOfWork"));

            _unitOfWork = unitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
        }

        #endregion constructor

        public ActionResult Index()
        {
            // Session "user" holds the acting user's id, and every lookup in this controller is
            // scoped to it.
            string _CurrUser = (string)Session["user"];
            ViewBag.user_id = (string)Session["user"];
            ViewBag.companies = _unitOfWork.CompanyRepository.GetCompanies(_CurrUser).ToList();
            ViewBag.exptypes = _unitOfWork.RequisitionTypesRepository.GetRequisitionTypesForUser(ViewBag.user_id);
            ViewBag.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(ViewBag.user_id);
            // Starts empty so the view still gets a value; if the lookup throws, or returns no
            // record so that reading SORTTYPE throws, the error is logged and expSort stays empty.
            ViewBag.expSort = "";
            try
            {
                // Key order is (user, company), the same order the other actions use.
                ExpenseUserSetup e = _expenseUnitOfWork.ExpenseUserSetupRepository.GetByID(new Tuple<string, string>((string)Session["user"], ViewBag.usercmpn_id));
                ViewBag.expSort = getSortTypeName(e.SORTTYPE);
            }
            catch (Exception ex)
            {
                //Log exception here
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG22, ex);
            }

            // These texts must match the strings that getSortTypeNo and getSortTypeName compare
            // and return.
            List<String> headerOption = new List<string>();
            headerOption.Add("Expense_ID");
            headerOption.Add("Date");
            ViewBag.SortOption = headerOption; 

            return View();
        }

        [HttpPost]
        public ActionResult GetUserSettings()
        {
            ViewBag.user_id = (string)Session["user"];
            string slctCompany = Request.Params.Get("slctCompany");
            ExpenseUserSetup c = _expenseUnitOfWork.ExpenseUserSetupRepository.GetByID(new Tuple<string, string>((string)Session["user"], slctCompany));
            // Without a stored record, the defaults echo the posted company and session user so
            // the client can still fill its form; doctype and sorttype are sent as numeric
            // strings.
            var jsonData = c != null ? new { doctype = c.DOCTYPE.ToString(), interid = StringHelper.GetSafeJSString(c.INTERID), pacostcatid = StringHelper.GetSafeJSString(c.PACOSTCATID), paproject = StringHelper.GetSafeJSString(c.PAPROJNUMBER), userId = StringHelper.GetSafeJSString(c.USERID), sorttype = c.SORTTYPE.ToString() } :
                                     new { doctype = string.Empty, interid = slctCompany, pacostcatid = string.Empty, paproject = string.Empty, userId = (string)Session["user"], sorttype = string.Empty };
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult SaveUserSettings()
        {

            ViewBag.user_id = (string)Session["user"];
            string slctCompany = Request.Params.Get("slctCompany");
            string msg = string.Empty;
            bool success = true;
            // The lookup runs before the try, so a failure here is not turned into the JSON error
            // reply below.
            ExpenseUserSetup currentSetup = _expenseUnitOfWork.ExpenseUserSetupRepository.GetByID(new Tuple<string, string>((string)Session["user"], slctCompany));
            try
            {
                // For an existing record, only type, cost category, project and sort change;
                // USERID and INTERID keep their keyed values.
                if (currentSetup != null)
                {
                    // Convert.ToInt32 gives 0 for a missing parameter and throws FormatException
                    // for non-numeric text, which the catch reports as a failure.
                    currentSetup.DOCTYPE = Convert.ToInt32(Request.Params.Get("slctExptype"));
                    currentSetup.PACOSTCATID = Convert.ToString(Request.Params.Get("txtCostCategory"));
                    currentSetup.PAPROJNUMBER = Convert.ToString(Request.Params.Get("txtProject"));
                    currentSetup.SORTTYPE = getSortTypeNo(Request.Params.Get("slctSortOpt"));
                    //Model is all setup so just stroe the updated record
                    _expenseUnitOfWork.ExpenseUserSetupRepository.Update(currentSetup);
                }
                else
                {
                    currentSetup = new ExpenseUserSetup();
                    currentSetup.USERID = (string)Session["user"];
                    currentSetup.INTERID = slctCompany;
                    currentSetup.DOCTYPE = Convert.ToInt32(Request.Params.Get("slctExptype"));
                    currentSetup.PACOSTCATID = Convert.ToString(Request.Params.Get("txtCostCategory"));
                    currentSetup.PAPROJNUMBER = Convert.ToString(Request.Params.Get("txtProject"));
                    currentSetup.SORTTYPE = getSortTypeNo(Request.Params.Get("slctSortOpt"));
                    //New Record
                    _expenseUnitOfWork.ExpenseUserSetupRepository.Insert(currentSetup);
                }
                //Save unit of work
                _expenseUnitOfWork.Save();
                //save to proxy logging if needed
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    // A proxy entry is written only when the proxy flag is 1 and the acting user
                    // differs from the original user after trimming.
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable("Setup", Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), slctCompany, "Exp-UserSettingSave");
                    }
                }
            }
            catch (Exception ex)
            {
                // The reply joins a resource prefix with the exception text, while the full
                // exception goes to the log.
                msg = Resources.Views.Logger.LoggerStrings.MSG22a + ex.Message;
                success = false;
                //Log exception here
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG22a, ex);
            }

            // On success, the "XXXX" placeholder in the resource text is replaced with the company
            // id.
            var jsonData = new
            {
                success = success,
                msg = success ? Resources.Views.RequisitionUserSetupStrings.MSG3.Replace("XXXX", slctCompany) : msg
            };
            
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Maps option text to its stored number: "Date" (after trimming) gives 1, and anything
        /// else, such as "Expense_ID", gives 0.
        /// </summary>
        protected int getSortTypeNo(string sorttype)
        {
                return (sorttype.Trim() == "Date") ? 1 : 0;
        }

        protected string getSortTypeName(int sortno)
        {
             // Inverse of getSortTypeNo: 1 gives "Date", and any other number, including 0, gives
             // "Expense_ID".
             return  (sortno == 1)? "Date" : "Expense_ID" ;
        }
    }
}
