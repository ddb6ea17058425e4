/*
 * Drives invoice approval end to end through InvoiceController, BatchController,
 * ApprovedInvoicesController and ManageHolidaysController against the database of the shared
 * InvoiceSite fixture. Each test seeds rows with Invoice and User, acts through controllers that
 * InvoiceSite.Controller creates for a named user, then reads results from JSON data, view bags or
 * repositories resolved from DependencyResolver. Approve ticks an invoice with updateApproval and
 * then submits with SubmitApprovals, and Listed loads Index for the saved query name before asking
 * getInvoices for rows. Because the database lives for the whole collection, every test uses its
 * own vouchers, batches and users, and the set-up rows are inserted only when missing.
 */
using System.Collections;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using Xunit;

namespace Screens.Invoices.Tests
{
    /// <summary>Invoices waiting for their approvers and batches of them, through InvoiceController and BatchController.</summary>
    [Collection("site")]
    public class InvoiceApprovalTests
    {
        private readonly InvoiceSite _site;
        /// <summary>
        /// The fixture's server, kept for raw inserts; the same database backs every controller the
        /// tests create.
        /// </summary>
        private readonly SqlServerStandIn _db;

        /// <summary>
        /// xUnit builds a new instance for each test, so this runs once per test; every insert is
        /// guarded by NOT EXISTS so the seed rows appear only once in the shared database. The
        /// company guard checks INTERID rather than CMPANYID, the EmailSetup insert adds document
        /// types 1 and 2 each only if missing, and the eDM_Web_Site_Location seeded into eDM0005 is
        /// the URL the mail link assertion expects.
        /// </summary>
        public InvoiceApprovalTests(InvoiceSite site)
        {
            _site = site;
            _db = site.Server;
            _db.Execute("INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) SELECT 2, 'Two Ltd', 'TWO' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[eDMCompanies] WHERE [INTERID] = 'TWO');" +
                "INSERT INTO [dbo].[SetupDM] ([eDMOption], [USERID], [PASSWORD], [eDM_UserDef_1], [eDM_UserDef_2]) SELECT 0, '', '', '', '' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[SetupDM]);" +
                "INSERT INTO [dbo].[EmailSetup] ([DOCTYPE], [EmailSubject], [EmailBody], [eDM_Email_Type], [eDM_Email_Prefix], [eDM_Mail_Server], [eDM_Mail_Port], [eDM_Mail_Domain], [eDM_Mail_Footer], [eDM_USERNAME], [PASSWORD], [eDM_Use_Def_Cred]) " +
                "SELECT [DOCTYPE], 'Subject', 'Body ', 'Direct', 'http://', '127.0.0.1', 2599, '', '', '', '', 0 FROM (SELECT 1 AS [DOCTYPE] UNION ALL SELECT 2) t WHERE NOT EXISTS (SELECT 1 FROM [dbo].[EmailSetup] WHERE [DOCTYPE] = t.[DOCTYPE]);" +
                "INSERT INTO [dbo].[eDM0005] ([UNIQKEY], [eDM_Server_Location], [USERID], [eDM_Web_Site_Location], [eDM_Default_User], [eDM_Main_Web_Location], [IRDOCStructure], [eDM_Force_Approval_RG], [eDM_Summarize_Accruals_R], [eDM_Ignore_Scanned_RG], [eDM_Image_Type]) " +
                "SELECT '1', '127.0.0.1:8080', '', 'http://127.0.0.1:8080/', '', 'PurchMgt', 0, 0, 0, 0, 0 WHERE NOT EXISTS (SELECT 1 FROM [dbo].[eDM0005])");
        }

