using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using TestSupport;
using Xunit;

namespace Screens.Summaries.Tests
{
    /// <summary>
    /// The summary screens (to approve, approved, queried, administration, analytics) through their
    /// controllers as the container builds them, against the SQL Server stand-in.
    /// </summary>
    [Collection("site")]
    public class SummaryTests
    {
        private readonly ScreensSite _site;
        private readonly SqlServerStandIn _db;

        public SummaryTests(ScreensSite site)
        {
            _site = site;
            _db = site.Server;
        }

        /// <summary>An invoice row of the to-approve view (eDM0004_vw) or of the queried one (eDM_QuPrgs_vw).</summary>
        private void Invoice(string view, string voucher, string user, int status, string batch)
        {
            // The view name is joined into the SQL text, so only the two view names above may be
            // passed. Everything else goes in as parameters. The tests use status 0 for to approve
            // and 2 for queried.
            _db.Execute("INSERT INTO [dbo].[" + view + "] ([VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], " +
                "[INTERID], [Company], [USERID], [Status], [eDM_Image_Exists], [eDM_Document_Path], [SERIES], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName], " +
                "[BACHNUMB], [Approval_Date], [eDM_List_Type_DDL], [eDM_Received_Date]) " +
                "VALUES (@p0, @p0, 'V1', 'Vendor', '10.00', '2024-03-01', '2024-03-31', 'N', '', '', 'GBP', 'Invoice', 'TWO', 'Two Ltd', @p1, @p2, 0, '', 4, '0', '0', 'L', 1, 0, '', @p3, '2024-03-01', 0, '2024-03-01')",
                voucher, user, status, batch);
        }

        private void Requisition(string id, string creator, int status)
        {
            // @p1 is the creator and @p2 the status. They follow the argument order (id, creator,
            // status), not the column order.
            _db.Execute("INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID]) " +
                "VALUES (@p0, 1, '2024-03-01', 50, 50, 'GBP', @p2, 'TWO', @p1)", id, creator, status);
        }

        private void Expense(string id, string creator, int status)
        {
            _db.Execute("INSERT INTO [dbo].[eDM10600] ([eDM_Expense_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) " +
                "VALUES (@p0, 1, '2024-03-01', 40, 40, @p2, 'TWO', @p1)", id, creator, status);
        }

        /// <summary>An approval step of the user (eDM10402 requisitions, eDM10602 expenses, eDM10302 sales), waiting or approved.</summary>
        private void Approval(string table, string idColumn, string id, string user, bool approved)
        {
            // An approved step gets Status 2, Approved true and Visible false. A waiting step gets
            // Status 1, Approved false and Visible true.
            _db.Execute("INSERT INTO [dbo].[" + table + "] ([" + idColumn + "], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], " +
                "[eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) " +
                "VALUES (@p0, 1, 1, @p1, 'L1', 0, @p2, '2024-03-01', '2024-03-01', 1, 'REQ', 50, 'TWO', @p3, 0, 0, @p4)",
                id, user, approved ? 2 : 1, approved, !approved);
        }

