using System;
using System.Collections.Specialized;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using Xunit;

namespace Screens.Requisitions.Tests
{
    /// <summary>
    /// The requisition approvals (RequisitionApprovalsController) and approved requisitions
    /// (ApprovedRequisitionsController) screens, on requisitions the entry screen submits.
    /// </summary>
    [Collection("site")]
    public class RequisitionApprovalsTests
    {
        private readonly Site site;

        public RequisitionApprovalsTests(Site site)
        {
            this.site = site;
            // xUnit builds a new instance of this class for every test on the same collection
            // fixture, so the company row is guarded with IF NOT EXISTS and is inserted only once.
            site.Server.Execute("IF NOT EXISTS (SELECT 1 FROM [dbo].[eDMCompanies] WHERE [INTERID] = 'RAC') INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) VALUES (8, 'Approvals Co', 'RAC')");
        }

        /// <summary>
        /// Gives a session like a signed-in user's: both user keys hold the same id and the two
        /// flags are 0.
        /// </summary>
        private static Browser Browser(string user)
        {
            var browser = new Browser();
            browser.Session["user"] = user;
            browser.Session["orginalUser"] = user;
            browser.Session["ProxLoginOp"] = 0;
            browser.Session["PickApprover"] = 0;
            browser.Session["showLang"] = "false";
            return browser;
        }

        /// <summary>
        /// A requisition of @user (first on list @user, then the approvers in order) with a line of
        /// vendor V1, submitted through the entry screen.
        /// </summary>
        private string Submitted(string id, string user, params string[] approvers)
        {
            // The list id is the requester's own id. He takes order 1 and each approver follows
            // from order 2, so approvers RAAPPR2 and RAAPPR3 get orders 2 and 3.
            site.Server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES (@p0, 1, @p0, 1)", user);
            for (int i = 0; i < approvers.Length; i++)
                site.Server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES (@p0, @p1, @p2, 1)", user, i + 2, approvers[i]);
            // The header subtotal of 40 matches the line below, which is 2 × 20 = 40.
            site.Server.Execute("INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID]) VALUES (@p0, 1, '2026-12-01', 40, 40, 'GBP', 0, 'RAC', @p1)", id, user);
            site.Server.Execute("INSERT INTO [dbo].[eDM10401] ([eDM_Requisition_ID], [ORD], [VENDORID], [VENDNAME], [ITEMNMBR], [ITEMDESC], [ACTINDX], [LOCNCODE], [CURNCYID], [QUANTITY], [EXTDCOST], [OREXTCST], [UOFM], [UNITCOST], [DPCurrency], [DPQuantity], [REQDATE], [PAPROJNUMBER], [PACOSTCATID]) VALUES (@p0, 1, 'V1', 'Vendor One', 'TONER', 'Toner', 3, 'MAIN', 'GBP', 2, 40, 40, 'EA', 20, 2, 2, '2026-12-10', '', '')", id);
            // The requisition is submitted through the entry screen rather than written as
            // submitted, so it reaches the approvers the way the program routes it; the assert
            // stops the test early if the submit fails.
            var result = (JsonResult)Site.Controller<RequisitionController>(Browser(user), new NameValueCollection { { "slctReqnumber", id } }).SubmitRequisition();
            Assert.Equal(true, Site.Field(result, "success"));
            return id;
        }

        private static RequisitionApprovalsController Approvals(string user)
        {
            return Site.Controller<RequisitionApprovalsController>(Browser(user), new NameValueCollection { { "query", "" } });
        }

        /// <summary>
        /// Asks for page 1 of up to 50 rows in ascending id order. The requisition id is read from
        /// the first entry of each row's "cell" array.
        /// </summary>
        private static string[] ToApprove(string user)
        {
            var rows = (Array)Site.Field((JsonResult)Approvals(user).GetRequisitions("eDM_Requisition_ID", "asc", 1, 50), "rows");
            var ids = new string[rows.Length];
            for (int i = 0; i < rows.Length; i++)
                ids[i] = ((string[])rows.GetValue(i).GetType().GetProperty("cell").GetValue(rows.GetValue(i)))[0];
            return ids;
        }

        /// <summary>
        /// Each call gets a new controller, as a separate request would.
        /// </summary>
        private static void ApproveAndSubmit(string user, string id)
        {
            Approvals(user).ApproveRequisition(id);
            Approvals(user).SubmitApprovals();
        }

