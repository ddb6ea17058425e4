/*
 * Checks how InvoiceAccountsController and InvoiceController list, add, edit and delete the
 * distributions of an invoice under approval. Invoice seeds an approval row and one debit
 * distribution of 120 for a voucher, so every invoice starts with one line. Each test uses its own
 * voucher and user. The eDM40001 row decides whether the user may add payables accounts. Results
 * are read by name from the JSON, and the stored rows are read back through the GL codes
 * repository that the container supplies.
 */
using System.Collections;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using Xunit;

namespace Screens.Invoices.Tests
{
    /// <summary>The accounts (distributions) of an invoice being approved, through InvoiceAccountsController.</summary>
    [Collection("site")]
    public class InvoiceAccountsTests
    {
        private readonly SqlServerStandIn _db;

        public InvoiceAccountsTests(InvoiceSite site)
        {
            _db = site.Server;
        }

        /// <summary>
        /// The distribution has sequence 16384, account index 10, DISTTYPE 6 and reference Paper.
        /// The series argument fills both rows' SERIES.
        /// </summary>
        private void Invoice(string voucher, string user, int series)
        {
            _db.Execute("INSERT INTO [dbo].[eDM_Combined_Approvals] ([DOCNUMBR], [VCHRNMBR], [eDM_AppName], [VENDORID], [Approval_Date], [PORDNMBR], [eDMBrSort], [EDMAPR], [EDMREJ], [CURNCYID], [Status], [eDM_Approval_Hold], [USERID], [DEX_ROW_ID], [SERIES], [eDM_List_ID], [eDM_List_Order], [DOCDATE], [DUEDATE], [VENDNAME], [DocumentType], [eDM_Document_Path], [FSLink], [eDM_Image_Exists], [TRXDSCRN], [NOTEINDX], [eDM_List_Type_DDL], [BACHNUMB], [BCHSOURC], [eDM_Received_Date]) " +
                "VALUES (@p0, @p0, 'Invoice approval', 'V1', '2024-01-01', '', 0, 'Approve', 'Reject', 'GBP', 1, 0, @p1, 1, @p2, 'L1', 1, '2024-01-01', '2024-02-01', 'Vendor One', 'Invoice', '', 0, 0, '', 0, 1, 'B1', 'PM', '2024-01-01')", voucher, user, series);
            _db.Execute("INSERT INTO [dbo].[eDM00140] ([VCHRNMBR], [DOCTYPE], [SERIES], [DSTINDX], [DSTSQNUM], [CRDTAMNT], [DEBITAMT], [ORCRDAMT], [ORDBTAMT], [ACTINDX], [CURRNIDX], [INTERID], [CRNCYSYM], [CNTRLTYP], [APTVCHNM], [SPCLDIST], [OrigSeqNum], [XCHGRATE], [RTCLCMTD], [DISTTYPE], [DistRef]) " +
                "VALUES (@p0, 1, @p1, 10, 16384, 0, 120, 0, 120, 10, 1, 'TWO', '£', 0, '', 0, 0, 1, 0, 6, 'Paper')", voucher, series);
        }

        [Fact]
        public void An_approver_allowed_to_add_accounts_sees_the_invoice_and_its_distributions()
        {
            Invoice("IA-1", "IAUSER", 4);
            // Account index 10 exists only from this test on; the listing needs it to show the
            // account number 000-6100-00.
            _db.Execute("INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (10, '000-6100-00', 'Stationery', 1)");
            // eDM_Enable_Add_AccountPM is 1 and the PO flag is 0, which the ViewBag's PMaccess and
            // POPaccess are expected to mirror.
            _db.Execute("INSERT INTO [dbo].[eDM40001] ([USERID], [ALS_User_ID], [eDM_Enable_Add_AccountPM], [eDM_Enable_Add_AccountPO], [eDM_Enable_Add_AccountPA]) VALUES ('IAUSER', '', 1, 0, 0)");

            var index = InvoiceSite.Controller<InvoiceAccountsController>("IAUSER").Index("IA-1", "TWO", "1");
            var grid = InvoiceSite.Controller<InvoiceAccountsController>("IAUSER", "Vchrnumber=IA-1&Company=TWO").getGLCodes("DSTSQNUM", "asc", 1, 10);

            Assert.Equal(4, index.ViewBag.series);
            Assert.True(index.ViewBag.PMaccess);
            Assert.False(index.ViewBag.POPaccess);
            Assert.Equal(1, InvoiceSite.Json(grid, "records"));
            // The grid's rows sit under "data"; cell 2 is the account number and cell 4 the type
            // text.
            var row = (string[])((IEnumerable)InvoiceSite.Json(grid, "data")).Cast<object>().Select(r => r.GetType().GetProperty("cell").GetValue(r, null)).Single();
            Assert.Equal("000-6100-00", row[2].Trim());
            // The test expects DISTTYPE 6 to be listed as PURCH.
            Assert.Equal("PURCH", row[4]);
        }

