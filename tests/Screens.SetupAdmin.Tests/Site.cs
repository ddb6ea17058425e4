using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using RequisitionsManagement;
using TestSupport;
using Xunit;

namespace Screens.SetupAdmin.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names, with the procedures' own tables (the helper loads them), the
    /// program's start chain (the container as MVC's resolver) and a user ADM of company DEMO.
    /// </summary>
    public class Site : IDisposable
    {
        public const int Port = 14352;

        public Site()
        {
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            DependancyContainer.Initialise();
            Server = SqlServerStandIn.OnPort(Port);
            Server.Execute("INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) VALUES (1, 'Demo Company', 'DEMO')");
            Server.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES ('ADM', 'Admin', 'adm@localhost', 'DEMO', 0)");
            Server.Execute("INSERT INTO [dbo].[eDMUserCompanies] ([CMPANYID], [CMPNYNAM], [INTERID], [USERID]) VALUES (1, 'Demo Company', 'DEMO', 'ADM')");
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>A row of the table with 0 or '' in each column that takes no NULL, then the given values.</summary>
        public void InsertRow(string table, IDictionary<string, object> values)
        {
            var columns = new List<string>();
            using (var conn = new SqlConnection(Server.ConnectionString))
            using (var cmd = new SqlCommand("SELECT * FROM [dbo].[" + table + "] WHERE 1 = 0", conn))
            {
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    var schema = reader.GetSchemaTable();
                    foreach (System.Data.DataRow row in schema.Rows)
                        if (!(bool)row["IsAutoIncrement"]) columns.Add((string)row["ColumnName"]);
                }
            }
            var args = columns.Select(c => values.ContainsKey(c) ? values[c] : (object)0).ToArray();
            Server.Execute("INSERT INTO [dbo].[" + table + "] (" + string.Join(", ", columns.Select(c => "[" + c + "]")) + ") VALUES (" +
                string.Join(", ", columns.Select((c, i) => "@p" + i)) + ")", args);
        }

        public object Scalar(string sql)
        {
            using (var conn = new SqlConnection(Server.ConnectionString))
            using (var cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The controller as MVC's controller factory gets it from the program's resolver, on a
        /// request with the given query (what the pages post) in a session of user ADM.
        /// </summary>
        public static T Controller<T>(string query = "", SessionStateItemCollection session = null) where T : Controller
        {
            var http = new HttpContext(new HttpRequest("", "http://127.0.0.1/", query), new HttpResponse(new StringWriter()));
            if (session == null)
            {
                session = new SessionStateItemCollection();
                session["user"] = "ADM";
                session["orginalUser"] = "ADM";
                session["ProxLoginOp"] = 0;
            }
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", session,
                new HttpStaticObjectsCollection(), 20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = http;
            var controller = (T)DependencyResolver.Current.GetService(typeof(T));
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(http), new RouteData(), controller);
            return controller;
        }

        /// <summary>A JSON result's data member, by name.</summary>
        public static object Json(ActionResult result, string member)
        {
            var data = ((JsonResult)result).Data;
            return data.GetType().GetProperty(member).GetValue(data, null);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<Site>
    {
    }
}
