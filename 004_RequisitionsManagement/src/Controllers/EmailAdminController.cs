/*
 * Lets an administrator view, edit, save and test mail server settings for each e-mail setup type,
 * such as approval, rejection or purchase order. Index renders the approval setup, and
 * GetEmailType returns another type's stored settings as JSON. SaveMailSettings writes the posted
 * form over the first stored row of the chosen type, and SendMail sends a test message through the
 * injected handler. All settings are read and saved through the invoice unit of work. Failures in
 * the JSON actions are logged and reported in the response instead of being thrown.
 */
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Web.Mvc;




using System;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Resources.Views.EmailAdmin;
using RequisitionsManagement.ViewModel;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models;
using ValriTix.Shared.Interfaces;
using ValriTix.Shared;
using RequisitionsManagement.Filters;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// 1.Change EmailAdmin Form
    /// 2.Change EmailTest password
    /// </summary>
    public class EmailAdminController : BaseController
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IEMailsHandler _eMailsHandler;
        public EmailAdminController(IUnitOfWork unitOfWork, 
                                    IInvoiceUnitOfWork invoiceUnitOfWork,
                                    IEMailsHandler eMailsHandler,
                                    ILoggingService logger)
            : base(logger)
        {
            if (unitOfWork == null) throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _eMailsHandler = eMailsHandler;

        }

        [HttpGet]
        [SessionExpireFilter]
        public ActionResult Index()
        {
            EmailAdminViewModel viewModel = null;
            try
            {
                // The page always opens on the approval setup. Other types' settings come from
                // GetEmailType.
                viewModel = GetViewModel(EmailSetupType.Approval);
                if (viewModel == null)
                {
                    Logger.Error(EmailAdminStrings.MSG3);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(EmailAdminStrings.MSG4, ex);
            }
            // When no approval row exists or loading fails, the view receives a null model.
            return View(viewModel);
        }

        /// <summary>
        /// Builds the form model from the first stored row of emailType, or returns null when there
        /// is no row. Any exception is wrapped in ValriTixException, which Index catches and logs.
        /// </summary>
        private EmailAdminViewModel GetViewModel(EmailSetupType emailType)
        {
            EmailAdminViewModel viewModel = null;
            var mailType = new List<SelectListItem>();
            mailType.Add(new SelectListItem { Text = "Remote", Value = "Remote", Selected = false });
            mailType.Add(new SelectListItem { Text = "Direct", Value = "Direct", Selected = false });

            var emailTypes = new List<SelectListItem>();
            // SaveMailSettings parses EmailTypeSelected as an integer and casts it to
            // EmailSetupType, so these option values must be numbers that map to that enum.
            emailTypes.Add(new SelectListItem { Text = "Approval", Value = "1", Selected = false });
            emailTypes.Add(new SelectListItem { Text = "Rejection", Value = "2", Selected = false });
            emailTypes.Add(new SelectListItem { Text = "Purchase Order", Value = "3", Selected = false });
            emailTypes.Add(new SelectListItem { Text = "Requisition", Value = "4", Selected = false });
            emailTypes.Add(new SelectListItem { Text = "Expense", Value = "5", Selected = false });
            emailTypes.Add(new SelectListItem { Text = "Sale", Value = "6", Selected = false });


            try
            {

                var settings = _invoiceUnitOfWork.EmailRepository.getDefaultMailSetup(emailType);

                if (settings.Count() > 0)
                {
                    var model = settings.FirstOrDefault();
                    // An empty stored mail type falls back to "Remote", and text fields are
                    // trimmed when not null. The byte credential flag becomes true only when it
                    // equals 1.
                    viewModel = new EmailAdminViewModel
                    {
                        MailType = mailType,
                        EmailType= emailTypes,
                        MailTypeSelected = model.eDM_Email_Type != "" ? model.eDM_Email_Type.Trim() : "Remote",
                        User = model.eDM_USERNAME != null ? model.eDM_USERNAME.Trim() : model.eDM_USERNAME,
                        UseDefaultCredentials = model.eDM_Use_Def_Cred == 1 ? true : false,
                        Domain = model.eDM_Mail_Domain != null ? model.eDM_Mail_Domain.Trim() : model.eDM_Mail_Domain,
                        MailServerName = model.eDM_Mail_Server != null ? model.eDM_Mail_Server.Trim() : model.eDM_Mail_Server,
                        MailPort = model.eDM_Mail_Port,
                        Subject = model.EmailSubject != null ? model.EmailSubject.Trim() : model.EmailSubject,
                        Body = model.EmailBody != null ? model.EmailBody : model.EmailBody,
                    };
                }
            }
            catch (Exception ex)
            {
                throw new ValriTixException(ex);
            }
            return viewModel;
        }

        /// <summary>
        /// Posting the form only redisplays it; saving goes through SaveMailSettings.
        /// </summary>
        [HttpPost]
        public ActionResult Index(EmailAdminViewModel model)
        {
            return View(model);
        }

        /// <summary>
        /// The handler gets the model by ref, so any changes it makes, such as filling
        /// ErrorMessageDetails, are returned with the sent flag. The message is MSG5 whether or not
        /// sending succeeded.
        /// </summary>
        public ActionResult SendMail(EmailAdminViewModel model)
        {
            string stackTrace = string.Empty;
            string message = EmailAdminStrings.MSG5;
            bool status = false;
            if (model != null)
            {
                status = _eMailsHandler.SendMessage(ref model);
            }

            var result = new { sent = status, message = message, details = model.ErrorMessageDetails };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the stored settings of the requested type, password included, for the form to
        /// reload. settings is an empty string when the type has no row.
        /// </summary>
        public JsonResult GetEmailType(EmailSetupType EmailType)
        {
            string stackTrace = string.Empty;
            string message = string.Empty;
            object settings = null;
            try
            {
                var results = _invoiceUnitOfWork.EmailRepository.getDefaultMailSetup(EmailType);
                if (results.Count() > 0)
                {
                    var model = results.FirstOrDefault();
                    // Unlike GetViewModel, a null subject or body becomes an empty string and the
                    // body is also trimmed. Port, Domain, Server and Username are returned as
                    // stored.
                    settings = new {
                        Port = model.eDM_Mail_Port,
                        Domain = model.eDM_Mail_Domain,
                        MailType = model.eDM_Email_Type != "" ? model.eDM_Email_Type.Trim() : "Remote",
                        Server = model.eDM_Mail_Server,
                        Username = model.eDM_USERNAME,
                        Password = model.PASSWORD,
                        UserDefaultCreds = model.eDM_Use_Def_Cred, 
                        Subject=model.EmailSubject!=null? model.EmailSubject.Trim():"" ,
                        Body=model.EmailBody!=null? model.EmailBody.Trim() : "",
                        From=model.eDM_Mail_Footer
                    };
                }
            }
            catch (Exception ex)
            {
                Logger.Error(EmailAdminStrings.MSG7, ex);
                message = EmailAdminStrings.MSG6;
                stackTrace = ex.StackTrace;
            }

            // Only the catch sets stackTrace, so sent is false just when an exception was caught.
            // A type with no row still reports sent as true with empty settings.
            var result = new { settings = settings != null ? settings : string.Empty, sent = stackTrace != string.Empty ? false : true, message = message, details = stackTrace };
            return Json(result, JsonRequestBehavior.AllowGet);
        }


        /// <summary>
        /// A null model, a non-numeric type or a type with no stored row all end in the catch. The
        /// client then gets saved false, MSG7a and the stack trace prefixed by MSG7b, not an error
        /// page.
        /// </summary>
        [HttpPost]
        [SessionExpireFilter]
        public ActionResult SaveMailSettings(EmailAdminViewModel model)
        {
            string stackTrace = string.Empty;
            bool status = true;
            try
            {
                if (model != null)
                {
                    // int.Parse throws on a null or non-numeric value, and the catch turns that
                    // into a saved false response.
                    int selectedMailType = int.Parse(model.EmailTypeSelected);
                    var results = _invoiceUnitOfWork.EmailRepository.getDefaultMailSetup((EmailSetupType)selectedMailType);
                    if (results.Count() > 0)
                    {
                        var mailSetting = results.FirstOrDefault();
                        // The flag is stored as byte 1 or 0, matching the == 1 test used when
                        // loading.
                        mailSetting.eDM_Use_Def_Cred = model.UseDefaultCredentials ? (byte)1 : (byte)0;
                        mailSetting.eDM_Mail_Footer = model.From != null ? model.From.Trim() : "";
                        mailSetting.eDM_Mail_Domain = model.Domain != null ? model.Domain.Trim() : "";
                        mailSetting.eDM_Mail_Server = model.MailServerName != null ? model.MailServerName.Trim() : "";
                        mailSetting.PASSWORD = model.Password != null ? model.Password.Trim() : "";
                        mailSetting.eDM_USERNAME = model.User != null ? model.User.Trim() : "";
                        mailSetting.eDM_Mail_Port = model.MailPort;
                        mailSetting.EmailSubject = model.Subject != null ? model.Subject.Trim() : "";
                        mailSetting.EmailBody = model.Body != null ? model.Body.Trim() : "";
                        // MailTypeSelected is stored as posted, without the trim or empty-string
                        // default applied to the text fields above.
                        mailSetting.eDM_Email_Type = model.MailTypeSelected;
                        _invoiceUnitOfWork.Save();
                    }
                    else throw new Exception(EmailAdminStrings.MSG8);
                }
                else
                {
                    throw new Exception(EmailAdminStrings.MSG9);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(EmailAdminStrings.MSG7a, ex);
                status = false;
                stackTrace = ex != null ? EmailAdminStrings.MSG7b + ":" + ex.StackTrace : string.Empty;
            }

            var result = new { saved = status, message = !status ? EmailAdminStrings.MSG7a : string.Empty, details = stackTrace };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

    }
}
