/*
 * Shows and tests the document-storage settings chosen by the eDMOption of the first setup extras
 * row. The GET action builds an image getter for a placeholder number and copies its credentials,
 * the FSDocPath setting and an error-log path into the view model. The POST action checks the
 * posted document number and builds a getter for the same option. It then overrides the path and
 * credentials with the posted values and asks the getter for a URL. That URL is kept in session so
 * OpenDocument redirects only to the URL the last POST produced.
 */
namespace RequisitionsManagement.Controllers
{
    using System;
    using System.Configuration;
    using System.Linq;
    using System.Web;
    using System.Web.Mvc;
    using ImageViewing;
    using ValriTix.Shared.Interfaces;
    using RequisitionsManagement.Filters;
    using RequisitionsManagement.Models.DAL;
    using RequisitionsManagement.Models.Interfaces.UnitOfWork;
    using RequisitionsManagement.Resources.Views.ImageAdmin;
    using RequisitionsManagement.ViewModel;
    using System.Text.RegularExpressions;
    public class ImageAdminController : BaseController
    {
        /// <summary>
        /// Passed into every GetImage built here. The constructor sets it to true, so the POST can
        /// join the getter's conversation lines into the page.
        /// </summary>
        public bool RecordConversation { get; set; }
        private readonly IHttpContextWrapper _httpContext;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IConfigurationManager _configurationManager;

        public ImageAdminController(IInvoiceUnitOfWork invoiceUnitOfWork, IHttpContextWrapper httpContext, IConfigurationManager configurationManager, ILoggingService logger) : base(logger)
        {
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _configurationManager = configurationManager;
            _httpContext = httpContext;
            this.RecordConversation = true;
        }

        [SessionExpireFilter]
        [HttpGet]
        public ActionResult Index()
        {
            ImageAdminViewModel model = new ImageAdminViewModel();
            int iDMOption = _invoiceUnitOfWork.SetupRepository.getsetupExtras().FirstOrDefault().eDMOption;
            // The placeholder "0_0_0" fits the split GetImageGetter expects: the document number
            // becomes "0_0" and the invoice number "0".
            GetImage getImage = GetImageGetter(iDMOption, "0_0_0");
            model.DocumentStorageProviderId = iDMOption;
            model.UserName = getImage.UserName;
            model.Password = getImage.Password;
            model.ConnectionString = getImage.ConnectionString;
            model.DocumentPath = _configurationManager.AppSettings["FSDocPath"];
            model.ServerPath = this.getServerPath();
            return View(model);
        }

        [HttpPost]
        public ActionResult Index(ImageAdminViewModel model)
        {
            // The view model's own validation must pass along with the pattern check in
            // ValidModel; otherwise only an error is added and the model is shown again unchanged.
            if (ModelState.IsValid && ValidModel(model))
            {
                int imageType = _invoiceUnitOfWork.SetupRepository.getsetupExtras().FirstOrDefault().eDMOption;
                GetImage getImage = GetImageGetter(imageType, model.DocumentNumber);
                // The posted path is written into the injected configuration before GetUrl is
                // called, and GetUrl is handed the same configuration manager.
                _configurationManager.AppSettings["FSDocPath"] = model.DocumentPath;
                getImage.UserName = model.UserName;
                getImage.Password = model.Password;
                getImage.ConnectionString = model.ConnectionString;
                model.DocumentStorageProviderId = imageType;
                // GetDocumentNumber strips the suffix after the last underscore, so GetUrl gets
                // only the document part. The session user name is trimmed before use.
                model.DocumentUrl = getImage.GetUrl(GetDocumentNumber(model.DocumentNumber), Session["user"].ToString().Trim(), _configurationManager);
                model.ErrorMessage = getImage.Errors;
                model.Conversation = string.Join("<br>", getImage.Conversation);
                // OpenDocument compares against this value, so a later POST replaces the only URL
                // that can be opened.
                Session["ImageAdminDocumentUrl"] = model.DocumentUrl;
            }
            else
            {
                ModelState.AddModelError("Document Number", ImageAdminStrings.InvalidDocumentNumber);
            }

            return View(model);
        }

        private bool ValidModel(ImageAdminViewModel model)
        {
            // The pattern is not anchored, so the first match is compared with the whole input.
            // For "AB12_7" the match is the full string and the check passes. For "AB_12_7" the
            // first match is "AB_12", which differs, so it fails.
            string pattern = @"[a-zA-Z0-9]*_[a-zA-Z0-9]*";
            Regex regex = new Regex(pattern);
            var match = regex.Match(model.DocumentNumber).ToString();
            if (match == model.DocumentNumber)
                return true;
            else
                return false;
        }

