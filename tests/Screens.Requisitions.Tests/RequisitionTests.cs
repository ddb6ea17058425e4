using System;
using System.Collections.Specialized;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Resources.Views;
using Xunit;

namespace Screens.Requisitions.Tests
{
    /// <summary>
    /// The requisition screen (RequisitionController) as the program builds it. App.config's
    /// ExtraValidations asks for a vendor on each line and checks budgets on submit.
    /// </summary>
    [Collection("site")]
    public class RequisitionTests
    {
        private readonly Site site;

        public RequisitionTests(Site site)
        {
            this.site = site;
            // Guarded so that the currency rows are inserted once, even though a new instance of
            // this class is built for every test.
            site.Server.Execute("IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM40002] WHERE [INTERID] = 'RQC') INSERT INTO [dbo].[eDM40002] ([INTERID], [CURNCYID], [CRNCYSYM]) VALUES ('RQC', 'GBP', '£')");
            site.Server.Execute("IF NOT EXISTS (SELECT 1 FROM [dbo].[MC40200]) INSERT INTO [dbo].[MC40200] ([CURNCYID], [CURRNIDX], [NOTEINDX], [CRNCYDSC], [CRNCYSYM], [CNYSYMAR_1], [CNYSYMAR_2], [CNYSYMAR_3], [CYSYMPLC], [INCLSPAC], [NEGSYMBL], [NGSMAMPC], [NEGSMPLC], [DECSYMBL], [DECPLCUR], [THOUSSYM], [CURTEXT_1], [CURTEXT_2], [CURTEXT_3], [ISOCURRC], [CURLNGID], [DEX_ROW_TS]) VALUES ('GBP', 1, 0, 'Pound Sterling', '£', 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, '', '', '', 'GBP', 0, GETDATE())");
        }

        /// <summary>A user of company RQC on approval list @list (order 1) with @approver after him.</summary>
        private Browser User(string user, string approver)
        {
            // The user gets an e-mail address and company RQC. His approval list has him at order
            // 1 and the approver at order 2.
            site.Server.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES (@p0, @p0, 'user@example.com', 'RQC', 0)", user);
            site.Server.Execute("INSERT INTO [dbo].[eDMUserCompanies] ([CMPANYID], [CMPNYNAM], [INTERID], [USERID]) VALUES (7, 'Requisition Co', 'RQC', @p0)", user);
            site.Server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES (@p0, 1, @p0, 1), (@p0, 2, @p1, 1)", user, approver);
            var browser = new Browser();
            browser.Session["user"] = user;
            browser.Session["orginalUser"] = user;
            browser.Session["ProxLoginOp"] = 0;
            browser.Session["PickApprover"] = 0;
            browser.Session["showLang"] = "false";
            return browser;
        }

        private static RequisitionController Screen(Browser browser, NameValueCollection form = null)
        {
            // A null form becomes an empty collection, so calls with no fields still have a
            // request to read.
            return Site.Controller<RequisitionController>(browser, form ?? new NameValueCollection());
        }

        /// <summary>The number the screen reserves for a new requisition.</summary>
        private static string NewRequisition(Browser browser)
        {
            var screen = Screen(browser);
            // Index reserves the number and puts it in ViewBag.requisition_id, which is read
            // straight after.
            screen.Index();
            return (string)screen.ViewBag.requisition_id;
        }

        private static JsonResult AddLine(Browser browser, string req, string vendor, int account, decimal qty, decimal price)
        {
            // The total field is qty × price, for example 3 × 20 = 60.
            var form = new NameValueCollection
            {
                { "oper", "add" }, { "slctReqnumber", req }, { "slctCompany", "RQC" }, { "slctReqtype", "1" }, { "currency", "GBP" },
                { "itemnumber", "" }, { "item_desc", "Paper" }, { "vendorid", vendor }, { "vendor_name", vendor }, { "gl_code", account.ToString() },
                { "acctno", "" }, { "site_id", "MAIN" }, { "project_number", "" }, { "costcatid", "" }, { "required_date", DateTime.Today.ToShortDateString() },
                { "qty", qty.ToString() }, { "uofm", "EA" }, { "unit_price", price.ToString() }, { "dplaces", "2" }, { "total_price", (qty * price).ToString() }
            };
            return (JsonResult)Screen(browser, form).UpdateRequisitionLine();
        }

