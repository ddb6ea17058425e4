/*
 * Ends the session and shows the login view with a timeout message. Both session user entries are
 * cleared, then LoginProcess.checkAuthentication decides whether the view is told that Windows
 * authentication applies. The "Customer" app setting picks the message: one customer value gets a
 * fixed three-paragraph English text, and any other gets the localized resource string.
 */
#region

using System;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models.ViewModels;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DAL;
using System.Configuration;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Resources.Views.Login;

#endregion

namespace RequisitionsManagement.Controllers
{
    public partial class LoginController : BaseController
    {
        #region "Actions"

        public ActionResult ErrorMessageIndex()
        {
            // Both entries are cleared so the view renders with nobody logged in.
            Session["user"] = null;
            Session["OrginalUser"] = null;

            string user = "";
            string msg = "";

            ViewBag.windowsAuth = false;
            // windowsAuth becomes true only when the check passes and fills user with a non-blank
            // name.
            if (LoginProcess.checkAuthentication(ref user, this._invoiceUnitOfWork))
            {
                if (user.Trim() != string.Empty)
                {
                    ViewBag.windowsAuth = true;
                }
            }

            

            if (ConfigurationManager.AppSettings.Get("Customer").Trim() == "ValreVia")
            {
                // Each pair of char 13 (carriage return) separates the sentences into paragraphs.
                msg = "You've been logged out of Purchase Management." + Convert.ToChar(13).ToString() + Convert.ToChar(13).ToString();

                msg += "You have been logged you out of Purchase Management as there has been no activity for more than 15 minutes." +
                       Convert.ToChar(13).ToString() + Convert.ToChar(13).ToString();

                msg += "If you would like to log back into Purchase Management, please select the login button below.";

                ModelState.AddModelError("CustomError", msg);
            }
            else
            {

                // Other customers get the localized text from the LoginStrings resources.
                ModelState.AddModelError("CustomError", LoginStrings.Timeout_Error_please_login_again);
            }

            return View();
        }

        #endregion
    }
}
