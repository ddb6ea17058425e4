using System;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using Xunit;

namespace Screens.Sales.Tests
{
    /// <summary>The approved sales: the list as requester and approver, copying a posted sale.</summary>
    [Collection("sales")]
    public class ApprovedSalesTests
    {
        private readonly SalesSite _site;

        /// <summary>
        /// xUnit hands every class in the "sales" collection the same SalesSite, so rows written by
        /// one test stay visible to the others.
        /// </summary>
        public ApprovedSalesTests(SalesSite site)
        {
            _site = site;
        }

        /// <summary>A processed sale of @requestor approved by @approver, its lines 1 and 2, line 1 posted as @sop.</summary>
        private void AddPostedSale(string id, string requestor, string approver, string sop)
        {
            // Status 4 is the id the fixture gives "Processed" in its statuses table.
            _site.AddSale(id, requestor, 4);
            // The approver's row has hold 0, status 2 and Approved set, at the default step 1.
            _site.AddApproval(id, approver, requestor, 0, 2, approved: true);
            for (int line = 1; line <= 2; line++)
                _site.Server.Execute("INSERT INTO [dbo].[eDM10301] ([eDM_Sales_ID], [ORD], [ITEMNMBR], [CURNCYID], [QUANTITY], [EXTDCOST], [OREXTCST], [UNITCOST], [ACTINDX]) VALUES (@p0, @p1, 'ITEM', 'GBP', 1, 50, 50, 50, 1)", id, line);
            _site.Server.Execute("INSERT INTO [dbo].[eDM_SalesSOPLink] ([eDM_Sales_ID], [Sales_ORD], [SOPNUMBE], [SOP_ORD], [IntegrationTimestamp]) VALUES (@p0, 1, @p1, 1, '2024-03-05')", id, sop);
        }

        private static string[][] Rows(string user)
        {
            var controller = SalesSite.Controller<ApprovedSalesController>(user, "query=_" + user + "&slctAdm=0");
            var rows = (Array)SalesSite.Json(controller.GetSales("eDM_Sales_ID", "asc", 1, 10), "rows");
            return rows.Cast<object>().Select(r => (string[])r.GetType().GetProperty("cell").GetValue(r)).ToArray();
        }

        [Fact]
        public void The_list_shows_the_posted_sale_to_its_requester_and_its_approver_and_only_the_last_approver_may_e_mail_it()
        {
            AddPostedSale("AS-1", "ASREQ", "ASAPP", "SOPAS1");

            var approver = Rows("ASAPP").Single();
            var requester = Rows("ASREQ").Single();

            // The first cell joins document and sale as "SOPAS1_AS-1"; the third is the name the
            // fixture stores for company TWO, and the fourth is the viewer's role.
            Assert.Equal(new[] { "SOPAS1_AS-1", "AS-1", "Two Ltd", "Approver" }, approver.Take(4));
            Assert.Equal("SOPAS1", approver[6]);
            // Cell 15 is "1" for the approver and "0" for the requester, the flag this test's name
            // ties to e-mailing.
            Assert.Equal("1", approver[15]);
            Assert.Equal("Requestor", requester[3]);
            Assert.Equal("0", requester[15]);
            // Single above already fails on two rows; a user with no part in the sale gets an
            // empty list.
            Assert.Empty(Rows("ASOTHER"));
        }

