/*
 * Drives SalesController as a seller would. Index hands out a new sale ID, and UpdateSalesHdr and
 * UpdateSalesLine save the header and the lines from form posts. GetSalesLines and GetSalesTotal
 * read them back, and SubmitSales passes the sale to the seller's approval list, where
 * SalesApprovalsController lists it for the approver. Seller seeds the user, company, approval
 * list, currency and items a test needs, and Line builds the add-line form post. The remaining
 * tests check the due-date rule, the refusal of a line whose total is not quantity times price,
 * and the price lookup against rows they insert.
 */
using System;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Sales.Tests
{
    /// <summary>The sale's own screen (SalesController): header, lines, total, submit, the price list.</summary>
    [Collection("sales")]
    public class SalesEntryTests
    {
        /// <summary>
        /// The "sales" collection fixture, shared with SalesApprovalsTests, so rows seeded here
        /// persist for later tests.
        /// </summary>
        private readonly SalesSite _site;

        public SalesEntryTests(SalesSite site)
        {
            _site = site;
        }

        /// <summary>@user of company TWO (GBP) on an approval list with @approver above him; items I1 and I2.</summary>
        private void Seller(string user, string approver)
        {
            // The seller gets an empty e-mail address and TWO as his default company.
            _site.Server.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES (@p0, @p0, '', 'TWO', 0)", user);
            _site.Server.Execute("INSERT INTO [dbo].[eDMUserCompanies] ([CMPANYID], [CMPNYNAM], [INTERID], [USERID]) VALUES (2, 'Two Ltd', 'TWO', @p0)", user);
            // One insert writes both rows of a list named after the seller: the seller at order 1
            // and the approver at order 2.
            _site.Server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES (@p0, 1, @p0, 1), (@p0, 2, @p1, 2)", user, approver);
            // The currency and item rows are common to every test, so they are inserted only by
            // the first call; a row in MC40200 marks that this is done, and later calls skip the
            // inserts that would duplicate them.
            if (Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [dbo].[MC40200]")) > 0) return;
            _site.Server.Execute("INSERT INTO [dbo].[MC40000] ([FUNLCURR]) VALUES ('GBP')");
            _site.Server.Execute("INSERT INTO [dbo].[MC40200] ([CURNCYID], [CURRNIDX], [NOTEINDX], [CRNCYDSC], [CRNCYSYM], [CNYSYMAR_1], [CNYSYMAR_2], [CNYSYMAR_3], [CYSYMPLC], [INCLSPAC], [NEGSYMBL], [NGSMAMPC], [NEGSMPLC], [DECSYMBL], [DECPLCUR], [THOUSSYM], [CURTEXT_1], [CURTEXT_2], [CURTEXT_3], [ISOCURRC], [CURLNGID], [DEX_ROW_TS]) " +
                "VALUES ('GBP', 1, 0, 'Pound', '£', 0, 0, 0, 0, 0, 0, 0, 0, 0, 2, 0, '', '', '', 'GBP', 0, '2024-01-01')");
            _site.Server.Execute("INSERT INTO [dbo].[eDM40002] ([INTERID], [CURNCYID], [CRNCYSYM]) VALUES ('TWO', 'GBP', '£')");
            // Both items are at price level RETAIL. I1 sells in EACH, while I2 sells in BOX but is
            // bought in EACH, which the price test relies on.
            _site.Server.Execute("INSERT INTO [dbo].[IV00101] ([ITEMNMBR], [ITEMDESC], [ITEMTYPE], [DECPLQTY], [DECPLCUR], [STNDCOST], [CURRCOST], [ITMCLSCD], [UOMSCHDL], [PRCLEVEL], [PriceGroup], [SELNGUOM], [PRCHSUOM], [ITMTSHID], [INACTIVE]) " +
                "VALUES ('I1', 'Bolt', 1, 0, 2, 1, 1, '', 'EACH', 'RETAIL', '', 'EACH', 'EACH', '', 0), ('I2', 'Nut', 1, 0, 2, 1, 1, '', 'EACH', 'RETAIL', '', 'BOX', 'EACH', '', 0)");
        }

        /// <summary>
        /// The values are concatenated without URL encoding, so IDs must not contain "&amp;" or
        /// "=". The decimals are formatted in the current culture; for example Line(id, "I1", 2,
        /// 10, 20) posts qty=2&amp;unit_price=10&amp;total_price=20.
        /// </summary>
        private static string Line(string sale, string item, int qty, decimal price, decimal total)
        {
            return "oper=add&slctSalnumber=" + sale + "&slctCompany=TWO&slctSaltype=1&itemnumber=" + item + "&item_desc=" + item + "&itemcomment=&custno=CUST1&custpono=PO9" +
                "&gl_code=1&site_id=&project_number=&costcatid=&uofm=EACH&qty=" + qty + "&unit_price=" + price + "&total_price=" + total + "&currency=GBP&docdate=&notax=false";
        }

        [Fact]
        public void A_sale_of_two_lines_is_saved_totalled_and_submitted_and_its_approver_can_approve_it()
        {
            Seller("SEREQ", "SEAPP");
            // Index with an empty form gives the new sale's ID in ViewBag.sales_id, which every
            // later post refers to.
            var id = (string)SalesSite.Controller<SalesController>("SEREQ", "").Index().ViewBag.sales_id;

            var header = SalesSite.Controller<SalesController>("SEREQ", "slctSalnumber=" + id + "&scompany=TWO&isaltype=1&sDate=&sdueDate=&sglDate=&scurr=GBP&scust=CUST1&scustPO=PO9").UpdateSalesHdr();
            // The two lines are 2 × 10 = 20 and 3 × 5 = 15, so the total asserted below is 35.
            var first = SalesSite.Controller<SalesController>("SEREQ", Line(id, "I1", 2, 10, 20)).UpdateSalesLine();
            var second = SalesSite.Controller<SalesController>("SEREQ", Line(id, "I2", 3, 5, 15)).UpdateSalesLine();
            var rows = (Array)SalesSite.Json(SalesSite.Controller<SalesController>("SEREQ", "slctSalnumber=" + id + "&slctCompany=TWO").GetSalesLines("ORD", "asc", 1, 10, false, null), "rows");
            // The total comes back already formatted to the two places asked for by dplaces, so it
            // is compared with 35m formatted as N2 in the same culture.
            var total = ((dynamic)((JsonResult)SalesSite.Controller<SalesController>("SEREQ", "slctSalnumber=" + id + "&dplaces=2").GetSalesTotal()).Data).value;
            var submitted = SalesSite.Controller<SalesController>("SEREQ", "slctSalnumber=" + id).SubmitSales();
            var waiting = (Array)SalesSite.Json(SalesSite.Controller<SalesApprovalsController>("SEAPP", "query=_SEAPP").GetSales("eDM_Sales_ID", "asc", 1, 10), "rows");
            var approved = (Tuple<bool, string>)((JsonResult)SalesSite.Controller<SalesApprovalsController>("SEAPP").ApproveSales(id)).Data;

            // The header and line answers are anonymous objects with success and message
            // properties, read here through dynamic.
            foreach (var answer in new[] { header, first, second })
                Assert.True(((dynamic)((JsonResult)answer).Data).success, ((dynamic)((JsonResult)answer).Data).message);
            Assert.Equal(2, rows.Length);
            Assert.Equal(35m.ToString("N2"), total);
            Assert.True((bool)SalesSite.Json(submitted, "Success"), (string)SalesSite.Json(submitted, "Message"));
            // A successful submit leaves the header at status 3, the status at which the
            // approver's listing shows it.
            Assert.Equal(3L, Convert.ToInt64(_site.Scalar("SELECT [Status] FROM [dbo].[eDM10300] WHERE [eDM_Sales_ID] = @p0", id)));
            var cells = (string[])waiting.Cast<object>().Single().GetType().GetProperty("cell").GetValue(waiting.GetValue(0));
            Assert.Equal(new[] { id, "SEREQ" }, cells.Take(2));
            Assert.True(approved.Item1, approved.Item2);
        }

        [Fact]
        public void A_sale_of_a_seller_on_no_approval_list_is_not_submitted_and_the_procedures_message_is_shown()
        {
            Seller("SNREQ", "SNAPP");
            // Deleting the list leaves the seller on no approval list, so SubmitSales must refuse
            // with the procedure's message.
            _site.Server.Execute("DELETE FROM [dbo].[eDM0002] WHERE [eDM_List_ID] = @p0", "SNREQ");
            var id = (string)SalesSite.Controller<SalesController>("SNREQ", "").Index().ViewBag.sales_id;
            SalesSite.Controller<SalesController>("SNREQ", Line(id, "I1", 2, 10, 20)).UpdateSalesLine();

            var submitted = SalesSite.Controller<SalesController>("SNREQ", "slctSalnumber=" + id).SubmitSales();

            Assert.False((bool)SalesSite.Json(submitted, "Success"));
            Assert.Contains("No approval list holds the user", (string)SalesSite.Json(submitted, "Message"));
            // No comment row is written when the submission is refused.
            Assert.Equal(0L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM_SalesInternalComments] WHERE [eDM_Sales_ID] = @p0", id)));
        }

        [Fact]
        public void The_due_date_on_a_day_of_the_month_past_the_months_end_is_the_months_last_day()
        {
            Seller("SDREQ", "SDAPP");
            // Customer CUST31 has due type 5 and due day 31.
            _site.Server.Execute("INSERT INTO [dbo].[RM00101] ([CUSTNMBR], [CUSTNAME], [CUSTCLAS], [CNTCPRSN], [DUETYPE], [DUEDTDS], [ADRSCODE], [CURNCYID], [TAXSCHID], [SALSTERR], [INACTIVE]) " +
                "VALUES ('CUST31', 'Thirty-first', '', '', 5, 31, '', 'GBP', '', '', 0)");

            // From a document date on the tenth of January 2027, the expected due date is 28
            // February 2027: day 31 lies past the end of February in that non-leap year, so its
            // last day is taken.
            var answer = SalesSite.Controller<SalesController>("SDREQ", "date=2027-01-10&scust=CUST31&cmp=TWO").GetDueDate();

            Assert.True((bool)SalesSite.Json(answer, "success"), (string)SalesSite.Json(answer, "error_message"));
            Assert.Equal(new DateTime(2027, 2, 28).ToShortDateString(), (string)SalesSite.Json(answer, "dueDate"));
        }

        [Fact]
        public void A_line_whose_total_is_not_quantity_times_price_is_refused_with_the_codes_message()
        {
            Seller("SXREQ", "SXAPP");
            var id = (string)SalesSite.Controller<SalesController>("SXREQ", "").Index().ViewBag.sales_id;

            // 2 × 10 is 20, not the 25 posted, so the line must be refused and nothing saved to
            // eDM10301.
            var answer = (dynamic)((JsonResult)SalesSite.Controller<SalesController>("SXREQ", Line(id, "I1", 2, 10, 25)).UpdateSalesLine()).Data;

            Assert.False(answer.success);
            Assert.Contains("The Unit Cost * Quantity must equal the Extended Cost for all sales lines.", (string)answer.message);
            Assert.Equal(0L, Convert.ToInt64(_site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM10301] WHERE [eDM_Sales_ID] = @p0", id)));
        }

        [Fact]
        public void The_price_is_the_items_price_list_price_at_its_level_in_the_currency_in_its_selling_unit_first()
        {
            Seller("SPREQ", "SPAPP");
            // For I2 in GBP there are prices for EACH, for BOX at RETAIL and for BOX at TRADE,
            // plus a EUR row for BOX at RETAIL.
            _site.Server.Execute("INSERT INTO [dbo].[IV00108] ([ITEMNMBR], [CURNCYID], [PRCLEVEL], [UOFM], [UOMPRICE]) VALUES " +
                "('I2', 'GBP', 'RETAIL', 'EACH', 1.5), ('I2', 'GBP', 'RETAIL', 'BOX', 12), ('I2', 'GBP', 'TRADE', 'BOX', 9), ('I2', 'EUR', 'RETAIL', 'BOX', 14)");

            Func<string, string, string> price = (item, currency) => (string)SalesSite.Json(
                SalesSite.Controller<SalesController>("SPREQ", "company=TWO&item=" + item + "&currency=" + currency).GetItemCost(), "Cost");

            // I2's selling unit is BOX and its level RETAIL, so GBP gives 12, not the EACH price
            // 1.5 or the TRADE price 9. EUR gives 14, and I1, which has no price row, gives 0.
            Assert.Equal(12m, decimal.Parse(price("I2", "GBP")));
            Assert.Equal(14m, decimal.Parse(price("I2", "EUR")));
            Assert.Equal(0m, decimal.Parse(price("I1", "GBP")));
        }
    }
}
