/*
 * Two controller actions prepare views by copying request parameters and the session user into
 * ViewBag. UpdateLine prepares the expense line view. It also reads an IIS setting and works out
 * decimal places for three things: the company default currency, the user's item default currency
 * and the mileage rate. When a lookup throws, it logs the error and falls back to two places.
 * Favourites looks up the expense by its trimmed id and passes its currency to the view, leaving
 * it empty when no expense matches.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Filters;
using System.Web.UI;
using RequisitionsManagement.Models.ViewModels;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared.Interfaces;

using System.Web.Security;

namespace RequisitionsManagement.Controllers
{
    public partial class ExpenseController : BaseController
    {
        public ViewResult UpdateLine()
        {
            ViewBag.user_id = (string)Session["user"];
            // A query parameter that is missing from the request becomes an empty string, so the
            // view gets trimmed strings rather than null.
            ViewBag.expense_id = Request.Params.Get("exp") != null ? Request.Params.Get("exp").Trim():string.Empty;
            ViewBag.usercmpn_id = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            ViewBag.exptype_id = Request.Params.Get("etp") != null ? Request.Params.Get("etp").Trim() : string.Empty;
            ViewBag.expense_line_id = Request.Params.Get("lnNum") != null ? Request.Params.Get("lnNum").Trim() : "";

            var modeIIS = _configurationManager.AppSettings.Get("IISVersion");
            ViewBag.IISVersion = modeIIS.Trim();

            //get the currency decimal default
            var cmp = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            // ViewBag.dpcurr_default is set only when this returns a record; otherwise the view
            // gets no value for it.
            var dpCrnDefault = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(cmp.Trim());

            //aGET THE DECIMAL PLACES FOR CERTAIN DEFAULTS
            if (dpCrnDefault != null) {
                ViewBag.dpcurr_default = dpCrnDefault.DECPLCUR;
            }

            //get the currency decimal for this currency id
            int dpCurrency = 2;
            // If the item defaults are null, or none of the company currencies matches their
            // currency id, a dereference throws inside this try and dpCurrency stays 2. For
            // example, a user whose default currency is not in the company list gets two decimal
            // places.
            try {
                //get the default item user decimal i e apply it
                eDM_sp_GetItemUserDefaultsResult itemDefaults = _unitOfWork.ItemRepository.GetDefaults(cmp.Trim(), ViewBag.user_id, "");
                //get the decimal places
                var crnDtl = _unitOfWork.CompanyRepository.GetCompanyCurrencies(cmp.Trim()).ToList().Where(x => x.CURNCYID == itemDefaults.CURRENCYID.Trim()).FirstOrDefault(); ;
                dpCurrency = (int)crnDtl.DECPLCUR;
            }
            catch (Exception ex)
            {
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG1, ex);
            }

            ViewBag.dpcurrTotal_default = dpCurrency;
            
            //set the decimal places for mileage
            int dpMileage = 2;
            try
            {
                string cmpId = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
                string userId = ViewBag.user_id;
                // Only the first mileage rate is used. If there is none, FirstOrDefault gives
                // null, the property access throws and dpMileage keeps its default of 2.
                var objMileageRate = _expenseUnitOfWork.ExpenseTypesRepository.getMileageRate(cmpId.Trim(), userId).FirstOrDefault();
                //get the decimal places
                dpMileage = _expenseUnitOfWork.ExpenseLineRepository.checkDecPlaces(objMileageRate.AmountperMR1);
            }
            catch (Exception ex)
            {
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG39, ex);
            }
            ViewBag.dpcurrMileage_default = dpMileage;

            return View();
        }
          
        public ViewResult Favourites()
        {

            ViewBag.user_id = (string)Session["user"];

            string expenseID = Request.Params.Get("exp") != null ? Request.Params.Get("exp").Trim() :string.Empty;
            ViewBag.expense_id = expenseID.Trim();
            ViewBag.usercmpn_id = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            ViewBag.exptype_id = Request.Params.Get("etp") != null ? Request.Params.Get("etp").Trim() : string.Empty;     
             
            string empCur = string.Empty;

            // Both ids are trimmed before comparing, so padded stored ids still match, and only
            // the first match is used.
            var exp = _expenseUnitOfWork.ExpenseRepository.Get(x => x.eDM_Expense_ID.Trim() == expenseID.Trim()).FirstOrDefault();
            if (exp != null)
            {
                empCur = exp.CURNCYID.Trim();
            }

            ViewBag.currencyid = empCur;
            
            return View();
        }
    }
}
