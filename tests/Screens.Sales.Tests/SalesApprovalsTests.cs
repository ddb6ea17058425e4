/*
 * Runs SalesApprovalsController against the shared "sales" fixture. Each test seeds a sale and its
 * approval rows through SalesSite, then calls the actions in the order a user would: list the
 * sales, mark one with ApproveSales or RejectSales, then SubmitApprovals. It checks the outcome in
 * the eDM10300 sale header and the eDM10302 approval rows. In these tests the two mark actions
 * only flag a row, and SubmitApprovals is what processes it, so a test that needs a later step
 * first submits the earlier approver. Each test uses its own sale and user IDs because the
 * fixture's database is not reset between tests.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Sales.Tests
{
    /// <summary>Approving and rejecting the sales waiting for the user.</summary>
    [Collection("sales")]
    public class SalesApprovalsTests
    {
        /// <summary>
        /// The collection fixture, built once for every class in the "sales" collection and passed
        /// in by xUnit through the constructor.
        /// </summary>
        private readonly SalesSite _site;

        public SalesApprovalsTests(SalesSite site)
        {
            _site = site;
        }

        /// <summary>
        /// ExecuteScalar returns null when no row matches, and Convert.ToInt64 turns that null into
        /// 0, so a missing row reads as 0 rather than throwing. The long result lets asserts
        /// compare against literals such as 2L whatever the column's numeric type.
        /// </summary>
        private long Number(string sql, params object[] values)
        {
            return Convert.ToInt64(_site.Scalar(sql, values));
        }

        /// <summary>
        /// The mark and submit actions answer with a JsonResult whose Data is a Tuple: Item1 is
        /// success and Item2 the message. The cast throws if an action answers with anything else,
        /// and callers pass Item2 as the assert message so a failure shows the controller's reason.
        /// </summary>
        private static Tuple<bool, string> Answer(ActionResult result)
        {
            return (Tuple<bool, string>)((JsonResult)result).Data;
        }

        [Fact]
        public void The_approver_sees_the_sale_approves_it_and_submitting_passes_it_to_the_next_step()
        {
            // The sale is seeded at status 3 with two approvers: step 1 visible now, step 2 hidden
            // until step 1 is submitted.
            _site.AddSale("SA-1", "SAREQ", 3);
            _site.AddApproval("SA-1", "SAAPP", "SAREQ", 0, 3);
            _site.AddApproval("SA-1", "SANEXT", "SAREQ", 0, 3, step: 2, visible: false);

            // The listing's rows come out of the anonymous JSON through SalesSite.Json; the
            // "query" form value is the user ID behind an underscore, as in every listing call
            // here.
            var rows = (Array)SalesSite.Json(SalesSite.Controller<SalesApprovalsController>("SAAPP", "query=_SAAPP").GetSales("eDM_Sales_ID", "asc", 1, 10), "rows");
            var marked = Answer(SalesSite.Controller<SalesApprovalsController>("SAAPP").ApproveSales("SA-1"));
            SalesSite.Controller<SalesApprovalsController>("SAAPP").SubmitApprovals();

            // Single() also asserts that exactly one sale is waiting; each row's "cell" property
            // is the string array of grid columns.
            var cells = (string[])rows.Cast<object>().Single().GetType().GetProperty("cell").GetValue(rows.GetValue(0));
            Assert.Equal(new[] { "SA-1", "SAREQ", "Two Ltd", "CUST1" }, cells.Take(4));
            Assert.True(marked.Item1, marked.Item2);
            // After the submit, the first approver's row is processed with status 2, the next
            // step's row is made visible, and the header stays at 3 because a step remains.
            Assert.Equal(2L, Number("SELECT [Status] FROM [dbo].[eDM10302] WHERE [eDM_Sales_ID] = 'SA-1' AND [USERID] = 'SAAPP' AND [Processed] = 1"));
            Assert.Equal(1L, Number("SELECT [Visible] FROM [dbo].[eDM10302] WHERE [eDM_Sales_ID] = 'SA-1' AND [USERID] = 'SANEXT'"));
            Assert.Equal(3L, Number("SELECT [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = 'SA-1'"));
        }

        [Fact]
        public void Unmark_all_after_an_approve_leaves_the_users_sales_unticked()
        {
            // UMONE approves and submits first, so UMTWO's step-2 row becomes the current one.
            _site.AddSale("UM-1", "UMREQ", 3);
            _site.AddApproval("UM-1", "UMONE", "UMREQ", 0, 3);
            _site.AddApproval("UM-1", "UMTWO", "UMREQ", 0, 3, step: 2, visible: false);
            SalesSite.Controller<SalesApprovalsController>("UMONE").ApproveSales("UM-1");
            SalesSite.Controller<SalesApprovalsController>("UMONE").SubmitApprovals();

            var marked = Answer(SalesSite.Controller<SalesApprovalsController>("UMTWO").ApproveSales("UM-1"));
            var unmarked = Answer(SalesSite.Controller<SalesApprovalsController>("UMTWO").UnmarkAll());

            Assert.True(marked.Item1, marked.Item2);
            Assert.True(unmarked.Item1, unmarked.Item2);
            // The count spans both users: UMONE's approved row is already processed and so drops
            // out, and UMTWO's mark must have been undone by UnmarkAll.
            Assert.Equal(0L, Number("SELECT COUNT(*) FROM [dbo].[eDM10302] WHERE [USERID] IN ('UMONE', 'UMTWO') AND [Approved] = 1 AND [Processed] = 0"));
        }

        [Fact]
        public void A_processed_sale_is_neither_counted_nor_listed_nor_processed_again_and_a_failed_posting_is_not_taken_for_one()
        {
            _site.AddSale("PS-1", "PSREQ", 3);
            _site.AddApproval("PS-1", "PSAPP", "PSREQ", 0, 3);
            // Enumerable.Repeat appends ", 0" 19 times, one for each column after SaleDocumentID,
            // so every display and option flag of document PSDOC is 0.
            _site.Server.Execute("INSERT INTO [dbo].[eDM_SalesSetup] ([SaleDocumentID], [DisplayDescription], [DisplayItemNumber], [DisplayComment], [DisplaySiteID], [DisplayGLCode], [DisplayGLDesc], [DisplayProjectNumber], [DisplayProjectName], [DisplayCostCategory], [DisplayCurrency], " +
                "[DisplayQuantity], [DisplayUnitOfMeasure], [DisplayUnitPrice], [DisplayTotalPrice], [DisplayTaxAmount], [AutoEmailSOP], [ApproveAllActive], [UseItemStandardCost], [AllowCostOverride]) VALUES ('PSDOC'" + string.Concat(Enumerable.Repeat(", 0", 19)) + ")");
            SalesSite.Controller<SalesApprovalsController>("PSAPP").ApproveSales("PS-1");
            // At this point SOP40200 has no PSDOC row, so the first submit must fail with a "not
            // set up" message.
            var failed = Answer(SalesSite.Controller<SalesApprovalsController>("PSAPP").SubmitApprovals());
            _site.Server.Execute("INSERT INTO [dbo].[SOP40200] ([DOCID], [SOPTYPE], [SOPNUMBE]) VALUES ('PSDOC', 2, 'PS0001')");
            // Once the document ID exists, the requestor posts the sale with SendGP, and the
            // approver's second submit follows.
            SalesSite.Controller<ActiveSalesListController>("PSREQ", "slctSalnumber=PS-1").SendGP();
            SalesSite.Controller<SalesApprovalsController>("PSAPP").SubmitApprovals();

            var home = (ViewResult)SalesSite.Controller<HomeController>("PSAPP").Index();
            var rows = (Array)SalesSite.Json(SalesSite.Controller<SalesApprovalsController>("PSAPP", "query=_PSAPP").GetSales("eDM_Sales_ID", "asc", 1, 10), "rows");

            Assert.False(failed.Item1);
            Assert.Contains("PSDOC is not set up", failed.Item2);
            // A single "processed" comment shows that the failed submit wrote none. The home page
            // count and the approver's listing must both leave out the processed sale.
            Assert.Equal(4L, Number("SELECT [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = 'PS-1'"));
            Assert.Equal(1L, Number("SELECT COUNT(*) FROM [dbo].[eDM_SalesInternalComments] WHERE [eDM_Sales_ID] = 'PS-1' AND [Note] = 'Sale processed into GP.'"));
            Assert.Equal(0, home.ViewBag.QtySalApp);
            Assert.Empty(rows);
        }

        [Fact]
        public void Rejecting_to_the_creator_marks_the_row_and_keeps_the_reason_and_a_sale_not_waiting_for_the_user_fails()
        {
            _site.AddSale("SR-1", "SRREQ", 3);
            _site.AddApproval("SR-1", "SRAPP", "SRREQ", 0, 3);

            // In these tests reason code 2 rejects to the creator, while RejectSales with 3
            // returns the sale to the previous approver.
            var rejected = Answer(SalesSite.Controller<SalesApprovalsController>("SRAPP").RejectSales("SR-1", "Wrong customer", 2));
            // SROTHER has no approval row on SR-1, so the same rejection must be refused.
            var other = Answer(SalesSite.Controller<SalesApprovalsController>("SROTHER").RejectSales("SR-1", "No", 2));

            Assert.True(rejected.Item1, rejected.Item2);
            Assert.Equal(1L, Number("SELECT COUNT(*) FROM [dbo].[eDM10302] WHERE [eDM_Sales_ID] = 'SR-1' AND [Rejected] = 1 AND [eDM_Approval_Hold] = 0"));
            // ExecuteScalar takes the first row, so this relies on the rejection being the sale's
            // only comment.
            Assert.Equal("Wrong customer", (string)_site.Scalar("SELECT [Note] FROM [dbo].[eDM_SalesInternalComments] WHERE [eDM_Sales_ID] = 'SR-1'"));
            Assert.False(other.Item1);
        }

        [Fact]
        public void Returning_to_the_previous_approver_gives_it_back_to_his_step_and_notifies_him_and_the_returning_step_waits_after_it()
        {
            _site.AddSale("RB-1", "RBREQ", 3);
            _site.AddApproval("RB-1", "RBONE", "RBREQ", 0, 3);
            _site.AddApproval("RB-1", "RBTWO", "RBREQ", 0, 3, step: 2, visible: false);
            SalesSite.Controller<SalesApprovalsController>("RBONE").ApproveSales("RB-1");
            SalesSite.Controller<SalesApprovalsController>("RBONE").SubmitApprovals();

            // RBTWO sends the sale back to RBONE, and the submit that follows carries out the
            // return and the notification.
            SalesSite.Controller<SalesApprovalsController>("RBTWO").RejectSales("RB-1", "Which price?", 3);
            var submitted = Answer(SalesSite.Controller<SalesApprovalsController>("RBTWO").SubmitApprovals());
            var rows = (Array)SalesSite.Json(SalesSite.Controller<SalesApprovalsController>("RBONE", "query=_RBONE").GetSales("eDM_Sales_ID", "asc", 1, 10), "rows");

            // The header stays at 3, RBONE sees the sale again, and RBTWO's row is reset to
            // unprocessed, hidden and not rejected, so it waits behind RBONE.
            Assert.Equal(3L, Number("SELECT [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = 'RB-1'"));
            Assert.Equal("RB-1", ((string[])rows.Cast<object>().Single().GetType().GetProperty("cell").GetValue(rows.GetValue(0)))[0]);
            Assert.Equal(1L, Number("SELECT COUNT(*) FROM [dbo].[eDM10302] WHERE [eDM_Sales_ID] = 'RB-1' AND [USERID] = 'RBTWO' AND [Processed] = 0 AND [Visible] = 0 AND [Rejected] = 0"));
            // The notification is addressed to him (the tests' users have no e-mail address).
            Assert.Contains("No e-mail address for RBONE (Sale RB-1)", submitted.Item2);
        }

        [Fact]
        public void The_rejection_page_offers_the_previous_approver_only_below_the_first_step()
        {
            _site.AddSale("RP-1", "RPREQ", 3);
            // RPONE has already approved step 1, so both users hold a row on the sale, at steps 1
            // and 2.
            _site.AddApproval("RP-1", "RPONE", "RPREQ", 0, 3, step: 1, approved: true);
            _site.AddApproval("RP-1", "RPTWO", "RPREQ", 0, 3, step: 2);

            var first = SalesSite.Controller<SalesApprovalsController>("RPONE").Rejection("RP-1");
            var second = SalesSite.Controller<SalesApprovalsController>("RPTWO").Rejection("RP-1");

            // ViewBag.amifirst is 1 for the step-1 user and 0 for the user at step 2, for whom the
            // page may offer a return to the previous approver.
            Assert.Equal(1, first.ViewBag.amifirst);
            Assert.Equal(0, second.ViewBag.amifirst);
        }
    }
}
