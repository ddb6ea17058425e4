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
            _site.Server.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES (@p0, @p0, 'a@example.com', 'TWO', 0)", user);
        }

        [Fact]
        public void The_list_shows_the_expenses_waiting_for_the_users_approval_only()
        {
            _site.AddExpense("AP-1", "AREQ", 3);
            _site.AddApproval("AP-1", "AAPP", 1);
            _site.AddExpense("AP-2", "AREQ", 3);
            _site.AddApproval("AP-2", "AOTHER", 1);
            _site.Server.Execute("UPDATE [dbo].[eDM10602] SET [Visible] = 1, [Requestor] = 'AREQ' WHERE [eDM_Expense_ID] IN ('AP-1', 'AP-2')");

            var grid = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("AAPP", "query=&slctAdm=0").GetExpenses("eDM_Expense_ID", "asc", 1, 10)).Data;

            var cell = (string[])ExpenseSite.Get(Assert.Single((object[])ExpenseSite.Get(grid, "rows")), "cell");
            Assert.Equal(new[] { "AP-1", "AREQ", "Two Ltd" }, new[] { cell[0], cell[1], cell[2] });
            Assert.Equal(1, ExpenseSite.Get(grid, "records"));
        }

        [Fact]
        public void The_page_offers_mark_all_without_an_expense_set_up_and_final_approval_to_the_administrator()
        {
            AddUser("ADMIN");
            AddUser("IAPP");

            var admin = ExpenseSite.Controller<ExpenseApprovalsController>("ADMIN").Index();
            var other = ExpenseSite.Controller<ExpenseApprovalsController>("IAPP").Index();

            Assert.Equal(1, admin.ViewBag.ShowMarkAllButtons);
            Assert.Equal(1, admin.ViewBag.expadminsoptn);
            Assert.Null(other.ViewBag.expadminsoptn);
            Assert.Equal("TWO", other.ViewBag.usercmpn_id);
        }
    }
}