        /// <summary>An invoice of company TWO on the list of the first of its approvers (one list order each), in a batch.</summary>
        private void Invoice(string voucher, string batch, params string[] approvers)
        {
            // Voucher "701" gives row key "701_TWO" (what lists return and tests post as
            // slctInvnumber) and document number "D701". The first approver becomes the row's
            // user, the batch goes into BACHNUMB, and NOTEINDX is the voucher cast to int, which
            // is the id the notes assertions read, so vouchers must be numeric text or the CAST
            // fails. DOCAMNT 120.00 is the total the ticked-total test expects.
            _db.Execute("INSERT INTO [dbo].[eDM0004_vw] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc], [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists], [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName], [BACHNUMB], [ORIGAMT], [XCHGRATE], [Approval_Date], [eDM_List_Type_DDL], [eDM_Received_Date]) " +
                "VALUES (@p0 + '_TWO', @p0, 'D' + @p0, 'V1', 'Vendor One', '120.00', '2024-03-01', '2024-03-31', '000-6100-00', 'Stationery', 'N', 'Paper', '', 'GBP', 'Invoice', 'TWO', 'Two Ltd', @p1, 0, 0, '', 4, 0, '0', '0', 'L1', 1, CAST(@p0 AS int), 'In Progress', @p2, '120.00', '1', '2024-03-02', 1, '2024-03-02')", voucher, approvers[0], batch);
            // One set of approval rows per approver, with list order i + 1: approvers IAPP1 and
            // IAPP2 get orders 1 and 2. Parameters are @p0 voucher, @p1 approver, @p2 order and
            // @p3 batch, and each approver gets a company link only once because of the NOT
            // EXISTS.
            for (int i = 0; i < approvers.Length; i++)
                _db.Execute("INSERT INTO [dbo].[eDM_Combined_Approvals] ([DOCNUMBR], [VCHRNMBR], [eDM_AppName], [VENDORID], [Approval_Date], [PORDNMBR], [eDMBrSort], [EDMAPR], [EDMREJ], [CURNCYID], [Status], [eDM_Approval_Hold], [USERID], [DEX_ROW_ID], [SERIES], [eDM_List_ID], [eDM_List_Order], [DOCDATE], [DUEDATE], [VENDNAME], [DocumentType], [eDM_Document_Path], [FSLink], [eDM_Image_Exists], [TRXDSCRN], [NOTEINDX], [eDM_List_Type_DDL], [BACHNUMB], [BCHSOURC], [eDM_Received_Date]) " +
                    "VALUES ('D' + @p0, @p0, 'In Progress', 'V1', '2024-03-02', '', 0, '0', '0', 'GBP', 0, 0, @p1, 1, 4, 'L1', @p2, '2024-03-01', '2024-03-31', 'Vendor One', 'Invoice', '', 0, 0, 'Paper', CAST(@p0 AS int), 1, @p3, 'PM', '2024-03-02');" +
                    "INSERT INTO [dbo].[eDM10025] ([VCHRNMBR], [DOCTYPE], [SERIES], [USERID], [eDM_Approver], [eDM_List_ID], [eDM_List_Order], [eDM_Approval_Date], [eDM_List_Type_DDL], [INTERID]) VALUES (@p0, 1, 4, @p1, '', 'L1', @p2, '1900-01-01', 1, 'TWO');" +
                    "INSERT INTO [dbo].[eDMUserCompanies] ([CMPANYID], [CMPNYNAM], [INTERID], [USERID]) SELECT 2, 'Two Ltd', 'TWO', @p1 WHERE NOT EXISTS (SELECT 1 FROM [dbo].[eDMUserCompanies] WHERE [USERID] = @p1)",
                    voucher, approvers[i], i + 1, batch);
        }

        /// <summary>A user of company TWO with the address user@example.com.</summary>
        private void User(string user)
        {
            // The mail address is built from the lowercased user id, which is what the tests match
            // in a mail's To line; tests that check mails or rejection notes seed their users with
            // this first.
            _db.Execute("INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password]) " +
                "VALUES (@p0, LOWER(@p0) + '@example.com', 'TWO', CONVERT(binary(102), '00'), '', GETDATE(), 0)", user);
        }

        /// <summary>The user ticks the invoice as approved and submits his approvals.</summary>
        private static ActionResult Approve(string user, string voucher)
        {
            // The tick and the submit are separate controller calls with separate sessions, so the
            // submit sees the tick only through what updateApproval stored; the submit's result is
            // returned for its "result" and "msg" values.
            InvoiceSite.Controller<InvoiceController>(user, "slctInvnumber=" + voucher + "_TWO&slctApp=1&slctapptype=1").updateApproval();
            return InvoiceSite.Controller<InvoiceController>(user).SubmitApprovals();
        }

        private static string[][] Rows(ActionResult result)
        {
            // Each grid row's "cell" property is read by reflection as a string array; a result
            // without "rows" or a row without "cell" throws.
            return ((IEnumerable)InvoiceSite.Json(result, "rows")).Cast<object>().Select(r => (string[])r.GetType().GetProperty("cell").GetValue(r, null)).ToArray();
        }

