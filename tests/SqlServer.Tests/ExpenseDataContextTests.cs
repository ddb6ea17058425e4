using System;
using System.Data.SqlClient;
using System.Linq;
using RequisitionsManagement.Models.DAL;
using TestSupport;
using Xunit;

namespace SqlServer.Tests
{
    /// <summary>
    /// The program's expense data context (LINQ to SQL over Mono's SqlClient) against the SQL
    /// Server stand-in, loaded with the program's schema. One stand-in serves the class; each
    /// test makes its own rows.
    /// </summary>
    public class ExpenseDataContextTests : IClassFixture<SqlServerStandIn>
    {
        private readonly SqlServerStandIn _server;

        public ExpenseDataContextTests(SqlServerStandIn server)
        {
            _server = server;
        }

        private void AddExpense(string id, string user, DateTime date, int status)
        {
            _server.Execute(
                "INSERT INTO [dbo].[eDM10600] ([eDM_Expense_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID]) " +
                "VALUES (@p0, 1, @p1, 10.5, 10.5, 'Z-US$', @p2, 'TWO', @p3)", id, date, status, user);
        }

        [Fact]
        public void Query_with_where_orderby_and_take_reads_the_first_rows_in_order()
        {
            // Rows are inserted out of date order, so the order comes from OrderBy and not from
            // insertion. QBOB's earlier row checks that the Where is applied before Take.
            AddExpense("Q-3", "QANN", new DateTime(2024, 3, 1), 1);
            AddExpense("Q-1", "QANN", new DateTime(2024, 1, 1), 1);
            AddExpense("Q-2", "QANN", new DateTime(2024, 2, 1), 1);
            AddExpense("Q-9", "QBOB", new DateTime(2023, 1, 1), 1);

            using (var db = new ExpenseDataModelDataContext(_server.ConnectionString))
            {
                var rows = db.Expenses.Where(e => e.USERID == "QANN").OrderBy(e => e.DOCDATE).Take(2).ToList();

                Assert.Equal(new[] { "Q-1", "Q-2" }, rows.Select(e => e.eDM_Expense_ID).ToArray());
                Assert.Equal(10.5m, rows[0].SUBTOTAL);
                Assert.Equal(new DateTime(2024, 1, 1), rows[0].DOCDATE);
            }
        }

        [Fact]
        public void Insert_with_SubmitChanges_reads_back_the_identity()
        {
            using (var db = new ExpenseDataModelDataContext(_server.ConnectionString))
            {
                // Two separate SubmitChanges calls let each insert read back its own identity.
                // "Second = first + 1" holds only while nothing else inserts into the table
                // between them.
                var first = Favourite("Taxi");
                var second = Favourite("Hotel");
                db.ExpenseFavouriteItems.InsertOnSubmit(first);
                db.SubmitChanges();
                db.ExpenseFavouriteItems.InsertOnSubmit(second);
                db.SubmitChanges();

                Assert.True(first.FavouriteID > 0);
                Assert.Equal(first.FavouriteID + 1, second.FavouriteID);
            }
            // A new context makes the value come from the database, not from the first context's
            // tracked object.
            using (var db = new ExpenseDataModelDataContext(_server.ConnectionString))
            {
                var read = db.ExpenseFavouriteItems.Single(f => f.DSCRIPTN == "Hotel");
                Assert.Equal(12.75m, read.EXTDCOST);
            }
        }

        private static ExpenseFavouriteItem Favourite(string description)
        {
            return new ExpenseFavouriteItem
            {
                USERID = "FANN", DOCTYPE = 1, INTERID = "TWO", eDM_ExpenseType_ID = "TRAVEL", CURNCYID = "Z-US$",
                XCHGRATE = 1m, DSCRIPTN = description, EXTDCOST = 12.75m, OREXTCST = 12.75m
            };
        }

        [Fact]
        public void Update_inside_a_transaction_is_kept_on_commit_and_undone_on_rollback()
        {
            AddExpense("T-1", "TANN", new DateTime(2024, 5, 1), 1);

            // Rollback comes first. If the commit ran first, the value 7 would already be there
            // and the rollback check would prove nothing.
            SetStatusInTransaction("T-1", 7, commit: false);
            Assert.Equal(1, StatusOf("T-1"));

            SetStatusInTransaction("T-1", 7, commit: true);
            Assert.Equal(7, StatusOf("T-1"));
        }

        private void SetStatusInTransaction(string id, int status, bool commit)
        {
            using (var db = new ExpenseDataModelDataContext(_server.ConnectionString))
            {
                // db.Transaction must be set to tx. Otherwise SubmitChanges runs outside the
                // transaction and the rollback would not undo it.
                db.Connection.Open();
                using (var tx = db.Connection.BeginTransaction())
                {
                    db.Transaction = tx;
                    db.Expenses.Single(e => e.eDM_Expense_ID == id).Status = status;
                    db.SubmitChanges();
                    if (commit) tx.Commit();
                    else tx.Rollback();
                }
            }
        }

        private int StatusOf(string id)
        {
            using (var db = new ExpenseDataModelDataContext(_server.ConnectionString))
            {
                return db.Expenses.Where(e => e.eDM_Expense_ID == id).Select(e => e.Status).Single();
            }
        }

        [Fact]
        public void Stored_procedure_sets_its_output_parameter()
        {
            using (var db = new ExpenseDataModelDataContext(_server.ConnectionString))
            {
                decimal? converted = null;
                // 80 at rate 1.25 gives 80 × 1.25 = 100 in the output parameter.
                int status = db.eDM_sp_ConvertAmountOption("TWO", "Z-EUR", 1.25m, new DateTime(2024, 6, 1), 80m, ref converted);

                Assert.Equal(0, status);
                Assert.Equal(100m, converted);
            }
        }

        [Fact]
        public void A_duplicate_key_reaches_the_program_as_a_SqlException()
        {
            AddExpense("D-1", "DANN", new DateTime(2024, 4, 1), 1);
            using (var db = new ExpenseDataModelDataContext(_server.ConnectionString))
            {
                // This is the same key as the row inserted above.
                db.Expenses.InsertOnSubmit(new Expense { eDM_Expense_ID = "D-1", DOCTYPE = 1, DOCDATE = DateTime.Today, INTERID = "TWO", USERID = "DANN" });

                var e = Assert.Throws<SqlException>(() => db.SubmitChanges());
                // 2627 is SQL Server's violation of a primary key or unique constraint.
                Assert.Equal(2627, e.Number);
            }
        }
    }
}
