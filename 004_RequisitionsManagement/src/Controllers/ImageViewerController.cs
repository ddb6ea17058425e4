/*
 * Finds document images for invoices or vouchers and returns their location as JSON for a viewer
 * page. Each action reads a key from the request or session and looks up the voucher's series and
 * stored document path through the company detail repositories. The repository connection is
 * switched to the company's own database first. Then a GetImage object is built in a way chosen by
 * the eDMOption setup value, and it is asked for an image URL or barcode list. The results go back
 * either as a success/msg/path object or as jqGrid-style paging data.
 */
using System.Web.Mvc;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DAL;
using System.Collections.Generic;
using ValriTix.Shared.Interfaces;
using System.Linq;
using System;
using RequisitionsManagement.ViewModel;
using ValriTix.Shared;
using ImageViewing;
namespace RequisitionsManagement.Controllers
{
    //#170305 Clear the cache
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class ImageViewerController : BaseController
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        /// <summary>
        /// Its ConnectionString is reassigned on each lookup to the connection returned for the
        /// request's company, so queries run against that company's database.
        /// </summary>
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        private readonly IConfigurationManager _configurationManager;
        private readonly IHttpContextWrapper _httpContext;

        /// <summary>
        /// Passed into every GetImage this controller builds. GetURL reads iv.Conversation when
        /// debug messages are on.
        /// </summary>
        public bool RecordConverstation { get; set; } //Record values in ImageViewing.Conversation if true