        /// <summary>The row keys (voucher_company) of the user's invoices to approve (or, call 2, queried), as the list page asks for them.</summary>
        private static string[] Listed(string user, string call = "0")
        {
            // Index must run first because the query name it puts in ViewBag.queryname is what
            // getInvoices expects as "query"; call "0" asks for invoices to approve and "2" for
            // queried ones.
            var index = InvoiceSite.Controller<InvoiceController>(user, "slctCall=" + call).Index();
            // Rows come sorted by VCHRNMBR ascending, first page of 50, so a user with more
            // invoices would see only the first 50.
            var list = InvoiceSite.Controller<InvoiceController>(user, "slctCall=" + call + "&query=" + (string)index.ViewBag.queryname).getInvoices("VCHRNMBR", "asc", 1, 50);
            // Column 4 of each cell is the row key, for example "701_TWO".
            return Rows(list).Select(r => r[4]).ToArray();
        }

        [Fact]
        public void The_approver_sees_the_invoices_waiting_for_him_and_the_total_he_ticked()
        {
            // Invoice 702 waits only for IAPP9, so it must not appear on IAPP1's list, and IAPP2
            // is second in line for 701.
            Invoice("701", "B70", "IAPP1", "IAPP2");
            Invoice("702", "B70", "IAPP9");

            var listed = Listed("IAPP1");
            InvoiceSite.Controller<InvoiceController>("IAPP1", "slctInvnumber=701_TWO&slctApp=1&slctapptype=1").updateApproval();
            // Only 701 is ticked, so the ticked total "Done" is its amount of 120.
            var totals = InvoiceSite.Controller<InvoiceController>("IAPP1").GetTotals();

            Assert.Equal(new[] { "701_TWO" }, listed);
            Assert.Equal(120m, decimal.Parse((string)InvoiceSite.Json(totals, "Done")));
        }

        [Fact]
        public void An_approved_and_submitted_invoice_goes_into_the_history_and_on_to_the_next_approver()
        {
            // IAPP3 is at list order 1 and IAPP4 at order 2, so submitting IAPP3's tick moves the
            // invoice to IAPP4.
            Invoice("711", "B71", "IAPP3", "IAPP4");

            var ticked = InvoiceSite.Controller<InvoiceController>("IAPP3", "slctInvnumber=711_TWO&slctApp=1&slctapptype=1").updateApproval();
            var submitted = InvoiceSite.Controller<InvoiceController>("IAPP3").SubmitApprovals();

            Assert.Equal(true, InvoiceSite.Json(ticked, "Status"));
            Assert.Equal(true, InvoiceSite.Json(submitted, "result"));
            Assert.Empty(Listed("IAPP3"));
            Assert.Equal(new[] { "711_TWO" }, Listed("IAPP4"));
            // The history is read straight from the repository; the voucher is trimmed before
            // comparing.
            Assert.Equal("711", DependencyResolver.Current.GetService<IInvoiceUnitOfWork>().InvoiceHistoryRepository.GetMyHistoryInvoices("IAPP3").Single().VCHRNMBR.Trim());
        }

        [Fact]
        public void Changing_the_account_of_an_invoice_line_saves_it()
        {
            Invoice("731", "B73", "IAPP7");
            // Two active accounts, 731 and 732, and one distribution line on account 731 with a
            // debit of 120 for voucher 731 of company TWO.
            _db.Execute("INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (731, '731-6100-00', 'Paper', 1), (732, '731-6200-00', 'Postage', 1);" +
                "INSERT INTO [dbo].[eDM00140] ([VCHRNMBR], [DOCTYPE], [SERIES], [DSTINDX], [DSTSQNUM], [CRDTAMNT], [DEBITAMT], [ORCRDAMT], [ORDBTAMT], [ACTINDX], [CURRNIDX], [INTERID], [CRNCYSYM], [CNTRLTYP], [APTVCHNM], [SPCLDIST], [OrigSeqNum], [XCHGRATE], [RTCLCMTD], [DISTTYPE], [DistRef]) " +
                "VALUES ('731', 1, 4, 731, 16384, 0, 120, 0, 120, 731, 1, 'TWO', '£', 0, '', 0, 0, 1, 0, 6, 'Paper')");
            const string line = "Invnum=731&cmp=TWO&GLline=";
            // GLline=0 reads the first line of the invoice just to learn its DEX_ROW_ID, which
            // identifies the line in the update and in the re-read.
            var dex = (string)InvoiceSite.Json(InvoiceSite.Controller<InvoiceController>("IAPP7", line + "0").GetGLCodesLine(), "DEX_ROW_ID");

            // Voucher and company are posted separately here, not as the "731_TWO" row key.
            var changed = InvoiceSite.Controller<InvoiceController>("IAPP7", "slctInvnumber=731&slctCompany=TWO&GLnum=731-6200-00&GLline=" + dex).UpdateGLLinePOP();
            var after = InvoiceSite.Controller<InvoiceController>("IAPP7", line + dex).GetGLCodesLine();

            Assert.Equal(true, InvoiceSite.Json(changed, "success"));
            Assert.Equal("731-6200-00", InvoiceSite.Json(after, "ACTNUMST"));
            // The debit of 120 must survive the change of account.
            Assert.Equal("120", InvoiceSite.Json(after, "DEBITAMT"));
        }

