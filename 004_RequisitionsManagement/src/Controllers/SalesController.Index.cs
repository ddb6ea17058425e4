/*
 * Builds the sales entry page for the session user by loading saved sales, companies, sales types,
 * the sales id to show, the default document type and the default company's decimal places into
 * ViewBag for the view.
 */
using System;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models.DAL;
using System.Xml.Serialization;
using Unity;
using System.Web.Management;
using Elmah;
using RequisitionsManagement.Filters;
using System.Web.Security;
using System.Linq;
using System.Transactions;
using System.Net.Mail;
using MailSend;
using System.Globalization;
using mproveAnalytics;
using RequisitionsManagement.Models.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Controllers
{
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]

    public partial class SalesController : BaseController
    {
      
        [SessionExpireFilter]
        public ViewResult Index()
        {
            #region VARIABLES

            var user = (string)Session["user"];

            SalesUserSetup setup = null;

            #endregion
            ViewBag.user_id = (string)Session["user"];
            ViewBag.IISVersion = _configurationManager.AppSettings.Get("IISVersion").Trim();
            ViewBag.sales = _salesUnitOfWork.SalesRepository.GetSavedSales(ViewBag.user_id);

            ViewBag.companies = _unitOfWork.CompanyRepository.GetCompanies(user).ToList();

            ViewBag.saltypes = _salesUnitOfWork.SalesTypesRepository.GetSalesTypesForUser(ViewBag.user_id);

            ViewBag.next_sales_id = (string)_salesUnitOfWork.SalesRepository.GetNextID(ViewBag.user_id).Trim();

            // A trimmed "sal" request parameter selects which sale to open; without it the page
            // uses the id from GetNextID.
            ViewBag.sales_id = Request.Params.Get("sal") == null ? ViewBag.next_sales_id : Request.Params.Get("sal").Trim();
            ViewBag.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(ViewBag.user_id).Trim();

            setup = _salesUnitOfWork.SalesUserSetupRepository.GetDefaults(ViewBag.user_id, ViewBag.usercmpn_id);

            // With no stored setup for this user and company, the document type falls back to 1.
            ViewBag.saltype_id = setup != null ? setup.DOCTYPE : 1;

            // Repeats the default-company lookup already stored in usercmpn_id.
            string searchCmpnyId = _unitOfWork.UserRepository.GetUserDefaultCompany(ViewBag.user_id).Trim();
            eDM_sp_GetDefaultDecimalPlacesResult objDecPlaces = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(searchCmpnyId.Trim());
            // When no decimal-place row is found, dpqty_default and dpcurr_default are never set,
            // so the view must cope with them being absent.
            if (objDecPlaces != null)
            {
                ViewBag.dpqty_default = objDecPlaces.DECPLQTY;
                ViewBag.dpcurr_default = objDecPlaces.DECPLCUR;
            }
            // Culture name such as "en-US", passed to the view.
            ViewBag.lang = CultureInfo.CurrentCulture.Name;

            // Copied from session as-is and may be null.
            ViewBag.SalesOption = Session["SalesOption"];
            return View();
        }
    }
}