        private static JsonResult Submit(Browser browser, string req)
        {
            return (JsonResult)Screen(browser, new NameValueCollection { { "slctReqnumber", req } }).SubmitRequisition();
        }

        [Fact]
        public void A_requisition_of_two_lines_is_saved_read_back_and_submitted_to_its_first_approver()
        {
            var browser = User("RQUSER1", "RQAPPR1");
            var req = NewRequisition(browser);

            Assert.Equal(true, Site.Field(AddLine(browser, req, "V1", 1, 3, 20), "success"));
            Assert.Equal(true, Site.Field(AddLine(browser, req, "V2", 2, 2, 35.5m), "success"));
            var header = (JsonResult)Screen(browser, new NameValueCollection { { "slctReqnumber", req } }).GetRequisitionHdr();
            Assert.Equal("2", Site.Field(header, "LineCount"));
            // The two lines are 3 × 20 = 60 and 2 × 35.5 = 71, so the header subtotal is 131.
            Assert.Equal(131m, decimal.Parse((string)Site.Field(header, "ORSUBTOT")));

            var result = Submit(browser, req);

            Assert.Equal(true, Site.Field(result, "success"));
            // After the submit, the status is expected to be 3, and the only visible approval row
            // belongs to the first approver.
            Assert.Equal(3, Convert.ToInt32(site.Scalar("SELECT [Status] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @id", req)));
            Assert.Equal("RQAPPR1", ((string)site.Scalar("SELECT [USERID] FROM [dbo].[eDM10402] WHERE [eDM_Requisition_ID] = @id AND [Visible] = 1", req)).Trim());
        }

