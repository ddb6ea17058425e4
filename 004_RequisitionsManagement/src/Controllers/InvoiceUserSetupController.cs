/*
 * Stores and returns each user's invoice screen option, keyed by the session user id and a company
 * id. Index fills the view with the user's companies, form options (relabelled for en-US) and the
 * stored option for the user's first setup company, using 1 when that lookup throws.
 * GetUserSettings returns the stored row for a posted company as JSON, and SaveUserSettings
 * updates or inserts that row, saves it and, under proxy login, writes a proxy log entry. All
 * three actions read the user id from Session["user"].
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ValriTix.Shared.Interfaces;
using ValriTix.Shared;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;

using IUnitOfWork = RequisitionsManagement.Models.Interfaces.UnitOfWork.IUnitOfWork;
using System.Globalization;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Zero duration with NoStore keeps responses from being cached, so each request reaches the
    /// action and sees current settings.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class InvoiceUserSetupController : BaseController
    {
        /// <summary>
        /// Companies, users and the proxy log come from this unit of work; form options and setup
        /// rows come from the invoice one, which also commits the saves.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;

        public InvoiceUserSetupController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, ILoggingService logger)
            : base(logger)
        {
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (invoiceUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));

            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
        }

        public ViewResult Index()
        {
            string _userid = (string)Session["user"];

            ViewBag.user_id = _userid;
            ViewBag.companies = _unitOfWork.CompanyRepository.GetCompanies(_userid).ToList();
            // The list is built once, so the renames below change the same objects the view later
            // enumerates instead of a fresh query result.
            IEnumerable<FormOptions> _viewfrmopt = _invoiceUnitOfWork.FormOptionsRepository.GetFormOptionsForUser(_userid).ToList();
            string _culture = CultureInfo.CurrentCulture.Name.Trim();

            // Only the en-US culture relabels; NAME is compared after trimming, so "Holiday " also
            // becomes "Out of Office".
            if (_culture == "en-US")
            {
                foreach (var fo in _viewfrmopt)
                {
                    if (fo.NAME.Trim() == "Holiday")
                        fo.NAME = "Out of Office";
                    if (fo.NAME.Trim() == "Enquiries")
                        fo.NAME = "Inquiries";
                }
            }

            ViewBag.FormOpt = _viewfrmopt;

            // A user with no setup rows gets an empty company id, and the layout falls back below.
            var _firstSetup = _invoiceUnitOfWork.SetupRepository.getusers(_userid).FirstOrDefault();
            string _intid = _firstSetup != null ? _firstSetup.INTERID.Trim() : string.Empty;

            ViewBag.usercmpn_id = _intid;
            try
            {
                // A missing row makes GetByID's result null, and reading its property then throws,
                // so the catch below also covers "no setting stored".
                ViewBag.frm_id = _invoiceUnitOfWork.InvoiceUserSetupRepository.GetByID(new Tuple<string, string>(_userid, ViewBag.usercmpn_id)).eDM_Screen_Option;
            }
            catch
            {
                ViewBag.frm_id = 1;
                Logger.Warn(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG22);
            }

            return View();
        }

        [HttpPost]
        public ActionResult GetUserSettings()
        {
            ViewBag.user_id = (string)Session["user"];
            string _cmpny = Request.Params.Get("slctCompany");

            InvoiceUserSetup _setup = _invoiceUnitOfWork.InvoiceUserSetupRepository.GetByID(new Tuple<string, string>((string)Session["user"], _cmpny));
            // Both branches build anonymous objects with the same property names and types in the
            // same order, which gives them one type and lets the conditional compile; with no row
            // the client gets an empty form id and the posted company and session user.
            var md = _setup != null ? new
            {
                _frmid = _setup.eDM_Screen_Option.ToString(),
                _setupId = Utils.StringHelper.GetSafeJSString(_setup.INTERID),
                _username = Utils.StringHelper.GetSafeJSString(_setup.USERID)
            } : new
            {
                _frmid = string.Empty,
                _setupId = _cmpny,
                _username = (string)Session["user"]
            };

            return Json(md, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public ActionResult SaveUserSettings()
        {
            ViewBag.user_id = (string)Session["user"];
            string _cmpny = Request.Params.Get("slctCompany");
            string _error = string.Empty;
            bool _success = true; //assume won't fail

            InvoiceUserSetup _setup = _invoiceUnitOfWork.InvoiceUserSetupRepository.GetByID(new Tuple<string, string>((string)Session["user"], _cmpny));
            try
            {
                if (_setup != null)
                {
                    // Convert.ToInt16 turns a missing value into 0 and "3" into 3, while
                    // non-numeric text throws and is reported through the catch.
                    _setup.eDM_Screen_Option = Convert.ToInt16(Request.Params.Get("slctFrmopt"));
                    _invoiceUnitOfWork.InvoiceUserSetupRepository.Update(_setup);
                }
                else
                {
                    _setup = new InvoiceUserSetup();
                    _setup.USERID = (string)Session["user"];
                    _setup.INTERID = _cmpny;
                    _setup.eDM_Screen_Option = Convert.ToInt16(Request.Params.Get("slctFrmopt"));
                    _invoiceUnitOfWork.InvoiceUserSetupRepository.Insert(_setup);
                }


                // One save commits either the update or the insert.
                _invoiceUnitOfWork.Save();

                // A missing flag converts to 0 and skips logging; an entry is written only when
                // the acting user differs from the originally signed-in user after trimming. An
                // exception here reaches the catch and reports failure even though the save above
                // has already been committed.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable("Setup", Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), _cmpny, "Inv-UserSettingSave");

                    }
                }


            }
            catch (Exception e)
            {
                _error = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG22a + e.Message;
                _success = false;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG22a, e);
            }

            // On success the message's XXXX placeholder is replaced with the company id; on
            // failure the error text is sent instead.
            var md = new
            {
                success = _success,
                data = _success
                        ? RequisitionsManagement.Resources.Views.InvoiceUserSetupStrings.MSG1
                                                               .Replace("XXXX", _cmpny)
                        : _error
            };

            return Json(md, JsonRequestBehavior.DenyGet);
        }
    }
}