        [Fact]
        public void To_approve_counts_the_invoices_batches_requisitions_expenses_and_sales_waiting_for_the_user()
        {
            // The batch "B1" on the waiting invoice is what makes QtyBatch 1.
            Invoice("eDM0004_vw", "AINV-1", "AAnn", 0, "B1");
            Requisition("AREQ-1", "ABob", 3);
            Approval("eDM10402", "eDM_Requisition_ID", "AREQ-1", "AAnn", false);
            Expense("AEXP-1", "ABob", 3);
            Approval("eDM10602", "eDM_Expense_ID", "AEXP-1", "AAnn", false);
            _db.Execute("INSERT INTO [dbo].[eDM10300] ([eDM_Sales_ID], [DOCTYPE], [CUSTNMBR], [CSTPONBR], [DOCDATE], [DUEDATE], [GLPOSTDT], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) " +
                "VALUES ('ASAL-1', 2, 'CUST1', 'PO1', '2024-03-01', '2024-03-31', '2024-03-01', 80, 80, 3, 'TWO', 'ABob')");
            Approval("eDM10302", "eDM_Sales_ID", "ASAL-1", "AAnn", false);
            var browser = ScreensSite.LoggedIn("AAnn");

            var view = ScreensSite.Controller<ApprovalSummaryController>(browser).Index();

            Assert.Equal(1, view.ViewBag.QtyInvApp);
            Assert.Equal(1, view.ViewBag.QtyReqApp);
            Assert.Equal(1, view.ViewBag.QtyExpApp);
            Assert.Equal(1, view.ViewBag.QtySalApp);
            Assert.Equal(1, view.ViewBag.QtyBatch);
            // The total is 4 although five counts are each 1, so the session total is not the sum
            // of all five.
            Assert.Equal(4, browser.Session["toApp"]);
            Assert.Equal("thumbs3", view.ViewBag.alignOption);
        }

        [Fact]
        public void An_expense_administrator_also_gets_the_expenses_awaiting_final_approval_but_not_without_the_expense_module()
        {
            // eDM_Admin_User_CB = 1 makes XAdm an expense administrator. XEve has no such row.
            _db.Execute("INSERT INTO [dbo].[eDME0008] ([USERID], [EMPLOYID], [eDM_Admin_User_CB], [eDM_Enable_Add_AccountEX], [eDM_Maximum_Mileage], [eDM_Payroll_User_ID], [VENDORID]) " +
                "VALUES ('XAdm', 'E1', 1, 0, 0, '', '')");
            // The expense counted for the administrator has status 7 and belongs to another user.
            Expense("XEXP-1", "XBob", 7);
            var admin = ScreensSite.LoggedIn("XAdm");
            // There are two sessions of the same user, so removing "Expenses" from one leaves the
            // module on in the other.
            var noExpenses = ScreensSite.LoggedIn("XAdm");
            noExpenses.Session.Remove("Expenses");

            var view = ScreensSite.Controller<ApprovalSummaryController>(admin).Index();
            var plain = ScreensSite.Controller<ApprovalSummaryController>(ScreensSite.LoggedIn("XEve")).Index();
            var without = ScreensSite.Controller<ApprovalSummaryController>(noExpenses).Index();

            Assert.Equal(1, view.ViewBag.expadminsoptn);
            Assert.Equal(1, view.ViewBag.QtyExpAppAdmin);
            Assert.Equal(1, admin.Session["toApp"]);
            Assert.Equal(0, plain.ViewBag.expadminsoptn);
            Assert.Equal(0, without.ViewBag.expadminsoptn);
            // Without the expense module the layout falls back to "thumbs".
            Assert.Equal("thumbs", without.ViewBag.alignOption);
        }

