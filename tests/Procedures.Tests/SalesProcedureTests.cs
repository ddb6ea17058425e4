/*
 * Runs one sale from insert to posting. The repository numbers and saves it with one line, list
 * SELL sends it from SLR1 to SMGR, and SMGR's approval notifies the seller. Posting then takes its
 * sales order number from the SOP40200 row of document ID STDORD, the ID the sales set-up row
 * names.
 */
using System;
using System.Linq;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using Xunit;

namespace Procedures.Tests
{
    /// <summary>
    /// The sales procedures' stand-ins through the sales unit of work: submitting, the approver's
    /// notifications, posting into sales order processing under the document ID's next number.
    /// </summary>
    [Collection("stand-in")]
    public class SalesProcedureTests
    {
        private readonly SqlServerStandIn _server;

        public SalesProcedureTests(Database database)
        {
            _server = database.Server;
        }

        private static ISalesUnitOfWork Resolve()
        {
            return Database.Resolve<ISalesUnitOfWork>();
        }

        [Fact]
        public void An_approved_sale_is_posted_as_the_next_sales_order_number()
        {
            _server.Execute("INSERT INTO [dbo].[eDM0002] ([eDM_List_ID], [eDM_List_Order], [USERID], [Ord_Line]) VALUES ('SELL', 1, 'SLR1', 1), ('SELL', 2, 'SMGR', 2)");
            // ORD000098 is the stored next number for STDORD. The set-up row names STDORD and
            // fills its nineteen other columns with 0 by repeating ", 0".
            _server.Execute("INSERT INTO [dbo].[SOP40200] ([DOCID], [SOPTYPE], [SOPNUMBE]) VALUES ('STDORD', 2, 'ORD000098')");
            _server.Execute("INSERT INTO [dbo].[eDM_SalesSetup] ([SaleDocumentID], [DisplayDescription], [DisplayItemNumber], [DisplayComment], [DisplaySiteID], [DisplayGLCode], [DisplayGLDesc], [DisplayProjectNumber], [DisplayProjectName], [DisplayCostCategory], [DisplayCurrency], " +
                "[DisplayQuantity], [DisplayUnitOfMeasure], [DisplayUnitPrice], [DisplayTotalPrice], [DisplayTaxAmount], [AutoEmailSOP], [ApproveAllActive], [UseItemStandardCost], [AllowCostOverride]) VALUES ('STDORD'" + string.Concat(Enumerable.Repeat(", 0", 19)) + ")");

            var unit = Resolve();
            string id = unit.SalesRepository.GetNextID("SLR1").Trim();
            var sale = new Sale { eDM_Sales_ID = id, INTERID = "TWO", USERID = "SLR1", DOCTYPE = 1, CURNCYID = "Z-US$", CUSTNMBR = "CUST1",
                CSTPONBR = "PO-7", DOCDATE = DateTime.Today, DUEDATE = DateTime.Today, GLPOSTDT = DateTime.Today };
            // One line of 4 at 5 gives 20 in both cost columns.
            sale.SaleLines.Add(new SaleLine { ORD = 1, ITEMNMBR = "WIDGET", CURNCYID = "Z-US$", QUANTITY = 4, UNITCOST = 5m, OREXTCST = 20m, EXTDCOST = 20m });
            unit.SalesRepository.Insert(sale);
            unit.Save();
            unit.SalesRepository.Submit(id);

            // SMGR's step is ticked directly and a fresh unit runs SubmitApprovals. As the last
            // approver, SMGR's run yields message 3 to SLR1.
            _server.Execute("UPDATE [dbo].[eDM10302] SET [Approved] = 1 WHERE [eDM_Sales_ID] = @p0", id);
            unit = Resolve();
            var note = unit.SalesApprovalsRepository.SubmitApprovals("SMGR").Single();
            Assert.Equal(3, note.MessageType);
            Assert.Equal("SLR1", note.NotificationTo.Trim());

            // Posting uses ORD000098 and leaves ORD000099 as the document ID's next number.
            Assert.Empty(unit.SalesApprovalsRepository.PushSaleToGP(id).ToList());
            Assert.Equal("ORD000098", unit.SalesRepository.GetSOPLinksCreator().Single(l => l.eDM_Sales_ID.Trim() == id).SOPNUMBE);
            Assert.Equal("ORD000099", unit.SalesSetupRepository.getSalesDocIDs("TWO").Single().SOPNUMBE.Trim());

            // A second post of the same sale returns one error saying it is not ready.
            var again = unit.SalesApprovalsRepository.PushSaleToGP(id).Single();
            Assert.Contains("not ready for the ERP", again.ErrorDesc);
        }
    }
}
