/*
 * Checks the set-up procedures and the e-mail ones through the program's units of work. The set-up
 * side covers putting an approver on holiday with a replacement who takes over the pending
 * invoice, converting to the functional currency by dated rates, and filtering a project's cost
 * categories. The e-mail side covers listing and clearing stored requisition e-mails per company
 * and queuing a posted e-mail. Each test seeds the rows its look-ups read before calling them.
 */
using System;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using TestSupport;
using Xunit;

namespace Procedures.Tests
{
    /// <summary>
    /// The set-up procedures' stand-ins (holidays and their hand-over, exchange rates, project cost
    /// categories) and the e-mail ones (stored requisition e-mails, queued e-mails) through the
    /// program's units of work.
    /// </summary>
    [Collection("stand-in")]
    public class SetupAndEmailProcedureTests
    {
        private readonly SqlServerStandIn _server;

        public SetupAndEmailProcedureTests(Database database)
        {
            _server = database.Server;
        }

        [Fact]
        public void An_approver_on_holiday_hands_his_invoices_to_the_replacement_and_set_up_look_ups_follow_their_tables()
        {
            // V-200 is pending for HOL1 at list order 1. Z-EURO gets an earlier rate of 1.1 and a
            // later one of 1.2. Project P1 gets STOCK (PATU 1) and LABOUR (PATU 0).
            _server.Execute(
                "INSERT INTO [dbo].[eDM0004_vw] ([VCHRNMBR], [DOCNUMBR], [VENDORID], [VENDNAME], [DOCDATE], [DUEDATE], [MtchPO], [TRXDSCRN], [PORDNMBR], [CURNCYID], [DocumentType], [INTERID], [Company], [USERID], [Status], [eDM_Image_Exists], [eDM_Document_Path], [SERIES], [EDMAPR], [EDMREJ], [eDM_List_ID], [eDM_List_Order], [NOTEINDX], [eDM_AppName], [BACHNUMB], [Approval_Date], [eDM_List_Type_DDL], [eDM_Received_Date]) " +
                "VALUES ('V-200', 'D-200', 'ACME', 'Acme Ltd', '2024-03-01', '2024-03-31', 'N', 'Paper', '', 'Z-US$', 'Invoice', 'TWO', 'Fabrikam', 'HOL1', 0, 0, '', 4, '0', '0', 'INV', 1, 0, 'Approve', '', '2024-03-02', 1, '2024-03-02')");
            _server.Execute("INSERT INTO [dbo].[MC00100] ([CURNCYID], [EXCHDATE], [XCHGRATE]) VALUES ('Z-EURO', '2024-01-01', 1.1), ('Z-EURO', '2024-06-01', 1.2)");
            _server.Execute("INSERT INTO [dbo].[PA01001] ([PACOSTCATID], [PACOSTCATNME], [PATU]) VALUES ('STOCK', 'Stock', 1), ('LABOUR', 'Labour', 0)");
            _server.Execute("INSERT INTO [dbo].[PA01301] ([PAPROJNUMBER], [PACOSTCATID], [ITEMNMBR], [PABILLTYPE]) VALUES ('P1', 'STOCK', '', 1), ('P1', 'LABOUR', '', 2)");

            var details = Database.Resolve<ICompanyDetailUnitOfWork>();
            // The call with replacement REP1 and 0 takes HOL1 off "At Work" and records REP1.
            // checkHolidays then moves V-200 into REP1's pending list.
            details.CompanyDetailRepositoryIII.placeOnHoliday("HOL1", "REP1", 0);
            Assert.NotEqual("At Work", details.CompanyDetailRepositoryIII.holidayStatus("HOL1"));
            Assert.Equal("REP1", details.CompanyDetailRepositoryIII.getReplacement("HOL1"));
            Assert.True(details.InvoiceApproveSubmitRepository.checkHolidays("HOL1", "V-200", 4));
            Assert.Equal(new[] { "V-200" }, Database.Resolve<IInvoiceUnitOfWork>().InvoiceRepository.GetMyPendingInvoices("REP1", 0).Select(i => i.VCHRNMBR.Trim()).ToArray());
            // The call with an empty replacement and 1 returns HOL1 to "At Work", read through a
            // fresh unit.
            details.CompanyDetailRepositoryIII.placeOnHoliday("HOL1", "", 1);
            Assert.Equal("At Work", Database.Resolve<ICompanyDetailUnitOfWork>().CompanyDetailRepositoryIII.holidayStatus("HOL1"));

            var unit = Database.Resolve<IUnitOfWork>();
            // The test expects the rate in effect on the date. The first date falls after only the
            // 1.1 rate, so 100 × 1.1 = 110. The second falls after the 1.2 rate, giving 120. The
            // functional currency Z-US$ converts 100 to 100.
            Assert.Equal(110m, unit.CompanyRepository.ConvertToFunctional("TWO", "Z-EURO", new DateTime(2024, 3, 1), 100m));
            Assert.Equal(120m, unit.CompanyRepository.ConvertToFunctional("TWO", "Z-EURO", new DateTime(2024, 7, 1), 100m));
            Assert.Equal(100m, unit.CompanyRepository.ConvertToFunctional("TWO", "Z-US$", new DateTime(2024, 7, 1), 100m));
            // The true flag returns only STOCK, the PATU 1 category, and false returns only
            // LABOUR.
            Assert.Equal(new[] { "STOCK" }, unit.ProjectRepository.GetCostCategories("TWO", "P1", true).Select(c => c.PACOSTCATID.Trim()).ToArray());
            Assert.Equal(new[] { "LABOUR" }, unit.ProjectRepository.GetCostCategories("TWO", "P1", false).Select(c => c.PACOSTCATID.Trim()).ToArray());
        }

