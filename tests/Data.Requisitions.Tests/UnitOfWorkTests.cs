/*
 * Runs the requisitions unit of work against its own SQL Server instance on port 14338.
 * RequisitionsDatabase starts the server once per test class and adds the functional-currency row,
 * and each test resolves fresh units of work through DependancyContainer. Writes go through Insert
 * and Save on one unit of work and reads through a new one, so the assertions see what actually
 * reached the database. Rows that the code under test only reads are added with raw SQL.
 */
using System;
using System.IO;
using System.Linq;
using RequisitionsManagement;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using ValriTix.Shared;
using Xunit;

namespace Data.Requisitions.Tests
{
    /// <summary>
    /// The SQL Server stand-in on the port App.config names (UnitOfWork reads
    /// DYNAMICSConnectionString as the program does), with the schema.
    /// </summary>
    public class RequisitionsDatabase : IDisposable
    {
        /// <summary>
        /// Differs from the port used by the invoices and expenses fixture, so the two databases
        /// can run side by side.
        /// </summary>
        public const int Port = 14338;

        public RequisitionsDatabase()
        {
            Server = SqlServerStandIn.OnPort(Port);
            // The only currency row; GetFunctionalCurrency("TWO") is expected to return it.
            Server.Execute("INSERT INTO [dbo].[MC40000] ([FUNLCURR]) VALUES ('Z-US$')");
        }

        public SqlServerStandIn Server { get; private set; }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// The requisitions unit of work, built as DependancyContainer builds it, against the stand-in.
    /// Each test makes its own rows.
    /// </summary>
    public class UnitOfWorkTests : IClassFixture<RequisitionsDatabase>
    {
        private readonly SqlServerStandIn _server;

        public UnitOfWorkTests(RequisitionsDatabase database)
        {
            _server = database.Server;
        }

        /// <summary>
        /// Initialise runs before every resolve, so each unit of work comes from a container set up
        /// as it is at program start.
        /// </summary>
        private static IUnitOfWork Resolve()
        {
            DependancyContainer.Initialise();
            return DependancyContainer.Resolve<IUnitOfWork>();
        }

        /// <summary>
        /// Both extended costs are quantity times unit cost: 10 × 2.5 = 25 for PAPER and 2 × 40 =
        /// 80 for TONER.
        /// </summary>
        private static RequisitionLine Line(int ord, string item, decimal quantity, decimal unitCost)
        {
            return new RequisitionLine
            {
                ORD = ord,
                ITEMNMBR = item,
                ITEMDESC = item,
                CURNCYID = "Z-US$",
                QUANTITY = quantity,
                UNITCOST = unitCost,
                OREXTCST = quantity * unitCost,
                EXTDCOST = quantity * unitCost,
                DPCurrency = 2,
                PACOSTCATID = string.Empty,
                PAPROJNUMBER = string.Empty
            };
        }

        [Fact]
        public void A_requisition_saved_with_its_lines_reads_back_with_lines_and_totals()
        {
            // Reserves the ID that the test then uses; after Save the reservation is expected to
            // be gone.
            _server.Execute("INSERT INTO [dbo].[eDM_ReservedRequisitionNumbers] ([eDM_Requisition_ID], [USERID]) VALUES ('REQ-100', 'ANN')");

            using (var unitOfWork = Resolve())
            {
                var requisition = unitOfWork.RequisitionRepository.CreateInstance();
                requisition.eDM_Requisition_ID = "REQ-100";
                requisition.DOCTYPE = 2;
                requisition.DOCDATE = new DateTime(2024, 5, 2);
                requisition.CURNCYID = "Z-US$";
                requisition.INTERID = "TWO";
                requisition.USERID = "ANN";
                unitOfWork.RequisitionRepository.Insert(requisition);

                foreach (var line in new[] { Line(1, "PAPER", 10m, 2.5m), Line(2, "TONER", 2m, 40m) })
                {
                    line.Requisition = requisition;
                    unitOfWork.RequisitionLineRepository.Insert(line);
                }
                unitOfWork.Save();
            }

            using (var unitOfWork = Resolve())
            {
                var saved = unitOfWork.RequisitionRepository.GetByID("REQ-100");

                // 25 + 80 = 105 for both subtotals, read back through a new unit of work.
                Assert.Equal(105m, saved.ORSUBTOT);
                Assert.Equal(105m, saved.SUBTOTAL);
                Assert.Equal(new[] { "PAPER", "TONER" }, saved.RequisitionLines.OrderBy(l => l.ORD).Select(l => l.ITEMNMBR.Trim()).ToArray());
                Assert.True(unitOfWork.RequisitionRepository.IsRequisitionDraft("REQ-100"));
            }
            // Execute returns the number of rows affected; 0 means that saving the requisition
            // already removed the reservation.
            Assert.Equal(0, _server.Execute("DELETE FROM [dbo].[eDM_ReservedRequisitionNumbers] WHERE [eDM_Requisition_ID] = 'REQ-100'"));
        }

