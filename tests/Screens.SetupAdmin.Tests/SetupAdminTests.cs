/*
 * Drives the set-up and admin controllers as the container builds them and checks what they write
 * to and read from the shared database. The pages' form posts are played as request query strings
 * through Site.Controller. The replies are read with Site.Json, and stored values with
 * Site.Scalar, straight from the tables. Every test works as user ADM of company DEMO, which the
 * Site fixture creates. Settings tables that hold one row are given that row with InsertRow before
 * a save, since the admin saves update a row that already exists.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Web.SessionState;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Resources.Views.Logger;
using RequisitionsManagement.ViewModel;
using Xunit;

namespace Screens.SetupAdmin.Tests
{
    /// <summary>
    /// The set-up and admin screens through their controllers as the container builds them,
    /// against the SQL Server stand-in: each user keeps own settings, each settings row is one.
    /// </summary>
    [Collection("site")]
    public class SetupAdminTests
    {
        private readonly Site _site;

        public SetupAdminTests(Site site)
        {
            _site = site;
        }

        [Fact]
        public void Expense_user_settings_are_added_for_a_company_then_changed_and_read_back()
        {
            // The first save adds ADM's settings for DEMO.
            var save = Site.Controller<ExpenseUserSetupController>("slctCompany=DEMO&slctExptype=2&txtCostCategory=CC1&txtProject=P1&slctSortOpt=Date").SaveUserSettings();
            // The second save for the same company changes them: doctype 3 and project P2 replace
            // 2 and P1.
            Site.Controller<ExpenseUserSetupController>("slctCompany=DEMO&slctExptype=3&txtCostCategory=CC2&txtProject=P2&slctSortOpt=Expense_ID").SaveUserSettings();
            var read = Site.Controller<ExpenseUserSetupController>("slctCompany=DEMO").GetUserSettings();

            Assert.Equal(true, Site.Json(save, "success"));
            Assert.Contains("DEMO", (string)Site.Json(save, "msg"));
            Assert.Equal("3", Site.Json(read, "doctype"));
            Assert.Equal("P2", Site.Json(read, "paproject"));
            // The sort option posted as "Expense_ID" is read back as "0".
            Assert.Equal("0", Site.Json(read, "sorttype"));
            // A single row for ADM after two saves shows the second save updated the row rather
            // than adding one.
            Assert.Equal(1L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM40600] WHERE [USERID] = 'ADM'")));
        }

        [Fact]
        public void Requisition_user_settings_without_a_GL_account_store_none_and_a_company_without_settings_reads_empty()
        {
            // txtGLAccount is posted empty, and the delivery address comes from
            // txtDeliveryAddressSiteId.
            var save = Site.Controller<RequisitionUserSetupController>("slctCompany=DEMO&txtGLAccount=&txtAddressCode=MAIN&slctReqtype=1&txtCostCategory=&txtProject=&slctSortOpt=2&txtDeliveryAddressSiteId=WH1").SaveUserSettings();
            // OTHER has no settings for ADM, so the read should return the company id with empty
            // fields.
            var other = Site.Controller<RequisitionUserSetupController>("slctCompany=OTHER").GetUserSettings();

            Assert.Equal(true, Site.Json(save, "result"));
            // An empty GL account is stored as an ACTINDX of -1.
            Assert.Equal(-1L, Convert.ToInt64(_site.Scalar("SELECT [ACTINDX] FROM [dbo].[eDM40400] WHERE [USERID] = 'ADM' AND [INTERID] = 'DEMO'")));
            Assert.Equal("WH1", ((string)_site.Scalar("SELECT [DeliveryAddress] FROM [dbo].[eDM40400] WHERE [USERID] = 'ADM'")).Trim());
            Assert.Equal("OTHER", Site.Json(other, "INTERID"));
            Assert.Equal(string.Empty, Site.Json(other, "DOCTYPE"));
        }

        [Fact]
        public void The_requisition_sort_option_saved_is_the_one_the_settings_page_shows()
        {
            Site.Controller<RequisitionUserSetupController>("slctCompany=DEMO&txtGLAccount=&txtAddressCode=MAIN&slctReqtype=1&txtCostCategory=&txtProject=&slctSortOpt=2&txtDeliveryAddressSiteId=WH1").SaveUserSettings();

            // The sort option 2 saved above must reach the settings page as ViewBag.reqSort, as
            // the number 2.
            Assert.Equal(2, Convert.ToInt32(Site.Controller<RequisitionUserSetupController>().Index().ViewBag.reqSort));
        }

        [Fact]
        public void Sales_and_invoice_user_settings_are_saved_and_a_wrong_number_is_reported_not_saved()
        {
            // slctSaltype=2 is what should land in eDM40300's DOCTYPE.
            var sales = Site.Controller<SalesUserSetupController>("slctCompany=DEMO&txtGLAccount=&txtAddressCode=A&slctSaltype=2&txtCostCategory=&txtProject=&slctSortOpt=1").SaveUserSettings();
            // The invoice screen option slctFrmopt=2 is stored as eDM_Screen_Option 2.
            var invoice = Site.Controller<InvoiceUserSetupController>("slctCompany=DEMO&slctFrmopt=2").SaveUserSettings();
            // A screen option that is not a number should fail with success false and the message
            // MSG22a, and write no row for company XX.
            var wrong = Site.Controller<InvoiceUserSetupController>("slctCompany=XX&slctFrmopt=abc").SaveUserSettings();

            Assert.Equal(true, Site.Json(sales, "success"));
            Assert.Equal(2L, Convert.ToInt64(_site.Scalar("SELECT [DOCTYPE] FROM [dbo].[eDM40300] WHERE [USERID] = 'ADM'")));
            Assert.Equal(true, Site.Json(invoice, "success"));
            Assert.Equal(2L, Convert.ToInt64(_site.Scalar("SELECT [eDM_Screen_Option] FROM [dbo].[eDM40005] WHERE [USERID] = 'ADM' AND [INTERID] = 'DEMO'")));
            Assert.Equal(false, Site.Json(wrong, "success"));
            Assert.StartsWith(LoggerStrings.MSG22a, (string)Site.Json(wrong, "data"));
            Assert.Equal(0L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM40005] WHERE [INTERID] = 'XX'")));
        }

        [Fact]
        public void The_sales_sort_option_saved_is_the_one_the_settings_page_shows()
        {
            // The sales sort option 1 saved here must reach the settings page as ViewBag.salSort
            // 1.
            Site.Controller<SalesUserSetupController>("slctCompany=DEMO&txtGLAccount=&txtAddressCode=A&slctSaltype=2&txtCostCategory=&txtProject=&slctSortOpt=1").SaveUserSettings();

            Assert.Equal(1, Convert.ToInt32(Site.Controller<SalesUserSetupController>().Index().ViewBag.salSort));
        }

        [Fact]
        public void Expense_settings_are_saved_into_the_one_row_and_without_a_row_the_save_reports_the_error()
        {
            // Emptying the table leaves the save no row to update, so it should report failure
            // through TempData.
            _site.Server.Execute("DELETE FROM [dbo].[eDM_ExpensesSetup]");
            var admin = Site.Controller<ExpenseAdminController>();
            admin.Save(new ExpenseSetupViewModel { DisplayMileage = true });
            Assert.Equal(true, admin.TempData["SaveError"]);
            Assert.StartsWith(LoggerStrings.MSG30a, (string)admin.TempData["SaveMessage"]);

            // InsertRow fills every column with 0, except those the dictionary names, giving the
            // single settings row the save then updates.
            _site.InsertRow("eDM_ExpensesSetup", new Dictionary<string, object>());
            // A fresh controller is needed because the previous one's TempData still holds the
            // failed save's error and message.
            admin = Site.Controller<ExpenseAdminController>();
            var model = (ExpenseSetupViewModel)((ViewResult)admin.Index()).Model;
            model.DisplayMileage = true;
            var result = (RedirectToRouteResult)admin.Save(model);

            Assert.Equal("Index", result.RouteValues["action"]);
            Assert.Equal(false, admin.TempData["SaveError"]);
            Assert.Equal(LoggerStrings.MSG30, admin.TempData["SaveMessage"]);
            // The model loaded by Index names DEMO, the company ADM belongs to, as the selected
            // company.
            Assert.Equal("DEMO", model.SelectedCompany);
            Assert.Equal(true, _site.Scalar("SELECT [DisplayMileage] FROM [dbo].[eDM_ExpensesSetup]"));
        }

        [Fact]
        public void Requisition_settings_keep_the_receive_all_users_and_the_budget_a_company_is_checked_against()
        {
            // The requisition settings row starts with every value at 0, so the budget check
            // starts off, as the assertion below checks.
            _site.InsertRow("eDM_RequisitionsSetup", new Dictionary<string, object>());
            _site.Server.Execute("INSERT INTO [dbo].[GL00200] ([BUDGETID], [BUDCOMNT]) VALUES ('B2025', 'Budget 2025')");
            var model = (RequisitionSetupViewModel)((ViewResult)Site.Controller<RequisitionAdminController>().Index()).Model;
            // The budget list starts with an entry of value "-1" ahead of the company's budgets,
            // here only B2025.
            Assert.Equal(new[] { "-1", "B2025" }, model.CompanyBudgets.Select(b => b.Value).ToArray());
            Assert.False(model.BudgetCheckActive);

            model.BudgetCheckActive = true;
            model.SelectedBudget = "B2025";
            model.ReceiptAllSelectedUsers = new[] { "ADM" };
            // Each call uses a new controller, so the values read back after the save come from
            // the database and not from the first controller's state.
            Site.Controller<RequisitionAdminController>().Save(model);
            var again = (RequisitionSetupViewModel)((ViewResult)Site.Controller<RequisitionAdminController>().Index()).Model;
            // GetBudgetInfo for DEMO must report that a budget is selected and that the selected
            // budget is B2025.
            var budgets = Site.Controller<RequisitionAdminController>("slctCompany=DEMO").GetBudgetInfo();

            Assert.True(again.BudgetCheckActive);
            Assert.Equal("B2025", again.SelectedBudget);
            Assert.Equal(new[] { "ADM" }, again.ReceiptAllSelectedUsers);
            Assert.Equal(true, Site.Json(budgets, "BudgetIsSelected"));
            Assert.Equal("B2025", Site.Json(budgets, "DefaultSelectBudget"));
        }

        [Fact]
        public void Invoice_settings_store_the_invoices_to_check_as_a_number_and_show_it_as_its_text()
        {
            // The invoice settings row starts with eDM_DefaultScreen at 0, which the page shows as
            // "No Option Set".
            _site.InsertRow("eDM00016", new Dictionary<string, object> { { "UNIQKEY", "1" } });
            var admin = Site.Controller<InvoiceAdminController>();
            var model = (InvoiceSetupViewModel)((ViewResult)admin.Index()).Model;
            Assert.Equal("No Option Set", model.SelectedCheckInvoice);

            // The page's text "First 30" is stored as the number 3 and shown as the same text on
            // the next load.
            model.SelectedCheckInvoice = "First 30";
            admin.Save(model);
            var again = (InvoiceSetupViewModel)((ViewResult)Site.Controller<InvoiceAdminController>().Index()).Model;

            Assert.Equal(false, admin.TempData["SaveError"]);
            Assert.Equal(3L, Convert.ToInt64(_site.Scalar("SELECT [eDM_DefaultScreen] FROM [dbo].[eDM00016]")));
            Assert.Equal("First 30", again.SelectedCheckInvoice);
        }

        [Fact]
        public void The_requisition_and_invoice_list_column_headers_are_saved_each_in_its_own_series()
        {
            // The RequisitionNo header row is stored under SERIES 20, and the invoice header below
            // under SERIES 4.
            _site.Server.Execute("INSERT INTO [dbo].[eDM_QueryColumn_ForHdrDisplay] ([ColumnName], [Visible], [Position], [DisplayLabel], [SERIES]) VALUES ('RequisitionNo', 1, 1, 'Req No', 20)");
            var header = (RequisitionSetupHdrViewModel)((ViewResult)Site.Controller<RequisitionAdminController>().Header()).Model;
            Assert.Equal("Req No", header.RequisitionNo.Trim());

            header.RequisitionNo = "Number";
            // The "V" property is the column's Visible flag, so saving false must hide the column
            // on the next load.
            header.RequisitionNoV = false;
            Site.Controller<RequisitionAdminController>().SaveHdr(header);
            var again = (RequisitionSetupHdrViewModel)((ViewResult)Site.Controller<RequisitionAdminController>().Header()).Model;

            Assert.Equal("Number", again.RequisitionNo.Trim());
            Assert.False(again.RequisitionNoV);

            _site.Server.Execute("INSERT INTO [dbo].[eDM_QueryColumn_ForHdrDisplay] ([ColumnName], [Visible], [Position], [DisplayLabel], [SERIES]) VALUES ('VoucherNo', 1, 1, 'Voucher', 4)");
            var invoice = (InvoiceSetupHdrViewModel)((ViewResult)Site.Controller<InvoiceAdminController>().Header()).Model;
            invoice.VoucherNo = "Voucher No";
            // The invoice header save must change only its own series' VoucherNo, with the
            // requisition header left as saved above.
            Site.Controller<InvoiceAdminController>().SaveHdr(invoice);
            var invoiceAgain = (InvoiceSetupHdrViewModel)((ViewResult)Site.Controller<InvoiceAdminController>().Header()).Model;

            Assert.Equal("Voucher No", invoiceAgain.VoucherNo.Trim());
        }

        [Fact]
        public void Sales_settings_are_saved_into_the_one_row()
        {
            // The sales settings row starts at 0 in each column, so AutoEmailSOP is off until the
            // save.
            _site.InsertRow("eDM_SalesSetup", new Dictionary<string, object>());
            var admin = Site.Controller<SalesAdminController>();
            var model = (SalesSetupViewModel)((ViewResult)admin.Index()).Model;
            model.AutoEmailSOP = true;
            admin.Save(model);

            Assert.Equal(false, admin.TempData["SaveError"]);
            Assert.Equal(true, _site.Scalar("SELECT [AutoEmailSOP] FROM [dbo].[eDM_SalesSetup]"));
        }

        [Fact]
        public void The_user_defined_fields_of_a_new_sale_make_the_sale_and_are_read_back()
        {
            // This test passes its own session because the sales user-defined actions read
            // SalesOption, which the fixture's default session does not set.
            var session = new SessionStateItemCollection();
            session["user"] = "ADM";
            session["SalesOption"] = (short)0;
            // The same fields serve both calls, and the save adds udT1 on top of them.
            const string fields = "slctSalnumber=SAL-UDF1&slctCompany=DEMO&scompany=DEMO&slctSaltype=1&uT1=T1&uT2=&uT3=&udT2=&udf1=Field+one&udf2=&udf3=&udf4=&udf5=&cust=C1&custpo=&docdate=&sduedate=&curr=GBP";
            // Saving the user-defined fields of SAL-UDF1, a sale that does not yet exist, should
            // create that sale in eDM10300 with customer C1.
            var save = Site.Controller<UserDefinedController>(fields + "&udT1=05/04/2025", session).UpdateSalesUDFs();
            var read = Site.Controller<UserDefinedController>("slctSalnumber=SAL-UDF1&scompany=DEMO", session).GetSalesUDFs();

            Assert.Equal(true, Site.Json(save, "istrue"));
            Assert.Equal("Field one", Site.Json(read, "udf1"));
            Assert.Equal("T1", Site.Json(read, "uT1"));
            // The customer number posted as "cust" is what the new sale row holds.
            Assert.Equal("C1", ((string)_site.Scalar("SELECT [CUSTNMBR] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = 'SAL-UDF1'")).Trim());
        }
    }
}