        [Fact]
        public void A_rejected_invoice_leaves_the_list_with_the_reason_in_its_note()
        {
            Invoice("741", "B74", "IAPP8");
            User("IAPP8");

            // The third argument of RejectInvoice selects the kind of rejection: here 2 takes the
            // invoice off the list with a note, 1 (below) moves it to the queried list, and 3
            // sends it back to the previous approver.
            var page = InvoiceSite.Controller<InvoiceController>("IAPP8").Rejection("741_TWO");
            var rejected = InvoiceSite.Controller<InvoiceController>("IAPP8").RejectInvoice("741_TWO", "Wrong amount", 2);
            InvoiceSite.Controller<InvoiceController>("IAPP8").SubmitApprovals();

            Assert.Equal("741_TWO", page.ViewBag.invoice_id);
            Assert.Equal(true, InvoiceSite.Json(rejected, "success"));
            Assert.Empty(Listed("IAPP8"));
            // NotesRepository.GetByID(741) finds the note through the NOTEINDX that Invoice set
            // from the voucher.
            Assert.Contains("Wrong amount", DependencyResolver.Current.GetService<ICompanyDetailUnitOfWork>().NotesRepository.GetByID(741).TXTFIELD);
        }

        [Fact]
        public void An_invoice_placed_in_query_moves_to_the_queried_list_until_the_approver_restores_it()
        {
            Invoice("761", "B77", "IAPP11");
            User("IAPP11");

            // Rejection kind 1 places the invoice in query; it moves only once SubmitApprovals
            // runs.
            InvoiceSite.Controller<InvoiceController>("IAPP11").RejectInvoice("761_TWO", "Which order?", 1);
            InvoiceSite.Controller<InvoiceController>("IAPP11").SubmitApprovals();
            var held = Listed("IAPP11");
            var queried = Listed("IAPP11", "2");
            // RestoreInvoice takes the row key as "inv".
            var restored = InvoiceSite.Controller<InvoiceController>("IAPP11", "inv=761_TWO").RestoreInvoice();

            Assert.Empty(held);
            Assert.Equal(new[] { "761_TWO" }, queried);
            Assert.Equal(true, InvoiceSite.Json(restored, "success"));
            Assert.Equal(new[] { "761_TWO" }, Listed("IAPP11"));
            Assert.Empty(Listed("IAPP11", "2"));
        }

