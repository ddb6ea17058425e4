/*
 * Provides a shared MVC controller base that requires a logger, stops requests that arrive with a
 * stale session cookie, and turns unhandled action exceptions into either a JSON message or a
 * shared error view. OnActionExecuting runs before each action and can skip it by setting a
 * result. OnException runs after a failure and chooses the response from the failing action's
 * declared return type. The logger passed to the constructor is the only state the two hooks
 * share.
 */
using System;
using System.Linq;
using System.Security.Principal;
using System.Web.Mvc;


using ValriTix.Shared.Interfaces;
using ValriTix.Shared;

namespace RequisitionsManagement.Controllers
{
    public class BaseController : Controller
    {
        protected ILoggingService Logger { get; private set; }

        public BaseController(ILoggingService logger)
        {
            // A null logger fails at construction with an ArgumentException, so both hooks below
            // can use Logger without a null check.
            if (logger == null)
            {
                throw new ArgumentException("No logger has been configured");
            }

            Logger = logger;
        }

        protected override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            if (filterContext.HttpContext.Session != null)
            {
                // A brand-new server session while the request still sends a cookie naming
                // ASP.NET_SessionId means the browser held an earlier session that the server no
                // longer has.
                if (filterContext.HttpContext.Session.IsNewSession)
                {
                    var sessionCookie = filterContext.HttpContext.Request.Headers["Cookie"];
                    if ((null != sessionCookie) && (sessionCookie.IndexOf("ASP.NET_SessionId") >= 0))
                    {
                        // Ajax callers get a bare 403 status instead of a redirect.
                        if (filterContext.HttpContext.Request.IsAjaxRequest())
                        {
                            filterContext.HttpContext.Response.Clear();
                            filterContext.HttpContext.Response.StatusCode = 403;
                            filterContext.Result = new HttpStatusCodeResult(403);
                            return;
                        }
                        else
                        {
                            //redirect to error page
                            filterContext.Result = RedirectToAction("ErrorMessageIndex", "Login"); 
                            return;
                        }
                    }
                }
            }
            // Reached only when no result was set above, so the action runs as usual.
            base.OnActionExecuting(filterContext);
        }

        protected dynamic IntervalView
        {
            get
            {
                var viewbag = ViewBag;
                // Falls back to a plain object when ViewBag is null.
                return (viewbag == null) ? new Object() : viewbag;
            }
        }

        protected override void OnException(ExceptionContext filterContext)
        {
            if (filterContext.ExceptionHandled)
            {
                return;
            }
            string actionName = filterContext.RouteData.Values["action"].ToString();
            string controllerName = filterContext.RouteData.Values["controller"].ToString();

            Type controllerType = filterContext.Controller.GetType();
            // Matches the action by method name or by an ActionName alias, ignoring case; the
            // first method GetMethods returns that matches is used.
            var method = controllerType.GetMethods().FirstOrDefault(methodInfo => string.Equals(methodInfo.Name, actionName, StringComparison.OrdinalIgnoreCase)
                || methodInfo.GetCustomAttributes(typeof(ActionNameAttribute), true).Cast<ActionNameAttribute>().Any(alias => string.Equals(alias.Name, actionName, StringComparison.OrdinalIgnoreCase)));
            Type returnType = method.ReturnType;

            if (filterContext.Exception != null)
            {
                string message = string.Format("BaseController OnException: Message: {0}", filterContext.Exception.Message);
                Logger.Error(message, filterContext.Exception);
                // JsonResult actions get the exception message as JSON data, other ActionResult
                // types get the shared Error view, and any other return type leaves Result unset
                // while the exception is still marked handled.
                if (returnType.Equals(typeof(JsonResult)))
                {
                    filterContext.Result = new JsonResult() { Data = "An error occured in " + actionName + " : " + filterContext.Exception.Message };
                }

                else if (returnType.Equals(typeof(ActionResult)) || returnType.IsSubclassOf(typeof(ActionResult)))
                {
                    //show custom error
                    HandleErrorInfo model = new HandleErrorInfo(filterContext.Exception, controllerName, actionName);
                    filterContext.Result = new ViewResult
                    {
                        ViewName = "~/Views/Shared/Error.cshtml",
                        ViewData = new ViewDataDictionary<HandleErrorInfo>(model),   //passing an instance of the HandleErrorInfo class to your View
                        TempData = filterContext.Controller.TempData

                    };
                }
                //set ExceptionHandled to true so that this doesn’t trigger the other filter (redirect) that has less priority
                filterContext.ExceptionHandled = true;
            }

        }

    }
}
