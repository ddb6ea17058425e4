/*
 * Checks the mail set-up screen and the switch to a proxy user from end to end. Each test gets its
 * controllers from ScreensSite, signed in through ScreensSite.LoggedIn, and reads their JSON
 * answers back with ScreensSite.Json. The tests share one site fixture and its database, so each
 * test uses user IDs that no other test here uses and adds only the rows it needs. The proxy tests
 * pass one signed-in browser to several controllers, so a change that one call makes to the
 * session is seen by the next.
 */
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views.EmailAdmin;
using RequisitionsManagement.ViewModel;
using TestSupport;
using Xunit;

namespace Screens.Summaries.Tests
{
    /// <summary>
    /// The mail administration and the proxy user switch through EmailAdminController and
    /// UserManagerController as the container builds them, against the SQL Server stand-in and the
    /// SMTP stand-in.
    /// </summary>
    [Collection("site")]
    public class EmailAndUsersTests
    {
        private readonly ScreensSite _site;
        private readonly SqlServerStandIn _db;

        public EmailAndUsersTests(ScreensSite site)
        {
            _site = site;
            _db = site.Server;
        }

        /// <summary>
        /// Builds a new controller, signed in afresh as SADMIN, on each call. Each action below
        /// therefore runs on its own controller, and only the database links one action to the
        /// next.
        /// </summary>
        private static EmailAdminController Mail()
        {
            return ScreensSite.Controller<EmailAdminController>(ScreensSite.LoggedIn("SADMIN"));
        }

        [Fact]
        public void The_mail_administration_shows_and_saves_the_set_up_of_each_kind_of_e_mail()
        {
            // Index is read before the save, so the page shows the set-up the site already holds:
            // its subject is Subject1 rather than the one saved below, and six kinds of e-mail are
            // listed.
            var page = (EmailAdminViewModel)((System.Web.Mvc.ViewResult)Mail().Index()).Model;
            var model = new EmailAdminViewModel { EmailTypeSelected = "4", MailTypeSelected = "Remote", MailServerName = "127.0.0.1", MailPort = _site.SmtpPort,
                                                  From = "req@example.com", Subject = "New requisition", Body = "See it", UseDefaultCredentials = true };
            // The save and the read-back go through separate controllers, so the values asserted
            // on shown must have reached the database and not just the model.
            var saved = Mail().SaveMailSettings(model);
            var shown = ScreensSite.Json(Mail().GetEmailType(EmailSetupType.Requisition), "settings");

            Assert.Equal("127.0.0.1", page.MailServerName);
            Assert.Equal("Subject1", page.Subject);
            Assert.Equal(6, page.EmailType.Count);
            Assert.Equal(true, ScreensSite.Json(saved, "saved"));
            Assert.Equal("New requisition", shown.GetType().GetProperty("Subject").GetValue(shown));
            Assert.Equal("req@example.com", shown.GetType().GetProperty("From").GetValue(shown));
            Assert.Equal("Remote", shown.GetType().GetProperty("MailType").GetValue(shown));
        }

        [Fact]
        public void Saving_an_e_mail_kind_that_has_no_set_up_fails_with_its_message()
        {
            // Only the kind and a subject are given. This kind has no set-up row, so the answer is
            // saved false with the MSG7a text.
            var result = Mail().SaveMailSettings(new EmailAdminViewModel { EmailTypeSelected = "2", Subject = "Rejected" });

            Assert.Equal(false, ScreensSite.Json(result, "saved"));
            Assert.Equal(EmailAdminStrings.MSG7a, ScreensSite.Json(result, "message"));
        }

        [Fact]
        public void The_test_e_mail_reaches_the_mail_server_and_a_server_that_does_not_answer_is_reported()
        {
            _site.TakeMessages();
            var sent = Mail().SendMail(new EmailAdminViewModel { MailServerName = "127.0.0.1", MailPort = _site.SmtpPort, From = "admin@example.com",
                                                                 Subject = "Mail test", Body = "It works", User = "", Password = "", Domain = "" });
            var messages = _site.TakeMessages();
            // No mail server answers on port 1 of the local host, so this send fails and reports
            // sent false with non-empty details.
            var failed = Mail().SendMail(new EmailAdminViewModel { MailServerName = "127.0.0.1", MailPort = 1, From = "admin@example.com",
                                                                   Subject = "Mail test", Body = "It works", User = "", Password = "", Domain = "" });

            Assert.Equal(true, ScreensSite.Json(sent, "sent"));
            Assert.Contains(messages, m => m.Contains("Mail test") && m.Contains("admin@example.com"));
            Assert.Equal(false, ScreensSite.Json(failed, "sent"));
            Assert.False(string.IsNullOrEmpty((string)ScreensSite.Json(failed, "details")));
        }

        [Fact]
        public void A_user_works_as_one_of_the_users_he_may_stand_in_for()
        {
            // Lets UAnn stand in for UBob from a start that has already passed to an end far
            // ahead, so the permission holds whenever the test runs.
            _db.Execute("INSERT INTO [dbo].[eDMP0001] ([USERID], [ImpersonatedUserId], [USERDATE], [eDMInvoiceOption], [eDMOption], [eDMExpenseOption], [eDMSalesOption], [eDM_Show_Receipts], [STRTDATE], [ENDDATE]) " +
                "VALUES ('UAnn', 'UBob', '2024-03-01', 1, 1, 1, 1, 0, '2024-03-01', '2099-12-31')");
            var browser = ScreensSite.LoggedIn("UAnn");

            // GetUsers lists the signed-in user first and then the users he may stand in for,
            // which here gives UAnn and then UBob.
            var users = (IList<IdName>)ScreensSite.Json(ScreensSite.Controller<UserManagerController>(browser).GetUsers(), "Users");
            // The same browser is passed to every controller, so GetCurrentUser and the session
            // checks below see the switch that ChangeToUser made.
            ScreensSite.Controller<UserManagerController>(browser, "userId=UBob").ChangeToUser();
            var current = ScreensSite.Json(ScreensSite.Controller<UserManagerController>(browser).GetCurrentUser(), "UserName");

            Assert.Equal(new[] { "UAnn", "UBob" }, users.Select(u => u.Id).ToArray());
            Assert.Equal("UBob", current);
            // The working user becomes UBob, while orginalUser still holds UAnn, the user who
            // signed in.
            Assert.Equal("UBob", browser.Session["user"]);
            Assert.Equal("UAnn", browser.Session["orginalUser"]);
        }

        [Fact]
        public void A_user_cannot_work_as_a_user_he_may_not_stand_in_for()
        {
            // No row in eDMP0001 names UCid, so he may stand in for no one.
            var browser = ScreensSite.LoggedIn("UCid");

            var answer = ScreensSite.Controller<UserManagerController>(browser, "userId=UDan").ChangeToUser();

            // The refusal comes back as an HTTP 403 result, and the session still has UCid as the
            // working user.
            Assert.Equal(403, Assert.IsType<System.Web.Mvc.HttpStatusCodeResult>(answer).StatusCode);
            Assert.Equal("UCid", browser.Session["user"]);
        }
    }
}
