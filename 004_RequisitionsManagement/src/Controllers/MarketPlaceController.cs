/*
 * Runs a punch-out shopping round trip with an external marketplace. ConnectToMarketPlace posts an
 * XML handshake built from app settings and a random cookie name, then reports the reply as JSON.
 * On success it stores the session user in a year-long cookie under that name, protected with
 * MachineKey. The marketplace later posts the cart to PunchoutCallback, whose message carries the
 * same cookie name. The callback uses that cookie to find the user, then creates a requisition
 * header and its lines through the unit of work. So the handshake must run first, and
 * Session["user"] plus the cookie name link the two requests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.IO;
using RequisitionsManagement.Utils;
using System.Net;
using System.Security.Cryptography;
using System.Data.SqlClient;
using ImageViewing;
using System.Web.Security;
using System.Text;
using System.Web.Script.Serialization;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;


namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// NoStore with zero duration keeps every handshake reply and callback redirect out of any
    /// cache, so each request reaches the action.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class MarketPlaceController : BaseController
    {
        /// <summary>
        /// Gives access to the user and requisition repositories; it is set once in the constructor
        /// and never reassigned.
        /// </summary>
        private IUnitOfWork _unitOfWork;
 
		#region Constructors and Destructors

		public MarketPlaceController(IUnitOfWork unitOfWork, ILoggingService logger) : base(logger)
		{
			// A missing dependency fails at construction, wrapped in the shared exception type,
			// rather than on the first repository call.
			if (unitOfWork == null)
				throw new ValriTixException(new ArgumentNullException("unitOfWork"));
			_unitOfWork = unitOfWork;
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Only sets the page title and renders the default view.
		/// </summary>
		public ViewResult Index()
        {
            ViewBag.Title = "Market Place";
            Logger.Info("Loading Index");

			return View();
        }

        /// <summary>
        /// Renders the checkout view with no model.
        /// </summary>
        public ViewResult CheckOut()
        {
			Logger.Info("Loading CheckOut");

			return View();
        }

		[HttpPost]
		[ValidateInput(false)] //Bug: "A potentially dangerous Request.Form value was detected from the client", this will disabled forms validation 
		public ActionResult PunchoutCallback()
		{
			// The marketplace posts here after shopping; every path ends in a redirect, never a
			// view.
			Logger.Info("Receiving CallBack from Science Warehouse...");			
			string marketUser = string.Empty;
			try {				
				string receivedMessage = string.Empty;
				// The raw body is read and decoded only so it can be logged; the cart parsed below
				// comes from the oracleCart form field instead.
				StreamReader stream = new StreamReader(HttpContext.Request.InputStream);
				receivedMessage = stream.ReadToEnd();
				string formattedMessage = HttpUtility.UrlDecode(receivedMessage);
                Logger.Info("Message Received: " + formattedMessage);

				string decodedMessage = Request.Form["oracleCart"];
				formattedMessage = HttpUtility.UrlDecode(decodedMessage);
				Logger.Info("oracleCart: " + formattedMessage);

				// The cart message names the cookie set during the handshake; if GetCookieName
				// returns null, Trim throws and the outer catch sends the user Home.
				MPMessageReader mpMessage = new MPMessageReader(formattedMessage);

				string cookieName= mpMessage.GetCookieName();
				// A null result means this browser never completed the handshake, so nothing is
				// created and control falls through to the Home redirect.
				HttpCookie cookie = GetCookie(cookieName.Trim()); //Check if there is a cookie for this user from this device or browser

				if (cookie == null) 				
				{
					Logger.Info("Cookie is invalid.");
				}
				else 
				{
					Logger.Info("Cookie is valid.");

					string erpMessage = string.Empty;
					bool retVal = false;

					#region Validate MarketPlace User
					// When the session has no user, ToString throws NullReferenceException, and
					// the catch recovers the user from the protected cookie instead.
					try {
					marketUser = Session["user"].ToString();					
					} catch (Exception ex)
					{
						marketUser = ReadCookieUserId(cookie, cookieName.Trim());
						if (string.IsNullOrWhiteSpace(marketUser))
						{
							Logger.Error("The cookie does not identify the user. {0}", ex, cookieName);
							return RedirectToAction("Index", "Home");
						}
						string result = string.Empty;
						// The cookie user must still be a known marketplace user; the result
						// output is not used here.
						retVal = _unitOfWork.UserRepository.GetMarketPlaceUser(marketUser.Trim(), ref result, ref erpMessage);
						if (!retVal)
						{
							Logger.Error("En error ocurred validating the user. {0}", ex, erpMessage);
							return RedirectToAction("Index", "Home");
						}
						// Caching the user means later callbacks in this session skip the cookie
						// and repository checks.
						Session["user"] = marketUser.Trim(); //Save user in-session for later
					}
					#endregion

					#region Create Requisition Header and Lines
					
					// An empty cart creates no header and goes to the summary page instead.
					List<MPRequisitionLine> RequisitionLines = mpMessage.GetMPRequisitionLines();
					if (RequisitionLines.Count == 0) 
					{
						Logger.Error("No lines to insert. Redirecting to Requisition Summary...");						
						return RedirectToAction("Index", "RequisitionSummary");
					}
					
					string requisitionID = string.Empty;
					// The header is created first because every line needs the requisitionID it
					// returns.
					retVal = _unitOfWork.MarketPlaceRequisitionRepository.CreateRequisition(marketUser, ref requisitionID, ref erpMessage);
					if (!retVal)
					{
						Logger.Error("En error ocurred creating the requisition header. {0}", erpMessage);
						return RedirectToAction("Index", "Home");
					}

					//Requisition header was created, lets insert the lines...
					foreach (MPRequisitionLine requisitionLine in RequisitionLines) 
					{
						// A failed line is only logged and the loop goes on, so the requisition
						// can end up with fewer lines than the cart. A null field makes Trim
						// throw, and the outer catch then sends the user Home after the header
						// already exists.
						retVal = _unitOfWork.MarketPlaceRequisitionRepository.InsertRequisitionLine(requisitionID.Trim(), requisitionLine.VendorID.Trim(), requisitionLine.ItemNumber.Trim(),
																requisitionLine.ItemDescription.Trim(), requisitionLine.Currency.Trim(), requisitionLine.Quantity,
																requisitionLine.UnitOfMeasure.Trim(), requisitionLine.UnitPrice, ref erpMessage);
						if (!retVal) {
							Logger.Error("En error ocurred inserting a requisition line... {0} ", erpMessage);
						}
					}
					//Redirect to Requisition.cshtml
					return RedirectToAction("Index", "Requisition", new { req = requisitionID.Trim() });
					#endregion
				}
			} 
			catch (Exception e)
			{
				// Any unexpected error is logged with its full text and falls through to the Home
				// redirect.
				Logger.Error("En exception has occured while shopping. {0}", e, e.ToString());
			}

			Logger.Info("Redirecting to home.");
			//in any other case redirect to Home
			return RedirectToAction("Index", "Home");
		}

		#region Helper Methods
        public HttpCookie GetCookie(string cookieName) {
            HttpCookie returnValue;
            // Returns null when the request carries no cookie with that name.
            returnValue = HttpContext.Request.Cookies[cookieName];
            return returnValue;
        }

        public void SetCookie(string cookieName) {
            // An existing request cookie is reused so its other values are kept; expiry moves 365
            // days ahead on every call. Session["user"] must be set, or ToString throws.
            HttpCookie cookieObj = HttpContext.Request.Cookies[cookieName] ?? new HttpCookie(cookieName);
            cookieObj.Values["UserId"] = ProtectUserId(Session["user"].ToString(), cookieName);
            cookieObj.Values["LastVisit"] = DateTime.Now.ToString();
            cookieObj.Expires = DateTime.Now.AddDays(365);
            HttpContext.Response.Cookies.Add(cookieObj);
        }

        private static string ProtectUserId(string userId, string cookieName) {
            // The purposes "MarketPlaceCookie" plus the cookie name bind the payload, so it
            // unprotects only under the same cookie name; UrlTokenEncode makes the bytes safe for
            // a cookie value.
            byte[] data = MachineKey.Protect(Encoding.UTF8.GetBytes(userId), "MarketPlaceCookie", cookieName);
            return HttpServerUtility.UrlTokenEncode(data);
        }

        private static string ReadCookieUserId(HttpCookie cookie, string cookieName) {
            // Reverses ProtectUserId. A missing value, bad encoding, or a purpose mismatch all
            // yield null, since Unprotect throws on mismatch and the catch swallows it.
            try {
                string value = cookie.Values["UserId"];
                if (string.IsNullOrEmpty(value) || string.IsNullOrWhiteSpace(cookieName))
                    return null;
                byte[] data = HttpServerUtility.UrlTokenDecode(value);
                if (data == null)
                    return null;
                return Encoding.UTF8.GetString(MachineKey.Unprotect(data, "MarketPlaceCookie", cookieName));
            } catch (Exception) {
                return null;
            }
        }
		#endregion

		[HttpPost]
		public ActionResult ConnectToMarketPlace()
		{
			string errorMessage = "";
			bool status = true;
			// These reads sit outside the try, so a missing session user or app setting throws
			// here instead of returning the JSON error object.
			string user = Session["user"].ToString();
			string destinationURL = string.Empty;
			string ERPLogin = System.Configuration.ConfigurationManager.AppSettings["ERPLogin"].ToString();
			string ToDomain = System.Configuration.ConfigurationManager.AppSettings["ToDomain"].ToString();
			
			string CompanyUserID = System.Configuration.ConfigurationManager.AppSettings["CompanyUserID"].ToString();
			string CompanyUserPassword = System.Configuration.ConfigurationManager.AppSettings["CompanyUserPassword"].ToString();
			
			// The 11-character random string is sent in the handshake and becomes the cookie name,
			// so the later callback can find this browser's cookie.
			string Cookie = StringHelper.RandomString(11);
			string POUserName = System.Configuration.ConfigurationManager.AppSettings["POUserName"].ToString();
			string POEmailAddress = System.Configuration.ConfigurationManager.AppSettings["POEmailAddress"].ToString();
			string PunchOutReturnURL = System.Configuration.ConfigurationManager.AppSettings["PunchOutReturnURL"].ToString();

			string receivedMessage = string.Empty;
			string handShakeMessage = string.Empty;
			try
			{
				string punchOutURL = System.Configuration.ConfigurationManager.AppSettings["PunchOutURL"].ToString();

				WebRequest requestObjPost = WebRequest.Create(punchOutURL);
				requestObjPost.Method = "POST";
				requestObjPost.ContentType = "text/xml";
				// The handshake XML is written into the request body before the response is
				// requested.
				StreamWriter myWriter = new StreamWriter(requestObjPost.GetRequestStream());

				MPMessageWriter mpMessageWriter = new MPMessageWriter();
				handShakeMessage = mpMessageWriter.InitialHandShake(ERPLogin, ToDomain, CompanyUserID, CompanyUserPassword, Cookie, POUserName, POEmailAddress, PunchOutReturnURL);
				myWriter.WriteLine(handShakeMessage);
				myWriter.Close();

				Logger.Info("Starting HandShake with Science Warehouse... Cookie: " + Cookie);

				WebResponse objResponse = requestObjPost.GetResponse();
				Stream dataStream = objResponse.GetResponseStream();
				StreamReader objStreamReader = new StreamReader(dataStream);
				receivedMessage = objStreamReader.ReadToEnd();
				objResponse.Close(); // gives the connection back: unclosed, the third punch-out waited for one until it timed out
				string statusText = "";
				MPMessageReader mpMessageReader = new MPMessageReader(receivedMessage);
				MarketPlaceErrorHandling mpErrorHandling = new MarketPlaceErrorHandling();
				// HandshakeStatus turns the parsed status into success or failure and fills
				// errorMessage; on failure the marketplace's status text is appended.
				status = mpErrorHandling.HandshakeStatus(mpMessageReader.GetHandShakeStatus(), ref errorMessage);
				if (!status)
				{
					statusText = mpMessageReader.GetHandShakeStatusText();
					errorMessage = errorMessage + " Message Received: " + statusText;
					Logger.Error(errorMessage);
				}
				else
				{
					destinationURL = mpMessageReader.GetHandShakeDestinationURL();

					Logger.Info("Succesful connection. Redirecting to: " + destinationURL);
					// The cookie is written only after a successful handshake, so a failed connect
					// leaves no cookie for the callback.
					SetCookie(Cookie);
				}
			}
			catch (Exception ex)
			{
				// Network or parse errors are reported in the JSON with Status false rather than
				// thrown to the client.
				status = false;
				errorMessage = ex.Message;
			}

			// HandshakeMessage is always empty; the raw marketplace reply is returned in
			// MarketPlaceResponse instead.
			var someObj = new {
				Status = status,
				ErrorMessage = errorMessage,
				HandshakeMessage = string.Empty, 
				MarketPlaceResponse = receivedMessage,
				DestinationURL = destinationURL
			};
			
			// AllowGet lets the JSON be returned to a GET request, although the HttpPost attribute
			// already routes only POSTs here.
			return Json(someObj, JsonRequestBehavior.AllowGet);

		}


        #endregion
    }
}
