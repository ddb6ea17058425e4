/*
 * Checks the expense unit of work against the shared database fixture in three tests: saving an
 * expense with two lines, refusing invalid lines, and reading the expense set-up rows. Each write
 * goes through one unit of work and Save, and each check goes through a second, freshly resolved
 * one, so the values come back from the database. Rows that the units of work only read are
 * inserted with raw SQL first.
 */
using System;
using System.IO;
using System.Linq;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using Unity;
using Xunit;

namespace Data.InvoicesExpenses.Tests
{
    /// <summary>
    /// The expense unit of work, built as DependancyContainer builds it, against the SQL Server
    /// stand-in: an expense saved with its lines and read back, and the expense set-up.
    /// </summary>
    [Collection("database")]
    public class ExpenseUnitOfWorkTests
    {
        private readonly TestSupport.SqlServerStandIn _db;

        public ExpenseUnitOfWorkTests(InvoicesExpensesDatabase database)
        {
            _db = database.Server;
        }

        /// <summary>
        /// Resolved anew on each call, so every using block gets its own unit of work.
        /// </summary>
        private static IExpenseUnitOfWork UnitOfWork()
        {
            return InvoicesExpensesDatabase.Resolve<IExpenseUnitOfWork>();
        }

        /// <summary>
        /// Sets the Expense reference, gives EXTDCOST and OREXTCST the same amount, and uses
        /// currency Z-US$ at exchange rate 1.
        /// </summary>
        private static ExpenseLine Line(Expense expense, int ord, string type, decimal amount)
        {
            return new ExpenseLine
            {
                Expense = expense, ORD = ord, eDM_ExpenseType_ID = type, EXPDATE = new DateTime(2024, 5, 2),
                CURNCYID = "Z-US$", XCHGRATE = 1m, DSCRIPTN = type, EXTDCOST = amount, OREXTCST = amount
            };
        }

        [Fact]
        public void An_expense_saved_with_its_lines_reads_back_with_the_lines_summed_into_its_totals()
        {
            using (var uow = (ExpenseUnitOfWork)UnitOfWork())
            {
                var expense = new Expense { eDM_Expense_ID = "EXP-1", DOCTYPE = 1, DOCDATE = new DateTime(2024, 5, 3), INTERID = "TWO", USERID = "EANN" };
                uow.ExpenseRepository.Insert(expense);
                uow.ExpenseLineRepository.Insert(Line(expense, 16384, "TRAVEL", 40.25m));
                uow.ExpenseLineRepository.Insert(Line(expense, 32768, "HOTEL", 99.75m));
                uow.Save();
            }

            using (var uow = (ExpenseUnitOfWork)UnitOfWork())
            {
                // The trailing space in the key is expected to still find EXP-1.
                var expense = uow.ExpenseRepository.GetByID("EXP-1 ");
                // 40.25 + 99.75 = 140.00: the saved totals are expected to be the sum of the
                // lines' extended costs.
                Assert.Equal(140.00m, expense.SUBTOTAL);
                Assert.Equal(140.00m, expense.ORSUBTOT);
                Assert.Equal("Z-US$", expense.CURNCYID.Trim());

                var lines = uow.ExpenseLineRepository.GetExpenseLines("EXP-1").OrderBy(l => l.ORD).ToList();
                Assert.Equal(new[] { "TRAVEL", "HOTEL" }, lines.Select(l => l.eDM_ExpenseType_ID.Trim()).ToArray());
                // Lines are keyed by expense ID plus ORD; ORD 32768 is the HOTEL line.
                Assert.Equal(99.75m, uow.ExpenseLineRepository.GetByID(Tuple.Create("EXP-1", 32768)).EXTDCOST);
            }
        }

        [Fact]
        public void A_line_without_its_expense_or_with_a_negative_number_is_refused()
        {
            using (var uow = (ExpenseUnitOfWork)UnitOfWork())
            {
                var expense = new Expense { eDM_Expense_ID = "EXP-2", DOCTYPE = 1, DOCDATE = new DateTime(2024, 5, 3), INTERID = "TWO", USERID = "EANN" };

                // Rejected on insert, before any Save.
                Assert.Throws<InvalidDataException>(() => uow.ExpenseLineRepository.Insert(Line(expense, -1, "TRAVEL", 1m)));
                var orphan = new ExpenseLine { eDM_Expense_ID = "EXP-2", ORD = 16384, eDM_ExpenseType_ID = "TRAVEL", EXTDCOST = 1m, OREXTCST = 1m };
                // xUnit's Throws checks the exact exception type, so this expects a plain
                // Exception for a line that has only the expense ID and no Expense reference.
                Assert.Throws<Exception>(() => uow.ExpenseLineRepository.Insert(orphan));
            }
        }

        [Fact]
        public void The_expense_set_up_rows_are_read_back()
        {
            // The set-up tables eDME0007 and eDME0008 are only read in this test, so their rows
            // are inserted with SQL.
            _db.Execute("INSERT INTO [dbo].[eDME0007] ([UNIQKEY], [eDM_Admin_Final_Approval], [eDM_Line_Level_Rejection], [eDM_Import_Expenses_Into]) VALUES ('1', 1, 0, 2)");
            _db.Execute("INSERT INTO [dbo].[eDME0008] ([USERID], [EMPLOYID], [eDM_Admin_User_CB], [eDM_Enable_Add_AccountEX], [eDM_Maximum_Mileage], [eDM_Payroll_User_ID], [VENDORID]) VALUES ('SANN', 'EMP7', 1, 0, 10000, '', 'V7')");

            using (var uow = (ExpenseUnitOfWork)UnitOfWork())
            {
                var setup = uow.ExpenseSetupRepository.CreateInstance();
                setup.DisplayMileage = true;
                setup.LabelMileage = "Miles";
                uow.ExpenseSetupRepository.Insert(setup);
                uow.Save();
            }

            using (var uow = (ExpenseUnitOfWork)UnitOfWork())
            {
                var setup = uow.ExpenseSetupRepository.Get();
                Assert.True(setup.DisplayMileage);
                Assert.Equal("Miles", setup.LabelMileage);

                var payables = uow.ExpenseSetupRepository.GetPMEXPSetup();
                Assert.Equal(1, payables.eDM_Admin_Final_Approval);
                Assert.Equal(2, payables.eDM_Import_Expenses_Into);
                // Again the lookup is made with trailing padding on the user ID.
                Assert.Equal("EMP7", uow.ExpenseSetupRepository.GetPMEmpSetup("SANN ").EMPLOYID.Trim());
            }
        }
    }
}
