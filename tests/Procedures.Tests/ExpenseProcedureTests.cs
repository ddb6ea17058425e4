using System;
using System.Linq;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using ValriTix.Shared;
using Xunit;

namespace Procedures.Tests
{
    /// <summary>
    /// The expense procedures' stand-ins through the expense unit of work: submitting, approval,
    /// posting as a payables voucher of the employee's vendor, the approved list.
    /// </summary>
    [Collection("stand-in")]
    public class ExpenseProcedureTests
    {
        private readonly SqlServerStandIn _server;

        public ExpenseProcedureTests(Database database)
        {
            _server = database.Server;
        }

        /// <summary>
        /// Builds a new container on each call, so every resolve gives a unit of work that has read
        /// nothing yet.
        /// </summary>
        private static IExpenseUnitOfWork Resolve()
        {
            return Database.Resolve<IExpenseUnitOfWork>();
        }

        private string NewExpense(string user)
        {
            // The ID comes from the repository's numbering for the user, trimmed before use. The
            // header (status 0) and its one TAXI line are then written by SQL, with the line's 42
            // matching the subtotal.
            string id = Resolve().ExpenseRepository.GetNextID(user).Trim();
            _server.Execute("INSERT INTO [dbo].[eDM10600] ([eDM_Expense_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID]) " +
                "VALUES (@p0, 1, '2024-05-02', 42, 42, 'Z-US$', 0, 'TWO', @p1)", id, user);
            _server.Execute("INSERT INTO [dbo].[eDM10601] ([eDM_Expense_ID], [ORD], [eDM_ExpenseType_ID], [EXPDATE], [HasReceipt], [Mileage], [MileRate], [ExtraPerson], " +
                "[CURNCYID], [XCHGRATE], [eDM_Reimbursable], [eDM_Billable], [EXTDCOST], [OREXTCST]) VALUES (@p0, 1, 'TAXI', '2024-05-01', 1, 0, 0, 0, 'Z-US$', 1, 1, 0, 42, 42)", id);
            return id;
        }

        [Fact]
        public void An_approved_expense_is_posted_as_a_voucher_of_the_employees_vendor()
        {
            // List TRAVEL puts EMP1 first and BOSS second, so submitting leaves the expense
            // pending for BOSS. The eDME0008 row gives EMP1 the vendor V-EMP1.
            _server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('TRAVEL', 1, 'EMP1', 1), ('TRAVEL', 2, 'BOSS', 2)");
            _server.Execute("INSERT INTO [dbo].[eDME0008] ([USERID], [EMPLOYID], [eDM_Admin_User_CB], [eDM_Enable_Add_AccountEX], [eDM_Maximum_Mileage], [eDM_Payroll_User_ID], [VENDORID]) " +
                "VALUES ('EMP1', 'E1', 0, 0, 0, '', 'V-EMP1')");
            string id = NewExpense("EMP1");

            var unit = Resolve();
            unit.ExpenseRepository.Submit(id);
            Assert.Equal(new[] { id }, unit.ExpenseApprovalsRepository.GetMyPendingExpensesDirect("BOSS").Select(e => e.eDM_Expense_ID.Trim()).ToArray());

            // The step is ticked by setting Approved on eDM10602 directly. A fresh unit then runs
            // SubmitApprovals for BOSS, which yields one note of message type 3 and makes the
            // expense ready for EMP1.
            _server.Execute("UPDATE [dbo].[eDM10602] SET [Approved] = 1 WHERE [eDM_Expense_ID] = @p0", id);
            unit = Resolve();
            var note = unit.ExpenseApprovalsRepository.SubmitApprovals("BOSS").Single();
            Assert.Equal(3, note.MessageType);
            Assert.Equal(new[] { id }, unit.ExpenseApprovalsRepository.GetReadyForGPExpenses("EMP1").Select(e => e.eDM_Expense_ID.Trim()).ToArray());
            // An empty error list means the post succeeded. The expense then shows a VCH number,
            // its 42 subtotal and status 4.
            Assert.Empty(unit.ExpenseApprovalsRepository.PushExpenseToGP(id).ToList());

            var posted = unit.ExpenseRepository.GetApprovedExpensesDirect("EMP1").Single(e => e.eDM_Expense_ID.Trim() == id);
            Assert.StartsWith("VCH", posted.GPNUMBER);
            Assert.Equal(42m, posted.SUBTOTAL);
            Assert.Equal(4, posted.Status);
        }

        [Fact]
        public void An_expense_of_an_employee_without_a_vendor_is_not_posted()
        {
            // EMP2 heads a one-entry list but has no eDME0008 row, so no vendor is found.
            _server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('SOLO', 1, 'EMP2', 1)");
            string id = NewExpense("EMP2");
            var unit = Resolve();
            unit.ExpenseRepository.Submit(id);
            // Posting returns one error with code 2 naming the missing vendor. A second Submit of
            // the same expense is refused with ValriTixException.
            var error = unit.ExpenseApprovalsRepository.PushExpenseToGP(id).Single();
            Assert.Equal(2, error.ErrorCode);
            Assert.Contains("has no vendor", error.ErrorDesc);
            Assert.Throws<ValriTixException>(() => unit.ExpenseRepository.Submit(id));
        }
    }
}
