using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using mproveAnalytics;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Sales.Tests
{
    /// <summary>The sales in progress: the list, restoring a sale on hold, copying a sale.</summary>
    [Collection("sales")]
    public class ActiveSalesListTests
    {
        private readonly SalesSite _site;

        public ActiveSalesListTests(SalesSite site)
        {
            _site = site;
        }

        private static string[] Cells(object row)
        {
            // Grid rows are anonymous objects, so their cell arrays are read by reflection.
            return (string[])row.GetType().GetProperty("cell").GetValue(row);
        }

        [Fact]
        public void The_list_shows_the_users_sales_in_progress_with_company_type_and_status()
        {
            _site.AddSale("AL-1", "ALUSER", 3);
            _site.AddSale("AL-2", "ALUSER", 0);
            // Only AL-1 should be listed: AL-2 has status 0, and AL-3 belongs to another user.
            _site.AddSale("AL-3", "ALOTHER", 3);
            var controller = SalesSite.Controller<ActiveSalesListController>("ALUSER", "query=");

            var rows = (System.Array)SalesSite.Json(controller.GetSales("eDM_Sales_ID", "asc", 1, 10), "rows");

            var cells = Cells(rows.Cast<object>().Single());
            // The expected company, date and currency are those of the sale SalesSite.AddSale
            // writes.
            Assert.Equal(new[] { "AL-1", "Two Ltd", "Order", "01/03/2024", "In process", "GBP" }, cells.Take(6));
            Assert.Equal("0", cells[9]);
        }

        [Fact]
        public void A_saved_enquiry_on_an_offered_field_narrows_the_list()
        {
            _site.AddSale("EQ-1", "EQUSER", 3);
            _site.AddSale("EQ-2", "EQUSER", 3);
            // Moving EQ-2 to company OTHER leaves EQ-1 as the only sale matching Company ID = TWO.
            _site.Server.Execute("UPDATE [dbo].[eDM10300] SET [INTERID] = 'OTHER' WHERE [eDM_Sales_ID] = 'EQ-2'");
            _site.Server.Execute("INSERT INTO [dbo].[eDMQuery] ([USERID], [QueryName], [QueryObject]) VALUES ('EQUSER', 'two', 'SAL')");
            _site.Server.Execute("INSERT INTO [dbo].[eDMQueryDetails] ([USERID], [QueryName], [LineNumber], [FieldName], [QueryType], [QueryOperation], [LinkOperation], [FromDate], [ToDate], [FromDecimal], [ToDecimal], [FromString], [ToString]) " +
                "VALUES ('EQUSER', 'two', 1, 'Company ID', 0, 0, 0, '1900-01-01', '1900-01-01', 0, 0, 'TWO', '')");
            var controller = SalesSite.Controller<ActiveSalesListController>("EQUSER", "query=two");

            var rows = (System.Array)SalesSite.Json(controller.GetSales("eDM_Sales_ID", "asc", 1, 10), "rows");

            Assert.Equal("EQ-1", Cells(rows.Cast<object>().Single())[0]);
        }

        public static IEnumerable<object[]> OfferedFields()
        {
            // Each offered field gets its own user, EF plus its index. That way the theory cases
            // never see each other's sales or queries.
            return mProveQuery.GetFieldNamesList().Select((f, i) => new object[] { "EF" + i, f.Item1 });
        }

        /// <summary>An enquiry on a field the enquiry page offers, for a value no document has, empties a list of each query view.</summary>
        [Theory]
        [MemberData(nameof(OfferedFields))]
        public void A_saved_enquiry_on_any_offered_field_filters_each_list(string user, string field)
        {
            // The sale's id is the user's id.
            _site.AddSale(user, user, 3);
            _site.Server.Execute("INSERT INTO [dbo].[eDMQuery] ([USERID], [QueryName], [QueryObject]) VALUES (@p0, 'f', 'SAL')", user);
            _site.Server.Execute("INSERT INTO [dbo].[eDMQueryDetails] ([USERID], [QueryName], [LineNumber], [FieldName], [QueryType], [QueryOperation], [LinkOperation], [FromDate], [ToDate], [FromDecimal], [ToDecimal], [FromString], [ToString]) " +
                "VALUES (@p0, 'f', 1, @p1, 0, 0, 0, '1900-01-01', '1900-01-01', 0, 0, 'none', '')", user, field);
            // Every list gets the same query string. The approved list also needs slctAdm=1.
            var lists = new Func<string, ActionResult>[]
            {
                q => SalesSite.Controller<ActiveSalesListController>(user, q).GetSales("eDM_Sales_ID", "asc", 1, 10),
                q => SalesSite.Controller<SalesApprovalsController>(user, q).GetSales("eDM_Sales_ID", "asc", 1, 10),
                q => SalesSite.Controller<ApprovedSalesController>(user, q + "&slctAdm=1").GetSales("eDM_Sales_ID", "asc", 1, 10),
                q => SalesSite.Controller<ActiveExpenseListController>(user, q).GetExpenses("eDM_Expense_ID", "asc", 1, 10),
                q => SalesSite.Controller<ApprovedInvoicesController>(user, q).getInvoices("VCHRNMBR", "asc", 1, 10),
                q => SalesSite.Controller<InvoiceController>(user, q).getInvoices("VCHRNMBR", "asc", 1, 10),
                q => SalesSite.Controller<ReceivingsController>(user, q).GetReceivings("LineID", "asc", 1, 10),
            };

            // Without a query the first list shows the sale. The zeros below therefore come from
            // the filter, not from an empty list.
            Assert.Equal(1, (int)SalesSite.Json(lists[0]("query="), "records"));
            // No document has the value none, so a list that applies the field's condition shows
            // no record.
            Assert.All(lists, list => Assert.Equal(0, (int)SalesSite.Json(list("query=f"), "records")));
        }

        public static IEnumerable<object[]> OfferedItemFields()
        {
            return mProveQuery.GetItemFieldNames().Select((f, i) => new object[] { "IF" + i, f });
        }

        /// <summary>The item searches of the requisition, expense and sale screens run an item enquiry on any field the enquiry page offers for items.</summary>
        [Theory]
        [MemberData(nameof(OfferedItemFields))]
        public void An_item_enquiry_on_any_offered_item_field_runs_in_each_item_search(string user, string field)
        {
            // The item searches get no query string, so the enquiry is saved under the name
            // _items_ plus the user.
            _site.Server.Execute("INSERT INTO [dbo].[eDMQuery] ([USERID], [QueryName], [QueryObject]) VALUES (@p0, @p1, 'ITM')", user, "_items_" + user);
            _site.Server.Execute("INSERT INTO [dbo].[eDMQueryDetails] ([USERID], [QueryName], [LineNumber], [FieldName], [QueryType], [QueryOperation], [LinkOperation], [FromDate], [ToDate], [FromDecimal], [ToDecimal], [FromString], [ToString]) " +
                "VALUES (@p0, @p1, 1, @p2, 0, 0, 0, '1900-01-01', '1900-01-01', 0, 0, 'none', '')", user, "_items_" + user, field);

            Assert.Equal(0, (int)SalesSite.Json(SalesSite.Controller<ExpenseController>(user).GetQueryResults("RowID", "asc", 1, 10), "records"));
            Assert.Equal(0, (int)SalesSite.Json(SalesSite.Controller<RequisitionController>(user).GetQueryResults("RowID", "asc", 1, 10), "records"));
            // The sale screen's search returns rows without a record count, so emptiness is
            // checked on the rows.
            Assert.Empty((System.Collections.IEnumerable)SalesSite.Json(SalesSite.Controller<SalesController>(user).GetQueryResults(), "rows"));
        }

        [Fact]
        public void Restoring_a_sale_the_user_put_on_hold_returns_it_to_approval_and_any_other_sale_is_left()
        {
            _site.AddSale("RS-1", "RSREQ", 6);
            _site.AddApproval("RS-1", "RSAPP", "RSREQ", 6);
            _site.AddSale("RS-2", "RSREQ", 6);

            // Only RS-1 has an approval row for RSAPP. RS-2 has none, so restoring it must change
            // nothing.
            var restored = SalesSite.Controller<ActiveSalesListController>("RSAPP", "slctSalnumber=RS-1").RestoreSales();
            var notHeld = SalesSite.Controller<ActiveSalesListController>("RSAPP", "slctSalnumber=RS-2").RestoreSales();

            Assert.Equal("1", SalesSite.Json(restored, "resultop"));
            Assert.Equal(3L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = 'RS-1'")));
            // The restore puts RS-1 back to status 3 and sets its approval row's hold flag to 1.
            Assert.Equal(1L, System.Convert.ToInt64(_site.Scalar("SELECT [eDM_Approval_Hold] FROM [dbo].[eDM10302] WHERE [eDM_Sales_ID] = 'RS-1'")));
            Assert.Equal("0", SalesSite.Json(notHeld, "resultop"));
            Assert.Equal(6L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = 'RS-2'")));
        }

        [Fact]
        public void Copying_a_sale_gives_a_new_draft_of_the_user_and_a_missing_sale_fails()
        {
            _site.AddSale("CP-1", "CPUSER", 3);

            // The argument is null, and the sale to copy is named by sal in the query string.
            var copied = SalesSite.Controller<ActiveSalesListController>("CPUSER", "sal=CP-1").CopySale(null);
            var missing = SalesSite.Controller<ActiveSalesListController>("CPUSER", "sal=CP-9").CopySale(null);

            var id = (string)SalesSite.Json(copied, "salid");
            Assert.Equal(true, SalesSite.Json(copied, "success"));
            // The copy is a new draft: status 0, owned by CPUSER.
            Assert.Equal(0L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = @p0 AND [USERID] = 'CPUSER'", id)));
            // A missing sale gives no sale id, either null or empty.
            Assert.True(string.IsNullOrEmpty((string)SalesSite.Json(missing, "salid")));
        }
    }
}
