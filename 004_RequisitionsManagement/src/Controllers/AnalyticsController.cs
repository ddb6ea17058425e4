/*
 * Serves the analytics page and decides whether the session user is the admin by comparing their
 * user id with the USERID of the first setup record. The result is written to
 * IntervalView.admin_user before the view renders.
 */
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Linq;
using System.Web.Mvc;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Output caching is turned off so each request recomputes the admin flag.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class AnalyticsController : BaseController
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IConfigurationManager _configurationManager;

        public AnalyticsController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IConfigurationManager configurationManager, ILoggingService logger)
            : base(logger)
        {
            // A null unit of work stops construction with an ArgumentException.
            if (unitOfWork == null) throw new ArgumentException("UnitOfWork Not configured");
            if (invoiceUnitOfWork == null) throw new ArgumentException("InvoiceUnitOfWork Not configured");
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _configurationManager = configurationManager;

        }

        public ViewResult Index()
        {
            string userid = Session["user"].ToString().Trim();
            var get_controls = _invoiceUnitOfWork.SetupRepository.getsetupMain();
            try
            {
                // With no setup rows, FirstOrDefault returns null and this throws into the catch.
                // The match ignores surrounding spaces but not case: " ADMIN " matches "ADMIN" but
                // not "admin".
                if (get_controls.FirstOrDefault().USERID.Trim() == userid.Trim())
                {
                    IntervalView.admin_user = true;
                }
                else
                {
                    IntervalView.admin_user = false;
                }
            }
            catch (Exception ex)
            {
                // Any failure leaves the user as non-admin and is logged.
                IntervalView.admin_user = false;
                Logger.Error("Index error", ex);
            }
            return View();
        }
    }

}