        /// <summary>
        /// What getSOP hands the report renderer for a sale approved to the end, as the list (the sale's
        /// type) and the finance box (the ERP's document) look it up; the print itself maps its folders
        /// through the web host, which the tests do not have: it is tried on the running program.
        /// </summary>
        [Fact]
        public void The_print_of_a_posted_sale_gets_its_lines_from_the_list_and_from_the_finance_box()
        {
            // Status 3 and an approval at status 3 with Approved unset leave the sale for APAPP to
            // approve below.
            _site.AddSale("AP-1", "APREQ", 3);
            _site.AddApproval("AP-1", "APAPP", "APREQ", 0, 3);
            for (int line = 1; line <= 2; line++)
                _site.Server.Execute("INSERT INTO [dbo].[eDM10301] ([eDM_Sales_ID], [ORD], [ITEMNMBR], [CURNCYID], [QUANTITY], [EXTDCOST], [OREXTCST], [UNITCOST], [ACTINDX]) VALUES ('AP-1', @p0, @p1, 'GBP', @p0, @p2, @p2, 30, 1)", line, "ITEM" + line, 30 * line);
            _site.Server.Execute("INSERT INTO [dbo].[SOP40200] ([DOCID], [SOPTYPE], [SOPNUMBE]) VALUES ('APDOC', 2, 'AP0001')");
            // Nineteen ", 0" pieces fill the nineteen Display and option columns after
            // SaleDocumentID, so changing the column list means changing that count.
            _site.Server.Execute("INSERT INTO [dbo].[eDM_SalesSetup] ([SaleDocumentID], [DisplayDescription], [DisplayItemNumber], [DisplayComment], [DisplaySiteID], [DisplayGLCode], [DisplayGLDesc], [DisplayProjectNumber], [DisplayProjectName], [DisplayCostCategory], [DisplayCurrency], " +
                "[DisplayQuantity], [DisplayUnitOfMeasure], [DisplayUnitPrice], [DisplayTotalPrice], [DisplayTaxAmount], [AutoEmailSOP], [ApproveAllActive], [UseItemStandardCost], [AllowCostOverride]) VALUES ('APDOC'" + string.Concat(Enumerable.Repeat(", 0", 19)) + ")");
            // Approving only marks the sale; SubmitApprovals then applies the approval, after
            // which a link row naming the new document is read below.
            SalesSite.Controller<SalesApprovalsController>("APAPP").ApproveSales("AP-1");
            SalesSite.Controller<SalesApprovalsController>("APAPP").SubmitApprovals();
            _site.Server.Execute("DELETE FROM [dbo].[eDM_SalesSetup] WHERE [SaleDocumentID] = 'APDOC'"); // the sales of the other tests meet the set-up they make
            // Scalar is called without values, so no parameters are added; the char column comes
            // back padded, hence Trim.
            var sop = ((string)_site.Scalar("SELECT [SOPNUMBE] FROM [dbo].[eDM_SalesSOPLink] WHERE [eDM_Sales_ID] = 'AP-1'")).Trim();
            var report = ((ISalesUnitOfWork)DependencyResolver.Current.GetService(typeof(ISalesUnitOfWork))).SOPReportRepository;

            // Single requires exactly one report document with that number.
            var document = report.GetAllSOPReports().Single(d => d.SOPNUMBE.Trim() == sop);
            // Sorting by LNITMSEQ puts ITEM1 before ITEM2 whatever order the repository returns.
            var lines = report.GetSOPReport(sop, "TWO", 1).OrderBy(l => l.LNITMSEQ).ToList();

            // The document's subtotal is 90, the two lines' 30 + 60, and its company fields read
            // TWO and Two Ltd.
            Assert.Equal(new object[] { "TWO", 1, "Two Ltd", 90m }, new object[] { document.InterID.Trim(), document.SOPTYPE - 2, document.LOCATNNM.Trim(), document.SUBTOTAL });
            // Each line is flattened to item, quantity, unit price and extended price, matching
            // the rows seeded above.
            Assert.Equal(new object[] { "ITEM1", 1m, 30m, 30m, "ITEM2", 2m, 30m, 60m }, lines.SelectMany(l => new object[] { l.ITEMNMBR.Trim(), l.QUANTITY, l.UNITPRCE, l.XTNDPRC }).ToArray());
        }

        [Fact]
        public void Copying_a_posted_sale_takes_the_lines_of_that_document_and_an_unknown_sale_gives_no_number()
        {
            AddPostedSale("AC-1", "ACREQ", "ACAPP", "SOPAC1");

            // CopySale takes the document number and then the sale id; AC-9 was never seeded.
            var copied = SalesSite.Controller<ApprovedSalesController>("ACREQ").CopySale("SOPAC1", "AC-1");
            var unknown = SalesSite.Controller<ApprovedSalesController>("ACREQ").CopySale("SOPAC1", "AC-9");

            var id = (string)SalesSite.Json(copied, "Salnumber");
            Assert.Equal(true, SalesSite.Json(copied, "success"));
            Assert.Equal(1L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM10301] WHERE [eDM_Sales_ID] = @p0", id)));
            // An unknown sale gives an empty Salnumber rather than an error.
            Assert.Equal("", SalesSite.Json(unknown, "Salnumber"));
        }

        [Fact]
        public void A_user_who_is_not_an_administrator_sees_his_own_approved_sales_with_the_finance_box_ticked()
        {
            AddPostedSale("AF-1", "AFREQ", "AFAPP", "SOPAF1");

            // The same user asks again, now with slctAdm=1, though he is not an administrator.
            var controller = SalesSite.Controller<ApprovedSalesController>("AFREQ", "query=_AFREQ&slctAdm=1");
            var rows = ((Array)SalesSite.Json(controller.GetSales("eDM_Sales_ID", "asc", 1, 10), "rows")).Cast<object>().Select(r => (string[])r.GetType().GetProperty("cell").GetValue(r)).ToArray();

            // He gets the same first cells as the slctAdm=0 list does, and only one row.
            Assert.Equal(Rows("AFREQ").Select(c => c[0]), rows.Select(c => c[0]));
            Assert.Equal("SOPAF1_AF-1", rows.Single()[0]);
        }

        /// <summary>
        /// The sale's print clears the user's earlier PDFs in Docs first (SOPReportCall names
        /// them user, "_", document number); another user's whose name begins with his stay.
        /// </summary>
        [Fact]
        public void Clearing_the_users_old_prints_keeps_those_of_a_user_whose_name_begins_with_his()
        {
            // LeftAfterClearing runs deleteFiles for user ANN over the two named files:
            // ANN_SOP000001.pdf must go, while ANNA_SOP000002.pdf, whose user part only begins
            // with ANN, must stay.
            Assert.Equal(new[] { "ANNA_SOP000002.pdf" }, TestSupport.UserFiles.LeftAfterClearing(RequisitionsManagement.Reports.SOPReportCall.deleteFiles, "ANN", "ANN_SOP000001.pdf", "ANNA_SOP000002.pdf"));
        }
    }
}