        [Fact]
        public void Submitting_mails_the_next_approver_and_the_last_approval_opens_as_an_approved_invoice_with_its_distributions()
        {
            Invoice("771", "B78", "ICH1", "ICH2");
            User("ICH1");
            User("ICH2");
            // One active account 771 and one distribution of 120 in PM10100, which is what the
            // distributions grid of the approved invoice is expected to show.
            _db.Execute("INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (771, '771-6100-00', 'Paper', 1);" +
                "INSERT INTO [dbo].[PM10100] ([VCHRNMBR], [DSTSQNUM], [CNTRLTYP], [CRDTAMNT], [DEBITAMT], [DSTINDX], [DISTTYPE], [CHANGED], [USERID], [PSTGSTUS], [VENDORID], [TRXSORCE], [PSTGDATE], [INTERID], [CURNCYID], [CURRNIDX], [ORCRDAMT], [ORDBTAMT], [APTVCHNM], [APTODCTY], [SPCLDIST], [DistRef], [RATETPID], [EXGTBLID], [XCHGRATE], [EXCHDATE], [TIME1], [RTCLCMTD], [DECPLACS], [EXPNDATE], [ICCURRID], [ICCURRIX], [DENXRATE], [MCTRXSTT], [CorrespondingUnit]) " +
                "VALUES ('771', 16384, 0, 0, 120, 771, 6, 0, '', 0, 'V1', '', '2024-03-01', 'TWO', 'GBP', 1, 0, 120, '', 0, 0, 'Paper', '', '', 1, '2024-03-01', '2024-03-01', 0, 2, '1900-01-01', '', 0, 0, 0, '')");

            Approve("ICH1", "771");
            // The mails are filtered before ICH2 approves, so only the mail from ICH1's submit can
            // be counted, and it must be exactly one.
            var mails = _site.Mails().Where(m => m.Contains("To: ich2@example.com")).ToArray();
            // ICH2 is the last of the two approvers, so this approval finishes the invoice and it
            // opens through ApprovedInvoicesController.
            var last = Approve("ICH2", "771");
            var line = InvoiceSite.Controller<ApprovedInvoicesController>("ICH2", "slctInvnumber=771_TWO").ViewLine();
            // InitialiseGLCodes runs before getGLCodes, whose rows are expected to pair account
            // 771-6100-00 (column 2) with the status "Approved" (column 9).
            var prepared = InvoiceSite.Controller<ApprovedInvoicesController>("ICH2").InitialiseGLCodes("771", "TWO");
            var distributions = InvoiceSite.Controller<ApprovedInvoicesController>("ICH2", "Vchrnumber=771&Company=TWO").getGLCodes("ACTNUMST", "asc", 1, 10);

            Assert.Contains("D771", Assert.Single(mails));
            Assert.Contains("<A HREF=\"http://127.0.0.1:8080/ \">Link to Admin</A>", mails[0]);
            Assert.Equal(true, InvoiceSite.Json(last, "result"));
            Assert.Equal("D771", ((eDM30004)line.Model).DOCNUMBR.Trim());
            Assert.Equal(true, InvoiceSite.Json(prepared, "success"));
            Assert.Equal(new[] { "771-6100-00 Approved" }, Rows(distributions).Select(r => r[2].Trim() + " " + r[9]));
        }

        [Fact]
        public void An_invoice_returned_to_the_previous_approver_mails_him_and_shows_once_among_his_approved_invoices_when_he_approves_it_again()
        {
            Invoice("791", "B80", "IRP1", "IRP2");
            User("IRP1");
            User("IRP2");

            Approve("IRP1", "791");
            // Rejection kind 3 by IRP2 returns the invoice to IRP1, the approver before him, once
            // it is submitted.
            InvoiceSite.Controller<InvoiceController>("IRP2").RejectInvoice("791_TWO", "Wrong account", 3);
            var returned = InvoiceSite.Controller<InvoiceController>("IRP2").SubmitApprovals();
            var back = Listed("IRP1");
            Approve("IRP1", "791");
            var index = InvoiceSite.Controller<ApprovedInvoicesController>("IRP1").Index();
            // The approved list is read through the saved query name from Index, as Listed does
            // for the invoice list.
            var approved = InvoiceSite.Controller<ApprovedInvoicesController>("IRP1", "query=" + (string)index.ViewBag.queryname).getInvoices("VCHRNMBR", "asc", 1, 10);

            Assert.Equal(true, InvoiceSite.Json(returned, "result"));
            Assert.Equal(new[] { "791_TWO" }, back);
            // The mail to IRP1 must name voucher 791 inside a table cell.
            Assert.Contains(_site.Mails(), m => m.Contains("To: irp1@example.com") && m.Contains("<td>791 "));
            // Though IRP1 approved 791 twice, it must appear once.
            Assert.Equal(new[] { "791" }, Rows(approved).Select(r => r[1].Trim()));
        }

        [Fact]
        public void An_approver_going_on_holiday_hands_the_invoices_waiting_for_him_and_those_sent_on_to_him_to_his_replacement()
        {
            // IHO2 is second in line for 781 and first for 782, so he holds 782 now and gets 781
            // once IHO1 submits.
            Invoice("781", "B79", "IHO1", "IHO2");
            Invoice("782", "B79", "IHO2");
            foreach (var user in new[] { "IHO1", "IHO2", "IHO3" })
                User(user);

            // The holiday is set before IHO1 approves, so 781 is handed to IHO3 at the moment it
            // reaches IHO2's step.
            var away = InvoiceSite.Controller<ManageHolidaysController>("IHO2", "repl=IHO3&sts=At Work").SubmitHolidayTask();
            Approve("IHO1", "781");

            Assert.Equal(true, InvoiceSite.Json(away, "success"));
            Assert.Empty(Listed("IHO2"));
            Assert.Equal(new[] { "781_TWO", "782_TWO" }, Listed("IHO3"));
            // The hand-over must reach IHO3 by mail too, naming document D781.
            Assert.Contains(_site.Mails(), m => m.Contains("To: iho3@example.com") && m.Contains("D781"));
        }