        [Fact]
        public void Approved_counts_the_invoices_requisitions_and_expenses_the_user_approved()
        {
            // Status 2, with PAnn as both USERID and PTDUSRID, is the invoice counted as approved
            // by PAnn.
            _db.Execute("INSERT INTO [dbo].[InvoiceHistoryQuery] ([VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCDATE], [DUEDATE], [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], " +
                "[INTERID], [Company], [USERID], [Status], [eDM_Image_Exists], [eDM_Document_Path], [eDM_List_ID], [NOTEINDX], [BACHNUMB], [POSTEDDT], [PTDUSRID], [eDM_Count_Series], " +
                "[DOCAMNT], [SERIES], [CommentAdded], [eDM_List_Order], [ORDOCAMT], [XCHGRATE], [DOCTYPE], [eDM_Approval_Date], [eDM_List_Type_DDL], [eDM_Message_Sent], [eDM_Received_Date], [paid]) " +
                "VALUES ('PINV-1', 'PINV-1', 'V1', 'Vendor', '2024-03-01', '2024-03-31', 'N', '', '', 'GBP', 'Invoice', 'TWO', 'Two Ltd', 'PAnn', 2, 0, '', 'L', 0, '', '2024-03-05', 'PAnn', 1, " +
                "10, 4, 0, 1, 10, 1, 1, '2024-03-04', 0, 0, '2024-03-01', 0)");
            Requisition("PREQ-1", "PBob", 4);
            Approval("eDM10402", "eDM_Requisition_ID", "PREQ-1", "PAnn", true);
            _db.Execute("INSERT INTO [dbo].[eDM10401] ([eDM_Requisition_ID], [ORD], [QUANTITY], [EXTDCOST], [OREXTCST], [UNITCOST]) VALUES ('PREQ-1', 1, 1, 50, 50, 50)");
            _db.Execute("INSERT INTO [dbo].[eDM_RequisitionsPOPLink] ([eDM_Requisition_ID], [Requisition_ORD], [PONUMBER], [IntegrationTimestamp]) VALUES ('PREQ-1', 1, 'PO1', '2024-03-05')");
            Expense("PEXP-1", "PAnn", 4);
            _db.Execute("INSERT INTO [dbo].[eDM_ExpensesGPLink] ([eDM_Expense_ID], [Expense_ORD], [GPNo], [ORD], [Destination], [IntegrationTimestamp]) VALUES ('PEXP-1', 1, 'VCH1', 1, 1, '2024-03-05')");
            var browser = ScreensSite.LoggedIn("PAnn");

            var view = ScreensSite.Controller<ApprovedSummaryController>(browser).Index();

            Assert.Equal(1, view.ViewBag.QtyInvApproved);
            Assert.Equal(1, view.ViewBag.QtyReqApproved);
            Assert.Equal(1, view.ViewBag.QtyExpApproved);
            // 3 = one invoice + one requisition + one expense.
            Assert.Equal(3, browser.Session["approved"]);
        }

        [Fact]
        public void Queried_counts_the_queried_invoices_and_the_requisitions_and_expenses_in_progress()
        {
            Invoice("eDM_QuPrgs_vw", "QINV-1", "QAnn", 2, "");
            Requisition("QREQ-1", "QAnn", 3);
            // QREQ-2 (status 0) must not be counted, so QtyReq stays 1.
            Requisition("QREQ-2", "QAnn", 0);
            Expense("QEXP-1", "QAnn", 6);
            var browser = ScreensSite.LoggedIn("QAnn");

            var view = ScreensSite.Controller<ApprovalQuerySummaryController>(browser).Index();

            Assert.Equal(1, view.ViewBag.QtyInvQry);
            Assert.Equal(1, view.ViewBag.QtyReq);
            Assert.Equal(1, view.ViewBag.QtyExpQry);
            // 3 = one queried invoice + one requisition + one expense in progress.
            Assert.Equal(3, browser.Session["qtyQueried"]);
        }

        [Fact]
        public void Administration_and_analytics_show_the_administrator_options_only_to_the_set_up_user()
        {
            // SADMIN is the set-up administrator and MAnn is any other user.
            var admin = ScreensSite.Controller<AdministrationSummaryController>(ScreensSite.LoggedIn("SADMIN")).Index();
            var user = ScreensSite.Controller<AdministrationSummaryController>(ScreensSite.LoggedIn("MAnn")).Index();
            var analytics = ScreensSite.Controller<AnalyticsController>(ScreensSite.LoggedIn("SADMIN")).Index();
            var userAnalytics = ScreensSite.Controller<AnalyticsController>(ScreensSite.LoggedIn("MAnn")).Index();

            Assert.True(admin.ViewBag.admin_user);
            Assert.False(admin.ViewBag.WA);
            Assert.Equal("thumbs4", admin.ViewBag.alignOption);
            Assert.False(user.ViewBag.admin_user);
            Assert.True(analytics.ViewBag.admin_user);
            Assert.False(userAnalytics.ViewBag.admin_user);
        }
    }
}
