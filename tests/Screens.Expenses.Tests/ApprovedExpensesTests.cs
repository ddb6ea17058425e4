/*
 * Checks ApprovedExpensesController over the shared site fixture, using its own ids and users per
 * test. Post adds the eDM_ExpensesGPLink row that pairs an expense with a voucher number. The
 * tests combine it with status 4 for expenses expected in the list and in the detail lines, and
 * for the copy and print actions that take the voucher. The last test checks how the print clears
 * a user's earlier PDFs.
 */
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Resources.Views;
using Xunit;

namespace Screens.Expenses.Tests
{
    /// <summary>The approved expenses (ApprovedExpenses) as the container builds the controller.</summary>
    [Collection("site")]
    public class ApprovedExpensesTests
    {
        private readonly ExpenseSite _site;

        public ApprovedExpensesTests(ExpenseSite site)
        {
            _site = site;
        }

        private void Post(string id, string voucher)
        {
            // Expense_ORD, ORD and Destination are all fixed at 1, so each expense gets a single
            // link row.
            _site.Server.Execute("INSERT INTO [dbo].[eDM_ExpensesGPLink] ([eDM_Expense_ID], [Expense_ORD], [GPNo], [ORD], [Destination], [IntegrationTimestamp]) VALUES (@p0, 1, @p1, 1, 1, '2024-03-05')", id, voucher);
        }

        [Fact]
        public void The_list_shows_the_users_expenses_posted_into_the_ERP_with_their_voucher_and_origin()
        {
            _site.AddExpense("PA-1", "PREQ", 4);
            Post("PA-1", "VCH000000001");
            _site.AddExpense("PA-2", "PREQ", 3);
            // PA-2 is at status 3 with no voucher and PA-3 belongs to POTHER, so PREQ's list must
            // hold only PA-1.
            _site.AddExpense("PA-3", "POTHER", 4);
            Post("PA-3", "VCH000000003");

            var grid = ((JsonResult)ExpenseSite.Controller<ApprovedExpensesController>("PREQ", "query=").GetExpenses("eDM_Expense_ID", "asc", 1, 10)).Data;

            var cell = (string[])ExpenseSite.Get(Assert.Single((object[])ExpenseSite.Get(grid, "rows")), "cell");
            Assert.Equal(new[] { "VCH000000001", "PA-1", "Two Ltd", "Requestor" }, new[] { cell[0], cell[1], cell[2], cell[3] });
            // The voucher appears twice in the row, in cell 0 and again in cell 6.
            Assert.Equal("VCH000000001", cell[6]);
        }

        [Fact]
        public void An_approver_opening_details_from_his_list_gets_the_lines_of_the_expense_he_approved()
        {
            _site.AddExpense("PD-1", "PDREQ", 4);
            _site.AddApproval("PD-1", "PDAPP", 1);
            Post("PD-1", "VCH000000020");
            _site.Server.Execute("INSERT INTO [dbo].[eDM10601] ([eDM_Expense_ID], [ORD], [eDM_ExpenseType_ID], [EXPDATE], [HasReceipt], [Mileage], [MileRate], [ExtraPerson], [CURNCYID], [XCHGRATE], [eDM_Reimbursable], [eDM_Billable], [ACTINDX], [EXTDCOST], [OREXTCST], [PAPROJNUMBER], [DPCurrency]) " +
                "VALUES ('PD-1', 1, 'TAXI', '2024-03-01', 1, 0, 0, 0, 'GBP', 1, 1, 0, 0, 100, 100, '', 2)");

            // The expense is chosen by the form field expnum. PDAPP is named on its approval row,
            // which is the route for an approver rather than the requester.
            var details = ExpenseSite.Controller<ApprovedExpensesController>("PDAPP", "expnum=PD-1").GetExpenseDetails("ORD", "asc", 1, 10);

            var grid = Assert.IsType<JsonResult>(details).Data;
            Assert.Equal(1, ExpenseSite.Get(grid, "records"));
            // The single inserted line gives one record, and that line's cell 19 carries the
            // expense's voucher.
            Assert.Equal("VCH000000020", ((string[])ExpenseSite.Get(Assert.Single((object[])ExpenseSite.Get(grid, "rows")), "cell"))[19]);
        }

        [Fact]
        public void Copying_an_approved_expense_makes_a_new_draft_and_printing_without_a_report_layout_says_so()
        {
            _site.AddExpense("PC-1", "PCREQ", 4);
            Post("PC-1", "VCH000000010");

            // Both actions take the voucher number and the expense id. The copy returns its new id
            // in NewExpID.
            var copy = ((JsonResult)ExpenseSite.Controller<ApprovedExpensesController>("PCREQ").CopyExpense("VCH000000010", "PC-1")).Data;
            var print = ((JsonResult)ExpenseSite.Controller<ApprovedExpensesController>("PCREQ").getClaim("VCH000000010", "PC-1")).Data;

            Assert.Equal(true, ExpenseSite.Get(copy, "success"));
            Assert.Equal(0L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = @p0", (string)ExpenseSite.Get(copy, "NewExpID"))));
            Assert.Equal(false, ExpenseSite.Get(print, "success"));
            // With no report layout available, getClaim reports failure with the text of
            // ExpenseStrings.MSG11.
            Assert.Equal(ExpenseStrings.MSG11, ExpenseSite.Get(print, "message"));
        }

        /// <summary>
        /// The expense's print clears the user's earlier PDFs in Docs first (ExpensePrintCall names
        /// them user, "_", expense number); another user's whose name begins with his stay.
        /// </summary>
        [Fact]
        public void Clearing_the_users_old_prints_keeps_those_of_a_user_whose_name_begins_with_his()
        {
            // For user ANN, the file ANN_EXP0000000001.pdf goes and ANNA_EXP0000000002.pdf is
            // expected to stay. Matching on the bare prefix "ANN" therefore does not pass; the
            // underscore after the name has to be part of the match.
            Assert.Equal(new[] { "ANNA_EXP0000000002.pdf" }, TestSupport.UserFiles.LeftAfterClearing(RequisitionsManagement.Reports.ExpenseReports.ExpensePrintCall.deleteFiles, "ANN", "ANN_EXP0000000001.pdf", "ANNA_EXP0000000002.pdf"));
        }
    }
}