        [Fact]
        public void A_replacement_who_is_the_next_approver_too_keeps_the_invoice_for_his_own_step_and_lists_it_once_as_approved()
        {
            Invoice("785", "B81", "IHR1", "IHR2");
            User("IHR1");
            User("IHR2");

            // IHR2 replaces IHR1 while also being the next approver of 785, so he approves it
            // first in IHR1's place and then for his own step.
            InvoiceSite.Controller<ManageHolidaysController>("IHR1", "repl=IHR2&sts=At Work").SubmitHolidayTask();
            Approve("IHR2", "785");
            // After the first approval the invoice must still be on IHR2's list, for his own step.
            var kept = Listed("IHR2");
            Approve("IHR2", "785");
            var index = InvoiceSite.Controller<ApprovedInvoicesController>("IHR2").Index();
            var approved = InvoiceSite.Controller<ApprovedInvoicesController>("IHR2", "query=" + (string)index.ViewBag.queryname).getInvoices("VCHRNMBR", "asc", 1, 10);

            Assert.Equal(new[] { "785_TWO" }, kept);
            Assert.Equal(new[] { "785" }, Rows(approved).Select(r => r[1].Trim()));
        }

        [Fact]
        public void A_batch_lists_its_invoices_and_approving_it_ticks_them_all_and_no_other()
        {
            Invoice("751", "B75", "IAPP10");
            Invoice("752", "B75", "IAPP10");
            Invoice("753", "B76", "IAPP10");

            // Approving batch B75 with source PM should tick its two invoices and leave 753 in
            // batch B76 untouched.
            var approved = InvoiceSite.Controller<BatchController>("IAPP10", "slctBatch=B75&btchsource=PM&slctApp=1").ApproveBatch();
            var batches = Rows(InvoiceSite.Controller<BatchController>("IAPP10").getBatches("BACHNUMB", "asc", 1, 10));

            Assert.Equal(true, InvoiceSite.Json(approved, "webmethod"));
            // Cell columns 1, 4 and 7 are expected to read "B75 2 2" and "B76 1 0"; batches are
            // sorted by name, so B75 comes first.
            Assert.Equal(new[] { "B75 2 2", "B76 1 0" }, batches.Select(b => b[1].Trim() + " " + b[4] + " " + b[7].Trim()));
        }

        [Fact]
        public void An_invoice_not_yet_on_the_users_list_is_not_his_to_approve()
        {
            // IAPP6 is at list order 2, so the invoice is not his until IAPP5 approves it.
            Invoice("721", "B72", "IAPP5", "IAPP6");

            var ticked = InvoiceSite.Controller<InvoiceController>("IAPP6", "slctInvnumber=721_TWO&slctApp=1&slctapptype=1").updateApproval();

            // The tick is refused with Status false, and the invoice stays off his list.
            Assert.Equal(false, InvoiceSite.Json(ticked, "Status"));
            Assert.Empty(Listed("IAPP6"));
        }

        [Fact]
        public void The_submit_of_the_mail_link_submits_the_signed_in_user_s_ticks_not_those_of_the_user_it_names()
        {
            Invoice("811", "B82", "ICE1", "ICE2");

            InvoiceSite.Controller<InvoiceController>("ICE1", "slctInvnumber=811_TWO&slctApp=1&slctapptype=1").updateApproval();
            // The signed-in ICE9 has ticked nothing, so submitting with sUser=ICE1 must not move
            // ICE1's tick on to ICE2.
            InvoiceSite.Controller<InvoiceController>("ICE9", "sUser=ICE1").SubmitCallEmail();
            var next = Listed("ICE2");
            // Only when ICE1 is the session user does the tick get submitted and the invoice reach
            // ICE2.
            InvoiceSite.Controller<InvoiceController>("ICE1", "sUser=ICE1").SubmitCallEmail();

            Assert.Empty(next);
            Assert.Equal(new[] { "811_TWO" }, Listed("ICE2"));
        }

