using System;
using System.Globalization;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;

namespace RequisitionsManagement
{
    public class MvcApplication : System.Web.HttpApplication
    {
        // No global HandleErrorAttribute: with customErrors on it would answer an action's error
        // before BaseController.OnException, which logs it and answers a JSON action in JSON.

        public static void RegisterRoutes(RouteCollection routes)
        {
            routes.IgnoreRoute("{resource}.axd/{*pathInfo}");

            // The error log (ImageAdminController's link): admin/elmah, admin/elmah/detail?id=...,
            // admin/elmah/stylesheet; the log's own links pass the page as ?type=.
            routes.MapRoute(
                "Elmah",
                "admin/elmah/{type}",
                new { controller = "Elmah", action = "Index", type = UrlParameter.Optional }
            );

            routes.MapRoute(
                "Default",
                "{controller}/{action}/{id}",
                new { controller = "Login", action = "Index", id = UrlParameter.Optional }
            );
        }

        protected void Application_Start()
        {
            AreaRegistration.RegisterAllAreas();

            RegisterRoutes(RouteTable.Routes);

            DependancyContainer.Initialise();
        }

        // Each request runs in the culture Login/ChangeCulture put in the session; without one, in
        // Web.config's globalization (en-GB).
        protected void Application_AcquireRequestState(object sender, EventArgs e)
        {
            var session = HttpContext.Current.Session;
            var culture = session == null ? null : session["Culture"] as CultureInfo;
            if (culture != null)
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = culture;
            }
        }
    }
}
