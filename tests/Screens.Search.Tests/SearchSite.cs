using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using RequisitionsManagement;
using TestSupport;
using Xunit;

namespace Screens.Search.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names, and the controllers as the program's
    /// container builds them, on a request of a signed-in user's session. Each test makes its own rows.
    /// </summary>
    public class SearchSite : IDisposable
    {
        public const int Port = 14357;

        public SearchSite()
        {
            // What Mono's ASP.NET host gives the application's domain: the settings come from the
            // application's web.config (this project's App.config, copied as web.config).
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            DependancyContainer.Initialise();
            Server = SqlServerStandIn.OnPort(Port);
            Server.Execute("INSERT INTO [dbo].[MC40000] ([FUNLCURR]) VALUES ('GBP')");
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>
        /// The controller from the program's resolver, on a request with the query (Request.Params
        /// reads it as the form) of a session signed in as the user.
        /// </summary>
        public static T Controller<T>(string user, string query = "") where T : Controller
        {
            // A request of the application at "/" (Url.Content and Server.MapPath read its root).
            var request = new System.Web.Hosting.SimpleWorkerRequest("/", AppDomain.CurrentDomain.BaseDirectory, "", query, new StringWriter());
            var session = new SessionStateItemCollection();
            session["user"] = user;
            session["orginalUser"] = user;
            session["ProxLoginOp"] = 0;
            var http = new HttpContext(request);
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", session,
                new HttpStaticObjectsCollection(), 20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = http;

            var controller = (T)DependencyResolver.Current.GetService(typeof(T));
            controller.ControllerContext = new ControllerContext(new RootedContext(http), new RouteData(), controller);
            controller.Url = new UrlHelper(controller.ControllerContext.RequestContext);
            return controller;
        }

        /// <summary>A property of an anonymous object (the JSON actions' data).</summary>
        public static object Field(object data, string name)
        {
            return data.GetType().GetProperty(name).GetValue(data);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// The request's context with the host's path mapping: "~/..." and "/..." under the test's
    /// folder, the web root (Mono's own MapPath needs the ASP.NET host).
    /// </summary>
    public class RootedContext : HttpContextWrapper
    {
        public RootedContext(HttpContext http) : base(http)
        {
        }

        public override HttpServerUtilityBase Server
        {
            get { return new RootedServer(); }
        }

        private class RootedServer : HttpServerUtilityBase
        {
            public override string MapPath(string path)
            {
                return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path.TrimStart('~', '/'));
            }
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<SearchSite>
    {
    }
}
