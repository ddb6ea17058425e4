using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Configuration;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using RequisitionsManagement;
using SmtpStandIn;
using TestSupport;
using Xunit;

namespace Screens.Invoices.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names, with the tables of the procedure
    /// stand-ins, and the SMTP stand-in on App.config's mail port; controllers as the program's
    /// container builds them, on a session of a signed-in user.
    /// </summary>
    public class InvoiceSite : IDisposable
    {
        public const int Port = 14356;

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "screens-inv-" + Guid.NewGuid().ToString("N"));
        private readonly SmtpServer _smtp;

        public InvoiceSite()
        {
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            DependancyContainer.Initialise();
            Server = SqlServerStandIn.OnPort(Port);
            _smtp = new SmtpServer(((SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp")).Network.Port, _folder);
            _smtp.Start();
        }

        /// <summary>The messages the SMTP stand-in has accepted.</summary>
        public string[] Mails()
        {
            return Directory.GetFiles(_folder).Select(File.ReadAllText).ToArray();
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>The controller on a request of the user's session (HttpContext.Current too), with the form or query given.</summary>
        public static T Controller<T>(string user, string form = "") where T : Controller
        {
            var session = new SessionStateItemCollection();
            session["user"] = user;
            // Read by the grids' field settings; the sign-in sets it from Web.config, which these controllers skip
            session["showLang"] = "false";
            var request = new HttpRequest("", "http://127.0.0.1/", form);
            var http = new HttpContext(request, new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", session,
                new HttpStaticObjectsCollection(), 20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = http;

            var controller = (T)DependencyResolver.Current.GetService(typeof(T));
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(http), new RouteData(), controller);
            controller.Url = new UrlHelper(controller.ControllerContext.RequestContext, new RouteCollection());
            return controller;
        }

        /// <summary>A property of a JSON result's anonymous data.</summary>
        public static object Json(ActionResult result, string name)
        {
            var data = Assert.IsType<JsonResult>(result).Data;
            return data.GetType().GetProperty(name).GetValue(data, null);
        }

        public void Dispose()
        {
            _smtp.Stop();
            Server.Dispose();
            Directory.Delete(_folder, true);
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<InvoiceSite>
    {
    }
}
