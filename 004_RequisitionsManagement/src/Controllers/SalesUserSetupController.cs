/*
 * Manages each user's sales defaults per company. Index fills ViewBag with the session user's
 * companies, sales types, default company and the saved sort and document type for that company,
 * then renders the page. GetUserSettings and SaveUserSettings read the company from the posted
 * "slctCompany" field and look up the saved row by a (session user, company) key. The first
 * returns that row as JSON, and the second updates it or inserts a new one, commits through the
 * sales unit of work, and may write a proxy log entry. Every lookup is keyed by the session "user"
 * value.
 */
using System;
using System.Web.Mvc;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using ValriTix.Shared;
using System.Collections.Generic;
using System.Linq;


namespace RequisitionsManagement.Controllers
{
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]     // don't cache anything from this controller
    public class SalesUserSetupController : BaseController
    {
        /// <summary>
        /// Used for companies, users, GL account details and proxy logging.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        /// <summary>
        /// Used for sales types and setup rows, and it is the one whose Save commits setup changes.
        /// </summary>
        private readonly ISalesUnitOfWork _salesUnitOfWork;
        
        /// <summary>
        /// A null unit of work is thrown as ValriTixException wrapping an ArgumentNullException
        /// that names the parameter, before either field is assigned.
        /// </summary>
        public SalesUserSetupController(IUnitOfWork unitOfWork, ISalesUnitOfWork salesUnitOfWork, ILoggingService logger)
            :base(logger)
        {
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (salesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("salesUnitOfWork"));

            _unitOfWork = unitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
           
        }

        public ViewResult Index()
        {
            string user_login = ((string)Session["user"]);

            ViewBag.user_id = ((string)Session["user"]);
            ViewBag.companies = _unitOfWork.CompanyRepository.GetCompanies(user_login).ToList();
            ViewBag.saltypes = _salesUnitOfWork.SalesTypesRepository.GetSalesTypesForUser(ViewBag.user_id);
            // The default company becomes the company half of the setup key used in the lookup
            // inside the try.
            string defCompany = _unitOfWork.UserRepository.GetUserDefaultCompany(ViewBag.user_id);
            ViewBag.usercmpn_id = defCompany;
            // This empty value is always replaced, either in the try or in the catch.
            ViewBag.salSort = "";

            try
            {
                ISalesUserSetupRepository oRepo = _salesUnitOfWork.SalesUserSetupRepository;
                SalesUserSetup s = oRepo.GetByID(new Tuple<string, string>(((string)Session["user"]), ViewBag.usercmpn_id));
                // The sort option ids are 1-based (see setSortOptions) and SORTTYPE is stored as
                // saved from slctSortOpt, so it is used as is; s is dereferenced before the null
                // check below, so a missing row lands in the catch and falls back to sort 1 and
                // type 1.
                ViewBag.salSort = s.SORTTYPE;
                ViewBag.saltype_id = s != null ? s.DOCTYPE : 1;
            }
            catch (Exception e)
            {
                // These fallbacks select option 1 ("Sales_ID") from setSortOptions and sales type
                // 1.
                ViewBag.salSort = (1);
                ViewBag.saltype_id = 1;
                Logger.Error(e);
            }

            ViewBag.SortOption = setSortOptions();
            return View();
        }


        /// <summary>
        /// Builds a fixed id-to-name list. The pairs 1 "Sales_ID" and 2 "Date" match the mapping in
        /// getSortTypeNo and getSortTypeName.
        /// </summary>
        public List<Tuple<int, string>> setSortOptions()
        {
            List<Tuple<int, string>> tList = new List<Tuple<int,string>>();
            tList.Add(new Tuple<int, string>(1, "Sales_ID"));
            tList.Add(new Tuple<int, string>(2, "Date"));
            return tList;
        }
        [HttpPost]
        public ActionResult GetUserSettings()
        {
            ViewBag.user_id = ((string)Session["user"]);
            string companyId = Request.Params.Get("slctCompany");
            SalesUserSetup userSetup = _salesUnitOfWork.SalesUserSetupRepository.GetByID(new Tuple<string, string>((string)Session["user"], companyId));
            // Both branches have the same property names, types and order, so the conditional
            // yields one anonymous type. ACTNUMST is looked up only when ACTINDX > 0. A row saved
            // with no account holds -1, so it returns ACTINDX "-1" and ACTNUMST "". When no row
            // exists, INTERID echoes the posted company and USERID the session user.
            var c = userSetup != null? new
            {
                ACTINDX = userSetup.ACTINDX.ToString(),
                ACTNUMST =  userSetup.ACTINDX > 0 ? _unitOfWork.GLAccountRepository.GetAccountDetails(companyId, userSetup.ACTINDX, (string)Session["user"], 2).ACTNUMST : "",
                ADRSCODE = StringHelper.GetSafeJSString(userSetup.ADRSCODE),
                DOCTYPE = userSetup.DOCTYPE.ToString(),
                INTERID = StringHelper.GetSafeJSString(userSetup.INTERID),
                PACOSTCATID = StringHelper.GetSafeJSString(userSetup.PACOSTCATID),
                PAPROJNUMBER = StringHelper.GetSafeJSString(userSetup.PAPROJNUMBER),
                USERID = StringHelper.GetSafeJSString(userSetup.USERID),
                SORTTYPE = userSetup.SORTTYPE.ToString()
                
            } : new
            {
                ACTINDX = string.Empty,
                ACTNUMST = string.Empty,
                ADRSCODE = string.Empty,
                DOCTYPE = string.Empty,
                INTERID = companyId,
                PACOSTCATID = string.Empty,
                PAPROJNUMBER = string.Empty,
                USERID = ((string)Session["user"]),
                SORTTYPE = string.Empty,
            };


            return Json(c, JsonRequestBehavior.AllowGet);
        }
        [HttpPost]
        public ActionResult SaveUserSettings()
        {
            ViewBag.user_id = ((string)Session["user"]);
            string companyId = Request.Params.Get("slctCompany");
            string msg = string.Empty;
            bool success = true;
            // This lookup runs before the try, so an exception here is not turned into the JSON
            // failure message.
            SalesUserSetup userSetup = _salesUnitOfWork.SalesUserSetupRepository.GetByID(new Tuple<string, string>((string)Session["user"], companyId));

            try
            {

                string actIndx = Request.Params.Get("txtGLAccount");
                // An empty account field becomes -1 so Convert.ToInt32 does not throw.
                // GetUserSettings treats -1 as no account because of its ACTINDX > 0 test.
                if (String.IsNullOrEmpty(actIndx))
                {
                    actIndx = "-1";
                }

                
                if (userSetup != null)
                {
                    userSetup.ACTINDX = Convert.ToInt32(actIndx);
                    userSetup.ADRSCODE = Convert.ToString(Request.Params.Get("txtAddressCode"));
                    // Convert.ToInt32 returns 0 for a missing field. Non-numeric text throws
                    // FormatException, which the catch below reports as a failure.
                    userSetup.DOCTYPE = Convert.ToInt32(Request.Params.Get("slctSaltype"));
                    userSetup.PACOSTCATID = Convert.ToString(Request.Params.Get("txtCostCategory"));
                    userSetup.PAPROJNUMBER = Convert.ToString(Request.Params.Get("txtProject"));
                    userSetup.SORTTYPE = Convert.ToInt32(Request.Params.Get("slctSortOpt"));
                    _salesUnitOfWork.SalesUserSetupRepository.Update(userSetup);
                }
                else
                {
                    // The new row is keyed by the session user and posted company, the same pair
                    // GetByID uses, so a later call finds it.
                    userSetup = new SalesUserSetup();
                    userSetup.USERID = (string)Session["user"];
                    userSetup.INTERID = companyId;
                    userSetup.ACTINDX = Convert.ToInt32(actIndx);
                    userSetup.ADRSCODE = Convert.ToString(Request.Params.Get("txtAddressCode"));
                    userSetup.DOCTYPE = Convert.ToInt32(Request.Params.Get("slctSaltype"));
                    userSetup.PACOSTCATID = Convert.ToString(Request.Params.Get("txtCostCategory"));
                    userSetup.PAPROJNUMBER = Convert.ToString(Request.Params.Get("txtProject"));
                    userSetup.SORTTYPE = Convert.ToInt32(Request.Params.Get("slctSortOpt"));

                    _salesUnitOfWork.SalesUserSetupRepository.Insert(userSetup);
                }

                // Commits the pending insert or update. Proxy logging below runs only if this
                // succeeds.
                _salesUnitOfWork.Save();

                // *** Begin Proxy Logging to Database ***

                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    // The entry is written only when the proxy-login flag is 1 and the trimmed
                    // acting user differs from the original user.
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable("Setup", Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), companyId, "Sal-UserSettingSave");
                    }
                }

                // *** End ***
            }
            catch (Exception e)
            {
                // The exception text goes back to the client in msg and is also logged.
                msg = "Operation failed. Error: " + e.Message;
                success = false;
                Logger.Error(msg, e);
            }

            // On success the posted company id is placed in the returned message.
            var obj = new { success = success, msg = success ? "User settings for " + companyId + " have been succesfully updated." : msg };

            return Json(obj, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns 2 only for "Date" after trimming, with a case-sensitive match. Any other text
        /// gives 1, so "sales" maps to 1.
        /// </summary>
        protected int getSortTypeNo(string sorttype)
        {
            if (sorttype.Trim() == "Date")
                return 2;

            return 1;
        }

        /// <summary>
        /// Inverse of getSortTypeNo. Only 2 gives "Date", and any other number, such as 0, gives
        /// "Sales_ID".
        /// </summary>
        protected string getSortTypeName(int sortno)
        {
            if (sortno == 2)
                return "Date";

            return "Sales_ID";
        }
    }
}