        public ActionResult OpenDocument(string documentUrl)
        {
            // A missing URL, or any URL other than the one stored by this session's last POST,
            // gets a 400 instead of a redirect.
            if (documentUrl == null || documentUrl != (string)Session["ImageAdminDocumentUrl"])
            {
                return new HttpStatusCodeResult(400);
            }

            return Redirect(documentUrl);
        }

        /// <summary>
        /// Splits the number at its last underscore, so "A_B_7" gives document "A_B" and invoice
        /// "7". The storage option then selects which GetImage constructor and arguments to use,
        /// and any unlisted option falls back to the same arguments as option 1.
        /// </summary>
        private GetImage GetImageGetter(int imageType, string documentNumber)
        {
            string documentNo = GetDocumentNumber(documentNumber);
            string invoiceNumber = documentNumber.Substring(documentNumber.LastIndexOf("_") + 1);
            GetImage getImage;
            switch (imageType)
            {
                case 1:
                    getImage = new GetImage(null, 1, false, invoiceNumber, RecordConversation, _httpContext, _configurationManager, Logger);
                    break;

                case 2:
                    // Option 2 takes the connection string at index 1 of the configured connection
                    // strings.
                    getImage = new GetImage(_configurationManager.ConnectionStrings[1].ToString(),
                        imageType,
                        documentNo,
                        "1",
                        invoiceNumber,
                        RecordConversation,
                        _httpContext,
                        _configurationManager,
                        Logger);
                    break;

                case 3:
                    // Options 3 and 7 look up a connection for the invoice number through the
                    // invoice repository and pass ViewBag.series as the series.
                    getImage = new GetImage(
                        _invoiceUnitOfWork.InvoiceRepository.getConnection(invoiceNumber),
                        imageType,
                        documentNo,
                        this.ViewBag.series,
                        invoiceNumber,
                        RecordConversation,
                        _httpContext,
                        _configurationManager,
                        Logger);
                    break;

                case 5:
                    getImage = new GetImage(
                        null,
                        imageType,
                        documentNo,
                        this.ViewBag.series,
                        invoiceNumber,
                        RecordConversation,
                        _httpContext,
                        _configurationManager,
                        Logger);

                    break;

                case 7:
                    getImage = new GetImage(
                        _invoiceUnitOfWork.InvoiceRepository.getConnection(invoiceNumber),
                        imageType,
                        documentNo,
                        this.ViewBag.series,
                        invoiceNumber,
                        RecordConversation,
                        _httpContext,
                        _configurationManager,
                        Logger);
                    break;

                case 8:
                    // Option 8 ignores the document number and builds the getter from the setup
                    // row's user id, password and two user-defined fields, all trimmed.
                    SetupDM setupDM = _invoiceUnitOfWork.SetupRepository.getsetupExtras().FirstOrDefault();
                    getImage = new GetImage(
                        imageType,
                        setupDM.USERID.Trim(),
                        setupDM.PASSWORD.Trim(),
                        setupDM.eDM_UserDef_1.Trim(),
                        setupDM.eDM_UserDef_2.Trim(),
                        RecordConversation,
                        _httpContext,
                        _configurationManager,
                        Logger);                    
                    break;

                case 9:
                    getImage = new GetImage(
                        _invoiceUnitOfWork.InvoiceRepository.getConnection(invoiceNumber),
                        imageType,
                        false,
                        invoiceNumber,
                        RecordConversation,
                        _httpContext,
                        _configurationManager,
                        Logger);
                    break;

                default:
                    getImage = new GetImage(
                        null,
                        1,
                        false,
                        invoiceNumber,
                        RecordConversation,
                        _httpContext,
                        _configurationManager,
                        Logger);
                    break;
            }
            return getImage;
        }

        /// <summary>
        /// Retrieve Document number from documentNumber in the form {documentNumber}_{fileNumber}
        /// </summary>
        /// <param name="documentNumber"></param>
        /// <returns></returns>
        private static string GetDocumentNumber(string documentNumber)
        {
            // Cuts before the last underscore and trims, so " INV001 _3" gives "INV001".
            return documentNumber.Substring(0, documentNumber.LastIndexOf("_")).Trim();
        }

        private string getServerPath()
        {
            string url = _httpContext.Request.Url.AbsoluteUri;

            //handles physical location/logicallocation difference
            int ImageAdmin = url.ToUpper().IndexOf("IMAGEADMIN");
            if (ImageAdmin < 0)
            {
                //physical
                url = ConfigurationManager.AppSettings.Get("PurchMgtPath").Trim();
            }
            else
            { 
                //logical
                url = url.Substring(0, ImageAdmin);
            }

            return url + "admin/elmah";
        }
    }
}