        [Fact]
        public void Adding_a_distribution_to_an_invoice_stores_it_and_a_bad_amount_fails_with_its_message()
        {
            Invoice("IA-2", "IAUSER2", 4);
            _db.Execute("INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (11, '000-6200-00', 'Postage', 1)");
            _db.Execute("INSERT INTO [dbo].[eDM40001] ([USERID], [ALS_User_ID], [eDM_Enable_Add_AccountPM], [eDM_Enable_Add_AccountPO], [eDM_Enable_Add_AccountPA]) VALUES ('IAUSER2', '', 1, 0, 0)");
            // The currency row gives GBP the currency index 1 that Invoice's distributions carry.
            _db.Execute("INSERT INTO [dbo].[MC40200] ([CURNCYID], [CURRNIDX], [NOTEINDX], [CRNCYDSC], [CRNCYSYM], [CNYSYMAR_1], [CNYSYMAR_2], [CNYSYMAR_3], [CYSYMPLC], [INCLSPAC], [NEGSYMBL], [NGSMAMPC], [NEGSMPLC], [DECSYMBL], [DECPLCUR], [THOUSSYM], [CURTEXT_1], [CURTEXT_2], [CURTEXT_3], [ISOCURRC], [CURLNGID], [DEX_ROW_TS]) " +
                "VALUES ('GBP', 1, 0, 'Pound', '£', 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, '', '', '', 'GBP', 0, '2024-01-01')");
            // The form ends at hidExchRate=, so each call appends its own rate.
            const string form = "oper=add&slctInvnumber=IA-2&slctCompany=TWO&GLnum=000-6200-00&crdtamt=0&dbtamt=30&rcm=0&distref=Stamps&disttype=6&hidExchRate=";

            // The page posts rate 0 for a distribution in the functional currency
            var added = InvoiceSite.Controller<InvoiceAccountsController>("IAUSER2", form + "0").UpdateGLLinePOPUP();
            // "x" is not a number, so the add fails with an errorMsg that starts "Operation
            // failed.".
            var bad = InvoiceSite.Controller<InvoiceAccountsController>("IAUSER2", form + "x").UpdateGLLinePOPUP();
            var grid = InvoiceSite.Controller<InvoiceAccountsController>("IAUSER2", "Vchrnumber=IA-2&Company=TWO").getGLCodes("DSTSQNUM", "asc", 1, 10);

            Assert.Equal(true, InvoiceSite.Json(added, "result"));
            Assert.Equal(false, InvoiceSite.Json(bad, "result"));
            Assert.StartsWith("Operation failed.", (string)InvoiceSite.Json(bad, "errorMsg"));
            // There are two records: the seeded Paper line and the added Stamps line. The failed
            // add stored nothing.
            Assert.Equal(2, InvoiceSite.Json(grid, "records"));
            var stored = DependencyResolver.Current.GetService<ICompanyDetailUnitOfWork>().InvoiceApprovalsGLCodesRepository.getAccounts("IA-2", 1, 4, "false").Single(a => a.DistRef.Trim() == "Stamps");
            // The rate was posted as 0 but is stored as 1, and the debit of 30 comes back in
            // ORDBTAMT as a string.
            Assert.Equal(1m, stored.XCHGRATE);
            Assert.Equal(30m, decimal.Parse(stored.ORDBTAMT));
        }

        [Fact]
        public void An_approver_not_allowed_to_add_accounts_is_refused_and_nothing_is_stored()
        {
            Invoice("IA-3", "IAUSER3", 4);
            _db.Execute("INSERT INTO [dbo].[eDM40001] ([USERID], [ALS_User_ID], [eDM_Enable_Add_AccountPM], [eDM_Enable_Add_AccountPO], [eDM_Enable_Add_AccountPA]) VALUES ('IAUSER3', '', 0, 0, 0)");

            // This user's eDM40001 row allows no account changes, so the add is refused with a
            // fixed message.
            var added = InvoiceSite.Controller<InvoiceAccountsController>("IAUSER3", "oper=add&slctInvnumber=IA-3&slctCompany=TWO&GLnum=000-6100-00&crdtamt=0&dbtamt=30&rcm=0&distref=Stamps&disttype=6&hidExchRate=0").UpdateGLLinePOPUP();
            var grid = InvoiceSite.Controller<InvoiceAccountsController>("IAUSER3", "Vchrnumber=IA-3&Company=TWO").getGLCodes("DSTSQNUM", "asc", 1, 10);

            Assert.Equal(false, InvoiceSite.Json(added, "result"));
            Assert.Equal("You are not allowed to change account lines.", InvoiceSite.Json(added, "errorMsg"));
            // Only the line seeded by Invoice remains.
            Assert.Equal(1, InvoiceSite.Json(grid, "records"));
        }

