/*
 * Prepares the page for editing one requisition line: it reads the session user and the query
 * parameters req, cmp, rtp and lnNum into ViewBag, then adds decimal-place defaults, cost settings
 * and option flags. These come from the company, item, setup and requisition-type repositories and
 * from app settings. The view gets no model, so everything it uses passes through ViewBag. Most
 * lookups are guarded so that a failure is logged and a preset default is kept.
 */
#region

using RequisitionsManagement.Filters;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views.Logger;
using System;
using System.Configuration;
using System.Linq;
using System.Web.Mvc;

#endregion

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionController : BaseController
    {
        [SessionExpireFilter]
        public ViewResult UpdateLine()
        {
            string user_id = (string)Session["user"];
            ViewBag.user_id = (string)Session["user"];
            ViewBag.requisition_id = Request.Params.Get("req") != null
                                         ? Request.Params.Get("req").Trim()
                                         : string.Empty;
            ViewBag.usercmpn_id = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            ViewBag.rectype_id = Request.Params.Get("rtp") != null ? Request.Params.Get("rtp").Trim() : string.Empty;
            ViewBag.requisition_line_id = Request.Params.Get("lnNum") != null
                                              ? Request.Params.Get("lnNum").Trim()
                                              : "";
            ViewBag.dateForm = getDateFormat();

            ViewBag.IISVersion = ConfigurationManager.AppSettings.Get("IISVersion").Trim();

            string usercmpn_id = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            eDM_sp_GetDefaultDecimalPlacesResult cacheDEC = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(
                                                                usercmpn_id.Trim());
            // If the company has no decimal-place record, dpqty_default and dpcurr_default are
            // never set and the view sees them as null.
            if (cacheDEC != null)
            {
                ViewBag.dpqty_default = cacheDEC.DECPLQTY;
                ViewBag.dpcurr_default = cacheDEC.DECPLCUR;
            }
            // Stays 2 whenever the lookup below throws, for example when no currency has
            // DEFAULT_CURR equal to 1, because thiscp is then null.
            int dpcurrTotal_default = 2;
            try
            {
                eDM_sp_GetItemUserDefaultsResult itemDefaults =
                    _unitOfWork.ItemRepository.GetDefaults(usercmpn_id.Trim(), ViewBag.user_id, "");
                var thiscp = _unitOfWork.CompanyRepository.GetCompanyCurrencies(usercmpn_id.Trim()).ToList().Where(
                    cp => cp.DEFAULT_CURR == 1).FirstOrDefault();
                dpcurrTotal_default = thiscp.DECPLCUR.Value;
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG1, ex);
            }
            ViewBag.dpcurrTotal_default = dpcurrTotal_default;
            RequisitionsSetup ReqSetup = _unitOfWork.RequisitionSetupRepository.Get();
            // Without a setup row, standard cost is off and cost override is allowed.
            if (ReqSetup != null)
            {
                ViewBag.useItemStandardCost = ReqSetup.UseItemStandardCost;
                ViewBag.allowCostOverride = ReqSetup.AllowCostOverride;
            }
            else
            {
                ViewBag.useItemStandardCost = false;
                ViewBag.allowCostOverride = true;
            }
            ViewBag.NonIVtrue = false;
            try
            {
                // A missing NonIVonly setting throws on Trim, is logged, and leaves NonIVtrue
                // false.
                if (ConfigurationManager.AppSettings.Get("NonIVonly").Trim() == "true") { ViewBag.NonIVtrue = true; }
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG2 + " NonIVonly", ex);
            }
            ViewBag.itemExct = false;
            ViewBag.capexDisp = false;
            ViewBag.itemLock = false;
            try
            {
                string listOpts = ConfigurationManager.AppSettings.Get("ExtraOptions").Trim();
                // Contains matches substrings, so each option is enabled wherever its name appears
                // in the ExtraOptions text.
                if (listOpts.Contains("ItemExact"))
                    ViewBag.itemExct = true;
                if (listOpts.Contains("Capex"))
                    ViewBag.capexDisp = true;
                if (listOpts.Contains("ProjectLock"))
                {
                    var t = _unitOfWork.RequisitionTypesRepository.GetRequisitionTypesForUser(user_id).ToList().Where(
                        rt => rt.RequisitionTypeName == "Project").ToList();
                    // If the user has a "Project" requisition type and rtp is 1, itemLock becomes
                    // true; rtp 2 leaves it false. An empty rtp makes Convert.ToInt32 throw, so
                    // the catch logs it and itemLock stays false while the flags already set
                    // remain.
                    if (t.Count() >= 1 && (Convert.ToInt32(ViewBag.rectype_id) != 2))
                        ViewBag.itemLock = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG2 + " ItemExact,Capex,ProjectLock", ex);
            }
            return View();
        }
    }
}
