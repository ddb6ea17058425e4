/*
 * Walks one voucher through the invoice approval procedures on list INV. IAP1 ticks it and submits
 * it on to IAP2, and IAP2 then rejects it back to IAP1. The invoice unit of work reads each user's
 * pending list. The company-detail unit of work makes the changes. Both are resolved once and
 * reused across the steps.
 */
using System.Linq;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using ValriTix.Shared;
using Xunit;

namespace Procedures.Tests
{
    /// <summary>
    /// The invoice approval procedures' stand-ins through the invoice and company-detail units of
    /// work: ticking, handing a voucher to the next approver of its chain, rejecting.
    /// </summary>
    [Collection("stand-in")]
    public class InvoiceProcedureTests
    {
        private readonly SqlServerStandIn _server;

        public InvoiceProcedureTests(Database database)
        {
            _server = database.Server;
        }

        /// <summary>
        /// Seeds the view row the pending lists read, with the given approver as USERID at list
        /// order 1. It also adds the two eDM10025 steps, IAP1 at order 1 and IAP2 at order 2, which
        /// the hand-over and the rejection follow.
        /// </summary>
        private void AddInvoice(string voucher, string approver)
        {
            _server.Execute(
                "INSERT INTO [dbo].[eDM0004_vw] ([ID], [VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCAMNT], [DOCDATE], [DUEDATE], [GL_Code], [GL_Desc], [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists], [eDM_Document_Path], [SERIES], [CommentAdded], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName], [BACHNUMB], [ORIGAMT], [XCHGRATE], [Approval_Date], [eDM_List_Type_DDL], [eDM_Received_Date]) " +
                "VALUES (@p0, @p0, @p0, 'ACME', 'Acme Ltd', '120.00', '2024-03-01', '2024-03-31', '000-5100-00', 'Office', 'N', 'Paper', '', 'Z-US$', 'Invoice', 'TWO', 'Fabrikam', @p1, 0, 0, '', 4, 0, '0', '0', 'INV', 1, 7, 'Approve', 'B1', '120.00', '1', '2024-03-02', 1, '2024-03-02')",
                voucher, approver);
            _server.Execute("INSERT INTO [dbo].[eDM10025] ([VCHRNMBR], [DOCTYPE], [SERIES], [USERID], [eDM_Approver], [eDM_List_ID], [eDM_List_Order], [eDM_Approval_Date], [eDM_List_Type_DDL], [INTERID]) " +
                "VALUES (@p0, 1, 4, 'IAP1', '', 'INV', 1, '1900-01-01', 1, 'TWO'), (@p0, 1, 4, 'IAP2', '', 'INV', 2, '1900-01-01', 2, 'TWO')", voucher);
        }

        [Fact]
        public void An_approved_invoice_moves_to_the_next_approver_who_can_reject_it_back_to_the_first()
        {
            AddInvoice("V-100", "IAP1");
            var invoices = Database.Resolve<IInvoiceUnitOfWork>();
            var approvals = Database.Resolve<ICompanyDetailUnitOfWork>();

            // The call for IAP1 sets EDMAPR to "1" on IAP1's pending row. The same call for a user
            // with no step on the voucher throws ValriTixException.
            approvals.InvoiceApproveSubmitRepository.UpdateApprovalCheck("V-100", 1, 4, "IAP1", 1, 1);
            Assert.Equal("1", invoices.InvoiceRepository.GetMyPendingInvoices("IAP1", 0).Single().EDMAPR.Trim());
            Assert.Throws<ValriTixException>(() => approvals.InvoiceApproveSubmitRepository.UpdateApprovalCheck("V-100", 1, 4, "NOBODY", 1, 1));

            // Submitting hands the voucher to the order-2 step. It leaves IAP1's list and appears
            // for IAP2 with EDMAPR reset to "0".
            Assert.True(approvals.InvoiceApproveSubmitRepository.changeStatusOfSubmitted("V-100", 4, "INV", 1, "IAP1"));
            Assert.Empty(invoices.InvoiceRepository.GetMyPendingInvoices("IAP1", 0));
            var moved = invoices.InvoiceRepository.GetMyPendingInvoices("IAP2", 0).Single();
            Assert.Equal(2, (int)moved.eDM_List_Order);
            Assert.Equal("0", moved.EDMAPR.Trim());

            approvals.InvoiceApproveSubmitRepository.UpdateApprovalCheck("V-100", 1, 4, "IAP2", 4, 1);
            // Rejecting yields one notice addressed to IAP1 with ListType 0, and the voucher
            // leaves IAP2's pending list.
            var told = approvals.InvoiceApproveSubmitRepository.updateRejections("V-100", "IAP2", 4, 2, "ACME", "120.00", "3", "TWO").Single();
            Assert.Equal("IAP1", told.Email);
            Assert.Equal(0, told.ListType);
            Assert.Empty(invoices.InvoiceRepository.GetMyPendingInvoices("IAP2", 0));
        }
    }
}