        [Fact]
        public void Deleting_a_distribution_of_an_invoice_removes_it()
        {
            Invoice("IA-4", "IAUSER4", 4);
            _db.Execute("INSERT INTO [dbo].[eDM40001] ([USERID], [ALS_User_ID], [eDM_Enable_Add_AccountPM], [eDM_Enable_Add_AccountPO], [eDM_Enable_Add_AccountPA]) VALUES ('IAUSER4', '', 1, 0, 0)");
            // The seeded line's DEX_ROW_ID is what identifies it for the delete.
            var row = DependencyResolver.Current.GetService<ICompanyDetailUnitOfWork>().InvoiceApprovalsGLCodesRepository.getAccounts("IA-4", 1, 4, "false").Single();

            var deleted = InvoiceSite.Controller<InvoiceAccountsController>("IAUSER4", "oper=del&slctInvnumber=IA-4&slctCompany=TWO&dexrowid=" + row.DEX_ROW_ID).UpdateGLLinePOPUP();
            var grid = InvoiceSite.Controller<InvoiceAccountsController>("IAUSER4", "Vchrnumber=IA-4&Company=TWO").getGLCodes("DSTSQNUM", "asc", 1, 10);

            Assert.Equal(true, InvoiceSite.Json(deleted, "result"));
            // With its only distribution deleted, the voucher lists no records.
            Assert.Equal(0, InvoiceSite.Json(grid, "records"));
        }

        [Fact]
        public void A_change_on_the_invoice_screen_with_a_type_that_is_not_a_number_keeps_the_distribution()
        {
            Invoice("IA-5", "IAUSER5", 4);
            _db.Execute("INSERT INTO [dbo].[eDM40001] ([USERID], [ALS_User_ID], [eDM_Enable_Add_AccountPM], [eDM_Enable_Add_AccountPO], [eDM_Enable_Add_AccountPA]) VALUES ('IAUSER5', '', 1, 0, 0)");
            var row = DependencyResolver.Current.GetService<ICompanyDetailUnitOfWork>().InvoiceApprovalsGLCodesRepository.getAccounts("IA-5", 1, 4, "false").Single();

            // InvoiceController's edit posts exchrate and answers with success, where
            // InvoiceAccountsController posts hidExchRate and answers with result.
            var edited = InvoiceSite.Controller<InvoiceController>("IAUSER5", "oper=edit&slctInvnumber=IA-5&slctCompany=TWO&dexrowid=" + row.DEX_ROW_ID + "&GLnum=000-6100-00&dbtamt=120&crdtamt=0&exchrate=0&rcm=0&distref=Paper&disttype=x").UpdateGLLinePOPUP();

            Assert.Equal(false, InvoiceSite.Json(edited, "success"));
            // The same single row, with an unchanged DEX_ROW_ID, must still be there after the
            // failed edit.
            Assert.Equal(row.DEX_ROW_ID, DependencyResolver.Current.GetService<ICompanyDetailUnitOfWork>().InvoiceApprovalsGLCodesRepository.getAccounts("IA-5", 1, 4, "false").Single().DEX_ROW_ID);
        }

        [Fact]
        public void The_purchases_total_of_a_voucher_with_no_payables_distribution_is_zero()
        {
            Invoice("IA-7", "IAUSER7", 4);

            // The only distribution is the seeded type 6 line, and the test expects the purchases
            // total to parse to zero.
            var totals = InvoiceSite.Controller<InvoiceController>("IAUSER7", "Vchrnumber=IA-7&Company=TWO").GetPurchTotals();

            Assert.Equal(true, InvoiceSite.Json(totals, "retmsg"));
            Assert.Equal(0m, decimal.Parse((string)InvoiceSite.Json(totals, "totalInvoice")));
        }

        [Fact]
        public void A_change_with_a_type_that_is_not_a_number_keeps_the_distribution()
        {
            Invoice("IA-6", "IAUSER6", 4);
            _db.Execute("INSERT INTO [dbo].[eDM40001] ([USERID], [ALS_User_ID], [eDM_Enable_Add_AccountPM], [eDM_Enable_Add_AccountPO], [eDM_Enable_Add_AccountPA]) VALUES ('IAUSER6', '', 1, 0, 0)");
            var row = DependencyResolver.Current.GetService<ICompanyDetailUnitOfWork>().InvoiceApprovalsGLCodesRepository.getAccounts("IA-6", 1, 4, "false").Single();

            // This is the same failed edit as for IA-5, but through InvoiceAccountsController's
            // form and result names.
            var edited = InvoiceSite.Controller<InvoiceAccountsController>("IAUSER6", "oper=edit&slctInvnumber=IA-6&slctCompany=TWO&dexrowid=" + row.DEX_ROW_ID + "&GLnum=000-6100-00&dbtamt=120&crdtamt=0&rcm=0&distref=Paper&disttype=x&hidExchRate=0").UpdateGLLinePOPUP();

            Assert.Equal(false, InvoiceSite.Json(edited, "result"));
            Assert.Equal(row.DEX_ROW_ID, DependencyResolver.Current.GetService<ICompanyDetailUnitOfWork>().InvoiceApprovalsGLCodesRepository.getAccounts("IA-6", 1, 4, "false").Single().DEX_ROW_ID);
        }
    }
}
