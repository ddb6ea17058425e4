using System.Linq;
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
            return (string[])row.GetType().GetProperty("cell").GetValue(row);
        }

        [Fact]
        public void The_list_shows_the_users_sales_in_progress_with_company_type_and_status()
        {
            _site.AddSale("AL-1", "ALUSER", 3);
            _site.AddSale("AL-2", "ALUSER", 0);
            _site.AddSale("AL-3", "ALOTHER", 3);
            var controller = SalesSite.Controller<ActiveSalesListController>("ALUSER", "query=");

            var rows = (System.Array)SalesSite.Json(controller.GetSales("eDM_Sales_ID", "asc", 1, 10), "rows");

            var cells = Cells(rows.Cast<object>().Single());
            Assert.Equal(new[] { "AL-1", "Two Ltd", "Order", "01/03/2024", "In process", "GBP" }, cells.Take(6));
            Assert.Equal("0", cells[9]);
        }

        [Fact]
        public void A_saved_enquiry_on_an_offered_field_narrows_the_list()
        {
            _site.AddSale("EQ-1", "EQUSER", 3);
            _site.AddSale("EQ-2", "EQUSER", 3);
            _site.Server.Execute("UPDATE [dbo].[eDM10300] SET [INTERID] = 'OTHER' WHERE [eDM_Sales_ID] = 'EQ-2'");
            _site.Server.Execute("INSERT INTO [dbo].[eDMQuery] ([USERID], [QueryName], [QueryObject]) VALUES ('EQUSER', 'two', 'SAL')");
            _site.Server.Execute("INSERT INTO [dbo].[eDMQueryDetails] ([USERID], [QueryName], [LineNumber], [FieldName], [QueryType], [QueryOperation], [LinkOperation], [FromDate], [ToDate], [FromDecimal], [ToDecimal], [FromString], [ToString]) " +
                "VALUES ('EQUSER', 'two', 1, 'Company ID', 0, 0, 0, '1900-01-01', '1900-01-01', 0, 0, 'TWO', '')");
            var controller = SalesSite.Controller<ActiveSalesListController>("EQUSER", "query=two");

            var rows = (System.Array)SalesSite.Json(controller.GetSales("eDM_Sales_ID", "asc", 1, 10), "rows");

            Assert.Equal("EQ-1", Cells(rows.Cast<object>().Single())[0]);
        }

        [Fact]
        public void Restoring_a_sale_the_user_put_on_hold_returns_it_to_approval_and_any_other_sale_is_left()
        {
            _site.AddSale("RS-1", "RSREQ", 6);
            _site.AddApproval("RS-1", "RSAPP", "RSREQ", 6);
            _site.AddSale("RS-2", "RSREQ", 6);

            var restored = SalesSite.Controller<ActiveSalesListController>("RSAPP", "slctSalnumber=RS-1").RestoreSales();
            var notHeld = SalesSite.Controller<ActiveSalesListController>("RSAPP", "slctSalnumber=RS-2").RestoreSales();

            Assert.Equal("1", SalesSite.Json(restored, "resultop"));
            Assert.Equal(3L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = 'RS-1'")));
            Assert.Equal(1L, System.Convert.ToInt64(_site.Scalar("SELECT [eDM_Approval_Hold] FROM [dbo].[eDM10302] WHERE [eDM_Sales_ID] = 'RS-1'")));
            Assert.Equal("0", SalesSite.Json(notHeld, "resultop"));
            Assert.Equal(6L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = 'RS-2'")));
        }

        [Fact]
        public void Copying_a_sale_gives_a_new_draft_of_the_user_and_a_missing_sale_fails()
        {
            _site.AddSale("CP-1", "CPUSER", 3);

            var copied = SalesSite.Controller<ActiveSalesListController>("CPUSER", "sal=CP-1").CopySale(null);
            var missing = SalesSite.Controller<ActiveSalesListController>("CPUSER", "sal=CP-9").CopySale(null);

            var id = (string)SalesSite.Json(copied, "salid");
            Assert.Equal(true, SalesSite.Json(copied, "success"));
            Assert.Equal(0L, System.Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = @p0 AND [USERID] = 'CPUSER'", id)));
            Assert.True(string.IsNullOrEmpty((string)SalesSite.Json(missing, "salid")));
        }
    }
}
