/*
 * Exercises ActiveExpenseListController through the ExpenseSite fixture shared by the "site"
 * collection. xUnit gives every test in that collection the same fixture instance and therefore
 * the same database, so each test uses its own expense ids and user names (AL-, QL-, RH-, CP-,
 * FH-, FR-). That keeps rows added by other tests out of its lists. Controllers are built for a
 * user and an optional form string. Their JSON results are read by property name with
 * ExpenseSite.Get, and database state is checked with Scalar.
 */
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Expenses.Tests
{
    /// <summary>The expenses in progress (ActiveExpenseList) as the container builds the controller.</summary>
    [Collection("site")]
    public class ActiveExpenseListTests
    {
        private readonly ExpenseSite _site;

        public ActiveExpenseListTests(ExpenseSite site)
        {
            _site = site;
        }

        /// <summary>
        /// Asks GetExpenses for page 1 of 10 rows sorted by eDM_Expense_ID ascending and returns
        /// the grid's "rows" array. The default form "query=" names no saved query.
        /// </summary>
        private static object[] Rows(string user, string form = "query=")
        {
            var grid = ((JsonResult)ExpenseSite.Controller<ActiveExpenseListController>(user, form).GetExpenses("eDM_Expense_ID", "asc", 1, 10)).Data;
            return (object[])ExpenseSite.Get(grid, "rows");
        }

        [Fact]
        public void The_list_shows_the_users_expenses_in_approval_with_company_type_status_and_total()
        {
            _site.AddExpense("AL-1", "ALAN", 3);
            // AL-2 is added with status 0 and must not be listed. The single row expected is AL-1,
            // added with status 3.
            _site.AddExpense("AL-2", "ALAN", 0);

            var rows = Rows("ALAN");

            var cell = (string[])ExpenseSite.Get(Assert.Single(rows), "cell");
            // The cells hold the id, company name and type first, the status text in cell 4 and
            // the total with five decimals in cell 6.
            Assert.Equal(new[] { "AL-1", "Two Ltd", "Standard" }, new[] { cell[0], cell[1], cell[2] });
            Assert.Equal("In approval", cell[4]);
            Assert.Equal("120.00000", cell[6]);
            Assert.Equal("0", cell[9]);
        }

        [Fact]
        public void A_saved_query_narrows_the_list_to_the_expenses_it_selects()
        {
            _site.AddExpense("QL-1", "QLAN", 3);
            _site.AddExpense("QL-2", "QLAN", 3);
            // The saved query "mine" for object EXP has one detail line selecting Document_Number
            // QL-2. The form field query=mine applies it, so QL-1 must drop out.
            _site.Server.Execute("INSERT INTO [dbo].[eDMQuery] ([USERID], [QueryName], [QueryObject]) VALUES ('QLAN', 'mine', 'EXP')");
            _site.Server.Execute("INSERT INTO [dbo].[eDMQueryDetails] ([USERID], [QueryName], [LineNumber], [FieldName], [QueryType], [QueryOperation], [LinkOperation], [FromDate], [ToDate], [FromDecimal], [ToDecimal], [FromString], [ToString]) " +
                "VALUES ('QLAN', 'mine', 1, 'Document_Number', 0, 0, 0, '1900-01-01', '1900-01-01', 0, 0, 'QL-2', '')");

            var rows = Rows("QLAN", "query=mine");

            Assert.Equal("QL-2", ((string[])ExpenseSite.Get(Assert.Single(rows), "cell"))[0]);
        }

        [Fact]
        public void The_administrator_gets_the_finance_option_when_there_is_no_final_approval()
        {
            var view = ExpenseSite.Controller<ActiveExpenseListController>("ADMIN").Index();
            var other = ExpenseSite.Controller<ActiveExpenseListController>("ALAN").Index();

            // expadminsoptn is 1 for ADMIN and absent (null) for any other user.
            Assert.Equal(1, view.ViewBag.expadminsoptn);
            Assert.Null(other.ViewBag.expadminsoptn);
        }

        [Fact]
        public void Restoring_puts_an_expense_held_by_the_user_back_in_approval_and_refuses_one_held_by_another()
        {
            _site.AddExpense("RH-1", "RLAN", 6);
            // RBOB holds RH-1 through his approval row at status 6. RCAT has no such row and gets
            // Id "0". RBOB gets "1", after which the header is back at 3 and his row's
            // eDM_Approval_Hold is 1.
            _site.AddApproval("RH-1", "RBOB", 6);

            var other = ((JsonResult)ExpenseSite.Controller<ActiveExpenseListController>("RCAT", "slctExpnumber=RH-1").RestoreExpense()).Data;
            var mine = ((JsonResult)ExpenseSite.Controller<ActiveExpenseListController>("RBOB", "slctExpnumber=RH-1").RestoreExpense()).Data;

            Assert.Equal("0", ExpenseSite.Get(other, "Id"));
            Assert.Equal("1", ExpenseSite.Get(mine, "Id"));
            Assert.Equal(3L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = 'RH-1'")));
            Assert.Equal(1L, System.Convert.ToInt64(_site.Scalar("SELECT [eDM_Approval_Hold] FROM [dbo].[eDM10602] WHERE [eDM_Expense_ID] = 'RH-1'")));
        }

        [Fact]
        public void Copying_makes_a_new_draft_of_the_user_and_a_missing_expense_fails()
        {
            _site.AddExpense("CP-1", "CLAN", 3);

            // CopyExpense(null) takes the source id from the form field exp. The new id comes back
            // in Id, and its header belongs to the caller CBOB, not to the creator CLAN. Trim
            // allows for padding in the stored USERID.
            var copy = ((JsonResult)ExpenseSite.Controller<ActiveExpenseListController>("CBOB", "exp=CP-1").CopyExpense(null)).Data;
            var missing = ((JsonResult)ExpenseSite.Controller<ActiveExpenseListController>("CBOB", "exp=NONE").CopyExpense(null)).Data;

            var id = (string)ExpenseSite.Get(copy, "Id");
            Assert.Equal(true, ExpenseSite.Get(copy, "IsSuccess"));
            Assert.Equal("CBOB", ((string)_site.Scalar("SELECT [USERID] FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = @p0", id)).Trim());
            Assert.Equal(false, ExpenseSite.Get(missing, "IsSuccess"));
        }

        [Fact]
        public void The_finance_list_in_progress_is_the_administrators_and_another_user_asking_for_it_gets_his_own()
        {
            _site.AddExpense("FH-1", "FHREQ", 6);
            _site.AddApproval("FH-1", "Fin", 6);

            // Both users ask for slctName=Fin. FHLAN gets his own list, which is empty, while
            // ADMIN sees FH-1.
            Assert.Empty(Rows("FHLAN", "query=&slctName=Fin"));
            Assert.Contains(Rows("ADMIN", "query=&slctName=Fin"), r => ((string[])ExpenseSite.Get(r, "cell"))[0] == "FH-1");
        }

        [Fact]
        public void Only_the_administrator_restores_an_expense_the_finance_list_holds()
        {
            _site.AddExpense("FR-1", "FRREQ", 6);
            _site.AddApproval("FR-1", "Fin", 6);

            var other = ((JsonResult)ExpenseSite.Controller<ActiveExpenseListController>("FRLAN", "slctExpnumber=FR-1&slctName=Fin").RestoreExpense()).Data;
            ExpenseSite.Controller<ActiveExpenseListController>("FRLAN", "slctExpnumber=FR-1&slctName=Fin").RestoreExpenseLastApprover();
            // Neither call by FRLAN changes anything. The status is read here, still 6, before the
            // administrator's restore moves it to 7.
            var held = System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = 'FR-1'"));
            var admin = ((JsonResult)ExpenseSite.Controller<ActiveExpenseListController>("ADMIN", "slctExpnumber=FR-1&slctName=Fin").RestoreExpense()).Data;

            Assert.Equal("0", ExpenseSite.Get(other, "Id"));
            Assert.Equal(6L, held);
            Assert.Equal("1", ExpenseSite.Get(admin, "Id"));
            Assert.Equal(7L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10600] WHERE [eDM_Expense_ID] = 'FR-1'")));
        }
    }
}