        [Fact]
        public void A_submitted_requisition_waits_in_its_approvers_list_only()
        {
            var id = Submitted("REQ0000009101", "RAUSER1", "RAAPPR1");

            Assert.Equal(new[] { id }, ToApprove("RAAPPR1"));
            Assert.Empty(ToApprove("RAOTHER1"));
            // An approver who is not on the list gets success false when he tries to approve it.
            Assert.Equal(false, Site.Field((JsonResult)Approvals("RAOTHER1").ApproveRequisition(id), "success"));
        }

        [Fact]
        public void Approving_and_submitting_moves_it_to_the_next_approver_then_into_purchase_orders()
        {
            var id = Submitted("REQ0000009102", "RAUSER2", "RAAPPR2", "RAAPPR3");

            // After the first approver approves and submits, the requisition is expected to leave
            // his list and appear in the next approver's.
            ApproveAndSubmit("RAAPPR2", id);

            Assert.Empty(ToApprove("RAAPPR2"));
            Assert.Equal(new[] { id }, ToApprove("RAAPPR3"));

            ApproveAndSubmit("RAAPPR3", id);

            // After the last approver, the header is expected to hold status 4 and a purchase
            // order link row.
            Assert.Equal(4, Convert.ToInt32(site.Scalar("SELECT [Status] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @id", id)));
            var po = ((string)site.Scalar("SELECT [PONUMBER] FROM [dbo].[eDM_RequisitionsPOPLink] WHERE [eDM_Requisition_ID] = @id", id)).Trim();
            var approved = (Array)Site.Field((JsonResult)Site.Controller<ApprovedRequisitionsController>(Browser("RAAPPR3"), new NameValueCollection { { "query", "" } })
                .GetRequisitions("eDM_Requisition_ID", "asc", 1, 50), "rows");
            // The approved grid's first cell joins the purchase order number, "_" and the
            // requisition id, for example "PO…_REQ0000009102".
            Assert.Equal(po + "_" + id, ((string[])approved.GetValue(0).GetType().GetProperty("cell").GetValue(approved.GetValue(0)))[0]);
        }

