/*
 * Lets a signed-in user change their password, switches the UI culture, and loads per-user module
 * and option flags into Session. NewPasswordProcess reads the form fields and Session["user"],
 * checks the new password against its confirmation and against the old one, and verifies the old
 * password with LoginProcess. Only then does it store the encrypted new password through the
 * invoice repository, answering with JSON holding ret and message. handleModuleAccess and
 * handleProxyLoginOptions also read Session["user"] or write Session values, so the user must
 * already be in session.
 */
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views.Login;
using System;
using System.Data;
using System.Linq;
using System.Web.Configuration;
using System.Web.Mvc;
using System.Web.Security;
using System.Web.UI;
using mShared = ValriTix.Shared;

namespace RequisitionsManagement.Controllers
{
    public partial class LoginController : BaseController {        
  
        public ActionResult NewPassword() {
            return View();
        }

        [HttpPost]
        public ActionResult NewPasswordProcess() {

            var oldPass = Request.Params["oldPass"];
            var newPass = Request.Params["newPass"];
            var newPass2 = Request.Params["newPass2"];
            // A missing session user makes ToString throw, so this action only works after login.
            var user = Session["user"].ToString();
            bool ret = true;
            var message = string.Empty;

            // Both sides are trimmed before comparing, so "abc " and "abc" match; the stored
            // password is the trimmed new value.
            if (newPass.Trim() != newPass2.Trim()) {
                ret = false;
                message = LoginStrings.Password_and_confirmation_not_agree;
            }
            else
                if (newPass.Trim() == oldPass.Trim()) {
                    ret = false;
                    message = LoginStrings.DifferentNewPassword;
                }
                else {

                    var encrypUserPass = "";

                    // The new password is written only when the old one validates for this user;
                    // otherwise the reply is ret false with InvalidPassword.
                    if (LoginProcess.validPasswordLink(user, oldPass, ref encrypUserPass, _invoiceUnitOfWork)) {
                        var encrypNewPass = LoginProcess.Encript(newPass.Trim());
                        var dtWhen = DateTime.Now.ToString("yyyyMMdd");

                        eDM0001 tparams = _invoiceUnitOfWork.SetupRepository.getusers(user).FirstOrDefault();

                        // The email, INTERID and approver passed along come from the first
                        // matching user row, with nulls treated as empty strings; if no row
                        // exists, ret is false.
                        ret = tparams != null && _invoiceUnitOfWork.InvoiceRepository.changePassword(user, encrypNewPass, (tparams.EMail ?? string.Empty).Trim(), (tparams.INTERID ?? string.Empty).Trim(), (tparams.eDM_Approver ?? string.Empty).Trim());

                        if (ret) { 
                        }
                        else {
                            message = LoginStrings.Password_change_failed; 
                        }
                    }    
                    else { 
                        ret = false;
                        message = LoginStrings.InvalidPassword;
                    }                      
                }

            // On success message stays empty, so callers can rely on ret alone.
            var result = new { 
                ret,
                message
            };

            return Json(result, JsonRequestBehavior.AllowGet);
        }      

        public ActionResult ChangeCulture(string lang, string returnUrl) {

            // Non-local URLs are replaced with the application root, so the redirect stays inside
            // the site.
            if (!Url.IsLocalUrl(returnUrl)) {
                returnUrl = Url.Content("~/");
            }

            try {
                Session["Culture"]  = new System.Globalization.CultureInfo(lang);
                Session["Culture2"] = lang;

                return Redirect(returnUrl);
            }
            catch {
                var culture = new System.Globalization.CultureInfo("en-GB");

                if (lang == "en-CP") {
                    Session["Culture2"] = "en-CP";
                }

                Session["Culture"] = culture;

                return Redirect(returnUrl);
            }
        }

        /// <summary>
        /// Requires at least one row from requisitionOptionFull, since every check dereferences its
        /// first row.
        /// </summary>
        public void handleModuleAccess(Models.Interfaces.UnitOfWork.IInvoiceUnitOfWork invoiceUnitOfWork) {

            var user = Session["user"].ToString();
            var eDMoption = invoiceUnitOfWork.InvoiceSetupRepository.requisitionOptionFull();
            var eDMModules = invoiceUnitOfWork.InvoiceSetupRepository.moduleOptions(user);

            // A flag is 1 only when the global option is 1 and the user has a module row with that
            // MODULEID. With eDMInvoiceOption 1 and modules {1, 2}, Invoicing is 1; Expenses is 0
            // because there is no module 3.
            if (eDMoption.FirstOrDefault().eDMInvoiceOption == 1 && eDMModules.Where(m => m.MODULEID == 1).Count() > 0)
                Session["Invoicing"] = 1;
            else
                Session["Invoicing"] = 0;

            if (eDMoption.FirstOrDefault().eDMOption == 1 && eDMModules.Where(m => m.MODULEID == 2).Count() > 0)
                Session["Requisitioning"] = 1;
            else
                Session["Requisitioning"] = 0;

            if (eDMoption.FirstOrDefault().eDMExpenseOption == 1 && eDMModules.Where(m => m.MODULEID == 3).Count() > 0)
                Session["Expenses"] = 1;
            else
                Session["Expenses"] = 0;

            if (eDMoption.FirstOrDefault().eDMSalesOption == 1 && eDMModules.Where(m => m.MODULEID == 4).Count() > 0)
                Session["Sales"] = 1;
            else
                Session["Sales"] = 0;

            // Receipt display and PO cancelling both depend on MODULEID 5.
            if (eDMoption.FirstOrDefault().eDM_Show_Receipts == 1 && eDMModules.Where(m => m.MODULEID == 5).Count() > 0)
                Session["RecptsShow"] = 1;
            else
                Session["RecptsShow"] = 0;

            if (eDMoption.FirstOrDefault().eDM_Cancel_PO == 1 && eDMModules.Where(m => m.MODULEID == 5).Count() > 0)
                Session["POsCancel"] = 1;
            else
                Session["POsCancel"] = 0;

            // These settings are copied straight from the options row without any per-user module
            // check.
            Session["PickApprover"]    = eDMoption.FirstOrDefault().eDM_Pick_Approver;
            Session["MarketPlaceShow"] = eDMoption.FirstOrDefault().eDMMarketPlaceOption;
            Session["Timesheets"]      = eDMoption.FirstOrDefault().eDMTimesheetOption;
            Session["RestrictLocn"]    = eDMoption.FirstOrDefault().eDM_Site_Restriction;
            Session["SalesOption"]     = eDMoption.FirstOrDefault().eDMSalesMapping; 
            // Web.config's showLang, as the lists' field settings read it.
            Session["showLang"]        = WebConfigurationManager.AppSettings["showLang"];
        }

        public void handleProxyLoginOptions(Models.Interfaces.UnitOfWork.IInvoiceUnitOfWork invoiceUnitOfWork) {

            Session["ProxLoginOp"] = invoiceUnitOfWork.InvoiceSetupRepository.proxyLoginOption();
        }
    }
}