        [Fact]
        public void The_accounts_of_an_invoice_the_user_has_approved_are_submitted_from_his_approval_history()
        {
            Invoice("821", "B83", "ISG1");
            User("ISG1");
            // One active account and one PM10100 distribution of 120 for voucher 821, so the
            // accounts have something to prepare and submit.
            _db.Execute("INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (821, '821-6100-00', 'Paper', 1);" +
                "INSERT INTO [dbo].[PM10100] ([VCHRNMBR], [DSTSQNUM], [CNTRLTYP], [CRDTAMNT], [DEBITAMT], [DSTINDX], [DISTTYPE], [CHANGED], [USERID], [PSTGSTUS], [VENDORID], [TRXSORCE], [PSTGDATE], [INTERID], [CURNCYID], [CURRNIDX], [ORCRDAMT], [ORDBTAMT], [APTVCHNM], [APTODCTY], [SPCLDIST], [DistRef], [RATETPID], [EXGTBLID], [XCHGRATE], [EXCHDATE], [TIME1], [RTCLCMTD], [DECPLACS], [EXPNDATE], [ICCURRID], [ICCURRIX], [DENXRATE], [MCTRXSTT], [CorrespondingUnit]) " +
                "VALUES ('821', 16384, 0, 0, 120, 821, 6, 0, '', 0, 'V1', '', '2024-03-01', 'TWO', 'GBP', 1, 0, 120, '', 0, 0, 'Paper', '', '', 1, '2024-03-01', '2024-03-01', 0, 2, '1900-01-01', '', 0, 0, 0, '')");

            Approve("ISG1", "821");
            // InitialiseGLCodes prepares the accounts before SubmitGLs sends them, both after the
            // approval has put the invoice into ISG1's history.
            var prepared = InvoiceSite.Controller<InvoiceController>("ISG1").InitialiseGLCodes("821", "TWO");
            var submitted = InvoiceSite.Controller<InvoiceController>("ISG1", "Vchrnumber=821&Company=TWO").SubmitGLs();

            Assert.Equal(true, InvoiceSite.Json(prepared, "success"));
            Assert.Equal(true, InvoiceSite.Json(submitted, "success"));
        }

        [Fact]
        public void The_changed_accounts_of_an_invoice_the_user_has_approved_are_checked_and_updated_from_his_approval_history()
        {
            Invoice("831", "B84", "ITG1");
            User("ITG1");
            _db.Execute("INSERT INTO [dbo].[GL00100] ([ACTINDX], [ACTNUMST], [ACTDESCR], [ACTIVE]) VALUES (831, '831-6100-00', 'Paper', 1), (832, '831-6200-00', 'Postage', 1);" +
                "INSERT INTO [dbo].[PM10100] ([VCHRNMBR], [DSTSQNUM], [CNTRLTYP], [CRDTAMNT], [DEBITAMT], [DSTINDX], [DISTTYPE], [CHANGED], [USERID], [PSTGSTUS], [VENDORID], [TRXSORCE], [PSTGDATE], [INTERID], [CURNCYID], [CURRNIDX], [ORCRDAMT], [ORDBTAMT], [APTVCHNM], [APTODCTY], [SPCLDIST], [DistRef], [RATETPID], [EXGTBLID], [XCHGRATE], [EXCHDATE], [TIME1], [RTCLCMTD], [DECPLACS], [EXPNDATE], [ICCURRID], [ICCURRIX], [DENXRATE], [MCTRXSTT], [CorrespondingUnit]) " +
                "VALUES ('831', 16384, 0, 0, 120, 831, 6, 0, '', 0, 'V1', '', '2024-03-01', 'TWO', 'GBP', 1, 0, 120, '', 0, 0, 'Paper', '', '', 1, '2024-03-01', '2024-03-01', 0, 2, '1900-01-01', '', 0, 0, 0, '');");

            Approve("ITG1", "831");
            // the line's account changed (as UpdateGLLinePOP changes it) after the approval
            _db.Execute("DELETE FROM [dbo].[eDM00140] WHERE [VCHRNMBR] = '831';" +
                "INSERT INTO [dbo].[eDM00140] ([VCHRNMBR], [DOCTYPE], [SERIES], [DSTINDX], [DSTSQNUM], [CRDTAMNT], [DEBITAMT], [ORCRDAMT], [ORDBTAMT], [ACTINDX], [CURRNIDX], [INTERID], [CRNCYSYM], [CNTRLTYP], [APTVCHNM], [SPCLDIST], [OrigSeqNum], [XCHGRATE], [RTCLCMTD], [DISTTYPE], [DistRef]) " +
                "VALUES ('831', 1, 4, 832, 16384, 0, 120, 0, 120, 831, 1, 'TWO', '£', 0, '', 0, 0, 1, 0, 6, 'Paper')");
            // The new account number 831-6200-00 belongs to account index 832, the distribution
            // index written just above.
            var updated = InvoiceSite.Controller<InvoiceController>("ITG1", "slctInvnumber=831&slctCompany=TWO&slctAcct=831-6200-00").TestGLandUpdate();

            Assert.Equal(true, InvoiceSite.Json(updated, "ok"));
        }

