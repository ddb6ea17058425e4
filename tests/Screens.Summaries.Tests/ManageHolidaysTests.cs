/*
 * Drives the holiday screen through ManageHolidaysController. Index gives the status, the button
 * label, the replacement and the approvers one may choose. SubmitHolidayTask either sends the
 * signed-in approver on holiday with a replacement or brings him back. Each test sets up approvers
 * with its own IDs in the shared database, and each step gets a new controller signed in afresh,
 * so only the database carries a holiday from one step to the next. The last test checks that old
 * report files are cleared per user.
 */
using System;
using RequisitionsManagement.Controllers;
using TestSupport;
using Xunit;

namespace Screens.Summaries.Tests
{
    /// <summary>
    /// Going on holiday with another approver in one's place, and coming back, through
    /// ManageHolidaysController as the container builds it, against the SQL Server stand-in.
    /// </summary>
    [Collection("site")]
    public class ManageHolidaysTests
    {
        private readonly ScreensSite _site;
        private readonly SqlServerStandIn _db;

        public ManageHolidaysTests(ScreensSite site)
        {
            _site = site;
            _db = site.Server;
        }

        /// <summary>
        /// Makes the user an approver: adds him through the site, puts him in the list HLIST, and
        /// gives him a name in eDMUsers, which Index shows as the ID, " - " and the name.
        /// </summary>
        private void Approver(string user, string name)
        {
            _site.AddUser(user);
            _db.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('HLIST', 1, @p0, 1)", user);
            _db.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES (@p0, @p1, '', 'TWO', 0)", user, name);
        }

        /// <summary>
        /// The status is escaped because it can hold a space, as At Work does. An empty replacement
        /// goes out as an empty repl value.
        /// </summary>
        private static object Submit(string user, string status, string replacement)
        {
            var holidays = ScreensSite.Controller<ManageHolidaysController>(ScreensSite.LoggedIn(user), "sts=" + Uri.EscapeDataString(status) + "&repl=" + replacement);
            return holidays.SubmitHolidayTask();
        }

        [Fact]
        public void An_approver_goes_on_holiday_with_another_in_his_place_and_comes_back()
        {
            Approver("HAnn", "Ann");
            Approver("HBob", "Bob");

            var atWork = ScreensSite.Controller<ManageHolidaysController>(ScreensSite.LoggedIn("HAnn")).Index();
            // Submitting while At Work with a replacement starts the holiday.
            var away = Submit("HAnn", "At Work", "HBob");
            var onHoliday = ScreensSite.Controller<ManageHolidaysController>(ScreensSite.LoggedIn("HAnn")).Index();
            // Sends back the status Index showed while away, so the test needs no holiday status
            // text of its own. With no replacement, this ends the holiday.
            var back = Submit("HAnn", (string)onHoliday.ViewBag.status, "");
            var again = ScreensSite.Controller<ManageHolidaysController>(ScreensSite.LoggedIn("HAnn")).Index();

            // Before leaving, the status is At Work, the button says Submit and HBob is offered as
            // HBob - Bob. While away, the button says Return and HBob is recorded as the
            // replacement. After returning, the status is At Work again.
            Assert.Equal("At Work", atWork.ViewBag.status);
            Assert.Equal("Submit", atWork.ViewBag.ButtonLabel);
            Assert.Contains(((System.Collections.Generic.IEnumerable<Tuple<string>>)atWork.ViewBag.approvers), a => a.Item1 == "HBob - Bob");
            Assert.Equal(true, ScreensSite.Json((System.Web.Mvc.ActionResult)away, "success"));
            Assert.NotEqual("At Work", onHoliday.ViewBag.status);
            Assert.Equal("Return", onHoliday.ViewBag.ButtonLabel);
            Assert.Equal("HBob", onHoliday.ViewBag.replacement);
            Assert.Equal(true, ScreensSite.Json((System.Web.Mvc.ActionResult)back, "success"));
            Assert.Equal("At Work", again.ViewBag.status);
        }

        [Fact]
        public void An_approver_on_holiday_can_not_stand_in_and_is_not_offered()
        {
            Approver("RAnn", "Ann");
            Approver("RBob", "Bob");
            Approver("RCid", "Cid");
            // RBob goes on holiday first, with RCid in his place.
            Submit("RBob", "At Work", "RCid");

            // RAnn then names RBob, who is away, and is refused with success false and the
            // message. She stays At Work.
            var refused = Submit("RAnn", "At Work", "RBob");
            var page = ScreensSite.Controller<ManageHolidaysController>(ScreensSite.LoggedIn("RAnn")).Index();

            Assert.Equal(false, ScreensSite.Json((System.Web.Mvc.ActionResult)refused, "success"));
            Assert.Equal("Assigned Approver already on holiday", ScreensSite.Json((System.Web.Mvc.ActionResult)refused, "msg"));
            Assert.Equal("At Work", page.ViewBag.status);
            // RBob is also left out of the approvers RAnn may choose.
            Assert.DoesNotContain(((System.Collections.Generic.IEnumerable<Tuple<string>>)page.ViewBag.approvers), a => a.Item1.StartsWith("RBob"));
        }

        /// <summary>
        /// The holiday report clears the user's earlier PDFs in Docs first (HolidayReportCall names
        /// them user, "_", date); another user's whose name begins with his stay.
        /// </summary>
        [Fact]
        public void Clearing_the_users_old_reports_keeps_those_of_a_user_whose_name_begins_with_his()
        {
            // A bare prefix of ANN matches both file names. Leaving only ANNA_2026_12_2.pdf
            // therefore needs the match to include the underscore that follows the user name.
            Assert.Equal(new[] { "ANNA_2026_12_2.pdf" }, TestSupport.UserFiles.LeftAfterClearing(RequisitionsManagement.Reports.HolidayReports.HolidayReportCall.deleteFiles, "ANN", "ANN_2026_12_1.pdf", "ANNA_2026_12_2.pdf"));
        }
    }
}
