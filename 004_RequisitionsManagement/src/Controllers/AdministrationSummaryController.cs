/*
 * Builds the data for the administration home menu. Index takes four module option flags from
 * session, defaulting each to 1. It marks the user as admin when they match the first setup
 * record's user id, reads the Windows-authentication setting, and turns the sum of the module
 * flags into a layout name. All results go into IntervalView rather than a model, and each lookup
 * after the session reads logs its failure and falls back so the page still renders.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.ViewModels;
using System.Web.Configuration;
using System.Collections;
using System.Security.Cryptography.X509Certificates;
using System.Data.Linq;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Controller Class that manages the Setup Menus
    /// </summary>
    [OutputCache(VaryByParam = "*", Duration = 0, NoStore = true)]
    public class AdministrationSummaryController : BaseController
    {
        #region Constructors and Fields
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IConfigurationManager _configurationManager;
        private readonly RequisitionsManagement.Models.Interfaces.UnitOfWork.ICompanyDetailUnitOfWork _companyDetailUnitOfWork;

        /// <summary>
        /// Initializes a new instance of the AdministrationSummaryController class
        /// </summary>
        public AdministrationSummaryController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, RequisitionsManagement.Models.Interfaces.UnitOfWork.ICompanyDetailUnitOfWork companyDetailUnitOfWork, IConfigurationManager configurationManager, ILoggingService logger)
            : base(logger)
        {
            // Only the two unit-of-work arguments are checked here; the configuration manager and
            // company detail unit of work are stored as given.
            if (unitOfWork == null) throw new ArgumentException("UnitOfWork Not configured");
            if (invoiceUnitOfWork == null) throw new ArgumentException("InvoiceUnitOfWork Not configured");
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _configurationManager = configurationManager;
            _companyDetailUnitOfWork = companyDetailUnitOfWork; 
        }

        #endregion Constructors and Fields



        // GET: /AdministrationSummary/
        /// <summary>
        /// Controller Method that returns the Home Administrator Menu
        /// </summary>
        /// <returns>A View, List Result of Menu Data</returns>
        public ViewResult Index()
        {
            // A session with no "user" entry throws here, outside any try block, so this action
            // needs a logged-in session.
            string user = Session["user"].ToString().Trim();
            IEnumerable<RequisitionsManagement.Models.DAL.SetupMain> SetupMain; 

            // Each option falls back to 1 when its session key is missing; the values stay as
            // objects and are parsed further down.
            IntervalView.reqsoptn = Session["Requisitioning"] != null ? Session["Requisitioning"] : 1; 
            IntervalView.invsoptn = Session["Invoicing"] != null ? Session["Invoicing"] : 1;
            IntervalView.expsoptn = Session["Expenses"] != null ? Session["Expenses"] : 1;
            IntervalView.salsoptn = Session["Sales"] != null ? Session["Sales"] : 1;

            SetupMain = _invoiceUnitOfWork.SetupRepository.getsetupMain(); 
            try
            {
                // FirstOrDefault yields null for an empty setup table, so the
                // NullReferenceException goes to the catch and admin_user becomes false; only the
                // first row's USERID is compared, trimmed on both sides.
                if (SetupMain.FirstOrDefault().USERID.Trim() == user.Trim() )
                    IntervalView.admin_user = true;
                else
                    IntervalView.admin_user = false;

            } 
            catch( Exception e )
            {
                IntervalView.admin_user = false;
                this.Logger.Error("Index error", e);
            }

            try
            {
                // An exception while reading the setting is treated the same as false.
                if (_invoiceUnitOfWork.SetupRepository.getwindowsAuthSetup())
                    IntervalView.WA = true;
                else
                    IntervalView.WA = false;

            }
            catch (Exception e)
            {
                IntervalView.WA = false;
                this.Logger.Error("Index error", e);
            }

            // Set before the try so that a parse failure leaves the plain "thumbs" layout.
            IntervalView.alignOption = "thumbs";
            try
            {
                // Example: with all four options at their default of 1 the sum is 4, giving
                // "thumbs4"; only a sum of exactly 2 keeps "thumbs". A non-numeric session value
                // throws FormatException, which is caught below.
                int val = (int.Parse(IntervalView.reqsoptn.ToString()) + int.Parse(IntervalView.invsoptn.ToString())
                                    + int.Parse(IntervalView.expsoptn.ToString()) + int.Parse(IntervalView.salsoptn.ToString()));
                if (val != 2) IntervalView.alignOption = "thumbs" + val.ToString().Trim();
            }
            catch( Exception e )
            {
                this.Logger.Error("Index error", e);
            }

            return View();
        }


    }
}
