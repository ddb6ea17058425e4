/*
 * Drives ExpenseApprovalsController through the approval flow over the shared site fixture, with
 * distinct ids and users per test. Approvers first tick whole expenses (ApproveExpense), lines
 * (ApproveExpenseLine) or rejections (RejectExpense), and SubmitApprovals then processes those
 * ticks: it closes the step, opens the next one or moves the header's status. The last argument of
 * the tick actions and the form field slctAdm choose between an ordinary step (0) and the
 * administrator's final approval (1). Tests that check a posting also add eDM10601 lines and
 * eDME0008 employee rows. Results are read back from eDM10600, eDM10602 and eDM_Postings with
 * Scalar.
 */
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Expenses.Tests
{
    /// <summary>The expenses to approve (ExpenseApprovals) as the container builds the controller.</summary>
    [Collection("site")]
    public class ExpenseApprovalsTests
    {
        private readonly ExpenseSite _site;

        public ExpenseApprovalsTests(ExpenseSite site)
        {
            _site = site;
        }

        private void AddUser(string user)
        {
            // Both USERID and USERNAME take @p0. Every user gets default company TWO and a
            // placeholder address, and Index for IAPP is expected to report TWO as usercmpn_id.
            _site.Server.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES (@p0, @p0, 'a@example.com', 'TWO', 0)", user);
        }

        [Fact]
        public void The_list_shows_the_expenses_waiting_for_the_users_approval_only()
        {
            _site.AddExpense("AP-1", "AREQ", 3);
            _site.AddApproval("AP-1", "AAPP", 1);
            _site.AddExpense("AP-2", "AREQ", 3);
            _site.AddApproval("AP-2", "AOTHER", 1);
            // Both rows are made visible with the same requestor, so the approver is the only
            // difference. AP-2, waiting for AOTHER, must be missing from AAPP's list.
            _site.Server.Execute("UPDATE [dbo].[eDM10602] SET [Visible] = 1, [Requestor] = 'AREQ' WHERE [eDM_Expense_ID] IN ('AP-1', 'AP-2')");

            var grid = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("AAPP", "query=&slctAdm=0").GetExpenses("eDM_Expense_ID", "asc", 1, 10)).Data;

            var cell = (string[])ExpenseSite.Get(Assert.Single((object[])ExpenseSite.Get(grid, "rows")), "cell");
            Assert.Equal(new[] { "AP-1", "AREQ", "Two Ltd" }, new[] { cell[0], cell[1], cell[2] });
            // records is checked as well as the rows, so the count must also exclude the other
            // approver's expense.
            Assert.Equal(1, ExpenseSite.Get(grid, "records"));
        }

        [Fact]
        public void The_page_offers_mark_all_without_an_expense_set_up_and_final_approval_to_the_administrator()
        {
            AddUser("ADMIN");
            AddUser("IAPP");

            var admin = ExpenseSite.Controller<ExpenseApprovalsController>("ADMIN").Index();
            var other = ExpenseSite.Controller<ExpenseApprovalsController>("IAPP").Index();

            // ShowMarkAllButtons is 1 when no expense set-up row exists. expadminsoptn goes to
            // ADMIN only, and IAPP gets null.
            Assert.Equal(1, admin.ViewBag.ShowMarkAllButtons);
            Assert.Equal(1, admin.ViewBag.expadminsoptn);
            Assert.Null(other.ViewBag.expadminsoptn);
            Assert.Equal("TWO", other.ViewBag.usercmpn_id);
        }

        [Fact]
        public void Approving_then_submitting_closes_the_users_step_and_opens_the_next_one()
        {
            _site.AddExpense("SB-1", "SREQ", 3);
            _site.AddApproval("SB-1", "SAPP", 1);
            _site.Server.Execute("UPDATE [dbo].[eDM10602] SET [Visible] = 1 WHERE [eDM_Expense_ID] = 'SB-1'");
            // SNEXT's second step is inserted hidden (Visible 0) and on hold. SAPP's submission is
            // what must make it visible.
            _site.Server.Execute("INSERT INTO [dbo].[eDM10602] ([eDM_Expense_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) " +
                "VALUES ('SB-1', 2, 2, 'SNEXT', 'L2', 1, 1, '2024-03-01', '1900-01-01', 2, 'SREQ', 120, 'TWO', 0, 0, 0, 0)");

            var approved = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("SAPP").ApproveExpense("SB-1", 0)).Data;
            // This is read between the tick and the submission: ApproveExpense alone sets
            // Approved, and Processed is checked only after SubmitApprovals.
            var ticked = _site.Scalar("SELECT [Approved] FROM [dbo].[eDM10602] WHERE [eDM_Expense_ID] = 'SB-1' AND [USERID] = 'SAPP'");
            var submitted = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("SAPP", "slctAdm=0").SubmitApprovals()).Data;

            Assert.Equal(true, ExpenseSite.Get(approved, "success"));
            Assert.Equal(true, System.Convert.ToBoolean(ticked));
            Assert.Equal(true, ExpenseSite.Get(submitted, "success"));
            Assert.Equal(true, System.Convert.ToBoolean(_site.Scalar("SELECT [Processed] FROM [dbo].[eDM10602] WHERE [eDM_Expense_ID] = 'SB-1' AND [USERID] = 'SAPP'")));
            Assert.Equal(true, System.Convert.ToBoolean(_site.Scalar("SELECT [Visible] FROM [dbo].[eDM10602] WHERE [eDM_Expense_ID] = 'SB-1' AND [USERID] = 'SNEXT'")));
        }

        [Fact]
        public void After_its_last_approver_the_expense_waits_for_the_administrators_final_approval_then_posts()
        {
            _site.AddExpense("FA-1", "FREQ", 3);
            _site.AddApproval("FA-1", "FAPP", 1);
            _site.Server.Execute("UPDATE [dbo].[eDM10602] SET [Visible] = 1 WHERE [eDM_Expense_ID] = 'FA-1'");
            _site.Server.Execute("INSERT INTO [dbo].[eDM10601] ([eDM_Expense_ID], [ORD], [eDM_ExpenseType_ID], [EXPDATE], [HasReceipt], [Mileage], [MileRate], [ExtraPerson], [CURNCYID], [XCHGRATE], [eDM_Reimbursable], [eDM_Billable], [ACTINDX], [EXTDCOST], [OREXTCST], [PAPROJNUMBER]) " +
                "VALUES ('FA-1', 1, 'TAXI', '2024-03-01', 1, 0, 0, 0, 'GBP', 1, 1, 0, 61, 100, 100, '')");
            // This employee row gives FREQ the vendor V-FREQ, and the PM posting of FA-1 must
            // carry it as PartyID.
            _site.Server.Execute("INSERT INTO [dbo].[eDME0008] ([USERID], [EMPLOYID], [eDM_Admin_User_CB], [eDM_Enable_Add_AccountEX], [eDM_Maximum_Mileage], [eDM_Payroll_User_ID], [VENDORID]) VALUES ('FREQ', 'FREQ', 0, 0, 0, '', 'V-FREQ')");

            ExpenseSite.Controller<ExpenseApprovalsController>("FAPP").ApproveExpense("FA-1", 0);
            ExpenseSite.Controller<ExpenseApprovalsController>("FAPP", "slctAdm=0").SubmitApprovals();
            // Read after FAPP submits: with slctAdm=1 the administrator's list must hold FA-1
            // alone. His tick with 1 and his submission then move the header to 4 and write the
            // posting.
            var grid = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("ADMIN", "query=&slctAdm=1").GetExpenses("eDM_Expense_ID", "asc", 1, 10)).Data;
            ExpenseSite.Controller<ExpenseApprovalsController>("ADMIN").ApproveExpense("FA-1", 1);
            ExpenseSite.Controller<ExpenseApprovalsController>("ADMIN", "slctAdm=1").SubmitApprovals();

            Assert.Equal("FA-1", ((string[])ExpenseSite.Get(Assert.Single((object[])ExpenseSite.Get(grid, "rows")), "cell"))[0]);
            Assert.Equal(4L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = 'FA-1'")));
            Assert.Equal("V-FREQ", ((string)_site.Scalar("SELECT [PartyID] FROM [dbo].[eDM_Postings] WHERE [Ledger] = 'PM' AND [DocumentID] = 'FA-1'")).Trim());
        }

        [Fact]
        public void At_the_final_approval_the_administrator_sets_a_lines_tax_detail_approves_the_line_and_submits_it_posts()
        {
            _site.AddExpense("FL-1", "LREQ", 3);
            _site.AddApproval("FL-1", "LAPP", 1);
            _site.Server.Execute("UPDATE [dbo].[eDM10602] SET [Visible] = 1 WHERE [eDM_Expense_ID] = 'FL-1'");
            _site.Server.Execute("INSERT INTO [dbo].[eDM10601] ([eDM_Expense_ID], [ORD], [eDM_ExpenseType_ID], [EXPDATE], [HasReceipt], [Mileage], [MileRate], [ExtraPerson], [CURNCYID], [XCHGRATE], [eDM_Reimbursable], [eDM_Billable], [ACTINDX], [EXTDCOST], [OREXTCST], [PAPROJNUMBER], [DPCurrency], [DPCurrencyOriginating], [TaxAmount], [OriginatingTaxAmount], [TaxDetail]) " +
                "VALUES ('FL-1', 1, 'FLTAXI', '2024-03-01', 1, 0, 0, 0, 'GBP', 1, 1, 0, 61, 100, 100, '', 2, 2, 0, 0, '')");
            // LREQ gets vendor V-LREQ, and ADMIN gets an employee row with eDM_Admin_User_CB set.
            _site.Server.Execute("INSERT INTO [dbo].[eDME0008] ([USERID], [EMPLOYID], [eDM_Admin_User_CB], [eDM_Enable_Add_AccountEX], [eDM_Maximum_Mileage], [eDM_Payroll_User_ID], [VENDORID]) VALUES ('LREQ', 'LREQ', 0, 0, 0, '', 'V-LREQ'), ('ADMIN', 'ADMIN', 1, 0, 0, '', '')");
            _site.Server.Execute("INSERT INTO [dbo].[eDMCompaniesPerUser] ([USERID], [CMPANYID], [CMPNYNAM], [INTERID]) VALUES ('ADMIN', 1, 'Two Ltd', 'TWO')");
            // The expense type FLTAXI, used by the line, points at tax schedule FLVAT and the same
            // account index 61 as the line.
            _site.Server.Execute("INSERT INTO [dbo].[eDME0002] ([eDM_ExpenseType_ID], [DSCRIPTN], [eDM_Hint], [eDM_Hint_Description], [eDM_Vatable], [eDM_NonReimbursable], [VENDORID], [eDM_Exp_Policy_Reinforce], [MAXAMOUNT], [eDM_AllowOverMax], [eDM_LimitToMax], [eDM_Expense_Mileage], [eDM_Milage_Extra_Person], [eDM_Expense_Neg_Amt], [ACTINDX], [TAXSCHID], [INACTIVE]) " +
                "VALUES ('FLTAXI', 'Taxi', 0, '', 1, 0, '', 0, 0, 1, 0, 0, 0, 0, 61, 'FLVAT', 0)");
            _site.Server.Execute("INSERT INTO [dbo].[TX00102] ([TAXSCHID], [TAXDTLID]) VALUES ('FLVAT', 'FLVAT10')");
            // FLVAT10 is a 10 percent detail. On the line's 100 it gives the 110 expected in the
            // posting (100 + 10).
            _site.Server.Execute("INSERT INTO [dbo].[TX00201] ([TAXDTLID], [TXDTLDSC], [TXDTLPCT], [TXDTLBSE], [TXDTLTYP], [ACTINDX]) VALUES ('FLVAT10', 'VAT 10%', 10, 3, 2, 61)");
            ExpenseSite.Controller<ExpenseApprovalsController>("LAPP").ApproveExpense("FL-1", 0);
            ExpenseSite.Controller<ExpenseApprovalsController>("LAPP", "slctAdm=0").SubmitApprovals();

            // A page of 50 rows is taken because lines left by other tests share this list. Single
            // then picks FL-1's line by cell 1.
            var grid = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("ADMIN").GetExpenseLinesFinance("eDM_Expense_ID", "asc", 1, 50)).Data;
            var line = ((object[])ExpenseSite.Get(grid, "rows")).Select(r => (string[])ExpenseSite.Get(r, "cell")).Single(c => c[1] == "FL-1");
            // The test expects success even though the detail id is passed in lower case as
            // flvat10, while the table holds FLVAT10.
            var taxed = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("ADMIN").SaveTaxDetail("flvat10", line[0])).Data;
            var approved = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("ADMIN").ApproveExpenseLine(line[0], 1)).Data;
            ExpenseSite.Controller<ExpenseApprovalsController>("ADMIN", "slctAdm=1").SubmitApprovals();

            // The line key in cell 0 joins the expense id, the line's ORD and the company id with
            // underscores.
            Assert.Equal("FL-1_1_TWO", line[0]);
            Assert.Equal(new object[] { true, true }, new[] { ExpenseSite.Get(taxed, "success"), ExpenseSite.Get(approved, "success") });
            Assert.Equal(110m, System.Convert.ToDecimal(_site.Scalar("SELECT [Amount] FROM [dbo].[eDM_Postings] WHERE [Ledger] = 'PM' AND [DocumentID] = 'FL-1'")));
        }

        [Fact]
        public void At_the_final_approval_a_line_whose_expense_fails_its_checks_is_not_saved_approved()
        {
            _site.AddExpense("FP-1", "PREQ", 7);
            _site.AddApproval("FP-1", "Fin", 0);
            _site.Server.Execute("UPDATE [dbo].[eDM10602] SET [Visible] = 1, [eDM_List_ID] = 'Fin' WHERE [eDM_Expense_ID] = 'FP-1'");
            // FP-1 is at status 7 with its step on the Fin list. Its line names project PRJ100
            // with an empty PACOSTCATID, which is the data this test expects the checks to refuse.
            _site.Server.Execute("INSERT INTO [dbo].[eDM10601] ([eDM_Expense_ID], [ORD], [eDM_ExpenseType_ID], [EXPDATE], [HasReceipt], [Mileage], [MileRate], [ExtraPerson], [CURNCYID], [XCHGRATE], [eDM_Reimbursable], [eDM_Billable], [ACTINDX], [EXTDCOST], [OREXTCST], [PAPROJNUMBER], [PACOSTCATID]) " +
                "VALUES ('FP-1', 1, 'TAXI', '2024-03-01', 1, 0, 0, 0, 'GBP', 1, 1, 0, 61, 100, 100, 'PRJ100', '')");

            var approved = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("ADMIN").ApproveExpenseLine("FP-1_1_TWO", 1)).Data;

            Assert.Equal(false, ExpenseSite.Get(approved, "success"));
            // The refused line approval must leave Approved false on the Fin row, not only report
            // failure.
            Assert.Equal(false, System.Convert.ToBoolean(_site.Scalar("SELECT [Approved] FROM [dbo].[eDM10602] WHERE [eDM_Expense_ID] = 'FP-1' AND [USERID] = 'Fin'")));
        }

        [Fact]
        public void Rejecting_to_the_requester_then_submitting_sends_the_expense_back()
        {
            _site.AddExpense("RJ-1", "JREQ", 3);
            _site.AddApproval("RJ-1", "JAPP", 1);
            _site.Server.Execute("UPDATE [dbo].[eDM10602] SET [Visible] = 1 WHERE [eDM_Expense_ID] = 'RJ-1'");

            // RejectExpense takes the id, the reason, a target and the administrator flag. In this
            // test the target 2 sends the expense to the requester, and after submission the
            // header's status is 1.
            var rejected = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("JAPP").RejectExpense("RJ-1", "No receipt", 2, 0)).Data;
            ExpenseSite.Controller<ExpenseApprovalsController>("JAPP", "slctAdm=0").SubmitApprovals();

            Assert.Equal(true, ExpenseSite.Get(rejected, "success"));
            Assert.Equal(1L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = 'RJ-1'")));
        }

        [Fact]
        public void Returning_to_the_previous_approver_gives_it_back_to_his_step_and_notifies_him_and_the_returning_step_waits_after_it()
        {
            _site.AddExpense("RB-1", "BREQ", 3);
            _site.AddApproval("RB-1", "BONE", 1);
            _site.Server.Execute("UPDATE [dbo].[eDM10602] SET [Visible] = 1 WHERE [eDM_Expense_ID] = 'RB-1'");
            // BTWO's second step is hidden and on hold until BONE's submission opens it.
            _site.Server.Execute("INSERT INTO [dbo].[eDM10602] ([eDM_Expense_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], [eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) " +
                "VALUES ('RB-1', 2, 2, 'BTWO', 'L1', 1, 1, '2024-03-01', '1900-01-01', 2, 'BREQ', 120, 'TWO', 0, 0, 0, 0)");
            ExpenseSite.Controller<ExpenseApprovalsController>("BONE").ApproveExpense("RB-1", 0);
            ExpenseSite.Controller<ExpenseApprovalsController>("BONE", "slctAdm=0").SubmitApprovals();

            // Target 0 returns the expense to the previous approver. The header stays at 3, RB-1
            // is back in BONE's list, and BTWO's row is reset to unprocessed, hidden and not
            // rejected so that it waits after BONE again.
            ExpenseSite.Controller<ExpenseApprovalsController>("BTWO").RejectExpense("RB-1", "Which client?", 0, 0);
            var submitted = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("BTWO", "slctAdm=0").SubmitApprovals()).Data;
            var grid = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("BONE", "query=&slctAdm=0").GetExpenses("eDM_Expense_ID", "asc", 1, 10)).Data;

            Assert.Equal(3L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = 'RB-1'")));
            Assert.Equal("RB-1", ((string[])ExpenseSite.Get(Assert.Single((object[])ExpenseSite.Get(grid, "rows")), "cell"))[0]);
            Assert.Equal(1L, System.Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM10602] WHERE [eDM_Expense_ID] = 'RB-1' AND [USERID] = 'BTWO' AND [Processed] = 0 AND [Visible] = 0 AND [Rejected] = 0")));
            // The notification is addressed to him (the tests' users have no e-mail address).
            Assert.Contains("No e-mail address for BONE (Expense RB-1)", (string)ExpenseSite.Get(submitted, "ErrorMessage"));
        }

        [Fact]
        public void An_approver_at_the_second_step_sees_the_total_of_the_expense_he_ticked()
        {
            AddUser("TOTREQ");
            AddUser("TOTAPP1");
            AddUser("TOTAPP2");
            // Approval list TOTREQ: the requester at order 1, then TOTAPP1 and TOTAPP2. No
            // eDM10602 rows are inserted by hand; the steps are left to SubmitExpense through
            // ExpenseController, using the form fields slctExpnumber and scompany.
            _site.Server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('TOTREQ', 1, 'TOTREQ', 1), ('TOTREQ', 2, 'TOTAPP1', 1), ('TOTREQ', 3, 'TOTAPP2', 1)");
            _site.AddExpense("TO-1", "TOTREQ", 0);
            _site.Server.Execute("INSERT INTO [dbo].[eDM10601] ([eDM_Expense_ID], [ORD], [eDM_ExpenseType_ID], [EXPDATE], [HasReceipt], [Mileage], [MileRate], [ExtraPerson], [CURNCYID], [XCHGRATE], [eDM_Reimbursable], [eDM_Billable], [ACTINDX], [EXTDCOST], [OREXTCST], [PAPROJNUMBER]) " +
                "VALUES ('TO-1', 1, 'TAXI', '2024-03-01', 1, 0, 0, 0, 'GBP', 1, 1, 0, 61, 100, 100, '')");

            ExpenseSite.Controller<ExpenseController>("TOTREQ", "slctExpnumber=TO-1&scompany=TWO").SubmitExpense();
            ExpenseSite.Controller<ExpenseApprovalsController>("TOTAPP1").ApproveExpense("TO-1", 0);
            ExpenseSite.Controller<ExpenseApprovalsController>("TOTAPP1", "slctAdm=0").SubmitApprovals();
            ExpenseSite.Controller<ExpenseApprovalsController>("TOTAPP2").ApproveExpense("TO-1", 0);
            // Totals are read after TOTAPP2's tick but before his submission. The line's 100 must
            // come back as TotalApproved, sent as a string and parsed here.
            var totals = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("TOTAPP2", "slctAdm=0").GetTotals()).Data;

            Assert.Equal(100m, decimal.Parse((string)ExpenseSite.Get(totals, "TotalApproved")));
        }

        [Fact]
        public void An_approver_who_is_not_the_administrator_acts_as_himself_with_the_finance_box_ticked()
        {
            foreach (var id in new[] { "FN-1", "FN-2" })
            {
                // Both expenses are at status 7 with a Fin step, each with one line of 100. NAPP
                // is not ADMIN.
                _site.AddExpense(id, "NREQ", 7);
                _site.AddApproval(id, "Fin", 0);
                _site.Server.Execute("INSERT INTO [dbo].[eDM10601] ([eDM_Expense_ID], [ORD], [eDM_ExpenseType_ID], [EXPDATE], [HasReceipt], [Mileage], [MileRate], [ExtraPerson], [CURNCYID], [XCHGRATE], [eDM_Reimbursable], [eDM_Billable], [ACTINDX], [EXTDCOST], [OREXTCST], [PAPROJNUMBER]) " +
                    "VALUES (@p0, 1, 'TAXI', '2024-03-01', 1, 0, 0, 0, 'GBP', 1, 1, 0, 61, 100, 100, '')", id);
            }
            _site.Server.Execute("UPDATE [dbo].[eDM10602] SET [Visible] = 1, [eDM_List_ID] = 'Fin' WHERE [eDM_Expense_ID] IN ('FN-1', 'FN-2')");

            var grid = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("NAPP", "query=&slctAdm=1").GetExpenses("eDM_Expense_ID", "asc", 1, 10)).Data;
            ExpenseSite.Controller<ExpenseApprovalsController>("NAPP").ApproveExpense("FN-1", 1);
            ExpenseSite.Controller<ExpenseApprovalsController>("NAPP").ApproveExpenseLine("FN-2_1_TWO", 1);
            ExpenseSite.Controller<ExpenseApprovalsController>("NAPP", "slctAdm=1").SubmitApprovals();

            // With slctAdm=1 the non-administrator NAPP sees no rows. Neither the expense tick on
            // FN-1 nor the line tick on FN-2 is stored, and both headers remain at status 7 after
            // the submission.
            Assert.Empty((object[])ExpenseSite.Get(grid, "rows"));
            Assert.Equal(0L, System.Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM10602] WHERE [eDM_Expense_ID] IN ('FN-1', 'FN-2') AND [Approved] = 1")));
            Assert.Equal(2L, System.Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] IN ('FN-1', 'FN-2') AND [Status] = 7")));
        }
    }
}
