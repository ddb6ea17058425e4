/*
 * Serves a page and two AJAX endpoints that read and store one requisition settings record per
 * user and company. The record holds a default GL account, address codes, requisition type,
 * project, cost category and sort option. Index fills the ViewBag with the session user's
 * companies, requisition types, default company and stored sort option. GetUserSettings returns
 * the record for a posted company as JSON, and SaveUserSettings updates or inserts it from posted
 * form fields and commits through the unit of work. Every repository lookup keys on a (session
 * user, company) tuple, so the session's "user" value must be set before these actions run.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Resources.Views;
using RequisitionsManagement.Resources.Views.Logger;
using RequisitionsManagement.Utils;
using System.Web.UI;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Caching is switched off so each request rebuilds the view and JSON from the repositories
    /// instead of serving a stored copy after a save.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class RequisitionUserSetupController : BaseController
    {
        /// <summary>
        /// Unit of work that supplies every repository used here; its Save call commits the insert
        /// or update made by SaveUserSettings.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        
        public RequisitionUserSetupController(IUnitOfWork unitOfWork, ILoggingService logger)
            : base(logger)
        {
            // A missing dependency is reported as a ValriTixException wrapping the
            // ArgumentNullException.
            if (unitOfWork == null)
            {
                var ex = new ArgumentNullException("unitOfWork");
                throw new ValriTixException(ex);
            }

            _unitOfWork = unitOfWork;
        }

        //
        // GET: /RequisitionUserSetup/

        public ViewResult Index()
        {
            // Builds the setup page; the company list, requisition types and default company come
            // from the repositories for the session user, and reqSort starts empty before the
            // stored value is looked up.
            var userID = ((string)Session["user"]);
            ViewBag.user_id = userID;
            ViewBag.IISVersion = ConfigurationManager.AppSettings.Get("IISVersion").Trim();

            ViewBag.companies = _unitOfWork.CompanyRepository.GetCompanies(userID).ToList();
            ViewBag.reqtypes = _unitOfWork.RequisitionTypesRepository.GetRequisitionTypesForUser(ViewBag.user_id);
            ViewBag.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(ViewBag.user_id);
            ViewBag.reqSort = "";
            
            try
            {
                // Only the record for the user's default company is read; when the lookup throws
                // or finds no row (reading SORTTYPE from null throws), the catch sets sort option
                // 1 and logs MSG22, so the page still renders.
                var row = _unitOfWork.RequisitionUserSetupRepository.GetByID(new Tuple<string, string>(((string)Session["user"]), ViewBag.usercmpn_id));
                // SORTTYPE is stored as the view's sort option number posted on save, so it is
                // used as is.
                ViewBag.reqSort = row.SORTTYPE;
            }
            catch (Exception ex)
            {
                ViewBag.reqSort = 1;
                Logger.Error(LoggerStrings.MSG22, ex);
            }

            // The numbers in this list match the SORTTYPE values, so the stored number selects the
            // matching option in the view.
            ViewBag.SortOption = setSortOptions();               

            return View();
        }

        /// <summary>
        /// Sort choices as (number, label) pairs, 1 for Requisition_ID and 2 for Date; the number
        /// is what SaveUserSettings parses from slctSortOpt and stores in SORTTYPE.
        /// </summary>
        public List<Tuple<int, string>> setSortOptions()
        {            
            return new List<Tuple<int, string>>(){ 
                                                    new Tuple<int, string>(1,"Requisition_ID"),
                                                    new Tuple<int, string>(2,"Date")
                                                 };
        }

        #region Ajax Actions

        [HttpPost]
        public ActionResult GetUserSettings()
        {
            // Returns the stored settings for the company posted as slctCompany, keyed with the
            // session user.
            ViewBag.user_id = (String)Session["user"];
            string slctCompany = Request.Params.Get("slctCompany");


            RequisitionUserSetup data = _unitOfWork.RequisitionUserSetupRepository.GetByID(new Tuple<string, string>(((string)Session["user"]), slctCompany));

            // With a stored record, string fields pass through GetSafeJSString, and the account
            // text is fetched only when ACTINDX is above zero, so an ACTINDX of -1 (saved from an
            // empty account box) or 0 gives empty text. Without a record, every field is empty
            // except INTERID and USERID, which echo the company and session user so the client
            // form is cleared for a first save.
            var status = data != null ? new { actindex = data.ACTINDX.ToString(),
                                              text = data.ACTINDX > 0 ? _unitOfWork.GLAccountRepository.GetAccountDetails(slctCompany, data.ACTINDX, ((string)Session["user"]),1).ACTNUMST : string.Empty,
                                              ADRSCODE = data.ADRSCODE.GetSafeJSString(),
                                              DOCTYPE = data.DOCTYPE.ToString(),
                                              INTERID = data.INTERID.GetSafeJSString(),
                                              PACOSTCATID = data.PACOSTCATID.GetSafeJSString(),
                                              PAPROJNUMBER = data.PAPROJNUMBER.GetSafeJSString(),
                                              USERID = data.USERID.GetSafeJSString(),
                                              SORTTYPE = data.SORTTYPE.ToString(),
                                              DELADRSCODE = data.DeliveryAddress.GetSafeJSString()
                                            } : new
                                            {
                                                actindex = string.Empty,
                                                text = string.Empty,
                                                ADRSCODE = string.Empty,
                                                DOCTYPE = string.Empty,
                                                INTERID = slctCompany,
                                                PACOSTCATID = string.Empty,
                                                PAPROJNUMBER = string.Empty,
                                                USERID = ((string)Session["user"]),
                                                SORTTYPE = string.Empty,
                                                DELADRSCODE = string.Empty,
                                            };

            
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult SaveUserSettings()
        {
            ViewBag.user_id = (String)Session["user"];
            // Saves the form for the posted company; an existing record is updated in place,
            // otherwise a new one is inserted, and then Save commits.
            string slctCompany = Request.Params.Get("slctCompany");
            string errmsg = string.Empty;
            Boolean rst = true;

            // This lookup runs once, before the try, and its result alone decides between Update
            // and Insert below.
            var result = _unitOfWork.RequisitionUserSetupRepository.GetByID(new Tuple<string, string>(((string)Session["user"]), slctCompany)); 
            string actnum_indx = "";
            try
            {
              
                actnum_indx = Request.Params.Get("txtGLAccount");
                // An empty GL account box is stored as -1; a missing parameter gives null, which
                // Convert.ToInt32 turns into 0, while non-numeric text throws FormatException and
                // ends in the catch.
                if (actnum_indx == "") {
                    actnum_indx = "-1";
                }

                if (result != null)
                {
                    result.ACTINDX = Convert.ToInt32(actnum_indx);
                    result.ADRSCODE = Convert.ToString(Request.Params.Get("txtAddressCode"));
                    // slctReqtype and slctSortOpt follow the same Convert.ToInt32 rules, so an
                    // absent value becomes 0.
                    result.DOCTYPE = Convert.ToInt32(Request.Params.Get("slctReqtype"));
                    result.PACOSTCATID = Convert.ToString(Request.Params.Get("txtCostCategory"));
                    result.PAPROJNUMBER = Convert.ToString(Request.Params.Get("txtProject"));
                    result.SORTTYPE = Convert.ToInt32(Request.Params.Get("slctSortOpt"));
                    result.DeliveryAddress = Convert.ToString(Request.Params.Get("txtDeliveryAddressSiteId"));
                    _unitOfWork.RequisitionUserSetupRepository.Update(result);
                }
                else {
                    RequisitionUserSetup req = new RequisitionUserSetup();
                    // Only a new record is given USERID and INTERID, since together they form the
                    // key that the update path already matched.
                    req.USERID = ((String)Session["user"]);
                    req.INTERID = slctCompany;
                    req.ACTINDX = Convert.ToInt32(actnum_indx);
                    req.ADRSCODE = Convert.ToString(Request.Params.Get("txtAddressCode"));
                    req.DOCTYPE = Convert.ToInt32(Request.Params.Get("slctReqtype"));
                    req.PACOSTCATID = Convert.ToString(Request.Params.Get("txtCostCategory"));
                    req.PAPROJNUMBER = Convert.ToString(Request.Params.Get("txtProject"));
                    req.SORTTYPE = Convert.ToInt32(Request.Params.Get("slctSortOpt"));
                    req.DeliveryAddress = Convert.ToString(Request.Params.Get("txtDeliveryAddressSiteId"));
                    _unitOfWork.RequisitionUserSetupRepository.Insert(req);
                }
                _unitOfWork.Save();

                #region ProxyLoginData log
                // When a proxy login is active (ProxLoginOp is 1) and the acting user differs from
                // orginalUser after trimming, the save is written to the proxy log with the
                // original user, the acting user and the company.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable("Setup", Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), slctCompany, "Req-UserSettingSave");
                    }
                }
                #endregion       
            }
            catch (Exception ex)
            {
            	// A failure in parsing, saving or proxy logging returns result false with MSG22a
            	// followed by the exception message, so the client sees why the save failed.
            	errmsg = LoggerStrings.MSG22a + ex.Message;
                rst = false;
                Logger.Error(LoggerStrings.MSG22a, ex);
            }
                     
            // On success, MSG3 is returned with its XXXX placeholder replaced by the posted
            // company id.
            var status = new { result = rst, msg = (rst == true) ? RequisitionUserSetupStrings.MSG3.Replace("XXXX", slctCompany) : errmsg };
            return Json(status, JsonRequestBehavior.AllowGet);
        }

        #endregion

        #region Misc functions
        /// <summary>
        /// Maps a sort label to its number; "Date" (surrounding spaces ignored) gives 2, and any
        /// other text gives 1.
        /// </summary>
        protected int getSortTypeNo(string sorttype)
        {
            if (sorttype.Trim() == "Date")
                return 2;
            else
                return 1;
        }

        /// <summary>
        /// Maps a sort number back to a label; 2 gives "Date" and every other number gives
        /// "Expense_ID".
        /// </summary>
        protected string getSortTypeName(int sortno)
        {
            if (sortno == 2)
                return "Date";
            else
                return "Expense_ID";
        }

        #endregion


    }

  
}
