/*
 * Drives ExpenseController's expense-line, total, submit, tax and exchange-rate actions against a
 * seeded database, and checks their JSON results and the rows they leave behind. The constructor
 * seeds the company-wide currency, rate, tax and expense-type rows once. Each test then adds its
 * own employee and approver through AddEmployee, so no two tests share users. Line builds the
 * posted fields of an expense line, and Post sends a form to one action and returns the
 * JsonResult's Data for ExpenseSite.Get to read by name. The claim test shows the order the screen
 * follows: Index for a new id, then lines, header, total and submit, then the approver's list.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Expenses.Tests
{
    /// <summary>
    /// The expense entry screen (Expense) as the container builds the controller: company TWO in
    /// pounds (euro rates by date), expense types MILEAGE (no tax) and MEALS (20% VAT), a mileage
    /// rate of 0.45 a mile for the employees the tests make.
    /// </summary>
    [Collection("site")]
    public class ExpenseTests
    {
        /// <summary>
        /// xUnit builds a new instance of the class for every test, so this static flag is what
        /// keeps the company-wide rows from being inserted again for each test.
        /// </summary>
        private static bool _setUp;
        private readonly ExpenseSite _site;

        public ExpenseTests(ExpenseSite site)
        {
            _site = site;
            // The flag is set before any insert runs, so if one insert throws, the remaining seed
            // rows are never retried by later tests.
            if (_setUp) return;
            _setUp = true;
            // GBP is the functional currency here, so lines posted in GBP with an exchange rate of
            // 1 need no conversion.
            _site.Server.Execute("INSERT INTO [dbo].[MC40000] ([FUNLCURR]) VALUES ('GBP')");
            _site.Server.Execute("INSERT INTO [dbo].[MC40200] ([CURNCYID], [CURRNIDX], [NOTEINDX], [CRNCYDSC], [CRNCYSYM], [CNYSYMAR_1], [CNYSYMAR_2], [CNYSYMAR_3], [CYSYMPLC], [INCLSPAC], [NEGSYMBL], [NGSMAMPC], [NEGSMPLC], [DECSYMBL], [DECPLCUR], [THOUSSYM], [CURTEXT_1], [CURTEXT_2], [CURTEXT_3], [ISOCURRC], [CURLNGID], [DEX_ROW_TS]) " +
                "VALUES ('GBP', 1, 0, 'Pound', 'L', 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, '', '', '', 'GBP', 0, '2024-01-01')");
            _site.Server.Execute("INSERT INTO [dbo].[eDM40002] ([INTERID], [CURNCYID], [CRNCYSYM]) VALUES ('TWO', 'GBP', 'L')");
            // There are two EUR rates: 0.85 from 1 January and 0.9 from 1 June. The exchange-rate
            // test expects 5 March to read 0.85 and 5 July to read 0.9, so the rate used is the
            // latest one dated on or before the line's date.
            _site.Server.Execute("INSERT INTO [dbo].[MC00100] ([CURNCYID], [EXCHDATE], [XCHGRATE]) VALUES ('EUR', '2024-01-01', 0.85), ('EUR', '2024-06-01', 0.9)");
            _site.Server.Execute("INSERT INTO [dbo].[eDME0001] ([KEYNUMBR], [eDM_Mileage_UofM], [eDM_Multicurrency], [eDM_Analytical_Accountin], [eDM_AutoCreateCreditors]) VALUES (1, 0, 1, 0, 0)");
            // STD's first amount of 0.45 a mile is the rate the mileage tests post, for example
            // 100 miles × 0.45 = 45.00.
            _site.Server.Execute("INSERT INTO [dbo].[eDME0003] ([eDM_Mileage_Rate_ID], [eDM_Mileage_Rate_Desc], [AmountperMR1], [eDM_Next_Mileage_Rate], [AmountperMR2], [D1], [A1], [D2], [A2]) VALUES ('STD', 'Standard', 0.45, '', 0.25, '2024-01-01', 0, '2099-12-31', 0)");
            _site.Server.Execute("INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (61, '000-6100-00', 'Travel', 1)");
            _site.Server.Execute("INSERT INTO [dbo].[TX00201] ([TAXDTLID], [TXDTLDSC], [TXDTLPCT], [TXDTLBSE], [TXDTLTYP], [ACTINDX]) VALUES ('VAT20', 'VAT 20%', 20, 0, 2, 61)");
            _site.Server.Execute("INSERT INTO [dbo].[TX00102] ([TAXSCHID], [TAXDTLID]) VALUES ('VAT20', 'VAT20')");
            // MILEAGE is flagged as a mileage type and has no tax schedule. MEALS is vatable with
            // schedule VAT20, which is why only meal lines carry tax.
            _site.Server.Execute("INSERT INTO [dbo].[eDME0002] ([eDM_ExpenseType_ID], [DSCRIPTN], [eDM_Hint], [eDM_Hint_Description], [eDM_Vatable], [eDM_NonReimbursable], [VENDORID], [eDM_Exp_Policy_Reinforce], [MAXAMOUNT], [eDM_AllowOverMax], [eDM_LimitToMax], [eDM_Expense_Mileage], [eDM_Milage_Extra_Person], [eDM_Expense_Neg_Amt], [ACTINDX], [TAXSCHID], [INACTIVE]) " +
                "VALUES ('MILEAGE', 'Mileage', 0, '', 0, 0, '', 0, 0, 0, 0, 1, 0.05, 0, 61, '', 0), ('MEALS', 'Meals', 0, '', 1, 0, '', 0, 0, 0, 0, 0, 0, 0, 61, 'VAT20', 0)");
        }

        /// <summary>An employee with the mileage rate STD, and an approver above him on his list.</summary>
        private void AddEmployee(string user, string approver)
        {
            // The employee and the approver are both users in company TWO; @p0 and @p1 take the
            // two names in order.
            _site.Server.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES (@p0, @p0, 'e@example.com', 'TWO', 0), (@p1, @p1, 'a@example.com', 'TWO', 0)", user, approver);
            _site.Server.Execute("INSERT INTO [dbo].[eDME0008] ([USERID], [EMPLOYID], [eDM_Admin_User_CB], [eDM_Enable_Add_AccountEX], [eDM_Maximum_Mileage], [eDM_Payroll_User_ID], [VENDORID]) VALUES (@p0, @p0, 0, 0, 0, '', '')", user);
            _site.Server.Execute("INSERT INTO [dbo].[eDME0004] ([USERID], [eDM_Mileage_Rate_ID]) VALUES (@p0, 'STD')", user);
            // The approval list is keyed by the employee's name: the employee is at order 1 and
            // the approver at order 2, which is why a submitted claim appears in the approver's
            // queue.
            _site.Server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES (@p0, 1, @p0, 1), (@p0, 2, @p1, 1)", user, approver);
        }

        /// <summary>
        /// miles and rate default to empty for non-mileage types. The date is today's, in the
        /// current culture's short form, so it always falls on or after the STD rate's start date.
        /// </summary>
        private static string Line(string expense, string type, string total, string miles = "", string rate = "")
        {
            return "oper=add&slctExpnumber=" + expense + "&slctCompany=TWO&slctExptype=1&slctExptypeID=" + type + "&required_date=" + DateTime.Today.ToShortDateString() +
                "&descr=x&reimb=true&currency=GBP&xchg_rate=1&total_price=" + total + "&mileage=" + miles + "&milRate=" + rate +
                "&acctno=000-6100-00&gl_code=61&cust=&userdef1=&userdef3=&userdef5=&userdef7=";
        }

        /// <summary>
        /// The action's result is cast to JsonResult, so an action that returns any other result
        /// throws InvalidCastException here.
        /// </summary>
        private static object Post(string user, string form, Func<ExpenseController, ActionResult> action)
        {
            return ((JsonResult)action(ExpenseSite.Controller<ExpenseController>(user, form))).Data;
        }

        [Fact]
        public void A_claim_with_a_mileage_line_and_a_meal_is_saved_totalled_and_submitted_to_its_approver()
        {
            AddEmployee("CLAIMER", "CBOSS");
            string id = ExpenseSite.Controller<ExpenseController>("CLAIMER").Index().ViewBag.expense_id;

            var mileage = Post("CLAIMER", Line(id, "MILEAGE", "45.00", "100", "0.45"), c => c.UpdateExpenseLine());
            var meal = Post("CLAIMER", Line(id, "MEALS", "30.00"), c => c.UpdateExpenseLine());
            var header = Post("CLAIMER", "slctExpnumber=" + id, c => c.GetExpenseHdr());
            var total = Post("CLAIMER", "slctExpnumber=" + id, c => c.GetExpenseTotal());
            var submitted = Post("CLAIMER", "slctExpnumber=" + id + "&scompany=TWO", c => c.SubmitExpense());
            // The approver's grid is read with an empty query and slctAdm=0, sorted by expense id,
            // first page of 10.
            var waiting = ((JsonResult)ExpenseSite.Controller<ExpenseApprovalsController>("CBOSS", "query=&slctAdm=0").GetExpenses("eDM_Expense_ID", "asc", 1, 10)).Data;

            Assert.StartsWith("EXP", id);
            Assert.Equal(new object[] { true, true }, new[] { ExpenseSite.Get(mileage, "IsSuccess"), ExpenseSite.Get(meal, "IsSuccess") });
            // The subtotal is the two net amounts: 45.00 + 30.00 = 75.
            Assert.Equal("75.00000", ExpenseSite.Get(header, "SUBTOTAL"));
            // The total adds the meal's 20 percent VAT: 75 + 30 × 0.20 = 81. The mileage line adds
            // no tax because its type has no schedule.
            Assert.Equal("81.0000", ExpenseSite.Get(total, "result"));
            Assert.True((bool)ExpenseSite.Get(submitted, "Result"));
            // The approver's queue must hold exactly this one claim, with the expense id in cell 0
            // and the claimant in cell 1.
            var row = (string[])ExpenseSite.Get(Assert.Single((object[])ExpenseSite.Get(waiting, "rows")), "cell");
            Assert.Equal(new[] { id, "CLAIMER" }, new[] { row[0], row[1] });
        }

        [Fact]
        public void A_mileage_line_whose_total_is_not_the_miles_at_the_rate_is_refused()
        {
            AddEmployee("MILER", "MBOSS");

            // 100 miles × 0.45 = 45.00, but the posted total is 50.00, so the line must be
            // refused.
            var result = Post("MILER", Line("EXPMILER1", "MILEAGE", "50.00", "100", "0.45"), c => c.UpdateExpenseLine());

            Assert.False((bool)ExpenseSite.Get(result, "IsSuccess"));
            Assert.EndsWith("The Mileage * Rate must equal the Net Cost for all Expense lines.", (string)ExpenseSite.Get(result, "ErrorMessage"));
            // The refusal must leave no row for the expense in eDM10601.
            Assert.Null(_site.Scalar("SELECT [eDM_Expense_ID] FROM [dbo].[eDM10601] WHERE [eDM_Expense_ID] = 'EXPMILER1'"));
        }

        [Fact]
        public void Submitting_an_expense_a_second_time_is_refused()
        {
            AddEmployee("RESUBMIT", "RSBOSS");
            string id = ExpenseSite.Controller<ExpenseController>("RESUBMIT").Index().ViewBag.expense_id;
            Post("RESUBMIT", Line(id, "MEALS", "30.00"), c => c.UpdateExpenseLine());
            // The first submission is not checked; only the second one matters to this test.
            Post("RESUBMIT", "slctExpnumber=" + id + "&scompany=TWO", c => c.SubmitExpense());

            var again = Post("RESUBMIT", "slctExpnumber=" + id + "&scompany=TWO", c => c.SubmitExpense());

            Assert.False((bool)ExpenseSite.Get(again, "Result"));
            Assert.Contains("has been submitted already", (string)ExpenseSite.Get(again, "ErrorMsg"));
        }

        [Fact]
        public void A_mileage_line_at_a_rate_of_0_40_whose_total_is_rounded_to_pence_is_accepted()
        {
            AddEmployee("LOWMILER", "LBOSS");
            // LOW gives a rate of 0.40 a mile, and the employee is then switched from STD to LOW.
            _site.Server.Execute("INSERT INTO [dbo].[eDME0003] ([eDM_Mileage_Rate_ID], [eDM_Mileage_Rate_Desc], [AmountperMR1], [eDM_Next_Mileage_Rate], [AmountperMR2], [D1], [A1], [D2], [A2]) VALUES ('LOW', 'Low', 0.40, '', 0.25, '2024-01-01', 0, '2099-12-31', 0)");
            _site.Server.Execute("UPDATE [dbo].[eDME0004] SET [eDM_Mileage_Rate_ID] = 'LOW' WHERE [USERID] = 'LOWMILER'");

            // 3.33 miles × 0.40 = 1.332, which rounds to 1.33 in pence, so the posted total must
            // pass the mileage check.
            var result = Post("LOWMILER", Line("EXPLOWMI1", "MILEAGE", "1.33", "3.33", "0.40"), c => c.UpdateExpenseLine());

            Assert.True((bool)ExpenseSite.Get(result, "IsSuccess"));
        }

        [Fact]
        public void A_lines_tax_comes_from_its_types_schedule_and_the_exchange_rate_from_the_rate_on_its_date()
        {
            AddEmployee("TAXER", "TBOSS");

            // 50 at the MEALS schedule's 20 percent gives a tax of 10. The same request with
            // MILEAGE, which has no schedule, gives 0.
            var tax = Post("TAXER", "slctExpnumber=EXPTAXER1&slctCompany=TWO&slctCurrency=GBP&dplaces=2&total_price=50&acctno=000-6100-00&slctDate=" + DateTime.Today.ToShortDateString() + "&slctExptypeID=MEALS&taxHold=0", c => c.GetTaxValue());
            var untaxed = Post("TAXER", "slctExpnumber=EXPTAXER1&slctCompany=TWO&slctCurrency=GBP&dplaces=2&total_price=50&acctno=000-6100-00&slctDate=" + DateTime.Today.ToShortDateString() + "&slctExptypeID=MILEAGE&taxHold=0", c => c.GetTaxValue());
            // 5 March falls before the 1 June rate takes effect, and 5 July falls after it.
            var march = Post("TAXER", "slctCompany=TWO&slctCurrency=EUR&slctDate=" + new DateTime(2024, 3, 5).ToShortDateString(), c => c.GetCurrencyXchangeRate());
            var july = Post("TAXER", "slctCompany=TWO&slctCurrency=EUR&slctDate=" + new DateTime(2024, 7, 5).ToShortDateString(), c => c.GetCurrencyXchangeRate());

            Assert.Equal(10m, ExpenseSite.Get(tax, "taxamt"));
            Assert.Equal(0m, ExpenseSite.Get(untaxed, "taxamt"));
            Assert.Equal(0.85m, ExpenseSite.Get(march, "cardsel"));
            Assert.Equal(0.9m, ExpenseSite.Get(july, "cardsel"));
        }
    }
}
