/*
 * Exercises the sales data layer against the shared SalesDatabase fixture. Each test resolves
 * ISalesUnitOfWork instances from DependancyContainer, writes rows through the repositories or
 * with raw SQL on the server, and reads them back through a second unit or a data context. All
 * tests in the "Sales database" collection share one server, so each uses its own sale IDs and its
 * rows don't turn up in another test's queries. NewSale and NewLine build small objects that each
 * test then alters for its own case.
 */
using System;
using System.IO;
using System.Linq;
using RequisitionsManagement;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using Xunit;

namespace Data.Sales.Tests
{
    /// <summary>
    /// Joins the collection whose fixture is SalesDatabase, so xUnit builds one server for these
    /// tests and does not run them in parallel with each other.
    /// </summary>
    [Collection("Sales database")]
    public class SalesTests
    {
        private readonly SalesDatabase _database;
        /// <summary>
        /// The fixture's server, used for raw SQL seeding and for its connection string.
        /// </summary>
        private readonly SqlServerStandIn _server;

        /// <summary>
        /// xUnit passes in the collection's single SalesDatabase, whose constructor has already run
        /// DependancyContainer.Initialise, so Resolve works here.
        /// </summary>
        public SalesTests(SalesDatabase database)
        {
            _database = database;
            _server = database.Server;
        }

        /// <summary>
        /// Tests that read back resolve a second unit, so the read does not go through the object
        /// that did the writing.
        /// </summary>
        private ISalesUnitOfWork NewUnit()
        {
            return DependancyContainer.Resolve<ISalesUnitOfWork>();
        }

        /// <summary>
        /// Sets fixed values for the header fields; only the ID and user vary. SUBTOTAL and
        /// ORSUBTOT are not set, so the read-back test can show they come from the lines.
        /// </summary>
        private static Sale NewSale(string id, string user)
        {
            return new Sale { eDM_Sales_ID = id, INTERID = "TWO", USERID = user, DOCTYPE = 1, CURNCYID = "GBP", CUSTNMBR = "AARONFIT0001", CSTPONBR = "PO-1", DOCDATE = DateTime.Today, DUEDATE = DateTime.Today, GLPOSTDT = DateTime.Today };
        }

        /// <summary>
        /// Both extended costs are quantity times unit cost, e.g. 2 × 12.5 = 25. "ITEM" plus the
        /// ORD value gives each line its own item number for the read-back.
        /// </summary>
        private static SaleLine NewLine(int ord, decimal quantity, decimal unitCost, string currency)
        {
            return new SaleLine { ORD = ord, ITEMNMBR = "ITEM" + ord, CURNCYID = currency, QUANTITY = quantity, UNITCOST = unitCost, OREXTCST = quantity * unitCost, EXTDCOST = quantity * unitCost };
        }

        [Fact]
        public void A_sale_with_lines_is_saved_and_read_back()
        {
            // The next number was reserved for the user (as eDM_sp_GetNextSalesIDForUser does);
            // inserting the sale frees the reservation.
            _server.Execute("INSERT INTO eDM_ReservedSalesNumbers (eDM_Sales_ID, USERID) VALUES (@p0, @p1)", "SAL000000001", "ANNA");
            var unit = NewUnit();
            Sale sale = NewSale("SAL000000001", "ANNA");
            // The lines are read back ordered by ORD, so these two ORD values fix the order
            // ITEM16384, ITEM32768.
            sale.SaleLines.Add(NewLine(16384, 2, 12.5m, "GBP"));
            sale.SaleLines.Add(NewLine(32768, 1, 3m, "GBP"));
            unit.SalesRepository.Insert(sale);
            unit.Save();

            var reader = NewUnit();
            Sale saved = reader.SalesRepository.GetByID("SAL000000001");
            var lines = reader.SalesLineRepository.GetSalesLines("SAL000000001").OrderBy(l => l.ORD).ToList();

            // 28 = 2 × 12.5 + 1 × 3. The header totals are the sum of the lines' extended costs,
            // since NewSale sets no totals.
            Assert.Equal(28m, saved.SUBTOTAL);
            Assert.Equal(28m, saved.ORSUBTOT);
            Assert.Equal(new[] { "ITEM16384", "ITEM32768" }, lines.Select(l => l.ITEMNMBR).ToArray());
            Assert.Equal(25m, lines[0].OREXTCST);
            // A fresh data context reads the reservation table directly, showing that the insert
            // removed the row seeded at the start.
            Assert.DoesNotContain(new SalesDataModelDataContext(_server.ConnectionString).ReservedSalesNumbers, r => r.eDM_Sales_ID == "SAL000000001");
        }

