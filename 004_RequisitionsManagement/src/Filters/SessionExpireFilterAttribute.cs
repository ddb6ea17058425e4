using System.Web.Mvc;
using System.Web.Routing;

namespace RequisitionsManagement.Filters
{
    /// <summary>
    /// Guards an action that reads the signed-in user from Session["user"]: when the session has
    /// expired (no user in it), the request goes to the login's timeout page instead.
    /// </summary>
    public class SessionExpireFilterAttribute : ActionFilterAttribute
    {
        public override void OnActionExecuting(ActionExecutingContext filterContext)
        {
            var session = filterContext.HttpContext.Session;
            if (session == null || session["user"] == null)
            {
                filterContext.Result = new RedirectToRouteResult(new RouteValueDictionary
                {
                    { "controller", "Login" },
                    { "action", "ErrorMessageIndex" }
                });
                return;
            }
            base.OnActionExecuting(filterContext);
        }
    }
}
