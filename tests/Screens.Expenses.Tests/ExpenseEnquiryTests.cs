using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Expenses.Tests
{
    /// <summary>
    /// The expenses in progress narrowed by the enquiry the user saves on the enquiry page under the
    /// name the list gives (ActiveExpenseList's ViewBag.queryname, which the list posts as its query).
    /// </summary>
    [Collection("site")]
    public class ExpenseEnquiryTests
    {
        private readonly ExpenseSite _site;

        public ExpenseEnquiryTests(ExpenseSite site)
        {
            _site = site;
        }

        [Fact]
        public void The_list_shows_the_expenses_of_the_enquiry_saved_under_its_name()
        {
            _site.AddExpense("EQ-1", "EQAN", 3);
            _site.AddExpense("EQ-2", "EQAN", 3);
            _site.AddApproval("EQ-2", "EQBOB", 1);
            string name = ExpenseSite.Controller<ActiveExpenseListController>("EQAN").Index().ViewBag.queryname;

            ExpenseSite.Controller<EnquiryDetailsController>("EQAN", "queryname=" + name + "&fieldname=Approver&operation=Equals&querytype=String&stringfrom=EQBOB" +
                "&datefrom=01%2F01%2F1900&decimalfrom=0&stringto=&dateto=01%2F01%2F1900&decimalto=0").CreateFilter();
            ExpenseSite.Controller<EnquiryDetailsController>("EQAN", "queryname=" + name + "&queryobject=0").SaveEnquiry();
            var grid = ((JsonResult)ExpenseSite.Controller<ActiveExpenseListController>("EQAN", "query=" + name).GetExpenses("eDM_Expense_ID", "asc", 1, 10)).Data;

            Assert.Equal("EQ-2", ((string[])ExpenseSite.Get(Assert.Single((object[])ExpenseSite.Get(grid, "rows")), "cell"))[0]);
        }
    }
}
