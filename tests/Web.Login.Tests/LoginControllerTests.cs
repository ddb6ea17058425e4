/*
 * These tests drive logging in, the home page, choosing a language, changing a password and
 * logging out through the program's own controllers. Each controller comes from the container and
 * runs on a request that carries a Browser's session, so session values persist from one call to
 * the next as they would in a real browser. Every test seeds its own user into the database that
 * the shared LoginSite fixture provides. Tests that change the global set-up row or the thread's
 * culture put them back in a finally block, because the fixture outlives each test.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Security.Principal;
using System.Threading;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views.Login;
using TestSupport;
using Xunit;

namespace Web.Login.Tests
{
    /// <summary>
    /// Logging in, the home page and logging out through LoginController and HomeController as the
    /// container builds them, against the SQL Server stand-in.
    /// </summary>
    [Collection("site")]
    public class LoginControllerTests
    {
        /// <summary>
        /// The same fixture instance is shared by every test class in the "site" collection, so
        /// anything written through it stays for the tests that run later.
        /// </summary>
        private readonly LoginSite _site;
        private readonly SqlServerStandIn _db;

        public LoginControllerTests(LoginSite site)
        {
            _site = site;
            // Shortcut to the fixture's database, used for raw SQL set-up and for reading back
            // what the controllers wrote.
            _db = site.Server;
        }

        /// <summary>
        /// Each call builds a new LoginController on the given browser's session, so failed
        /// attempts and session values carry over between calls. The result is returned uncast so
        /// that callers can check for either a redirect or a view.
        /// </summary>
        private static ActionResult LogIn(Browser browser, string user, string password)
        {
            var login = LoginSite.Controller<LoginController>(browser);
            return login.Index(LoginSite.Form(login, user, password));
        }

        /// <summary>
        /// Reads the first error under the "CustomError" key. The test fails if the result is not a
        /// ViewResult or that entry has no error.
        /// </summary>
        private static string Message(ActionResult result)
        {
            var view = Assert.IsType<ViewResult>(result);
            return view.ViewData.ModelState["CustomError"].Errors[0].ErrorMessage;
        }

        [Fact]
        public void The_right_password_logs_in_the_user_in_any_case_to_the_home_page_which_counts_a_requisition_waiting_for_the_user()
        {
            _site.AddUser("HAnn", "Secret7");
            // A requisition made by another user, which the approval-list row below puts in front
            // of the new user.
            _db.Execute("INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID]) " +
                "VALUES ('HREQ-1', 1, '2024-03-01', 50, 50, 'GBP', 1, 'TWO', 'HBOB')");
            _db.Execute("INSERT INTO [dbo].[eDM10402] ([eDM_Requisition_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) " +
                "VALUES ('HREQ-1', 1, 1, 'HAnn', 'L1', 0, 1, '2024-03-01', '1900-01-01', 1, 'HBOB', 50, 'TWO', 0, 0, 0, 1)");
            var browser = new Browser();

            // The ID is typed in lower case while the stored ID is mixed case, so a successful
            // login shows that the user lookup ignores case.
            var result = (RedirectToRouteResult)LogIn(browser, "hann", "Secret7");
            var home = LoginSite.Controller<HomeController>(browser);
            var view = (ViewResult)home.Index();

            Assert.Equal("Home", result.RouteValues["controller"]);
            // The session keeps the ID as it is stored, not as it was typed.
            Assert.Equal("HAnn", browser.Session["user"]);
            Assert.Equal(1, view.ViewBag.QtyReqApp);
            Assert.Equal(1, browser.Session["toApp"]);
            // The expected value is the string "false", not a boolean.
            Assert.Equal("false", browser.Session["showLang"]);
        }

        [Fact]
        public void After_choosing_a_language_each_request_shows_and_reads_dates_in_it()
        {
            _site.AddUser("CAnn", "Secret7");
            var browser = new Browser();
            LogIn(browser, "CAnn", "Secret7");
            var login = LoginSite.Controller<LoginController>(browser);
            // LoginSite.Controller sets no UrlHelper, so one is built from the controller's own
            // request for ChangeCulture.
            login.Url = new UrlHelper(login.ControllerContext.RequestContext);
            login.ChangeCulture("de-DE", "/");
            // Each LoginSite.Controller call runs AcquireRequestState, which puts the session's
            // culture on the current thread, so the thread's cultures are saved here and restored
            // in the finally block.
            CultureInfo culture = CultureInfo.CurrentCulture, uiCulture = CultureInfo.CurrentUICulture;
            try
            {
                LoginSite.Controller<UserDefinedController>(browser, "slctSalnumber=CSAL-1&slctCompany=TWO&slctSaltype=1&uT1=&uT2=&uT3=&udT1=01/12/2026&udT2=" +
                    "&udf1=&udf2=&udf3=&udf4=&udf5=&cust=C1&custpo=&docdate=01.12.2026&sduedate=&curr=GBP").UpdateSalesUDFs();
                // The user-defined date is expected back formatted in de-DE, with dots, even
                // though it was sent with slashes.
                var read = ((JsonResult)LoginSite.Controller<UserDefinedController>(browser, "slctSalnumber=CSAL-1&scompany=TWO").GetSalesUDFs()).Data;

                Assert.Equal("01.12.2026", read.GetType().GetProperty("udT1").GetValue(read));
                // The stored date is read straight from the table on the same connection string,
                // without going through the controller.
                using (var db = new SalesDataModelDataContext(_db.ConnectionString))
                    Assert.Equal(new DateTime(2026, 12, 1), db.Sales.Single(s => s.eDM_Sales_ID == "CSAL-1").DOCDATE);
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
                Thread.CurrentThread.CurrentUICulture = uiCulture;
            }
        }

        [Fact]
        public void A_wrong_password_or_an_empty_user_name_gives_the_login_view_with_its_message()
        {
            _site.AddUser("WAnn", "Secret7");
            var browser = new Browser();

            // This password differs from the stored one only in the case of its first letter. Its
            // rejection shows that password comparison, unlike the user lookup, is case sensitive.
            var wrong = LogIn(browser, "WAnn", "secret7");
            var login = LoginSite.Controller<LoginController>(browser);
            // Form binds through MVC's default binder into login.ModelState, so the empty user
            // name is recorded under "Username" rather than under "CustomError".
            var empty = login.Index(LoginSite.Form(login, "", "Secret7"));

            Assert.Equal(LoginStrings.Invalid_username_or_password, Message(wrong));
            Assert.IsType<ViewResult>(empty);
            Assert.NotEmpty(login.ModelState["Username"].Errors);
            Assert.Null(browser.Session["user"]);
        }

        [Fact]
        public void Logging_out_clears_the_session_user()
        {
            _site.AddUser("OAnn", "Secret7");
            var browser = new Browser();
            LogIn(browser, "OAnn", "Secret7");

            // Calling Index with no arguments on a logged-in session clears both session keys
            // checked below.
            var result = LoginSite.Controller<LoginController>(browser).Index();

            Assert.IsType<ViewResult>(result);
            Assert.Null(browser.Session["user"]);
            Assert.Null(browser.Session["orginalUser"]);
        }

        [Fact]
        public void Three_failed_attempts_refuse_even_the_right_password()
        {
            _site.AddUser("TAnn", "Secret7");
            var browser = new Browser();
            // Three wrong passwords on the same browser are enough to reach the limit.
            for (int i = 0; i < 3; i++)
                LogIn(browser, "TAnn", "wrong");

            var result = LogIn(browser, "TAnn", "Secret7");

            Assert.Equal(LoginStrings.TooManyLogins, Message(result));
            Assert.Null(browser.Session["user"]);
        }

        [Fact]
        public void An_expired_password_must_be_changed_and_the_new_one_logs_in()
        {
            // A password 91 days old is one day past the 90-day limit that LoginSite puts in the
            // set-up row.
            _site.AddUser("EAnn", "Secret7", passwordAge: 91);
            var browser = new Browser();

            var expired = (RedirectToRouteResult)LogIn(browser, "EAnn", "Secret7");
            // This runs on the same browser, so NewPasswordProcess uses the session left by the
            // expired login. The passwords are sent in the query string.
            var change = LoginSite.Controller<LoginController>(browser, "oldPass=Secret7&newPass=Better8&newPass2=Better8");
            var changed = ((JsonResult)change.NewPasswordProcess()).Data;
            // A new Browser has an empty session, so this attempt depends only on what is stored
            // in the database.
            var old = LogIn(new Browser(), "EAnn", "Secret7");
            var again = (RedirectToRouteResult)LogIn(new Browser(), "EAnn", "Better8");

            Assert.Equal("NewPassword", expired.RouteValues["action"]);
            Assert.Equal(true, changed.GetType().GetProperty("ret").GetValue(changed));
            Assert.Equal(LoginStrings.Invalid_username_or_password, Message(old));
            Assert.Equal("Home", again.RouteValues["controller"]);
        }

        [Fact]
        public void With_Windows_authentication_the_login_page_logs_in_the_user_of_the_Windows_account()
        {
            // AddUser stores the Windows account in the eDM_Approver column, which is where the
            // login looks for the incoming identity.
            _site.AddUser("WinAnn", "Secret7", windowsAccount: "CORP\\ann");
            // This turns Windows authentication on for every user, because the set-up table holds
            // a single row.
            _db.Execute("UPDATE [dbo].[eDM00201] SET [eDM_Windows_Auth] = 1");
            try
            {
                var browser = new Browser();
                // The identity becomes HttpContext.User. The form is never posted, so logging in
                // depends only on matching the account.
                var known = LoginSite.Controller<LoginController>(browser, identity: new GenericIdentity("CORP\\ann")).Index();
                var unknown = LoginSite.Controller<LoginController>(new Browser(), identity: new GenericIdentity("CORP\\bob")).Index();

                Assert.Equal("Home", ((RedirectToRouteResult)known).RouteValues["controller"]);
                Assert.Equal("WinAnn", browser.Session["user"]);
                Assert.IsType<ViewResult>(unknown);
            }
            finally
            {
                // Turned off again so that later password tests sharing the fixture are not
                // affected.
                _db.Execute("UPDATE [dbo].[eDM00201] SET [eDM_Windows_Auth] = 0");
            }
        }

        [Fact]
        public void A_user_who_must_change_the_password_gets_the_sign_in_cookie_only_when_he_logs_in_with_the_new_one()
        {
            _site.AddUser("FAnn", "Secret7");
            _db.Execute("UPDATE [dbo].[eDM0001] SET [eDM_Force_Password] = 1 WHERE [USERID] = 'FAnn'");
            var browser = new Browser();
            var login = LoginSite.Controller<LoginController>(browser);

            var forced = (RedirectToRouteResult)login.Index(LoginSite.Form(login, "FAnn", "Secret7"));
            var change = LoginSite.Controller<LoginController>(browser, "oldPass=Secret7&newPass=Better8&newPass2=Better8");
            var changed = ((JsonResult)change.NewPasswordProcess()).Data;
            var again = LoginSite.Controller<LoginController>(new Browser());
            var home = (RedirectToRouteResult)again.Index(LoginSite.Form(again, "FAnn", "Better8"));

            Assert.Equal("NewPassword", forced.RouteValues["action"]);
            // The first login redirects without writing the forms-authentication cookie to that
            // controller's response.
            Assert.DoesNotContain(System.Web.Security.FormsAuthentication.FormsCookieName, login.Response.Cookies.AllKeys);
            Assert.Equal(true, changed.GetType().GetProperty("ret").GetValue(changed));
            Assert.Equal("Home", home.RouteValues["controller"]);
            Assert.Contains(System.Web.Security.FormsAuthentication.FormsCookieName, again.Response.Cookies.AllKeys);
        }
    }
}
