namespace RequisitionsManagement.Controllers
{
    using ValriTix.Shared.Interfaces;
    using System.Web.Mvc;

    public class ErrorController : BaseController
    {
        public ErrorController(ILoggingService logger)
            : base(logger)
        {
        }
        /// <summary>
        /// Display Error pages by http status code.
        /// </summary>
        /// <param name="statusCode">The parameter is passed from web.config</param>
        /// <param name="exception">The parameter is passed from web.config</param>
        /// <returns>Actionresult for the error</returns>
        public ActionResult Index(int statusCode, System.Exception exception)
        {
            // Sets the real HTTP status on the response so the error page is not served as 200.
            Response.StatusCode = statusCode;
            // Wraps the exception under fixed "Error"/"Index" names for the shared Error view.
            HandleErrorInfo info = new HandleErrorInfo(exception, "Error", "Index");
            return View("Error", info);
        }
    }
}