        [Fact]
        public void A_line_added_after_the_submit_gives_every_approval_row_the_total_with_it()
        {
            var browser = User("RQUSER6", "RQAPPR6");
            // A third step is added to the list, so the submit writes approval rows for two
            // approvers.
            site.Server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES (@p0, 3, @p1, 1)", "RQUSER6", "RQAPPR6B");
            var req = NewRequisition(browser);
            AddLine(browser, req, "V1", 1, 2, 20);
            Assert.Equal(true, Site.Field(Submit(browser, req), "success"));

            Assert.Equal(true, Site.Field(AddLine(browser, req, "V1", 1, 1, 10), "success"));

            // The submitted line is 2 × 20 = 40 and the later line is 1 × 10 = 10. Both approvers'
            // rows are expected to show a total of 50.
            Assert.Equal(2L, Convert.ToInt64(site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM10402] WHERE [eDM_Requisition_ID] = @id AND [TotalPrice] = 50", req)));
        }

        /// <summary>What POReportPreviewCall (the requisition's print) hands the report renderer.</summary>
        [Fact]
        public void The_print_preview_of_a_saved_requisition_gets_its_lines()
        {
            var browser = User("RQUSER5", "RQAPPR5");
            var req = NewRequisition(browser);
            AddLine(browser, req, "V1", 1, 3, 20);
            AddLine(browser, req, "V2", 2, 2, 35.5m);
            var unitOfWork = (IUnitOfWork)DependencyResolver.Current.GetService(typeof(IUnitOfWork));

            // The lines are sorted so the comparison does not depend on the order the repository
            // returns them in.
            var lines = unitOfWork.POReportPreviewRepository.GetPOReport(req, "RQC").OrderBy(l => l.LineNumber).ToList();

            Assert.Equal(new object[] { "V1", 3m, 20m, 60m, "V2", 2m, 35.5m, 71m },
                lines.SelectMany(l => new object[] { l.VENDORID.Trim(), l.QTYORDER, l.UNITCOST, l.EXTDCOST }).ToArray());
            // Every line carries the requisition subtotal of 131, not its own amount.
            Assert.All(lines, l => Assert.Equal(131m, l.SUBTOTAL));
        }

        [Fact]
        public void A_line_without_a_vendor_is_refused_with_the_codes_message()
        {
            var browser = User("RQUSER2", "RQAPPR2");
            var req = NewRequisition(browser);

            var result = AddLine(browser, req, "", 1, 1, 5);

            Assert.Equal(false, Site.Field(result, "success"));
            Assert.Contains("You must enter a Vendor/Creditor before saving a Requisition line.", (string)Site.Field(result, "strResult"));
            // A refused line leaves no row in the line table.
            Assert.Equal(0L, Convert.ToInt64(site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @id", req)));
        }

        [Fact]
        public void A_requisition_without_lines_is_not_submitted()
        {
            var browser = User("RQUSER3", "RQAPPR3");
            var req = NewRequisition(browser);
            // its delivery address saves the header alone
            var form = new NameValueCollection { { "req", req }, { "scompany", "RQC" }, { "ireqtype", "1" }, { "txtDeliveryAddressSiteId", "MAIN" } };
            // This result's key is "Success", capitalised, unlike the others.
            Assert.Equal(true, Site.Field((JsonResult)Screen(browser, form).AmendDeliveryAddress(), "Success"));

            var result = Submit(browser, req);

            Assert.Equal(false, Site.Field(result, "success"));
            Assert.Contains(RequisitionStrings.MSG48, (string)Site.Field(result, "strResult"));
            // The status stays 0 after a refused submit.
            Assert.Equal(0, Convert.ToInt32(site.Scalar("SELECT [Status] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @id", req)));
        }

        [Fact]
        public void A_line_over_its_accounts_budget_is_marked_and_stops_the_submit()
        {
            site.Server.Execute("IF NOT EXISTS (SELECT 1 FROM [dbo].[eDM_RequisitionsBudgets] WHERE [INTERID] = 'RQC') INSERT INTO [dbo].[eDM_RequisitionsBudgets] ([setupID], [INTERID], [BUDGETID]) VALUES (1, 'RQC', 'RQB')");
            // Account 44 gets a budget of 50 and account 45 gets none.
            site.Server.Execute("INSERT INTO [dbo].[GL00201] ([BUDGETID], [ACTINDX], [BUDGETAMT]) VALUES ('RQB', 44, 50)");
            var browser = User("RQUSER4", "RQAPPR4");
            var req = NewRequisition(browser);
            AddLine(browser, req, "V1", 45, 1, 90);
            AddLine(browser, req, "V1", 44, 3, 20);

            var grid = (JsonResult)Screen(browser, new NameValueCollection { { "slctReqnumber", req }, { "slctCompany", "RQC" }, { "Run", "1" } })
                .GetRequisitionLines("ORD", "asc", 1, 10, false, "");
            var rows = (Array)Site.Field(grid, "rows");
            var second = (string[])rows.GetValue(1).GetType().GetProperty("cell").GetValue(rows.GetValue(1));
            var first = (string[])rows.GetValue(0).GetType().GetProperty("cell").GetValue(rows.GetValue(0));
            // Only the second line, on account 44, is marked.
            Assert.Equal(new[] { "0", "1" }, new[] { first[27], second[27] });
            // That line is 3 × 20 = 60 against the budget of 50, so the test expects 60 − 50 = 10
            // in cell 32.
            Assert.Equal(10m, decimal.Parse(second[32]));

            var result = Submit(browser, req);

            Assert.Equal(false, Site.Field(result, "success"));
            Assert.Contains(RequisitionStrings.MSG50, (string)Site.Field(result, "strResult"));
            // The over-budget line stops the submit, and the status stays 0.
            Assert.Equal(0, Convert.ToInt32(site.Scalar("SELECT [Status] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @id", req)));
        }

        /// <summary>
        /// The requisition's print clears the user's earlier PDFs in Docs first (POReportPreviewCall
        /// names them user, "_", requisition number); another user's whose name begins with his stay.
        /// </summary>
        [Fact]
        public void Clearing_the_users_old_prints_keeps_those_of_a_user_whose_name_begins_with_his()
        {
            // A prefix match on "ANN" would also catch ANNA's print, so only ANN's file is
            // expected to be removed.
            Assert.Equal(new[] { "ANNA_REQ0000000002.pdf" }, TestSupport.UserFiles.LeftAfterClearing(RequisitionsManagement.Reports.POReportPreviewCall.deleteFiles, "ANN", "ANN_REQ0000000001.pdf", "ANNA_REQ0000000002.pdf"));
        }
    }
}