        public ImageViewerController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, 
            IConfigurationManager configurationManager, IHttpContextWrapper httpContext, ILoggingService logger)
            : base(logger)
        {	
            _httpContext = httpContext;
            RecordConverstation = false;
            if (unitOfWork == null) throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (invoiceUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (companyDetailUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));
            if (configurationManager == null) throw new ValriTixException(new ArgumentNullException("_configurationManager"));
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _configurationManager = configurationManager;
        }

        public ViewResult Index()
        {
            return View();
        }

        [HttpPost]
        public ActionResult GetURL(string sInv)
        {
            string user = "";
            string vc = "";
            string comp = "";
            string path = "";
            bool success = true;
            string msg = "";
            string documentPath = "";
            string logmsg = "getURL ";
            string series = "1";
            bool multiBtach = false;
            string EDMconn="";
            string multi = "";
            string ext = "";
            try
            {
                user = (string)Session["user"];
                vc = sInv.Substring(0, sInv.LastIndexOf("_"));
                comp = sInv.Substring(sInv.LastIndexOf("_") + 1);
            }
            catch (Exception ex)
            {
                success = false;
                logmsg += ex.Message;
                Logger.Error(ex.Message, ex);
            }

            //#150908 Check for user appended at the end
            if (user == null)
            {
                Logger.Warn("No user found in session");
                try
                {
                    vc = sInv.Substring(0, sInv.LastIndexOf("_"));
                    user = sInv.Substring(sInv.LastIndexOf("_") + 1);
                    comp = vc.Substring(vc.LastIndexOf("_") + 1);
                    vc = vc.Substring(0, vc.LastIndexOf("_"));
                }
                catch (Exception ex)
                {
                    success = false;
                    logmsg += ex.Message;
                    Logger.Error(ex.Message, ex);
                }
            }

            if (success)
            {
                try
                {
                    // The connection returned for the company is applied before the repository
                    // queries, so both repositories below search that company's database.
                    EDMconn = _invoiceUnitOfWork.InvoiceRepository.getConnection(comp);
                    _companyDetailUnitOfWork.ConnectionString = EDMconn;

                    //#211114
                    var myinvoice = _companyDetailUnitOfWork.CompanyDetailRepository.GetMyApproversForInvoices(vc);
                    // If the first repository has no rows for the voucher, the second repository
                    // is searched and multiBtach is set. Only the option 1, option 9 and default
                    // constructors receive that flag. If neither repository has a row,
                    // FirstOrDefault gives null and the outer catch reports the failure.
                    if (myinvoice.Count() == 0)
                    {
                        //#170422 Check other table if the specified invoices is not found
                        var myInvsII = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetMyApproversForInvoices(vc);

                        ViewBag.series = myInvsII.FirstOrDefault().SERIES.ToString();
                        multiBtach = true;

                        // series stays "1" unless SERIES is 12. Then it is "2", or "3" when the
                        // document type is 2 here, or "Invoice" in the other branch.
                        // ViewBag.series keeps the raw SERIES text, for example "12", and that raw
                        // value is what options 3, 5 and 7 receive.
                        if (myInvsII.FirstOrDefault().SERIES == 12)
                        {
                            series = "2";
                            if (myInvsII.FirstOrDefault().DOCTYPE == 2)
                                series = "3";
                        }

                        documentPath = myInvsII.FirstOrDefault().eDM_Document_Path.Trim();
                    }
                    else
                    {
                        ViewBag.series = myinvoice.FirstOrDefault().SERIES.ToString();

                        if (ViewBag.series == "12")
                        {
                            series = "2";
                            if (myinvoice.FirstOrDefault().DocumentType.Trim() == "Invoice")
                                series = "3";
                        }
                        
                        documentPath = myinvoice.FirstOrDefault().eDM_Document_Path.Trim();
                    }

                    // Only the first setup-extras row is used, and its eDMOption decides which
                    // GetImage constructor runs below.
                    var setupExtras = _invoiceUnitOfWork.SetupRepository.getsetupExtras().FirstOrDefault();
                    int eDMOption = setupExtras.eDMOption;
                    GetImage iv;

                    // Options 1 and 9 and the default case use the constructor that takes the
                    // multi-batch flag and no voucher. Any option not listed is treated as option
                    // 1 with the DYNAMICS connection. Options 2, 5 and the default read the
                    // configured DYNAMICS connection, while 3, 7 and 9 use the company connection.
                    switch (eDMOption)
                    {
                        case 1:
                            string strconn = _configurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString; 
                            iv = new GetImage(strconn.Trim(),1, multiBtach, comp, RecordConverstation, _httpContext, _configurationManager, Logger);
                            break;
                        case 2:
                            iv = new GetImage(_configurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, eDMOption, vc, series, comp, RecordConverstation, _httpContext, _configurationManager, Logger);
                            break;
                        case 3:
                            //#200321 Pass EDmconn
                            iv = new GetImage(_invoiceUnitOfWork.InvoiceRepository.getConnection(comp), eDMOption, vc, ViewBag.series, comp, RecordConverstation, _httpContext, _configurationManager, Logger);
                            break;
                        case 5:
                            iv = new GetImage(_configurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, eDMOption, vc, ViewBag.series, comp, RecordConverstation, _httpContext, _configurationManager, Logger);
                            break;
                        case 7:
                            //#200331 Pass connectionString
                            iv = new GetImage(_invoiceUnitOfWork.InvoiceRepository.getConnection(comp), eDMOption, vc, ViewBag.series, comp, RecordConverstation, _httpContext, _configurationManager, Logger);
                            break;
                        case 8: //Paperless
                            // Option 8 takes the user ID, password and two user-defined values
                            // from the same first setup-extras row, each trimmed.
                            var setup = _invoiceUnitOfWork.SetupRepository.getsetupExtras().FirstOrDefault();
                            //Note This supports only 2 account databases
                            iv = new GetImage(eDMOption, setup.USERID.Trim(), setup.PASSWORD.Trim(), setup.eDM_UserDef_1.Trim(), setup.eDM_UserDef_2.Trim(), RecordConverstation, _httpContext, _configurationManager, Logger);
                            break;
                        case 9:// newer xera edm 
                            iv = new GetImage(_invoiceUnitOfWork.InvoiceRepository.getConnection(comp), eDMOption, multiBtach, comp, RecordConverstation, _httpContext, _configurationManager, Logger);
                            break;
                        default:
                            string connnstr = _configurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString; 
                            iv = new GetImage(connnstr.Trim(), 1, multiBtach, comp, RecordConverstation, _httpContext, _configurationManager, Logger);
                            break;
                    }

                    
                    
                    // GetUrl returns an empty string when nothing is found. The checks below
                    // depend on that instead of on null.
                    path = iv.GetUrl(vc, user, _configurationManager);

                    //#161117 Failed to find image in EventDirector - use the E-Vendor Link Path
                    if (eDMOption == 1 && path.Trim() == "")
                    {
                        path = documentPath;
                    }

                    //#200423
                    if (_configurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
                    {
                        success = false;
                        logmsg = String.Join("/n", iv.Conversation.ToArray());
                    }
                    else
                    {
                        if (path.Trim() == "")
                        {
                            success = false;
                            logmsg += "No image found!";
                        }
                        else if ((path.Substring(0, 5)) == "multi")
                        {
                            path = path.Substring(6, path.Length - 6);
                            multi = "multi";

                            if (path.Trim() == "")
                            {
                                success = false;
                                logmsg += "No image found!";
                            }
                        }

                    }
                    // The extension is the text after the last dot, for example "img/doc.pdf"
                    // gives "pdf". It stays empty when the path has no dot.
                    if (!String.IsNullOrEmpty(path) && path.Contains("."))
                    {
                        ext = path.Substring(path.LastIndexOf(".") + 1);
                    }
                }
                catch (Exception ex)
                {
                    success = false;
                    // The voucher, company, user and path are appended to the message so the log
                    // shows which request failed.
                    logmsg += ex.Message + " " + path + " " + vc + " " + comp + " " + user;
                    Logger.Error(logmsg, ex);
                }
            }
            var result = new
            {                
                success,
                msg = logmsg,
                path,
                multi,
                ext
            };

            if (!success)
            {
                // Every unsuccessful result is logged here, including a debug-mode response or a
                // failed parse, not just one where no image was found.
                Logger.Error("Failed to load image Message:{0} Path:{1} ext:{2}", result.msg, result.path, result.ext);
            }
            ViewBag.Path = path;
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Session["user"] must be set, or ToString throws. For slctInvnumber "INV9_CO1",
        /// invoice_id is "INV9" and inter_id "CO1". Without "_" both stay empty and only a warning
        /// is logged.
        /// </summary>
        public ViewResult ShowBarcodeList()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();
            var slctInvnumber = Request.Params.Get("slctInvnumber") != null ? Request.Params.Get("slctInvnumber").Trim() : "";
            var invoiceId = "";
            var interId = "";
            try
            {
                invoiceId = slctInvnumber.Substring(0, slctInvnumber.LastIndexOf("_"));
                interId = slctInvnumber.Substring(slctInvnumber.LastIndexOf("_") + 1);
            }
            catch
            {
                Logger.Warn("Invalid invoice number:{0}", slctInvnumber);
            }

            ViewBag.invoice_id = invoiceId;
            ViewBag.inter_id = interId;

            return View();
        }

        public ActionResult DisplayImagePopup()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();
            // The slctUrl request value is trimmed and passed to the view, or an empty string when
            // it is absent.
            var url = Request.Params.Get("slctUrl") != null ? Request.Params.Get("slctUrl").Trim() : string.Empty;
            ViewBag.url = url;
            return View();
        }

        [HttpPost]
        public ActionResult GetImageDetails(string sidx, string sord, int page, int rows)
        {
            //#150907 Get data from source directly for multiple urls
            var user = Session["user"].ToString().Trim();
            var vchrnmbr = Request.Params.Get("slctVchrnumber");
            var comp = Request.Params.Get("slctCompany");
            // The starting value 4 is always replaced by the first setup-extras row's eDMOption
            // before GetImage is built.
            var eDMOption = 4;
            var series = "1";

            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(comp);

            // The series rules are the same as in GetURL, but here the computed series, not the
            // raw SERIES text, is passed for every option.
            var myInvoices = _companyDetailUnitOfWork.CompanyDetailRepository.GetMyApproversForInvoices(vchrnmbr);
            if (myInvoices.Count() == 0)
            {
                var myInvoicesII = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetMyApproversForInvoices(vchrnmbr);
                if (myInvoicesII.FirstOrDefault().SERIES == 12)
                {
                    series = "2";
                    if (myInvoicesII.FirstOrDefault().DOCTYPE == 2)
                        series = "3";
                }
            }
            else
            {

                if (myInvoices.FirstOrDefault().SERIES == 12)
                {
                    series = "2";
                    if (myInvoices.FirstOrDefault().DocumentType.Trim() == "Invoice")
                        series = "3";
                }

            }

            var setupExtras = _invoiceUnitOfWork.SetupRepository.getsetupExtras().FirstOrDefault();
            eDMOption = setupExtras.eDMOption;

            //The object is used to just extract details from the database
            var iv = new GetImage(_configurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, eDMOption, vchrnmbr, series, comp, RecordConverstation, _httpContext, _configurationManager, Logger);
            var urlList = new List<string>();

            // GetKTList returns the barcode strings for the voucher, and each becomes one grid
            // row.
            urlList = iv.GetKTList(vchrnmbr, user);

            var myInvsModel = urlList.Select(bars => new BarcodeLinkViewModel { BARCODE = bars }).ToList();

            int totalRecords = urlList.Count();

            string BARCODE = string.Empty;
            string typeOfAction = string.Empty;

            string pageIndex = string.Empty;
            
            Array resultData;
            int count = 0;

            // Select runs before Skip, so count also advances for skipped items and i is the
            // absolute position. On page 2 with rows 10, i runs from 10 to 19. Each cell holds the
            // trimmed barcode, which is also assigned to the local BARCODE.
            resultData = string.Compare(sord, "desc", StringComparison.Ordinal) == 0
                ? myInvsModel.Select(myInvs => new { i = count++, cell = new string[] { BARCODE = myInvs.BARCODE.Trim() } }).Skip((page - 1) * rows).Take(rows).ToArray()
                : myInvsModel.Select(myInvs => new { i = count++, cell = new string[] { BARCODE = myInvs.BARCODE.Trim() } }).Skip((page - 1) * rows).Take(rows).ToArray();

            var result = new
            {
                // calculation of total pages for the grid
                total = (int)Math.Ceiling((double)totalRecords / (double)rows),
                page,
                records = totalRecords,
                rows = resultData
            };
            return Json(result, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetKTURL(string sBarcode)
        {
          
            //#150907
            string user = (string)Session["user"];

            bool success = true;
            string logmsg = "";
            string msg = string.Empty;
            // Option 2 is fixed here, with the whole barcode as the voucher and empty series and
            // company.
            var iv = new GetImage(_configurationManager.ConnectionStrings["DYNAMICSConnectionString"].ConnectionString, 2,sBarcode,"","", RecordConverstation, _httpContext, _configurationManager, Logger);
            
            // sBarcode must contain ";". Only the part before the first ";" is sent to GetKTURL,
            // so "CO1;123" sends "CO1". Without ";", IndexOf gives -1 and Substring throws.
            int index = sBarcode.IndexOf(";", 0);
            string compBarcode = sBarcode.Substring(0, index);

            logmsg = iv.GetKTURL(compBarcode, user);

            // In debug mode msg repeats logmsg and success becomes false. Otherwise msg stays
            // empty and the URL reaches the client only through logmsg.
            if (_configurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                success = false;
                msg = logmsg;
            }

            var result = new
            {
                success,
                msg,
                logmsg
            };
            ViewBag.Path = logmsg;

            return Json(result, JsonRequestBehavior.AllowGet);

        }
    }

   
}
