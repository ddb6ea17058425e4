using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using RequisitionsManagement;
using RequisitionsManagement.Models.DAL;
using TestSupport;
using Xunit;

namespace Web.Login.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names (LoginProcess and the units of work read
    /// DYNAMICSConnectionString as the program does), with the set-up rows that signing in reads:
    /// passwords expire after 90 days, no Windows authentication, every module on, start screen Home.
    /// Each test makes its own users.
    /// </summary>
    public class LoginSite : IDisposable
    {
        public const int Port = 14342;

        public LoginSite()
        {
            // What Mono's ASP.NET host gives the application's domain: once System.Web is in use,
            // the settings come from the application's web.config (this project's App.config,
            // copied as web.config), as in the program.
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            // The program's start chain (Application_Start): the container becomes MVC's resolver.
            DependancyContainer.Initialise();
            Server = SqlServerStandIn.OnPort(Port);
            Server.Execute("INSERT INTO [dbo].[eDM00201] ([UNIQKEY], [eDM_Enable_Add_Account], [eDM_Force_Resubmit], [eDM_Show_Admin_in_Web], [eDM_Force_Password], [eDM_Password_Time], [eDM_Enable_Rules], [eDM_Enable_Rule_Rebuild], [eDM_Holiday_Option], [eDM_Windows_Auth], [eDM_Target_Approval_1], [eDM_Target_Approval_2], [eDM_Target_Approval_3], [eDM_Target_Approval_4], [eDM_Target_Approval_5]) " +
                "VALUES ('1', 0, 0, 1, 0, 90, 0, 0, 0, 0, 0, 0, 0, 0, 0)");
            Server.Execute("INSERT INTO [dbo].[eDM0005] ([UNIQKEY], [eDM_Server_Location], [USERID], [eDM_Web_Site_Location], [eDM_Default_User], [eDM_Main_Web_Location], [IRDOCStructure], [eDM_Force_Approval_RG], [eDM_Summarize_Accruals_R], [eDM_Ignore_Scanned_RG], [eDM_Image_Type]) " +
                "VALUES ('1', '127.0.0.1', 'ADMIN', '', 'ADMIN', '', 0, 0, 0, 0, 0)");
            Server.Execute("INSERT INTO [dbo].[eDME0007] ([UNIQKEY], [eDM_Admin_Final_Approval], [eDM_Line_Level_Rejection], [eDM_Import_Expenses_Into]) VALUES ('1', 1, 0, 0)");
            Server.Execute("INSERT INTO [dbo].[eDM00054] ([eDMOption], [eDMInvoiceOption], [eDMExpenseOption], [eDMSalesOption], [eDMMarketPlaceOption], [eDMTimesheetOption], [eDMSalesMapping], [eDM_Show_Receipts], [eDM_Cancel_PO], [eDM_Cancel_Incomplete], [eDM_Cancel_Incomplete_Op], [eDM_Pick_Approver], [eDM_Site_Restriction]) " +
                "VALUES (1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0)");
            Server.Execute("INSERT INTO [dbo].[eDMFormOptions] ([ID], [NAME]) VALUES (2, 'Home')");
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>
        /// A user of the program whose password was set @passwordAge days ago, in company TWO, with
        /// the start screen Home and every module.
        /// </summary>
        public void AddUser(string user, string password, int passwordAge = 1, string windowsAccount = "")
        {
            // eDM_Password is Binary(102): the encoded password, then zeros, as SQL Server pads it.
            var stored = new byte[102];
            var encoded = Encoding.ASCII.GetBytes(LoginProcess.Encript(password));
            Array.Copy(encoded, stored, encoded.Length);
            Server.Execute("INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password]) " +
                "VALUES (@p0, 'user@example.com', 'TWO', @p1, @p2, @p3, 0)", user, stored, windowsAccount, DateTime.Now.AddDays(-passwordAge));
            Server.Execute("INSERT INTO [dbo].[eDM40005] ([USERID], [INTERID], [eDM_Screen_Option]) VALUES (@p0, 'TWO', 2)", user);
            for (int module = 1; module <= 4; module++)
                Server.Execute("INSERT INTO [dbo].[eDM60210] ([USERID], [MODULEID]) VALUES (@p0, @p1)", user, module);
        }

        /// <summary>
        /// The controller as MVC's controller factory gets it from the program's resolver, on a
        /// request of the browser's session (HttpContext.Current too: the program's HTTP wrappers
        /// read it), after the program's request-state handler.
        /// </summary>
        public static T Controller<T>(Browser browser, string query = "", System.Security.Principal.IIdentity identity = null) where T : Controller
        {
            var http = new HttpContext(new HttpRequest("", "http://127.0.0.1/", query), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", browser.Session,
                new HttpStaticObjectsCollection(), 20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
            if (identity != null)
                http.User = new System.Security.Principal.GenericPrincipal(identity, new string[0]);
            HttpContext.Current = http;
            new Application().AcquireRequestState();

            var controller = (T)DependencyResolver.Current.GetService(typeof(T));
            controller.ControllerContext = new ControllerContext(new HttpContextWrapper(http), new RouteData(), controller);
            return controller;
        }

        /// <summary>
        /// The login form as MVC binds and validates it, into the controller's ModelState.
        /// </summary>
        public static RequisitionsManagement.Controllers.LoginModel Form(Controller controller, string user, string password)
        {
            var form = new FormCollection { { "Username", user }, { "Password", password } };
            var binding = new ModelBindingContext
            {
                ModelMetadata = ModelMetadataProviders.Current.GetMetadataForType(null, typeof(RequisitionsManagement.Controllers.LoginModel)),
                ModelState = controller.ViewData.ModelState,
                ValueProvider = form.ToValueProvider()
            };
            return (RequisitionsManagement.Controllers.LoginModel)ModelBinders.Binders.DefaultBinder.BindModel(controller.ControllerContext, binding);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>The program's application: its handler that runs each request in the session's culture.</summary>
    public class Application : MvcApplication
    {
        public void AcquireRequestState()
        {
            Application_AcquireRequestState(this, EventArgs.Empty);
        }
    }

    /// <summary>One browser: its session lives across requests.</summary>
    public class Browser
    {
        public readonly SessionStateItemCollection Session = new SessionStateItemCollection();
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<LoginSite>
    {
    }
}
