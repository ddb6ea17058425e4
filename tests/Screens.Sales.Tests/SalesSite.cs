using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using RequisitionsManagement;
using TestSupport;
using Xunit;

namespace Screens.Sales.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names, the program's container as
    /// Application_Start sets it up, and the rows every sales screen reads: company TWO, the
    /// approval statuses and the sales types. Each test makes its own users and sales.
    /// </summary>
    public class SalesSite : IDisposable
    {
        public const int Port = 14355;

        public SalesSite()
        {
            // As Mono's ASP.NET host: the settings come from this project's App.config, copied as web.config.
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            DependancyContainer.Initialise();
            Server = SqlServerStandIn.OnPort(Port);
            Server.Execute("INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) VALUES (2, 'Two Ltd', 'TWO')");
            string[] statuses = { "New", "Saved", "Submitted", "In process", "Processed", "Approved", "On hold", "Waiting" };
            for (int i = 0; i < statuses.Length; i++)
                Server.Execute("INSERT INTO [dbo].[eDMRequisitionApprovalsStatuses] ([RequisitionApprovalStatusID], [RequisitionApprovalStatusName]) VALUES (@p0, @p1)", i, statuses[i]);
            Server.Execute("INSERT INTO [dbo].[eDMSalesTypes] ([SalesTypeID], [SalesTypeName]) VALUES (1, 'Order')");
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>A sale of @user in company TWO, order type, with the given status.</summary>
        public void AddSale(string id, string user, int status, decimal amount = 100)
        {
            Server.Execute("INSERT INTO [dbo].[eDM10300] ([eDM_Sales_ID], [DOCTYPE], [CUSTNMBR], [CURNCYID], [CSTPONBR], [DOCDATE], [DUEDATE], [GLPOSTDT], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) " +
                "VALUES (@p0, 1, 'CUST1', 'GBP', 'PO1', '2024-03-01', '2024-03-31', '2024-03-01', @p1, @p1, @p2, 'TWO', @p3)", id, amount, status, user);
        }

        /// <summary>An approval row of @approver on the sale (step 1), with its hold value.</summary>
        public void AddApproval(string id, string approver, string requestor, int hold, int status = 1, bool approved = false, int step = 1, bool visible = true)
        {
            Server.Execute("INSERT INTO [dbo].[eDM10302] ([eDM_Sales_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) " +
                "VALUES (@p0, @p6, @p6, @p1, 'L1', @p2, @p3, '2024-03-01', '1900-01-01', @p6, @p4, 100, 'TWO', @p5, 0, 0, @p7)", id, approver, hold, status, requestor, approved, step, visible);
        }

        public object Scalar(string sql, params object[] values)
        {
            using (var c = new System.Data.SqlClient.SqlConnection(Server.ConnectionString))
            {
                c.Open();
                var cmd = new System.Data.SqlClient.SqlCommand(sql, c);
                for (int i = 0; i < values.Length; i++)
                    cmd.Parameters.AddWithValue("@p" + i, values[i]);
                return cmd.ExecuteScalar();
            }
        }

        /// <summary>
        /// The controller as MVC's controller factory gets it from the program's resolver, on a
        /// request (with @form as its parameters) of @user's session.
        /// </summary>
        public static T Controller<T>(string user, string form = "") where T : Controller
        {
            var session = new SessionStateItemCollection();
            session["user"] = user;
            session["orginalUser"] = user;
            session["ProxLoginOp"] = 0;
            session["showLang"] = "false";
            var http = new HttpContext(new HttpRequest("", "http://127.0.0.1/", form), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", session,
                new HttpStaticObjectsCollection(), 20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            HttpContext.Current = http;

            var controller = (T)DependencyResolver.Current.GetService(typeof(T));
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(http), new RouteData(), controller);
            return controller;
        }

        /// <summary>A property of a JSON action's anonymous answer.</summary>
        public static object Json(ActionResult result, string name)
        {
            var data = ((JsonResult)result).Data;
            return data.GetType().GetProperty(name).GetValue(data);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    [CollectionDefinition("sales")]
    public class SalesCollection : ICollectionFixture<SalesSite>
    {
    }
}