        [Fact]
        public void Rejecting_sends_it_back_to_the_requester_with_the_reason()
        {
            var id = Submitted("REQ0000009104", "RAUSER4", "RAAPPR4");

            // The third argument picks the kind of rejection; this test uses 2 to send the
            // requisition back to its requester.
            var rejected = (JsonResult)Approvals("RAAPPR4").RejectRequisition(id, "Wrong vendor", 2);
            Approvals("RAAPPR4").SubmitApprovals();

            Assert.Equal(true, Site.Field(rejected, "iserror"));
            // The status drops to 1, and the reason is stored once as an internal comment on the
            // requisition.
            Assert.Equal(1, Convert.ToInt32(site.Scalar("SELECT [Status] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @id", id)));
            Assert.Equal(1L, Convert.ToInt64(site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM_RequisitionInternalComments] WHERE [eDM_Requisition_ID] = @id AND [Note] = 'Wrong vendor'", id)));
            Assert.Empty(ToApprove("RAAPPR4"));
        }

        private static string[] InProgress(string user)
        {
            var rows = (Array)Site.Field((JsonResult)Site.Controller<ActiveRequisitionListController>(Browser(user), new NameValueCollection { { "query", "" } })
                .GetRequisitions("eDM_Requisition_ID", "asc", 1, 50), "rows");
            // Returns the cells of the first row only, so the test using it relies on that user
            // having a single active requisition.
            return (string[])rows.GetValue(0).GetType().GetProperty("cell").GetValue(rows.GetValue(0));
        }

        [Fact]
        public void Placing_in_query_holds_it_until_the_approver_restores_it_from_his_list_in_progress()
        {
            var id = Submitted("REQ0000009106", "RAUSER6", "RAAPPR6");

            // Mode 1 places the requisition in query.
            Approvals("RAAPPR6").RejectRequisition(id, "Which project?", 1);
            Approvals("RAAPPR6").SubmitApprovals();

            Assert.Equal(6, Convert.ToInt32(site.Scalar("SELECT [Status] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @id", id)));
            Assert.Empty(ToApprove("RAAPPR6"));
            var held = InProgress("RAAPPR6");
            // The held row is checked by its id in cell 0 and a value of "1" in cell 9.
            Assert.Equal(new[] { id, "1" }, new[] { held[0], held[9] });
            // Restoring from the approver's list in progress is expected to put the requisition
            // back in his approvals list.
            Site.Controller<ActiveRequisitionListController>(Browser("RAAPPR6"), new NameValueCollection { { "slctReqnumber", id } }).RestoreRequisition();
            Assert.Equal(new[] { id }, ToApprove("RAAPPR6"));
        }

        [Fact]
        public void Returning_to_the_previous_approver_gives_it_back_to_his_step_and_notifies_him_and_the_returning_step_waits_after_it()
        {
            var id = Submitted("REQ0000009135", "RAPREVU", "RAPREV1", "RAPREV2");
            ApproveAndSubmit("RAPREV1", id);

            // Mode 3 returns the requisition to the previous approver. The result of
            // SubmitApprovals carries the notification text in errorMessage.
            Approvals("RAPREV2").RejectRequisition(id, "Check the vendor", 3);
            var submitted = (string)Site.Field((JsonResult)Approvals("RAPREV2").SubmitApprovals(), "errorMessage");

            // Status 3 is expected here. RAPREV1 has it again and RAPREV2 no longer does.
            Assert.Equal(3, Convert.ToInt32(site.Scalar("SELECT [Status] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @id", id)));
            Assert.Equal(new[] { id }, ToApprove("RAPREV1"));
            Assert.Empty(ToApprove("RAPREV2"));
            // The notification is addressed to him (the tests' users have no e-mail address).
            Assert.Contains("No e-mail address for RAPREV1 (Requisition " + id + ")", submitted);
            // Once RAPREV1 approves again, the requisition waits for RAPREV2 once more.
            ApproveAndSubmit("RAPREV1", id);
            Assert.Equal(new[] { id }, ToApprove("RAPREV2"));
        }

        [Fact]
        public void The_rejection_page_offers_the_previous_approver_only_below_the_first_step()
        {
            var id = Submitted("REQ0000009140", "RAFSTU", "RAFST1", "RAFST2");

            // The rejection view gets amifirst 1 for the first approver and 0 for the approver
            // after him.
            Assert.Equal(1, Approvals("RAFST1").Rejection(id).ViewBag.amifirst);
            ApproveAndSubmit("RAFST1", id);
            Assert.Equal(0, Approvals("RAFST2").Rejection(id).ViewBag.amifirst);
        }

        [Fact]
        public void A_failed_posting_leaves_it_approved_for_the_list_in_progress_and_is_not_posted_again_at_the_next_submit()
        {
            var id = Submitted("REQ0000009107", "RAUSER7", "RAAPPR7");
            Approvals("RAAPPR7").ApproveRequisition(id);
            // Blanking the vendor between the approval and the submit makes the posting fail.
            site.Server.Execute("UPDATE [dbo].[eDM10401] SET [VENDORID] = '' WHERE [eDM_Requisition_ID] = @p0", id);

            Approvals("RAAPPR7").SubmitApprovals();
            // A second submit checks that the failed posting is not tried again.
            Approvals("RAAPPR7").SubmitApprovals();

            Assert.Equal(5, Convert.ToInt32(site.Scalar("SELECT [Status] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @id", id)));
            // Exactly one "has no vendor" comment proves that the second submit did not post
            // again.
            Assert.Equal(1L, Convert.ToInt64(site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM_RequisitionInternalComments] WHERE [eDM_Requisition_ID] = @id AND [Note] LIKE '%has no vendor%'", id)));
            // The requester's list in progress shows it with "1" in cell 9.
            Assert.Equal("1", InProgress("RAUSER7")[9]);
        }

        [Fact]
        public void The_details_of_an_unknown_requisition_are_an_empty_grid()
        {
            var details = (JsonResult)Site.Controller<ApprovedRequisitionsController>(Browser("RAUSER8"), new NameValueCollection { { "reqnum", "NO-SUCH" } })
                .GetRequisitionDetails("ORD", "asc", 1, 10);

            // Asking for the details of an unknown requisition number gives zero records rather
            // than an error.
            Assert.Equal(0, Site.Field(details, "records"));
        }

        /// <summary>
        /// What POReportCall hands the report renderer (the print itself maps its folders through the
        /// web host, which the tests do not have: it is tried on the running program).
        /// </summary>
        [Fact]
        public void The_purchase_order_print_gets_the_orders_lines()
        {
            var id = Submitted("REQ0000009105", "RAUSER5", "RAAPPR5");
            ApproveAndSubmit("RAAPPR5", id);
            var po = ((string)site.Scalar("SELECT [PONUMBER] FROM [dbo].[eDM_RequisitionsPOPLink] WHERE [eDM_Requisition_ID] = @id", id)).Trim();
            // The unit of work comes from the program's container, as the print code would get it.
            var unitOfWork = (IUnitOfWork)DependencyResolver.Current.GetService(typeof(IUnitOfWork));

            var line = Assert.Single(unitOfWork.POReportRepository.GetPOReport(po, "RAC"));

            // The single line is expected to hold quantity 2 at 20 each, which gives 40. The
            // subtotal is also 40 because it is the order's only line.
            Assert.Equal(new object[] { "TONER", "Toner", 2m, 20m, 40m, 40m }, new object[] { line.ITEMNMBR.Trim(), line.ITEMDESC.Trim(), line.QTYORDER, line.UNITCOST, line.EXTDCOST, line.SUBTOTAL });
            Assert.Equal("Approvals Co", line.CMPNYNAM.Trim());
        }

        [Fact]
        public void A_saved_query_chosen_among_the_approver_s_queries_filters_the_list_by_its_own_lines()
        {
            var id = Submitted("REQ0000009150", "RAQRYU", "RAQRY1");
            // The approver has two saved queries: "vendor one" matches the seeded line's vendor
            // V1, and "vendor nine" matches nothing.
            site.Server.Execute("INSERT INTO [dbo].[eDMQuery] ([USERID], [QueryName], [QueryObject]) VALUES ('RAQRY1', 'vendor one', 'REQ'), ('RAQRY1', 'vendor nine', 'REQ')");
            site.Server.Execute("INSERT INTO [dbo].[eDMQueryDetails] ([USERID], [QueryName], [LineNumber], [FieldName], [QueryType], [QueryOperation], [LinkOperation], [FromDate], [ToDate], [FromDecimal], [ToDecimal], [FromString], [ToString]) " +
                "VALUES ('RAQRY1', 'vendor one', 1, 'Vendor ID', 0, 0, 0, '1900-01-01', '1900-01-01', 0, 0, 'V1', ''), ('RAQRY1', 'vendor nine', 1, 'Vendor ID', 0, 0, 0, '1900-01-01', '1900-01-01', 0, 0, 'V9', '')");

            var rows = (Array)Site.Field((JsonResult)Site.Controller<RequisitionApprovalsController>(Browser("RAQRY1"), new NameValueCollection { { "query", "vendor one" } })
                .GetRequisitions("eDM_Requisition_ID", "asc", 1, 50), "rows");

            // Only the chosen query's lines apply, so the list is exactly this requisition. If
            // "vendor nine" were applied too, the list would be empty.
            Assert.Equal(1, rows.Length);
            Assert.Equal(id, ((string[])rows.GetValue(0).GetType().GetProperty("cell").GetValue(rows.GetValue(0)))[0]);
        }

        [Fact]
        public void The_item_search_runs_the_user_s_item_query_alone_beside_his_other_saved_queries()
        {
            Submitted("REQ0000009151", "RAITMU", "RAITM1");
            // The item query's name is "_items_" followed by the user id, with object ITM, and
            // sits beside a REQ query that filters on V9.
            site.Server.Execute("INSERT INTO [dbo].[eDMQuery] ([USERID], [QueryName], [QueryObject]) VALUES ('RAITMU', '_items_RAITMU', 'ITM'), ('RAITMU', 'vendor nine', 'REQ')");
            site.Server.Execute("INSERT INTO [dbo].[eDMQueryDetails] ([USERID], [QueryName], [LineNumber], [FieldName], [QueryType], [QueryOperation], [LinkOperation], [FromDate], [ToDate], [FromDecimal], [ToDecimal], [FromString], [ToString]) " +
                "VALUES ('RAITMU', '_items_RAITMU', 1, 'Item Number', 0, 0, 0, '1900-01-01', '1900-01-01', 0, 0, 'TONER', ''), ('RAITMU', 'vendor nine', 1, 'Vendor ID', 0, 0, 0, '1900-01-01', '1900-01-01', 0, 0, 'V9', '')");

            var found = (JsonResult)Site.Controller<RequisitionController>(Browser("RAITMU"), new NameValueCollection()).GetQueryResults("RowID", "asc", 1, 10);

            // One record means the TONER filter ran alone. Adding the V9 filter would exclude the
            // V1 line.
            Assert.Equal(1, (int)Site.Field(found, "records"));
        }

        /// <summary>
        /// The purchase order print clears the user's earlier PDFs in Docs first (POReportCall
        /// names them user, "_", order number); another user's whose name begins with his stay.
        /// </summary>
        [Fact]
        public void Clearing_the_users_old_purchase_orders_keeps_those_of_a_user_whose_name_begins_with_his()
        {
            // Prefix matching on the user id alone would also remove ANNA's file, so only ANN's is
            // expected to go.
            Assert.Equal(new[] { "ANNA_PO000000002.pdf" }, TestSupport.UserFiles.LeftAfterClearing(RequisitionsManagement.Reports.POReportCall.deleteFiles, "ANN ", "ANN_PO000000001.pdf", "ANNA_PO000000002.pdf"));
        }
    }
}