        [Fact]
        public void A_sale_is_refused_before_saving_when_a_rule_is_broken()
        {
            var unit = NewUnit();
            // GBP and EUR lines on one sale break the single-currency rule.
            Sale mixed = NewSale("SAL000000002", "ANNA");
            mixed.SaleLines.Add(NewLine(16384, 1, 5m, "GBP"));
            mixed.SaleLines.Add(NewLine(32768, 1, 5m, "EUR"));
            Sale badType = NewSale("SAL000000003", "ANNA");
            badType.DOCTYPE = 4;
            // A negative unit cost makes the sale total -5, which is not greater than zero.
            Sale credit = NewSale("SAL000000004", "ANNA");
            credit.SaleLines.Add(NewLine(16384, 1, -5m, "GBP"));

            // Insert itself refuses each case. Assert.Throws matches the exact type, so it also
            // checks that the currency rule throws a plain Exception and the other two throw
            // InvalidDataException.
            Assert.Equal("A sale must use a single currency for all lines.", Assert.Throws<Exception>(() => unit.SalesRepository.Insert(mixed)).Message);
            Assert.Equal("Invalid Sales Type", Assert.Throws<InvalidDataException>(() => unit.SalesRepository.Insert(badType)).Message);
            Assert.Equal("Total Sales must be greater than 0.00", Assert.Throws<InvalidDataException>(() => unit.SalesRepository.Insert(credit)).Message);
        }

        [Fact]
        public void The_first_line_of_a_sale_without_a_currency_gives_the_sale_the_lines_currency()
        {
            var unit = NewUnit();
            Sale sale = NewSale("SAL000000009", "ANNA");
            // With no header currency, the sale should take its currency from the first line.
            sale.CURNCYID = null;
            unit.SalesRepository.Insert(sale);
            SaleLine line = NewLine(16384, 2, 12.5m, "GBP");
            line.DPCurrency = 2;
            // Linking the line to the in-memory sale lets Insert reach the header. The assertion
            // reads that same object, not the database.
            line.Sale = sale;

            unit.SalesLineRepository.Insert(line);

            Assert.Equal("GBP", sale.CURNCYID);
        }

        [Fact]
        public void A_users_pending_sales_are_the_visible_approvals_of_sales_not_cancelled()
        {
            // DORA approves SAL1 to SAL3: SAL2's approval is hidden, SAL3 is cancelled (status 6); SAL4 waits for ERIC.
            var seed = NewUnit();
            foreach (var id in new[] { "SAL1", "SAL2", "SAL3", "SAL4" })
            {
                // Header rows go straight into eDM10300 with CARL as owner, so the approvals query
                // has sales to match. @p1 fills all three dates.
                _server.Execute("INSERT INTO eDM10300 (eDM_Sales_ID, DOCTYPE, CUSTNMBR, CSTPONBR, DOCDATE, DUEDATE, GLPOSTDT, SUBTOTAL, ORSUBTOT, Status, INTERID, USERID) VALUES (@p0, 1, 'C', 'P', @p1, @p1, @p1, 40, 40, @p2, 'TWO', 'CARL')", id, DateTime.Today, id == "SAL3" ? 6 : 1);
                // Only the approvals go through the repository. Visible is false for SAL2 alone,
                // and USERID is ERIC for SAL4 alone.
                seed.SalesApprovalsRepository.Insert(new SalesApprovals { eDM_Sales_ID = id, ORD = 16384, eDM_List_Order = 1, USERID = id == "SAL4" ? "ERIC" : "DORA", eDM_List_ID = "SALESAPP", INTERID = "TWO", Requestor = "CARL", TotalPrice = 40m, Visible = id != "SAL2", eDM_Received_Date = DateTime.Today, eDM_Approval_Date = DateTime.Today });
            }
            seed.Save();

            // The user ID has spaces around it, so the lookup must trim it before it can match
            // DORA.
            var pending = NewUnit().SalesApprovalsRepository.GetMyPendingSales(" DORA ").ToList();

            // Only SAL1 is DORA's, visible and not cancelled. Requestor and TotalPrice come
            // through from the approval row.
            Assert.Equal(new[] { "SAL1" }, pending.Select(p => p.eDM_Sales_ID).ToArray());
            Assert.Equal("CARL", pending[0].Requestor);
            Assert.Equal(40m, pending[0].TotalPrice);
        }
    }
}
