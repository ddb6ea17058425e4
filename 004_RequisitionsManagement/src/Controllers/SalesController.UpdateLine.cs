/*
 * Two GET actions copy request parameters and session data into ViewBag for their views.
 * UpdateLine also looks up the company's default decimal places, the sales setup's cost flags and
 * two configuration switches. DeliveryAddress only forwards parameters.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Routing;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Drawing.Imaging;
using Elmah;
using Microsoft.Reporting.WebForms;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Controllers
{
    public partial class SalesController : BaseController
    {
        //
        // GET: /UpdateLine/
        public ViewResult UpdateLine()
        {
            ViewBag.user_id = (string)Session["user"];
            // Request.Params searches the query string, form, cookies and server variables. A
            // missing key becomes an empty string, and any other value is trimmed.
            ViewBag.sales_id = Request.Params.Get("sal") != null ? Request.Params.Get("sal").Trim() : string.Empty;
            ViewBag.usercmpn_id = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            ViewBag.saltype_id = Request.Params.Get("stp") != null ? Request.Params.Get("stp").Trim() : string.Empty;
            ViewBag.sales_line_id = Request.Params.Get("lnNum") != null ? Request.Params.Get("lnNum").Trim() : string.Empty;


            ViewBag.IISVersion = _configurationManager.AppSettings.Get("IISVersion").Trim();

            string companyCode = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            eDM_sp_GetDefaultDecimalPlacesResult result = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(companyCode.Trim());
            // When the company lookup returns null, dpqty_default and dpcurr_default are never
            // set, so the view must cope with their absence.
            if (result!=null)
            {
                ViewBag.dpqty_default = result.DECPLQTY;
                ViewBag.dpcurr_default = result.DECPLCUR;
            }

            // Defaults to 2 when curdp is absent. A non-numeric value makes Convert.ToInt32 throw
            // a FormatException.
            int curdp = Request.Params.Get("curdp") != null ? Convert.ToInt32(Request.Params.Get("curdp")) : 2;
            
            ViewBag.dpcurrTotal_default = curdp;

            SalesSetup setup = _salesUnitOfWork.SalesSetupRepository.Get();
            if (setup != null)
            {
                ViewBag.useItemStandardCost = setup.UseItemStandardCost;
                ViewBag.allowCostOverride = setup.AllowCostOverride;
            }
            else
            {
                ViewBag.useItemStandardCost = false;
                ViewBag.allowCostOverride = true;
            }

            ViewBag.NonIVtrue = false;
            // If the NonIVonly setting is missing, the null Trim throws into the catch below. The
            // error is logged and NonIVtrue stays false.
            try
            {
                if (_configurationManager.AppSettings.Get("NonIVonly").Trim() == "true")
                {
                    ViewBag.NonIVtrue = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Unable to read config setting 'NonIVonly' continuing", ex);
            }


            ViewBag.AllowNegs = 0;
            try
            {
                string sOptions = _configurationManager.AppSettings.Get("ExtraOptions").Trim();
                // This is a substring test, so a value such as "Foo,AllowNegs" also enables it.
                // The flag is passed as 1 or 0 rather than a bool.
                if (sOptions.Contains("AllowNegs"))
                {
                    ViewBag.AllowNegs = 1;
                }
            }
            catch (Exception ex)
            {
                Logger.Error("Unable to read config setting 'ExtraOptions' continuing", ex);
            }

            return View();
        }

        //
        // GET: / DeliveryAddress/
        public ViewResult DeliveryAddress()
        {
            ViewBag.user_id = (string)Session["user"];
            ViewBag.sales_id = Request.Params.Get("sal") != null ? Request.Params.Get("sal").Trim() : string.Empty;
            ViewBag.usercmpn_id = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            ViewBag.saltype_id = Request.Params.Get("stp") != null ? Request.Params.Get("stp").Trim() : string.Empty;
            // The customer comes from the scust parameter. No repository lookups are made for this
            // view.
            ViewBag.cust = Request.Params.Get("scust") != null ? Request.Params.Get("scust").Trim() : string.Empty;

            return View();
        }
    }
}
