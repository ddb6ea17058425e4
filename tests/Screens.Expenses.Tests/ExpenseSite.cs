/*
 * Prepares the shared environment for the expense screen tests. The constructor sets up the app
 * domain as a hosted web application, initialises the program's dependency container, opens
 * SqlServerStandIn on Port and seeds the set-up rows and eight expense statuses. AddExpense and
 * AddApproval insert each test's own rows through Server.Execute with positional @p parameters,
 * and Scalar reads a value back. Controller<T> resolves a controller and attaches a fresh request
 * and session for the user, and Get reads properties of JSON result data by reflection.
 * SiteCollection makes xUnit share one instance across the "site" collection and dispose it after
 * the last test.
 */
using System;
using System.IO;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using RequisitionsManagement;
using TestSupport;
using Xunit;

namespace Screens.Expenses.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names, with the expense statuses, a company,
    /// a document type and the expense set-up (final approval by the administrator ADMIN).
    /// Each test makes its own expenses.
    /// </summary>
    public class ExpenseSite : IDisposable
    {
        /// <summary>
        /// The port handed to SqlServerStandIn.OnPort; nothing in the fixture changes it.
        /// </summary>
        public const int Port = 14354;

        public ExpenseSite()
        {
            // As Mono's ASP.NET host: settings from the application's web.config (App.config).
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            // The container is initialised once per fixture, before any test can resolve a
            // controller through Controller<T>.
            DependancyContainer.Initialise();
            Server = SqlServerStandIn.OnPort(Port);
            Server.Execute("INSERT INTO [dbo].[eDM0005] ([UNIQKEY], [eDM_Server_Location], [USERID], [eDM_Web_Site_Location], [eDM_Default_User], [eDM_Main_Web_Location], [IRDOCStructure], [eDM_Force_Approval_RG], [eDM_Summarize_Accruals_R], [eDM_Ignore_Scanned_RG], [eDM_Image_Type]) " +
                "VALUES ('1', '127.0.0.1', 'ADMIN', '', 'ADMIN', '', 0, 0, 0, 0, 0)");
            Server.Execute("INSERT INTO [dbo].[eDME0007] ([UNIQKEY], [eDM_Admin_Final_Approval], [eDM_Line_Level_Rejection], [eDM_Import_Expenses_Into]) VALUES ('1', 0, 0, 0)");
            Server.Execute("INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) VALUES (1, 'Two Ltd', 'TWO')");
            Server.Execute("INSERT INTO [dbo].[eDMRequisitionTypes] ([RequisitionTypeID], [RequisitionTypeName]) VALUES (1, 'Standard')");
            // Each status's id is its array index, so "Saved" is 0 and "On hold" is 6, and the
            // status 3 that expense tests pass to AddExpense is "In approval".
            string[] statuses = { "Saved", "Submitted", "Ready for ERP", "In approval", "Processed", "Approved", "On hold", "Awaiting" };
            for (int i = 0; i < statuses.Length; i++)
                Server.Execute("INSERT INTO [dbo].[eDMExpenseApprovalsStatuses] ([ExpenseApprovalStatusID], [ExpenseApprovalStatusName]) VALUES (@p0, @p1)", i, statuses[i]);
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>An expense of @user in company TWO, 100 plus 20 tax, in @status.</summary>
        public void AddExpense(string id, string user, int status)
        {
            // Every expense gets the same document type, amounts, currency and company, so only
            // id, status and user vary; ids must differ between tests because all of them share
            // this database.
            Server.Execute("INSERT INTO [dbo].[eDM10600] ([eDM_Expense_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID], [TaxAmount], [OriginatingTaxAmount]) " +
                "VALUES (@p0, 1, '2024-03-01', 100, 100, 'GBP', @p1, 'TWO', @p2, 20, 20)", id, status, user);
        }

        /// <summary>An approval row of @approver on the expense, held (6) or waiting (1).</summary>
        public void AddApproval(string id, string approver, int hold)
        {
            // The row goes on list L1 at list order 1, and @p2 carries the hold value.
            Server.Execute("INSERT INTO [dbo].[eDM10602] ([eDM_Expense_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) " +
                "VALUES (@p0, 1, 1, @p1, 'L1', @p2, 1, '2024-03-01', '1900-01-01', 1, 'X', 120, 'TWO', 0, 0, 0, 0)", id, approver, hold);
        }

        public object Scalar(string sql, params object[] values)
        {
            // Each call opens and disposes its own connection on Server.ConnectionString;
            // ExecuteScalar returns the first column of the first row, or null when there are no
            // rows.
            using (var connection = new System.Data.SqlClient.SqlConnection(Server.ConnectionString))
            using (var command = new System.Data.SqlClient.SqlCommand(sql, connection))
            {
                // Values bind by position as @p0, @p1 and so on, which is the same naming the SQL
                // passed to Server.Execute uses.
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("@p" + i, values[i]);
                connection.Open();
                return command.ExecuteScalar();
            }
        }

        /// <summary>
        /// The controller as MVC's controller factory gets it from the program's resolver, on a
        /// request of a session logged in as @user, with the posted form @form.
        /// </summary>
        public static T Controller<T>(string user, string form = "") where T : Controller
        {
            // A new session is built on every call, so nothing one controller stores in session
            // reaches the next; state carries across calls only through other storage such as the
            // database.
            var session = new SessionStateItemCollection();
            session["user"] = user;
            session["orginalUser"] = user;
            session["ProxLoginOp"] = 0;
            session["PickApprover"] = "0";
            session["showLang"] = "false";
            // The third argument of HttpRequest is its query string, so the form values reach the
            // controller as query-string parameters.
            var http = new HttpContext(new HttpRequest("", "http://127.0.0.1/", form), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", session,
                new HttpStaticObjectsCollection(), 20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            // Each call replaces HttpContext.Current, so code that reads the static context sees
            // the request of the most recently created controller.
            HttpContext.Current = http;
            var controller = (T)DependencyResolver.Current.GetService(typeof(T));
            // The context is attached after resolution, so the controller's Request and Session
            // come from http, with empty route data.
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(http), new RouteData(), controller);
            return controller;
        }

        /// <summary>
        /// GetProperty returns null for an unknown name, so a misspelt name ends in a
        /// NullReferenceException.
        /// </summary>
        public static object Get(object data, string name)
        {
            return data.GetType().GetProperty(name).GetValue(data);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// xUnit creates one ExpenseSite for every test class in the "site" collection and disposes it
    /// after the last of them runs.
    /// </summary>
    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<ExpenseSite>
    {
    }
}