        [Fact]
        public void A_line_in_another_currency_than_its_requisition_is_refused()
        {
            using (var unitOfWork = Resolve())
            {
                // Never inserted; the line only refers to it for the currency check.
                var requisition = new Requisition { eDM_Requisition_ID = "REQ-101", DOCTYPE = 1, CURNCYID = "Z-US$", INTERID = "TWO", USERID = "ANN" };
                var line = Line(1, "PAPER", 1m, 1m);
                line.CURNCYID = "Z-EURO";
                line.Requisition = requisition;

                // The line's Z-EURO against the requisition's Z-US$ makes Insert throw
                // immediately.
                var error = Assert.Throws<ValriTixException>(() => unitOfWork.RequisitionLineRepository.Insert(line));
                Assert.Contains("single currency", error.Message);
            }
        }

        private void AddApproval(string requisition, string user, bool visible, bool approved)
        {
            // @p2 fills Approved and @p3 fills Visible; Rejected and Processed are always 0.
            _server.Execute(
                "INSERT INTO [dbo].[eDM10402] ([eDM_Requisition_ID], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], " +
                "[eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) " +
                "VALUES (@p0, 1, 1, @p1, 'LIST', 0, 0, '2024-05-01', '1900-01-01', 1, 'ANN', 10, 'TWO', @p2, 0, 0, @p3)",
                requisition, user, approved, visible);
        }

        [Fact]
        public void The_pending_approval_count_counts_the_users_visible_undecided_requisitions()
        {
            // For BOB, only REQ-200 and REQ-201 are both visible and not approved; REQ-202 is
            // approved, REQ-203 is hidden, and REQ-204 belongs to CAROL.
            AddApproval("REQ-200", "BOB", true, false);
            AddApproval("REQ-201", "BOB", true, false);
            AddApproval("REQ-202", "BOB", true, true);
            AddApproval("REQ-203", "BOB", false, false);
            AddApproval("REQ-204", "CAROL", true, false);

            using (var unitOfWork = Resolve())
            {
                Assert.Equal(2, unitOfWork.RequisitionApprovalsRepository.GetMyNumberOfPendingRequisitions("BOB"));
                // A user with no rows is expected to count 0 rather than fail.
                Assert.Equal(0, unitOfWork.RequisitionApprovalsRepository.GetMyNumberOfPendingRequisitions("DAVE"));
            }
        }

        [Fact]
        public void Company_and_user_look_ups_follow_the_users_companies()
        {
            // EVE belongs to company 7 with interid TWO, which is also her default company.
            _server.Execute("INSERT INTO [dbo].[eDMUsers] ([USERID], [USERNAME], [EMail], [DefaultCompanyID], [PAUser]) VALUES ('EVE', 'Eve', 'eve@example.com', 'TWO', 0)");
            _server.Execute("INSERT INTO [dbo].[eDMCompanies] ([CMPANYID], [CMPNYNAM], [INTERID]) VALUES (7, 'Fabrikam', 'TWO')");
            _server.Execute("INSERT INTO [dbo].[eDMCompaniesPerUser] ([USERID], [CMPANYID], [CMPNYNAM], [INTERID]) VALUES ('EVE', 7, 'Fabrikam', 'TWO')");

            using (var unitOfWork = Resolve())
            {
                Assert.Equal("TWO", unitOfWork.UserRepository.GetUserDefaultCompany("EVE"));
                Assert.Equal(new[] { "Fabrikam" }, unitOfWork.UserRepository.GetCompanyNamesForUser("EVE").ToArray());
                Assert.Equal("Fabrikam", unitOfWork.CompanyRepository.GetByID(7).CMPNYNAM.Trim());
                Assert.Equal(new[] { "EVE" }, unitOfWork.CompanyRepository.GetUsersForCompany(7).Select(u => u.Trim()).ToArray());
                Assert.Equal("Z-US$", unitOfWork.CompanyRepository.GetFunctionalCurrency("TWO").Trim());

                // A user missing from eDMUsers makes the lookup throw, with "default company" in
                // the message.
                var error = Assert.Throws<ValriTixException>(() => unitOfWork.UserRepository.GetUserDefaultCompany("NOBODY"));
                Assert.Contains("default company", error.Message);
            }
        }
    }
}