        [Fact]
        public void A_rejection_submitted_through_the_mail_link_leaves_the_list_and_is_noted()
        {
            Invoice("851", "B86", "ICR1");
            User("ICR1");

            // Rejection kind 2 is recorded, then submitted through the mail link's action with the
            // same user in session and in sUser.
            InvoiceSite.Controller<InvoiceController>("ICR1").RejectInvoice("851_TWO", "Wrong vendor", 2);
            InvoiceSite.Controller<InvoiceController>("ICR1", "sUser=ICR1").SubmitCallEmail();

            Assert.Empty(Listed("ICR1"));
            // The note text must end with "- Rejected" once padding is trimmed.
            Assert.EndsWith("- Rejected", DependencyResolver.Current.GetService<ICompanyDetailUnitOfWork>().NotesRepository.GetByID(851).TXTFIELD.Trim());
        }

        /// <summary>Two invoices of the batch waiting for user, then next; next has approved the first already (the same approver
        /// twice in its chain), and user has ticked it, so the duplicate is on the first invoice submitted, not the last.</summary>
        private void FirstOfTwoTickedWithADuplicateApprover(string first, string second, string batch, string user, string next)
        {
            Invoice(first, batch, user, next);
            Invoice(second, batch, user, next);
            // An earlier approval by the next user on the first voucher only (@p0 first, @p1
            // next), on list L0, is what makes him a duplicate approver of that invoice.
            _db.Execute("INSERT INTO [dbo].[eDM0009] ([DOCNUMBR], [VENDORID], [VCHRNMBR], [DOCTYPE], [SERIES], [USERID], [eDM_Approval_Hold], [Status], [eDM_AppName], [eDM_List_ID], [eDM_List_Order], [eDM_Approval_Date]) " +
                "VALUES ('D' + @p0, 'V1', @p0, 1, 4, @p1, 0, 1, 'Approved', 'L0', 1, '2024-03-02')", first, next);
            // Only the first invoice is ticked here; each test adds its own further tick before
            // submitting.
            InvoiceSite.Controller<InvoiceController>(user, "slctInvnumber=" + first + "_TWO&slctApp=1&slctapptype=1").updateApproval();
        }

        [Fact]
        public void The_page_of_the_mail_link_s_submit_tells_of_a_failure()
        {
            FirstOfTwoTickedWithADuplicateApprover("861", "862", "B87", "ICD1", "ICD2");

            // Both invoices are ticked, so the submit covers the one with the duplicate and the
            // one without.
            InvoiceSite.Controller<InvoiceController>("ICD1", "slctInvnumber=862_TWO&slctApp=1&slctapptype=1").updateApproval();
            var page = InvoiceSite.Controller<InvoiceController>("ICD1", "sUser=ICD1").SubmitCallEmail();

            // The failure shows on the returned page through ViewBag.result false and message
            // MSG30.
            Assert.Equal(false, (bool?)page.ViewBag.result);
            Assert.Equal(RequisitionsManagement.Resources.Views.InvoiceStrings.MSG30, page.ViewBag.msg);
        }

        [Fact]
        public void A_duplicate_approver_on_any_of_the_invoices_submitted_fails_the_submit_with_its_message()
        {
            FirstOfTwoTickedWithADuplicateApprover("871", "872", "B88", "IDA1", "IDA2");

            // Approve ticks 872 and submits both ticks; the duplicate sits on 871, yet the whole
            // submit must fail with MSG30.
            var submitted = Approve("IDA1", "872");

            Assert.Equal(false, InvoiceSite.Json(submitted, "result"));
            Assert.Equal(RequisitionsManagement.Resources.Views.InvoiceStrings.MSG30, InvoiceSite.Json(submitted, "msg"));
        }
    }
}
