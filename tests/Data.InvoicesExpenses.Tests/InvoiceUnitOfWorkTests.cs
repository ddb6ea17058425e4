/*
 * Tests the invoice unit of work and the sign-in methods of LoginProcess on the shared database
 * fixture. Invoices and users are added by SQL helpers, then read through a resolved unit of work,
 * which is disposed before the assertions. The sign-in tests store a password encoded with
 * LoginProcess.Encript, try a wrong-case password and then the right one, and read the login table
 * directly to see each attempt.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Text;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using Unity;
using Xunit;

namespace Data.InvoicesExpenses.Tests
{
    /// <summary>
    /// The invoice unit of work, built as DependancyContainer builds it, against the SQL Server
    /// stand-in: an approver's pending invoices and the sign-in that logs each attempt.
    /// </summary>
    [Collection("database")]
    public class InvoiceUnitOfWorkTests
    {
        private readonly SqlServerStandIn _db;

        public InvoiceUnitOfWorkTests(InvoicesExpensesDatabase database)
        {
            _db = database.Server;
        }

        private void AddInvoice(string voucher, string approver, short status)
        {
            _db.Execute(
                "INSERT INTO [dbo].[eDM0004_vw] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc], [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists], [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName], [BACHNUMB], [ORIGAMT], [XCHGRATE], [Approval_Date], [eDM_List_Type_DDL], [eDM_Received_Date]) " +
                "VALUES (@p0, @p0, @p0, 'ACME', 'Acme Ltd', '120.00', '2024-03-01', '2024-03-31', '000-5100-00', 'Office', 'Y', 'Paper', 'PO1', 'Z-US$', 'Invoice', 'TWO', 'Fabrikam', @p1, @p2, 0, '', 4, 0, '0', '0', 'L1', 1, 7, 'Approve', '', '120.00', '1', '2024-03-02', 1, '2024-03-02')",
                voucher, approver, status);
        }

        [Fact]
        public void Pending_invoices_of_an_approver_are_the_new_ones_and_with_status_1_all_of_them()
        {
            // PANN gets one invoice in status 0 and one in status 1; PBOB's invoice must never
            // appear in PANN's results.
            AddInvoice("PV-1", "PANN", 0);
            AddInvoice("PV-2", "PANN", 1);
            AddInvoice("PV-3", "PBOB", 0);

            var uow = InvoicesExpensesDatabase.Resolve<IInvoiceUnitOfWork>();
            // Status 0 is expected to return only the new invoice, and status 1 both of PANN's
            // invoices; the trailing space in the user ID is expected not to matter.
            var pending = uow.InvoiceRepository.GetMyPendingInvoices("PANN ", 0).ToList();
            var all = uow.InvoiceRepository.GetMyPendingInvoices("PANN", 1).ToList();
            uow.Dispose();

            Assert.Equal(new[] { "PV-1" }, pending.Select(i => i.VCHRNMBR.Trim()).ToArray());
            // The string amount and the matched flag are expected to come from the row's ORIGAMT
            // '120.00' and MtchPO 'Y'.
            Assert.Equal("120.00", pending[0].ORIGAMTSTR);
            Assert.Equal(1, pending[0].isMatched);
            Assert.Equal(new[] { "PV-1", "PV-2" }, all.Select(i => i.VCHRNMBR.Trim()).ToArray());
        }

        private void AddUser(string user, string password)
        {
            // eDM_Password is Binary(102): the encoded password, then zeros, as SQL Server pads it.
            var stored = new byte[102];
            // The stored value is the ASCII bytes of Encript's output, so sign-in can only match
            // if it encodes the password the same way.
            var encoded = Encoding.ASCII.GetBytes(LoginProcess.Encript(password));
            Array.Copy(encoded, stored, encoded.Length);
            _db.Execute(
                "INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password]) " +
                "VALUES (@p0, 'ann@example.com', 'TWO', @p1, 'DOMAIN\\ann', '2024-01-01', 0)",
                user, stored);
        }

        private byte[] LoggedAttempts(string user)
        {
            var passes = new List<byte>();
            using (var conn = new SqlConnection(_db.ConnectionString))
            using (var cmd = new SqlCommand("SELECT [Pass] FROM [dbo].[eDM_User_Login] WHERE [USERID] = @u", conn))
            {
                cmd.Parameters.AddWithValue("@u", user);
                conn.Open();
                using (var reader = cmd.ExecuteReader())
                {
                    while (reader.Read()) passes.Add(reader.GetByte(0));
                }
            }
            // Sorted so the check does not depend on the order in which rows come back.
            return passes.OrderBy(p => p).ToArray();
        }

        [Fact]
        public void Sign_in_checks_the_password_and_logs_each_attempt()
        {
            AddUser("LAnn", "Secret7");

            var uow = InvoicesExpensesDatabase.Resolve<IInvoiceUnitOfWork>();
            string name = "";
            // This password differs from the stored one only in case, so the comparison is
            // expected to be case-sensitive.
            bool wrong = LoginProcess.validPasswordLink("LAnn", "secret7", ref name, uow);
            bool right = LoginProcess.validPasswordLink("LAnn", "Secret7", ref name, uow);
            uow.Dispose();

            Assert.False(wrong);
            Assert.True(right);
            Assert.Equal("LAnn", name);
            // One failed attempt and one successful attempt, logged as a Pass value of 0 and a
            // Pass value of 1.
            Assert.Equal(new byte[] { 0, 1 }, LoggedAttempts("LAnn"));
        }

        [Fact]
        public void validPassword_reads_the_user_table_directly_and_checks_the_stored_password()
        {
            AddUser("PBen", "Open5");

            string name = "";
            // Unlike validPasswordLink, this method takes no unit of work.
            Assert.False(LoginProcess.validPassword("PBen", "open5", ref name));
            Assert.True(LoginProcess.validPassword("PBen", "Open5", ref name));
            Assert.Equal("PBen", name);
        }
    }
}