        [Fact]
        public void Stored_requisition_e_mails_name_their_users_until_cleared_and_posted_e_mails_are_queued()
        {
            // Stores one requisition e-mail for each of MAIL1 and MAIL2 in company MAILC, keyed by
            // eDM_User_ID "ACT" plus the user.
            foreach (var user in new[] { "MAIL1", "MAIL2" })
                _server.Execute("INSERT INTO [dbo].[eDM00042] ([eDM_User_ID], [ITEMNMBR], [VENDORID], [eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [USERID], [eDM_List_ID], [eDM_List_Order], [INTERID], [eDM_Email_Type]) " +
                    "VALUES (@p0, 'PAPER', 'V1', 'REQ-9', 1, '2024-05-02', @p1, 'BUY', 1, 'MAILC', '4')", "ACT" + user, user);

            var unit = Database.Resolve<IUnitOfWork>();
            Assert.Equal(new[] { "MAIL1", "MAIL2" }, unit.RequisitionSetupRepository.GetConsolidatedEmailsUsers("MAILC").ToArray());
            // preEmaildelete takes the eDM_User_ID value ACTMAIL1, not the user, and after it only
            // MAIL2 is listed.
            unit.RequisitionRepository.preEmaildelete("ACTMAIL1");
            Assert.Equal(new[] { "MAIL2" }, unit.RequisitionSetupRepository.GetConsolidatedEmailsUsers("MAILC").ToArray());

            string error = null;
            // The insert reports true. A fresh unit finds exactly one queued row for MAIL2,
            // carrying the address and "PO sent".
            Assert.True(unit.RequisitionSetupRepository.InsertPostEmail("MAILC", "MAIL2", "RQ", "mail2@example.com", "PO sent", "Your order went out", ref error));
            var queued = Database.Resolve<IUnitOfWork>().SQLmailRepository.Get(m => m.USERID == "MAIL2").Single();
            Assert.Equal("mail2@example.com", queued.EMail.Trim());
            Assert.Equal("PO sent", queued.EMAILMSG.Trim());
        }
    }
}
