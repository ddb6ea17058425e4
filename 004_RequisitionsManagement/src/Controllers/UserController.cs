/*
 * Handles the user pages: the user list, the delegation form, login and logout, and personal
 * settings. Logout records the client address before signing out of forms authentication. The
 * settings actions load the signed-in user to fill ViewBag with role data. The POST action then
 * updates the user and can store an uploaded signature image as Base64. It answers Ajax calls with
 * JSON and plain posts with the view.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using System.Security.Principal;
using System.Collections.Generic;
using ImageViewing;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModels;
using RequisitionsManagement.Models.DAL;
using System.Web.ApplicationServices;
using System.Linq;
using System.Web.Routing;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL.Entities;

using RevertRequisitionResult = RequisitionsManagement.FormViewModels.RevertRequisitionResult;

namespace RequisitionsManagement.Controllers
{
    public class UserController : BaseController
    {
        public ActionResult Users()
        {
            return View();
        }
        
        /// <summary>
        /// A new delegation starts with the status "Pending".
        /// </summary>
        public ActionResult Delegation()
        {
            return View(new Delegation() { Status = "Pending" });
        }

        /// <summary>
        /// With no ReturnUrl the login form is shown. With any ReturnUrl the browser goes to
        /// Requisition/Index, and the value of ReturnUrl itself is not used.
        /// </summary>
        public ActionResult Login(string ReturnUrl)
        {
            if (string.IsNullOrEmpty(ReturnUrl))
                return View();

            return RedirectToAction("Index", "Requisition");
        }
        
        /// <summary>
        /// The mobile-access record is updated with the current name and client IP before SignOut.
        /// SignOut clears the forms cookie, and the user is then sent back to the login page.
        /// </summary>
        public ActionResult Logout()
        {
            if (User != null)
                Logger.LogEvent(LoggingEvents.LogOff, "", User.Identity.Name);

            CompanyUnitOfWork.UserRepository.UpdateMobileAccess(User.Identity.Name.ToString(), Request.UserHostAddress);

            FormsAuthentication.SignOut();
            return RedirectToAction("Login", "User");
        }

        /// <summary>
        /// When the user has no ReasonApproval of their own, LineApprovalDefault from their
        /// settings record is shown instead.
        /// </summary>
        public ActionResult Settings()
        {
            var user = CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).FirstOrDefault();
            ViewBag.Role = user.RoleId;
            ViewBag.UserId = user.UserId;
            ViewBag.roles = RequisitionsManagement.Models.DAL.RoleEnum.Roles;
            return View(new UserSettings() 
                                    { 
                                        Theme = user.Theme,
                                        Email = user.Email,
                                        Language = user.Language,
                                        LanguageId = user.LanguageID,
                                        ReasonApproval = user.ReasonApproval == null ? user.userSetting.LineApprovalDefault : user.ReasonApproval,
                                        UpdateCommentsFlag = user.userSetting.UpdateCommentsFlag,
                                        NewsTerms = user.userSetting.NewsTermsFlag
                                    });
        }

        /// <summary>
        /// ViewBag is filled before the try, so the returned view has role data even when the
        /// update fails.
        /// </summary>
        [HttpPost]
        public ActionResult Settings(UserSettings settings, IEnumerable<HttpPostedFileBase> attachments)
        {
            var user = CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).FirstOrDefault();
            ViewBag.Role = user.RoleId;
            ViewBag.UserId = user.UserId;
            ViewBag.roles = RequisitionsManagement.Models.DAL.RoleEnum.Roles;
            // This success message is replaced by the text from ErrorCodesHelper if any step in
            // the try throws.
            string result = Resources.Views.Propertieses.Resource.UpdateUserSettings;
            try
            {
                CompanyUnitOfWork.UserRepository.UpdateUser(settings, User.Identity.Name);

                if (attachments != null && attachments.Any())
                {
                    // Only the first uploaded file is used as the signature. A missing file or one
                    // with zero length leaves the stored signature unchanged.
                    var img = attachments.FirstOrDefault();
                    if (img != null && img.ContentLength > 0)
                    {
                        var reader = new BinaryReader(img.InputStream);
                        if (reader != null)
                        {
                            // The whole upload is read into memory and stored as a Base64 string.
                            string wImg = reader.ReadBytes(img.ContentLength).ToBase64String();
                            CompanyUnitOfWork.UserRepository.UpdateUserSignature(wImg, User.Identity.Name);
                            reader.Close();
                        }
                    }
                }
            }
            catch (Exception e)
            {
                result = ErrorCodesHelper.GetErrorMessage(e);
            }
            // Ajax callers get the result message and a settings model built from the user record
            // loaded at the start of the request.
            if (Request.IsAjaxRequest())
            {
                return Json
                    (new
                    {
                        result = @result,
                        model = new UserSettings()
                        {
                            Theme = user.Theme,
                            Email = user.Email,
                            Language = user.Language,
                            LanguageId = user.LanguageID,
                            ReasonApproval = user.ReasonApproval == null ? user.userSetting.LineApprovalDefault : user.ReasonApproval,
                            UpdateCommentsFlag = user.userSetting.UpdateCommentsFlag,
                            NewsTerms = user.userSetting.NewsTermsFlag
                        }
                    });
            }
            // Plain posts get the default view with no model.
            return View();
        }
    }
}
