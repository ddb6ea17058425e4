using System;
using System.Collections.Specialized;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using RequisitionsManagement;
using TestSupport;
using Xunit;

namespace Screens.Requisitions.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names, with the program's start chain; each
    /// test makes its own rows.
    /// </summary>
    public class Site : IDisposable
    {
        public const int Port = 14353;

        public Site()
        {
            // Mono's ASP.NET host: the settings come from the application's web.config (App.config).
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            DependancyContainer.Initialise();
            Server = SqlServerStandIn.OnPort(Port);
            Server.Execute("INSERT INTO [dbo].[MC40000] ([FUNLCURR]) VALUES ('GBP')");
            // The items table that eDM_sp_GetDefaultDecimalPlaces reads (the procedure stand-ins' own tables).
            Server.Execute("IF OBJECT_ID('IV00101') IS NULL CREATE TABLE [dbo].[IV00101] ([ITEMNMBR] char(31) NOT NULL, [DECPLQTY] smallint NOT NULL)");
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>A user of the program with company @company as default.</summary>
        public void AddUser(string user, string company)
        {
            Server.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES (@p0, @p0, 'user@example.com', @p1, 0)", user, company);
            Server.Execute("INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) VALUES (1, @p0, @p0)", company);
        }

        /// <summary>A property of a JSON action's anonymous reply.</summary>
        public static object Field(JsonResult json, string name)
        {
            return json.Data.GetType().GetProperty(name).GetValue(json.Data);
        }

        /// <summary>The first value of a query whose one parameter @id is @id.</summary>
        public object Scalar(string sql, string id)
        {
            using (var db = new System.Data.SqlClient.SqlConnection(Server.ConnectionString))
            {
                db.Open();
                var cmd = new System.Data.SqlClient.SqlCommand(sql, db);
                cmd.Parameters.AddWithValue("@id", id);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The controller as MVC's controller factory gets it from the program's resolver, on a
        /// request of the browser's session with the given form and cookies.
        /// </summary>
        public static T Controller<T>(Browser browser, NameValueCollection form = null, params HttpCookie[] cookies) where T : Controller
        {
            var http = new HttpContext(new HttpRequest("", "http://127.0.0.1/", ""), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", browser.Session,
                new HttpStaticObjectsCollection(), 20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = http;
            foreach (var cookie in cookies)
                http.Request.Cookies.Add(cookie);

            var controller = (T)DependencyResolver.Current.GetService(typeof(T));
            controller.ControllerContext = new ControllerContext(new Context(http, form ?? new NameValueCollection()), new RouteData(), controller);
            return controller;
        }

        /// <summary>The request with a posted form (a hand-made HttpRequest has none).</summary>
        private class Context : HttpContextWrapper
        {
            private readonly HttpRequestBase request;

            public Context(HttpContext http, NameValueCollection form) : base(http)
            {
                request = new Request(http.Request, form);
            }

            public override HttpRequestBase Request { get { return request; } }
        }

        private class Request : System.Web.HttpRequestWrapper
        {
            private readonly NameValueCollection form;

            public Request(HttpRequest request, NameValueCollection form) : base(request)
            {
                this.form = form;
            }

            public override NameValueCollection Form { get { return form; } }

            public override NameValueCollection Params { get { return form; } }

            public override Stream InputStream
            {
                get
                {
                    var body = string.Join("&", Array.ConvertAll(form.AllKeys, k => k + "=" + HttpUtility.UrlEncode(form[k])));
                    return new MemoryStream(System.Text.Encoding.UTF8.GetBytes(body));
                }
            }
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>One browser: its session lives across requests.</summary>
    public class Browser
    {
        public readonly SessionStateItemCollection Session = new SessionStateItemCollection();
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
