/*
 * Checks the list of invoices a user approved through ApprovedInvoicesController, and the
 * repository behind it. History inserts one InvoiceHistoryQuery row per voucher, with its ID as
 * the voucher plus "_TWO", the user who approved it and who posted it. Rows turns a grid result
 * into the cell arrays of its rows. Index supplies the query name that getInvoices is then posted.
 * ViewLine opens a line by that ID and returns its eDM30004 record as the model. The constructor
 * adds company TWO only if no row for it exists, because it runs once for every test.
 */
using System;
using System.Collections;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Resources.Views;
using TestSupport;
using Xunit;

namespace Screens.Invoices.Tests
{
    /// <summary>The invoices a user has approved (the invoice history through the analytics engine's query), through ApprovedInvoicesController.</summary>
    [Collection("site")]
    public class ApprovedInvoicesTests
    {
        private readonly SqlServerStandIn _db;

        public ApprovedInvoicesTests(InvoiceSite site)
        {
            _db = site.Server;
            _db.Execute("INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) SELECT 2, 'Two Ltd', 'TWO' WHERE NOT EXISTS (SELECT 1 FROM [dbo].[eDMCompanies] WHERE [INTERID] = 'TWO')");
        }

        private void History(string voucher, string user, string vendor, string postedBy)
        {
            _db.Execute("INSERT INTO [dbo].[InvoiceHistoryQuery] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc], [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists], [eDM_Document_Path], [eDM_List_ID], [NOTEINDX], [BACHNUMB], [POSTEDDT], [PTDUSRID], [eDM_Count_Series], [eDMBrSort], [DOCAMNT], [SERIES], [CommentAdded], [eDM_List_Order], [ORDOCAMT], [XCHGRATE], [DOCTYPE], [eDM_Approval_Date], [eDM_List_Type_DDL], [eDM_Message_Sent], [eDM_Received_Date], [paid]) " +
                "VALUES (@p0 + '_TWO', @p0, 'D-' + @p0, @p2, 'Vendor ' + @p2, '2024-01-05', '2024-02-05', '000-6100-00', 'Stationery', 'N', 'Paper', '', 'GBP', 'Invoice', 'TWO', 'Two Ltd', @p1, 2, 0, '', 'L1', 0, 'B1', '1900-01-01', @p3, 1, '', 120, 4, 0, 1, 120, 1, 1, '2024-01-06', 1, 0, '2024-01-05', 0)", voucher, user, vendor, postedBy);
        }

        /// <summary>
        /// Each row is an object with a cell property, which is read by reflection and cast to
        /// string[].
        /// </summary>
        private static string[][] Rows(ActionResult result)
        {
            return ((IEnumerable)InvoiceSite.Json(result, "rows")).Cast<object>().Select(r => (string[])r.GetType().GetProperty("cell").GetValue(r, null)).ToArray();
        }

