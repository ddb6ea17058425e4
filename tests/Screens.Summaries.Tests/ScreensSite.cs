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

namespace Screens.Summaries.Tests
{
    /// <summary>
    /// The program as Application_Start joins it, with the SQL Server stand-in and the SMTP stand-in
    /// on the ports App.config names, and the set-up rows the summary screens read: SADMIN is the
    /// administrator (eDM0005), expenses need the administrator's final approval (eDME0007 0), the
    /// approval and requisition e-mails go through the SMTP stand-in. Each test makes its own users
    /// and documents.
    /// </summary>
    public class ScreensSite : IDisposable
    {
        public const int Port = 14351;

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "screens-s1-" + Guid.NewGuid().ToString("N"));
        private readonly SmtpServer _smtp;

        public ScreensSite()
        {
            // What Mono's ASP.NET host gives the application's domain (see Web.Login.Tests).
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".:!MonoAspNetHostedApp!:.", "yes");
            DependancyContainer.Initialise();
            Server = SqlServerStandIn.OnPort(Port);
            SmtpPort = ((SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp")).Network.Port;
            _smtp = new SmtpServer(SmtpPort, _folder);
            _smtp.Start();
            Server.Execute("INSERT INTO [dbo].[eDM00201] ([UNIQKEY], [eDM_Enable_Add_Account], [eDM_Force_Resubmit], [eDM_Show_Admin_in_Web], [eDM_Force_Password], [eDM_Password_Time], [eDM_Enable_Rules], [eDM_Enable_Rule_Rebuild], [eDM_Holiday_Option], [eDM_Windows_Auth], [eDM_Target_Approval_1], [eDM_Target_Approval_2], [eDM_Target_Approval_3], [eDM_Target_Approval_4], [eDM_Target_Approval_5]) " +
                "VALUES ('1', 0, 0, 1, 0, 90, 0, 0, 0, 0, 0, 0, 0, 0, 0)");
            Server.Execute("INSERT INTO [dbo].[eDM0005] ([UNIQKEY], [eDM_Server_Location], [USERID], [eDM_Web_Site_Location], [eDM_Default_User], [eDM_Main_Web_Location], [IRDOCStructure], [eDM_Force_Approval_RG], [eDM_Summarize_Accruals_R], [eDM_Ignore_Scanned_RG], [eDM_Image_Type]) " +
                "VALUES ('1', '127.0.0.1', 'SADMIN', '', 'SADMIN', '', 0, 0, 0, 0, 0)");
            Server.Execute("INSERT INTO [dbo].[eDME0007] ([UNIQKEY], [eDM_Admin_Final_Approval], [eDM_Line_Level_Rejection], [eDM_Import_Expenses_Into]) VALUES ('1', 0, 0, 0)");
            Server.Execute("INSERT INTO [dbo].[eDM00054] ([eDMOption], [eDMInvoiceOption], [eDMExpenseOption], [eDMSalesOption], [eDMMarketPlaceOption], [eDMTimesheetOption], [eDMSalesMapping], [eDM_Show_Receipts], [eDM_Cancel_PO], [eDM_Cancel_Incomplete], [eDM_Cancel_Incomplete_Op], [eDM_Pick_Approver], [eDM_Site_Restriction]) " +
                "VALUES (1, 1, 1, 1, 0, 0, 0, 0, 0, 0, 0, 0, 0)");
            Server.Execute("INSERT INTO [dbo].[eDM40002] ([INTERID], [CURNCYID], [CRNCYSYM]) VALUES ('TWO', 'GBP', '£')");
            foreach (int type in new[] { 1, 4 })
                Server.Execute("INSERT INTO [dbo].[EmailSetup] ([DOCTYPE], [EmailSubject], [EmailBody], [eDM_Email_Type], [eDM_Email_Prefix], [eDM_Mail_Server], " +
                               "[eDM_Mail_Port], [eDM_Mail_Domain], [eDM_Mail_Footer], [eDM_USERNAME], [PASSWORD], [eDM_Use_Def_Cred]) " +
                               "VALUES (@p0, @p1, 'Please approve', 'Direct', 'http://', '127.0.0.1', @p2, '', 'admin@example.com', '', '', 1)",
                               type, "Subject" + type, SmtpPort);
        }

        public SqlServerStandIn Server { get; private set; }

        public int SmtpPort { get; private set; }

        /// <summary>A user of the program in company TWO.</summary>
        public void AddUser(string user)
        {
            Server.Execute("INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password]) " +
                "VALUES (@p0, 'user@example.com', 'TWO', CONVERT(binary(102), '00'), '', GETDATE(), 0)", user);
        }

        /// <summary>
        /// A browser whose user has logged in: the session entries the log-in leaves (every module on).
        /// </summary>
        public static Browser LoggedIn(string user)
        {
            var browser = new Browser();
            browser.Session["user"] = user;
            browser.Session["orginalUser"] = user;
            foreach (var module in new[] { "Requisitioning", "Invoicing", "Expenses", "Sales" })
                browser.Session[module] = 1;
            browser.Session["MarketPlaceShow"] = 0;
            return browser;
        }

        /// <summary>
        /// The controller as MVC's controller factory gets it from the program's resolver, on a
        /// request of the browser's session (see Web.Login.Tests).
        /// </summary>
        public static T Controller<T>(Browser browser, string query = "") where T : Controller
        {
            var http = new HttpContext(new HttpRequest("", "http://127.0.0.1/", query), new HttpResponse(new StringWriter()));
            SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", browser.Session,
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

        /// <summary>The messages the SMTP stand-in accepted since the last call.</summary>
        public string[] TakeMessages()
        {
            var files = Directory.GetFiles(_folder).OrderBy(f => f).ToArray();
            var messages = files.Select(File.ReadAllText).ToArray();
            foreach (var file in files)
                File.Delete(file);
            return messages;
        }

        public void Dispose()
        {
            _smtp.Stop();
            Server.Dispose();
            Directory.Delete(_folder, true);
        }
    }

    /// <summary>One browser: its session lives across requests.</summary>
    public class Browser
    {
        public readonly SessionStateItemCollection Session = new SessionStateItemCollection();
    }

    [CollectionDefinition("site")]
    public class SiteCollection : ICollectionFixture<ScreensSite>
    {
    }
}
