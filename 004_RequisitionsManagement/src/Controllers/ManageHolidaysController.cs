/*
 * Lets the session user go on holiday with a replacement, come back from holiday, or fetch a
 * holiday report. Each of the first two actions finds the user's first login record, gets a
 * connection string from its INTERID and assigns it to the company-detail unit of work. That
 * assignment must happen before any company-detail repository call. Index fills ViewBag for the
 * holiday page. SubmitHolidayTask changes the user's holiday state and returns a JSON result, and
 * getHolidayTrx returns a report path as JSON.
 */
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;

using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Reports.HolidayReports;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Duration 0 with NoStore keeps responses out of the output cache, so each request reads the
    /// current holiday status.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class ManageHolidaysController : BaseController
    {
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;

        public ManageHolidaysController(IInvoiceUnitOfWork invoiceUnitOfWork,
            ICompanyDetailUnitOfWork companyDetailUnitOfWork,
            ILoggingService logger)
            : base(logger)
        {
            //Check used to ensure we are dependency injecting these dependencies.
            if (invoiceUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (companyDetailUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));

            _invoiceUnitOfWork = invoiceUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
        }

        //
        // GET: /ManageHolidays/

        public ViewResult Index()
        {
            // A session with no "user" entry makes ToString throw, so the user must already be in
            // the session.
            ViewBag.user_id = Session["user"].ToString().Trim();
            IEnumerable<eDM0001> logins = _invoiceUnitOfWork.SetupRepository.getusers(ViewBag.user_id);
            // FirstOrDefault gives null when the user has no login rows, and reading INTERID then
            // throws; with several rows only the first company is used.
            var login = logins.FirstOrDefault().INTERID;
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(login);

            IEnumerable<eDM40002> currencies = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getCurrency();
            string currency = currencies.FirstOrDefault().CRNCYSYM.Trim();
            // The "$" and "C$" symbols get a month-first date such as "MMM dd, yyyy". Any other
            // symbol, including an empty one, gets the day-first "dd MMM yyyy".
            if (currency == "$" || currency == "C$")
            {
                ViewBag.date = DateTime.Now.ToString("MMM dd, yyyy");
            }
            else
            {
                ViewBag.date = DateTime.Now.ToString("dd MMM yyyy");
            }

            ViewBag.status = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.holidayStatus(ViewBag.user_id);
            // Only the exact string "At Work" counts as being at work. Any other status is treated
            // as on holiday, so the button reads Return and the replacement is looked up.
            if (ViewBag.status == "At Work")
            {
                ViewBag.ButtonLabel = "Submit";
            }
            else
            {
                ViewBag.ButtonLabel = "Return";
                // A failed replacement lookup does not stop the page. The placeholder text is
                // shown instead and a warning is logged.
                try
                {
                    ViewBag.replacement = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getReplacement(ViewBag.user_id);
                }
                catch
                {
                    ViewBag.replacement = "Unable to locate replacement:";
                    Logger.Warn("Unable to locate replacement:");
                }
            }

            ViewBag.approvers = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.GetApproversList(ViewBag.user_id);          
            ViewBag.PrevPg = Request.UrlReferrer;
            return View();
        }

        [HttpPost]
        public ActionResult SubmitHolidayTask()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();
            // A missing "repl" or "sts" form value becomes an empty string, so the later Trim
            // calls cannot hit null.
            ViewBag.replacement = Request.Params.Get("repl") != null ? Request.Params.Get("repl").Trim() : string.Empty;
            var status = Request.Params.Get("sts") != null ? Request.Params.Get("sts").Trim() : string.Empty;
            string msg = string.Empty;
            bool success = true;

            IEnumerable<eDM0001> logins = _invoiceUnitOfWork.SetupRepository.getusers(ViewBag.user_id);
            var login = logins.FirstOrDefault().INTERID;
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(login);

            // This checks the replacement's status, not the current user's, so an approver who is
            // already away is not chosen.
            string holidaystatus = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.holidayStatus(ViewBag.replacement);
            // The posted status is the user's current state: "At Work" means going on holiday, and
            // anything else means returning.
            if (status.Trim() == "At Work")
            {
                if (holidaystatus.Trim() == "At Work")
                {
                    // A flag of 0 with the replacement places the user on holiday. The return
                    // branch below passes 1 with an empty replacement.
                    if (!_companyDetailUnitOfWork.CompanyDetailRepositoryIII.placeOnHoliday(ViewBag.user_id, ViewBag.replacement, 0))
                    {
                        success = false;
                        msg = "Error: User failed to be placed on holiday";
                    }
                }
                else
                {
                    success = false;
                    msg = "Assigned Approver already on holiday";
                }

            }
            else
            {
                if (!_companyDetailUnitOfWork.CompanyDetailRepositoryIII.placeOnHoliday(ViewBag.user_id, string.Empty, 1))
                {
                    success = false;
                    msg = "Error: User failed to be returned from holiday";
                }
            }
            // msg stays empty when the operation succeeds.
            return Json(new { success, msg }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult getHolidayTrx()
        {
            string user = (string)Session["user"];
            bool success = true;
            string path = "";
            string user_m = "";
            string msg = string.Empty;

            try
            {
                path = HolidayReportCall.PrintReportLogic(user, _invoiceUnitOfWork, ref user_m);
            }
            catch (Exception ex)
            {
                success = false;
                msg += ex.Message + " " + path;
            }

            // A thrown call leaves path empty, so this branch also runs after an exception and
            // replaces its message with "Empty path".
            if (path.Trim() == string.Empty)
            {
                success = false;
                msg = "Empty path";
            }

            var vm = new
            {
                success,
                msg,
                path
            };
            ViewBag.Path = path;

            return Json(vm, JsonRequestBehavior.AllowGet);
        }
    }
}
