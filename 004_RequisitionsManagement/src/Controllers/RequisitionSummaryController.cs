/*
 * Renders the requisition summary page and runs the marketplace punch-out handshake. Index turns
 * session flags into ViewBag booleans that tell the view which modules are open.
 * ConnectToMarketPlace builds a handshake message from app settings and a random cookie value,
 * POSTs it as XML to the configured punch-out URL, and checks the reply with the reader and
 * error-handling classes. It returns the outcome as JSON. Only when the handshake succeeds does it
 * call SetCookie, which stores the protected user name under that same random cookie name. Every
 * action expects the session to hold "user", so a session without that key throws before any other
 * work.
 */
using System;
using System.Web;
using System.Web.Mvc;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System.Configuration;
using System.IO;
using System.Net;
using RequisitionsManagement.Utils;
using System.Reflection;
using log4net;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// No output is cached, so each request reads the current session flags and makes a fresh
    /// cookie value.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class RequisitionSummaryController : BaseController
    {

        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);


        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        private readonly ISalesUnitOfWork _salesUnitOfWork;

        /// <summary>
        /// Each unit of work is checked here and rejected with an ArgumentException naming it, so
        /// the fields below are non-null for the controller's lifetime.
        /// </summary>
        public RequisitionSummaryController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork, ISalesUnitOfWork salesUnitOfWork, ILoggingService logger)
            : base(logger)
        {
            if (unitOfWork == null) throw new ArgumentException("UnitOfWork Not configured");
            if (invoiceUnitOfWork == null) throw new ArgumentException("InvoiceUnitOfWork Not configured");
            if (expenseUnitOfWork == null) throw new ArgumentException("ExpenseUnitOfWork Not configured");
            if (salesUnitOfWork == null) throw new ArgumentException("SalesUnitOfWork Not configured");
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
        }

        /// <summary>
        /// Each session flag must be present: ToString on a missing key throws a
        /// NullReferenceException rather than falling back to false.
        /// </summary>
        public ViewResult Index()
        {
            string username = Session["user"].ToString();
            
            ViewBag.Title = "Requisitions";
            
            // Reads slctCall from query, form, cookie or server variables; an absent value becomes
            // an empty string.
            string abc = (Request.Params.Get("slctCall") != null ? Request.Params.Get("slctCall").Trim() : "");

            // The flag counts as open only when its trimmed value is exactly "1": " 1 " gives
            // true, while "0", "" or "true" give false. The three checks below follow the same
            // rule.
            if (Session["MarketPlaceShow"].ToString().Trim() == "1")
            {
                ViewBag.MPopen = true;
            }
            else
            {
                ViewBag.MPopen = false;
            }

            if (Session["Requisitioning"].ToString().Trim() == "1")
            {
                ViewBag.REQopen = true;
            }
            else
            {
                ViewBag.REQopen = false;
            }

            if (Session["Expenses"].ToString().Trim() == "1")
            {
                ViewBag.EXopen = true;
            }
            else
            {
                ViewBag.EXopen = false;
            }

            if (Session["Sales"].ToString().Trim() == "1")
            {
                ViewBag.SALopen = true;
            }
            else
            {
                ViewBag.SALopen = false;
            }


            return View();
        }

        /// <summary>
        /// Builds a reader from a local file path and reports only whether that construction threw.
        /// The posted and result fields always stay empty strings.
        /// </summary>
        [HttpPost]
        public ActionResult ConnectToMarketPlaceMOCK()
        {
            string lastErrorMessage = "";
            bool didItWork = true;



            string username = Session["user"].ToString();

            string destinationURL = string.Empty;

            string postResultText = string.Empty; 
            string postedText = string.Empty;

            try
            {
                destinationURL = "";
                MPMessageReader mpReader = new MPMessageReader("c:\\Users\\sampleuser\\Desktop\\MP.xml", 1);
            }
            catch (Exception e)
            {
                didItWork = false;
                lastErrorMessage = e.Message;
            }

            var json = new
            {
                didIt = didItWork,
                errors = lastErrorMessage,
                postedValues = postedText,
                postResult = postResultText,
                destURL = destinationURL
            };

            return Json(json, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult ConnectToMarketPlace()
        {
            string lastErrorMessage = "";
            bool didItWork = true;

            string username = Session["user"].ToString();

            string destinationURL = string.Empty;

            // These reads come before the try block. A missing key makes AppSettings return null,
            // so ToString throws out of the action instead of being reported in the JSON.
            string erpLogin = ConfigurationManager.AppSettings["ERPLogin"].ToString();
            string domainLogin = ConfigurationManager.AppSettings["ToDomain"].ToString();
            string userID = ConfigurationManager.AppSettings["CompanyUserID"].ToString();
            string password = ConfigurationManager.AppSettings["CompanyUserPassword"].ToString();
            // The 11-character random value serves both as the handshake cookie and, on success,
            // as the name of the browser cookie, which ties the marketplace session to this user.
            string cookieValue = StringHelper.RandomString(11);
            string userName = ConfigurationManager.AppSettings["POUserName"].ToString();
            string emailAddress = ConfigurationManager.AppSettings["POEmailAddress"].ToString();
            string returnURL = ConfigurationManager.AppSettings["PunchOutReturnURL"].ToString();


            

            WebRequest sessionRequest;
            WebResponse sessionResponse;
            StreamWriter postDataStream;
            Stream postOutputStream;
            StreamReader writer;
            string postResultText = string.Empty; 
            string postedText = string.Empty;

            try
            {
                //open a webrequest for the login page

                string postURL = ConfigurationManager.AppSettings["PunchOutURL"].ToString();
                 sessionRequest = WebRequest.Create(postURL);
                sessionRequest.Method = "POST";
                sessionRequest.ContentType = "text/xml";
                // The body must be written and the writer closed before GetResponse, because
                // closing flushes and completes the request body that GetResponse sends.
                postDataStream = new StreamWriter(sessionRequest.GetRequestStream());

                MPMessageWriter HandShakeMessage = new MPMessageWriter();
                postedText = HandShakeMessage.InitialHandShake(erpLogin, domainLogin, userID, password, cookieValue, userName, emailAddress, returnURL);

                postDataStream.WriteLine(postedText);
                postDataStream.Close();
                log.Info("Starting HandShake with Science Warehouse... Cookie: " + cookieValue);
                // The message carries the configured credentials, so only its length goes to the
                // log.
                log.Info("HandShakeMessage sent, length: " + (postedText == null ? 0 : postedText.Length));
                sessionResponse = sessionRequest.GetResponse();
                postOutputStream = sessionResponse.GetResponseStream();
                 writer = new StreamReader(postOutputStream);
                postResultText = writer.ReadToEnd();
                sessionResponse.Close(); // gives the connection back: unclosed, the third punch-out waited for one until it timed out


                //read the MP 
                MPMessageReader MPReader = new MPMessageReader(postResultText);
                // response part of handshakemessage
                MarketPlaceErrorHandling mpErrors = new MarketPlaceErrorHandling();
                // HandshakeStatus judges the reader's status code and may fill lastErrorMessage
                // through the ref parameter.
                didItWork = mpErrors.HandshakeStatus(MPReader.GetHandShakeStatus(), ref lastErrorMessage);

                if (!didItWork)
                {
                    string returnMessage = MPReader.GetHandShakeStatusText();
                    // The marketplace's own status text is appended. For example, a mapped message
                    // "X" and a reply text "Y" become "X Message Received: Y".
                    lastErrorMessage = lastErrorMessage + " Message Received: " + returnMessage;
                    log.Error(lastErrorMessage);
                }
                else
                {
                    // The destination URL and cookie are set only on success, so a failed
                    // handshake returns an empty destURL.
                    destinationURL = MPReader.GetHandShakeDestinationURL();
                    log.Info("Succesful connection. Redirecting to: " + destinationURL);
                    SetCookie(cookieValue);
                }
                
            }
            catch (Exception e)
            {
                // Network, stream or parsing failures all end up here. postResultText keeps
                // whatever was read before the failure, so the caller can still see a partial
                // reply.
                didItWork = false;
                lastErrorMessage = e.Message;
                Logger.Error(e.Message, e);
            }

            // postedValues is always empty here, so the handshake text with its credentials is not
            // echoed back to the client.
            var json = new
            {
                didIt = didItWork,
                errors = lastErrorMessage,
                postedValues = string.Empty,
                postResult = postResultText,
                destURL = destinationURL                
            };

            // AllowGet has no effect in practice, since HttpPost limits this action to POST
            // requests.
            return Json(json, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Reuses an incoming cookie with the same name if one exists, otherwise creates it. The
        /// protected UserId can only be unprotected with the same purpose strings, including this
        /// cookie name.
        /// </summary>
        public void SetCookie(string cookieName)
        {
            string username = Session["user"].ToString();

            HttpCookie cookie = HttpContext.Request.Cookies[cookieName] ?? new HttpCookie(cookieName);


            // Protected as MarketPlaceController.SetCookie writes it: PunchoutCallback reads it so.
            cookie.Values["UserId"] = HttpServerUtility.UrlTokenEncode(System.Web.Security.MachineKey.Protect(System.Text.Encoding.UTF8.GetBytes(username), "MarketPlaceCookie", cookieName));
            
            // Written in server local time using the current culture's format.
            cookie.Values["LastVisit"] = DateTime.Now.ToString();
            // The cookie lasts a year, so it outlives the browser session.
            cookie.Expires = DateTime.Now.AddDays(365);
            HttpContext.Response.Cookies.Add(cookie);

        }
    }
}