        [Fact]
        public void The_user_sees_the_invoices_they_approved_posted_or_not_and_opens_one()
        {
            // AI-1 is approved and unposted, AI-2 was posted by POSTER, and AI-3 belongs to
            // another user and must not appear.
            History("AI-1", "APUSER", "V1", "");
            History("AI-2", "APUSER", "V1", "POSTER");
            History("AI-3", "OTHER", "V1", "");
            // ViewLine reads AI-1's detail from eDM30004, so this row gives it a document number,
            // D-AI-1, and series 4 to show.
            _db.Execute("INSERT INTO [dbo].[eDM30004] ([DOCNUMBR], [VENDORID], [VCHRNMBR], [BACHNUMB], [DOCAMNT], [ORDOCAMT], [CURNCYID], [XCHGRATE], [DOCTYPE], [SERIES], [USERID], [Status], [eDM_List_ID], [eDM_List_Order], [POSTEDDT], [PTDUSRID], [eDM_Approval_Date], [eDM_Document_Path], [DOCDATE], [DUEDATE], [eDM_List_Type_DDL], [eDM_Count_Series], [eDMBrSort], [eDM_Image_Exists], [eDM_Message_Sent], [eDM_Received_Date], [TRXDSCRN], [PORDNMBR], [NOTEINDX]) " +
                "VALUES ('D-AI-1', 'V1', 'AI-1', 'B1', 120, 120, 'GBP', 1, 1, 4, 'APUSER', 2, 'L1', 1, '1900-01-01', '', '2024-01-06', '', '2024-01-05', '2024-02-05', 1, '1', 0, 0, 0, '2024-01-05', 'Paper', '', 0)");

            var index = InvoiceSite.Controller<ApprovedInvoicesController>("APUSER").Index();
            // The query name comes from Index's ViewBag, so the list runs the query that the page
            // itself set up.
            var list = InvoiceSite.Controller<ApprovedInvoicesController>("APUSER", "query=" + (string)index.ViewBag.queryname).getInvoices("VCHRNMBR", "asc", 1, 10);
            var line = InvoiceSite.Controller<ApprovedInvoicesController>("APUSER", "slctInvnumber=AI-1_TWO").ViewLine();

            var rows = Rows(list);
            // Cell 1 holds the voucher, padded, hence Trim. Only APUSER's two vouchers come back,
            // in ascending order.
            Assert.Equal(new[] { "AI-1", "AI-2" }, rows.Select(r => r[1].Trim()));
            // Cell 19 holds the status text: Approved where PTDUSRID is empty, Posted where it
            // names a user.
            Assert.Equal(new[] { ApprovedInvoicesStrings.Approved, ApprovedInvoicesStrings.Posted }, rows.Select(r => r[19]));
            Assert.Equal("Two Ltd", rows[0][16]);
            Assert.Equal("TWO", line.ViewBag.inter_id);
            Assert.Equal(4, line.ViewBag.series);
            Assert.Equal("D-AI-1", ((eDM30004)line.Model).DOCNUMBR.Trim());
        }

        [Fact]
        public void A_saved_search_narrows_the_list_and_the_page_forgets_the_users_own_search()
        {
            History("AS-1", "ASUSER", "V1", "");
            History("AS-2", "ASUSER", "V2", "");
            // Both saved queries filter Vendor_ID to V2: one under the name MINE, and one under an
            // underscore followed by the user id.
            foreach (var name in new[] { "MINE", "_ASUSER" })
                _db.Execute("INSERT INTO [dbo].[eDMQueryDetails] ([USERID], [QueryName], [LineNumber], [FieldName], [QueryType], [QueryOperation], [LinkOperation], [FromDate], [ToDate], [FromDecimal], [ToDecimal], [FromString], [ToString]) " +
                    "VALUES ('ASUSER', @p0, 1, 'Vendor_ID', 0, 0, 0, '1900-01-01', '1900-01-01', 0, 0, 'V2', '')", name);

            // Index runs first. The test expects that afterwards the query under the underscore
            // name filters nothing, while MINE still does.
            InvoiceSite.Controller<ApprovedInvoicesController>("ASUSER").Index();
            var saved = InvoiceSite.Controller<ApprovedInvoicesController>("ASUSER", "query=MINE").getInvoices("VCHRNMBR", "asc", 1, 10);
            var own = InvoiceSite.Controller<ApprovedInvoicesController>("ASUSER", "query=_ASUSER").getInvoices("VCHRNMBR", "asc", 1, 10);

            Assert.Equal(new[] { "AS-2" }, Rows(saved).Select(r => r[1].Trim()));
            // AS-1 has vendor V1, so its presence shows the underscore query's V2 filter was not
            // applied.
            Assert.Equal(new[] { "AS-1", "AS-2" }, Rows(own).Select(r => r[1].Trim()));
        }

        [Fact]
        public void An_invoice_in_the_history_without_an_approval_date_is_listed_with_1900_01_01()
        {
            History("AN-1", "ANUSER", "V1", "");
            // Clearing the approval date tests how the repository reads a null date.
            _db.Execute("UPDATE [dbo].[InvoiceHistoryQuery] SET [eDM_Approval_Date] = NULL WHERE [VCHRNMBR] = 'AN-1'");

            // The repository is taken from the same container the controllers use, so it reads the
            // same database.
            var history = DependencyResolver.Current.GetService<IInvoiceUnitOfWork>().InvoiceHistoryRepository.GetMyHistoryInvoices("ANUSER").ToList();

            Assert.Equal("AN-1", history.Single().VCHRNMBR.Trim());
            // The null approval date is expected back as 1 January 1900.
            Assert.Equal(new DateTime(1900, 1, 1), history.Single().eDM_Approval_Date);
        }
    }
}
