using System;
using System.Security.Principal;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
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
        private readonly LoginSite _site;
        private readonly SqlServerStandIn _db;

        public LoginControllerTests(LoginSite site)
        {
            _site = site;
            _db = site.Server;
        }

        private static ActionResult LogIn(Browser browser, string user, string password)
        {
            var login = LoginSite.Controller<LoginController>(browser);
            return login.Index(LoginSite.Form(login, user, password));
        }

        private static string Message(ActionResult result)
        {
            var view = Assert.IsType<ViewResult>(result);
            return view.ViewData.ModelState["CustomError"].Errors[0].ErrorMessage;
        }

        [Fact]
        public void The_right_password_logs_in_the_user_in_any_case_to_the_home_page_which_counts_a_requisition_waiting_for_the_user()
        {
            _site.AddUser("HAnn", "Secret7");
            _db.Execute("INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID]) " +
                "VALUES ('HREQ-1', 1, '2024-03-01', 50, 50, 'GBP', 1, 'TWO', 'HBOB')");
            _db.Execute("INSERT INTO [dbo].[eDM10402] ([eDM_Requisition_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) " +
                "VALUES ('HREQ-1', 1, 1, 'HAnn', 'L1', 0, 1, '2024-03-01', '1900-01-01', 1, 'HBOB', 50, 'TWO', 0, 0, 0, 1)");
            var browser = new Browser();

            var result = (RedirectToRouteResult)LogIn(browser, "hann", "Secret7");
            var home = LoginSite.Controller<HomeController>(browser);
            var view = (ViewResult)home.Index();

            Assert.Equal("Home", result.RouteValues["controller"]);
            Assert.Equal("HAnn", browser.Session["user"]);
            Assert.Equal(1, view.ViewBag.QtyReqApp);
            Assert.Equal(1, browser.Session["toApp"]);
            Assert.Equal("false", browser.Session["showLang"]);
        }

        [Fact]
        public void A_wrong_password_or_an_empty_user_name_gives_the_login_view_with_its_message()
        {
            _site.AddUser("WAnn", "Secret7");
            var browser = new Browser();

            var wrong = LogIn(browser, "WAnn", "secret7");
            var login = LoginSite.Controller<LoginController>(browser);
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
            for (int i = 0; i < 3; i++)
                LogIn(browser, "TAnn", "wrong");

            var result = LogIn(browser, "TAnn", "Secret7");

            Assert.Equal(LoginStrings.TooManyLogins, Message(result));
            Assert.Null(browser.Session["user"]);
        }

        [Fact]
        public void An_expired_password_must_be_changed_and_the_new_one_logs_in()
        {
            _site.AddUser("EAnn", "Secret7", passwordAge: 91);
            var browser = new Browser();

            var expired = (RedirectToRouteResult)LogIn(browser, "EAnn", "Secret7");
            var change = LoginSite.Controller<LoginController>(browser, "oldPass=Secret7&newPass=Better8&newPass2=Better8");
            var changed = ((JsonResult)change.NewPasswordProcess()).Data;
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
            _site.AddUser("WinAnn", "Secret7", windowsAccount: "CORP\\ann");
            _db.Execute("UPDATE [dbo].[eDM00201] SET [eDM_Windows_Auth] = 1");
            try
            {
                var browser = new Browser();
                var known = LoginSite.Controller<LoginController>(browser, identity: new GenericIdentity("CORP\\ann")).Index();
                var unknown = LoginSite.Controller<LoginController>(new Browser(), identity: new GenericIdentity("CORP\\bob")).Index();

                Assert.Equal("Home", ((RedirectToRouteResult)known).RouteValues["controller"]);
                Assert.Equal("WinAnn", browser.Session["user"]);
                Assert.IsType<ViewResult>(unknown);
            }
            finally
            {
                _db.Execute("UPDATE [dbo].[eDM00201] SET [eDM_Windows_Auth] = 0");
            }
        }
    }
}
