/*
 * Checks each workflow e-mail that IEMailsHandler sends. Each test seeds users, documents and
 * approval rows through the shared MailWorld fixture, calls the handler acting as a given user,
 * then reads what the SMTP server received through TakeMessages. Messages come back as raw text,
 * so the assertions look for header lines such as To: and Subject: and for body fragments. The
 * fixture is shared across the Mail collection: every test uses its own prefixed IDs, and tests
 * that change EmailSetup rows put them back in finally blocks.
 */
using System;
using System.IO;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.ViewModel;
using Xunit;

namespace Mail.Tests
{
    /// <summary>
    /// The workflow e-mails the controllers send through IEMailsHandler, each reaching the SMTP
    /// stand-in, and the rules they rest on.
    /// </summary>
    [Collection("Mail")]
    public class EMailsHandlerTests
    {
        /// <summary>
        /// Shared across the Mail collection, so rows seeded by one test stay for the others.
        /// </summary>
        private readonly MailWorld _world;

        public EMailsHandlerTests(MailWorld world)
        {
            _world = world;
            // Discards mail from earlier tests, so Assert.Single and the message counts below see
            // only this test's mail.
            _world.TakeMessages();
        }

        [Fact]
        public void Submitting_a_requisition_notifies_the_approvers_of_the_first_step_not_yet_approved()
        {
            _world.User("R1OWNER", "owner1@example.test");
            _world.User("R1DONE", "done1@example.test");
            _world.User("R1NEXT", "next1@example.test");
            _world.User("R1LATER", "later1@example.test");
            _world.Requisition("REQ001", "R1OWNER");
            // R1DONE's step carries 2 and the two later steps 0. Only R1NEXT, at step 2, is
            // expected to get mail: not the approved step, and not the step after it.
            _world.Approval("eDM10402", "eDM_Requisition_ID", "REQ001", 1, "R1DONE", 2);
            _world.Approval("eDM10402", "eDM_Requisition_ID", "REQ001", 2, "R1NEXT", 0);
            _world.Approval("eDM10402", "eDM_Requisition_ID", "REQ001", 3, "R1LATER", 0);

            string errors = string.Empty;
            // The errors text is the assertion's message, so a failure shows the handler's reason.
            Assert.True(_world.Handler("R1OWNER").OnSubmitRequisition("REQ001", ref errors), errors);

            // Assert.Single fails on zero or several messages, so this also shows that R1DONE and
            // R1LATER got nothing.
            string message = Assert.Single(_world.TakeMessages());
            Assert.Contains("To: next1@example.test", message);
            Assert.Contains("From: owner1@example.test", message);
            // Subject4 is the EmailSubject of the DOCTYPE 4 set-up row, the one the missing-set-up
            // test deletes and restores, followed by the document kind and ID.
            Assert.Contains("Subject: Subject4 Requisition REQ001", message);
            // The stored body's escaped line break comes out as <br>.
            Assert.Contains("Please see:<br>", message);
        }

        [Fact]
        public void Submitting_an_expense_notifies_its_next_approver()
        {
            _world.User("E1OWNER", "eowner@example.test");
            _world.User("E1NEXT", "enext@example.test");
            _world.Expense("EXP001", "E1OWNER");
            _world.Approval("eDM10602", "eDM_Expense_ID", "EXP001", 1, "E1NEXT", 0);

            string errors = string.Empty;
            Assert.True(_world.Handler("E1OWNER").OnSubmitExpense("EXP001", ref errors), errors);

            string message = Assert.Single(_world.TakeMessages());
            Assert.Contains("To: enext@example.test", message);
            // Subject5 belongs to the expense set-up, the DOCTYPE 5 row that the refused-send test
            // redirects.
            Assert.Contains("Subject: Subject5 Expense EXP001", message);
        }

        [Fact]
        public void Submitting_a_sale_notifies_its_next_approver()
        {
            _world.User("S1OWNER", "sowner@example.test");
            _world.User("S1NEXT", "snext@example.test");
            _world.Sale("SAL001", "S1OWNER");
            // Sales approvals are kept in eDM10302, keyed by eDM_Sales_ID.
            _world.Approval("eDM10302", "eDM_Sales_ID", "SAL001", 1, "S1NEXT", 0);

            string errors = string.Empty;
            Assert.True(_world.Handler("S1OWNER").OnSubmitSale("SAL001", ref errors), errors);

            string message = Assert.Single(_world.TakeMessages());
            Assert.Contains("To: snext@example.test", message);
            // Subject6 is the sales set-up's subject.
            Assert.Contains("Subject: Subject6 Sale SAL001", message);
        }

        [Fact]
        public void Submitting_approvals_sends_the_procedures_notification_and_the_stored_next_approver_emails()
        {
            _world.User("A1ME", "ame@example.test");
            _world.User("A1NEXT", "anext@example.test");
            _world.Requisition("REQ002", "A1ME");
            // A stored next-approver row for REQ002 naming A1NEXT, which sendEmailsNextApprovers
            // is expected to mail. Its eDM_Email_Type '4' goes with the Subject4 checked below.
            _world.Server.Execute("INSERT INTO [dbo].[eDM00042] ([eDM_User_ID], [ITEMNMBR], [VENDORID], [eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [USERID], " +
                                  "[eDM_List_ID], [eDM_List_Order], [INTERID], [eDM_Email_Type]) VALUES ('A1ME', 'ITEM', 'V1', 'REQ002', 1, '2024-03-01', 'A1NEXT', '', 1, 'TWO', '4')");
            var handler = _world.Handler("A1ME");

            string errors = string.Empty;
            // A row shaped like a result of the submit-approvals procedure. The message is
            // expected to go to eMailTo and carry MessageText.
            var notification = new eDM_sp_SubmitApprovalsSelectionResult
            {
                RequisitionID = "REQ002", MessageType = 1, eMailTo = "requester@example.test", NotificationTo = "A1NEXT",
                NotificationFrom = "A1ME", MessageText = "Requisition REQ002 was approved"
            };
            // Order matters for the indexed checks below: the procedure's message is sent first
            // and the stored next-approver mail second.
            Assert.True(handler.SendMessage(notification, ref errors), errors);
            Assert.True(handler.sendEmailsNextApprovers(ref errors), errors);

            var messages = _world.TakeMessages();
            Assert.Equal(2, messages.Length);
            Assert.Contains("To: requester@example.test", messages[0]);
            Assert.Contains("Requisition REQ002 was approved", messages[0]);
            Assert.Contains("To: anext@example.test", messages[1]);
            Assert.Contains("Subject: Subject4 Requisition REQ002", messages[1]);
        }

        [Fact]
        public void Processing_a_requisition_tells_the_creator_its_orders_and_sends_each_vendor_with_an_address_its_order()
        {
            _world.User("P1APPR", "pappr@example.test");
            _world.User("P1OWNER", "powner@example.test");
            _world.Requisition("REQ003", "P1OWNER");
            // Two requisition lines with different vendors. Only VENMAIL is given an address
            // below.
            _world.Server.Execute("INSERT INTO [dbo].[eDM10401] ([eDM_Requisition_ID], [ORD], [VENDORID], [QUANTITY], [EXTDCOST], [OREXTCST], [UNITCOST]) " +
                                  "VALUES ('REQ003', 1, 'VENMAIL', 1, 10, 10, 10), ('REQ003', 2, 'VENNONE', 1, 5, 5, 5)");
            // Each line is linked to its own purchase order number, and the creator's mail lists
            // both.
            _world.Server.Execute("INSERT INTO [dbo].[eDM_RequisitionsPOPLink] ([eDM_Requisition_ID], [Requisition_ORD], [PONUMBER], [IntegrationTimestamp]) " +
                                  "VALUES ('REQ003', 1, 'PO0031', GETDATE()), ('REQ003', 2, 'PO0032', GETDATE())");
            // Only VENMAIL has a VEN address, so VENNONE's order is expected to be skipped without
            // making the call fail.
            _world.PartnerAddress("VEN", "VENMAIL", "orders@vendor.test");

            string errors = string.Empty;
            var handler = _world.Handler("P1APPR");
            // The company-detail unit is resolved from DependancyContainer and passed in by the
            // caller.
            Assert.True(handler.OnProcessRequisition("REQ003", RequisitionsManagement.DependancyContainer.Resolve<RequisitionsManagement.Models.Interfaces.UnitOfWork.ICompanyDetailUnitOfWork>(), ref errors), errors);

            var messages = _world.TakeMessages();
            Assert.Equal(2, messages.Length);
            Assert.Contains("To: powner@example.test", messages[0]);
            Assert.Contains("Subject: Subject1 Requisition REQ003", messages[0]);
            // Both PO numbers are joined by comma and space, in line order.
            Assert.Contains("PO0031, PO0032", messages[0]);
            // The expected text uses the current culture's short date, so the test and the handler
            // must agree on both format and day.
            Assert.Contains("Please see:<br>P1APPR on " + DateTime.Now.ToString("d") + ".", messages[0]);
            Assert.Contains("To: orders@vendor.test", messages[1]);
            // Only one vendor mail: its subject carries the PO number, not the requisition ID.
            Assert.Contains("Subject: Subject3 Purchase order PO0031", messages[1]);
        }

        [Fact]
        public void Processing_an_expense_or_a_sale_tells_its_creator()
        {
            _world.User("X1APPR", "xappr@example.test");
            _world.User("X1OWNER", "xowner@example.test");
            _world.Expense("EXP004", "X1OWNER");
            _world.Sale("SAL004", "X1OWNER");
            var handler = _world.Handler("X1APPR");

            string errors = string.Empty;
            // One handler and one errors string serve both calls. Each call must succeed for the
            // next check to mean anything.
            Assert.True(handler.OnProcessExpense("EXP004", ref errors), errors);
            Assert.True(handler.OnProcessSale("SAL004", ref errors), errors);

            var messages = _world.TakeMessages();
            Assert.Equal(2, messages.Length);
            // Like the processed requisition, both use Subject1, followed by the document kind and
            // ID.
            Assert.Contains("Subject: Subject1 Expense EXP004", messages[0]);
            Assert.Contains("Subject: Subject1 Sale SAL004", messages[1]);
            Assert.All(messages, m => Assert.Contains("To: xowner@example.test", m));
        }

        [Fact]
        public void A_processing_error_goes_to_the_creator_of_the_document()
        {
            _world.User("N1APPR", "nappr@example.test");
            _world.User("N1OWNER", "nowner@example.test");
            _world.Requisition("REQ005", "N1OWNER");

            // OnNotifyError takes no errors argument. EmailSetupType.Requisition tells it what
            // kind of document REQ005 is.
            Assert.True(_world.Handler("N1APPR").OnNotifyError("REQ005", "Invalid tax schedule ID", EmailSetupType.Requisition));

            string message = Assert.Single(_world.TakeMessages());
            Assert.Contains("To: nowner@example.test", message);
            Assert.Contains("Invalid tax schedule ID", message);
        }

        [Fact]
        public void A_prepared_invoice_email_is_sent_through_its_set_up_and_a_failed_one_gives_its_error()
        {
            // The view model carries its own EmailSetup with only the mail server set, and no
            // stored set-up row is named.
            var email = new EmailViewModel
            {
                _type = 1, _fromMail = "approver@example.test", _toMail = "creditors@example.test", _subject = "Invoices rejected",
                _body = "Rejected: see http://127.0.0.1:8080/PurchMgt/?Link=Payables", _attachment = string.Empty,
                EmailSetup = new EmailSetup { eDM_Mail_Server = "127.0.0.1" }
            };
            var handler = _world.Handler("ANY");

            // An empty string means the mail was sent. A failed send returns text starting with
            // "Email Message: ".
            Assert.Equal(string.Empty, handler.eMailMsg(email));
            string message = Assert.Single(_world.TakeMessages());
            Assert.Contains("To: creditors@example.test", message);
            // The body gets "Link to Admin" text that _body itself lacks, so eMailMsg adds it
            // around the link.
            Assert.Contains("Link to Admin", message);

            // nothing listens on 127.0.0.2: the SMTP stand-in is bound to 127.0.0.1 only
            email.EmailSetup = new EmailSetup { eDM_Mail_Server = "127.0.0.2" };
            Assert.StartsWith("Email Message: ", handler.eMailMsg(email));
            Assert.Empty(_world.TakeMessages());
        }

        [Fact]
        public void The_test_email_of_the_mail_administration_uses_the_pages_settings()
        {
            // Port 2527 is the same port the EmailSetup rows use for the mail server.
            var model = new EmailAdminViewModel
            {
                MailServerName = "127.0.0.1", MailPort = 2527, UseDefaultCredentials = false, User = string.Empty, Password = string.Empty,
                Domain = string.Empty, From = "mailadmin@example.test",
                Subject = "Test", Body = "Mail works"
            };

            // The model goes by ref, and a failure is reported in its ErrorMessageDetails.
            Assert.True(_world.Handler("ADMIN").SendMessage(ref model), model.ErrorMessageDetails);

            string message = Assert.Single(_world.TakeMessages());
            // The mail is addressed to From, the only address set on the model.
            Assert.Contains("To: mailadmin@example.test", message);
            Assert.Contains("Mail works", message);
        }

        /// <summary>
        /// The purchase order's caller gives the printout's file; the sale's (ApprovedSales) gives
        /// SOPReportCall.PrintReportLogic's text: the file, its address and the render warning.
        /// </summary>
        [Fact]
        public void Emailing_an_order_sends_the_printout_to_the_vendor_or_else_to_the_customer()
        {
            _world.User("O1USER", "ouser@example.test");
            _world.PartnerAddress("VEN", "VENPO", "vendor@po.test");
            _world.PartnerAddress("CUS", "CUSPO", "customer@po.test");
            // A temporary file with known text serves as the printout and is deleted in finally,
            // whatever the outcome.
            string printout = Path.GetTempFileName();
            File.WriteAllText(printout, "the printed order");
            var handler = _world.Handler("O1USER");
            try
            {
                string error = string.Empty;
                // VENPO has only a VEN address and CUSPO only a CUS one, so each recipient shows
                // which partner type was found. The vendor call passes the bare file path.
                Assert.True(handler.emailPO("VENPO", printout, "TWO", ref error), error);
                // The customer call passes the file path followed by the destination and warning
                // text. The attachment must still be that file's contents.
                Assert.True(handler.emailPO("CUSPO", printout + " Destination Path: http://127.0.0.1/Docs/O1USERSOP1.pdf Warning: no layout", "TWO", ref error), error);
            }
            finally
            {
                File.Delete(printout);
            }

            var messages = _world.TakeMessages();
            Assert.Equal(2, messages.Length);
            Assert.Contains("To: vendor@po.test", messages[0]);
            // Attachments are base64 in the raw message, so the file's ASCII text is compared in
            // that form.
            string attached = System.Convert.ToBase64String(System.Text.Encoding.ASCII.GetBytes("the printed order"));
            Assert.Contains(attached, messages[0]);
            Assert.Contains("To: customer@po.test", messages[1]);
            Assert.Contains(attached, messages[1]);
        }

        [Fact]
        public void Without_a_mail_set_up_row_or_an_approver_address_nothing_is_sent_and_the_reason_is_given()
        {
            _world.User("W1OWNER", "wowner@example.test");
            // An empty address makes the first submit fail, with the approver named in errors.
            _world.User("W1NOADDR", "");
            _world.Requisition("REQ006", "W1OWNER");
            _world.Approval("eDM10402", "eDM_Requisition_ID", "REQ006", 1, "W1NOADDR", 0);
            var handler = _world.Handler("W1OWNER");

            string errors = string.Empty;
            Assert.False(handler.OnSubmitRequisition("REQ006", ref errors));
            Assert.Contains("W1NOADDR has no e-mail address", errors);

            // Gives the approver an address, so the second attempt gets past that check and
            // reaches the missing set-up row.
            _world.Server.Execute("UPDATE [dbo].[eDM0001] SET [EMail] = 'w1@example.test' WHERE [USERID] = 'W1NOADDR'");
            // Removes the requisition set-up row. The finally block inserts the same values again
            // so later tests in the collection can still send requisition mail.
            _world.Server.Execute("DELETE FROM [dbo].[EmailSetup] WHERE [DOCTYPE] = 4");
            try
            {
                errors = string.Empty;
                Assert.False(_world.Handler("W1OWNER").OnSubmitRequisition("REQ006", ref errors));
                Assert.Contains("No mail set-up for Requisition e-mails", errors);
            }
            finally
            {
                _world.Server.Execute("INSERT INTO [dbo].[EmailSetup] ([DOCTYPE], [EmailSubject], [EmailBody], [eDM_Email_Type], [eDM_Email_Prefix], [eDM_Mail_Server], " +
                                      "[eDM_Mail_Port], [eDM_Mail_Domain], [eDM_Mail_Footer], [eDM_USERNAME], [PASSWORD], [eDM_Use_Def_Cred]) " +
                                      "VALUES (4, 'Subject4', 'Please see:\\n\\r', 'Direct', 'http://', '127.0.0.1', 2527, '', 'mail@example.test', '', '', 1)");
            }
            // Neither refused attempt produced any mail.
            Assert.Empty(_world.TakeMessages());
        }

        [Fact]
        public void A_requisition_whose_steps_are_all_approved_has_no_one_to_notify()
        {
            _world.User("D1OWNER", "downer@example.test");
            _world.Requisition("REQ007", "D1OWNER");
            // The only step is marked approved (status 2), which leaves no one to notify.
            _world.Approval("eDM10402", "eDM_Requisition_ID", "REQ007", 1, "D1OWNER", 2);

            string errors = string.Empty;
            Assert.False(_world.Handler("D1OWNER").OnSubmitRequisition("REQ007", ref errors));
            Assert.Contains("No approver to notify for requisition REQ007", errors);
            Assert.Empty(_world.TakeMessages());
        }

        [Fact]
        public void A_send_the_mail_server_refuses_returns_false_with_the_error()
        {
            _world.User("F1OWNER", "fowner@example.test");
            _world.User("F1NEXT", "fnext@example.test");
            _world.Expense("EXP008", "F1OWNER");
            _world.Approval("eDM10602", "eDM_Expense_ID", "EXP008", 1, "F1NEXT", 0);
            // Points the expense set-up at an address nothing listens on, so the send fails when
            // it tries to connect.
            _world.Server.Execute("UPDATE [dbo].[EmailSetup] SET [eDM_Mail_Server] = '127.0.0.2' WHERE [DOCTYPE] = 5");
            try
            {
                string errors = string.Empty;
                // The failed send comes back as false, with the "Email Message: " text in errors.
                Assert.False(_world.Handler("F1OWNER").OnSubmitExpense("EXP008", ref errors));
                Assert.Contains("Email Message: ", errors);
            }
            finally
            {
                // Restores the server so later tests in the collection reach the SMTP server
                // again.
                _world.Server.Execute("UPDATE [dbo].[EmailSetup] SET [eDM_Mail_Server] = '127.0.0.1' WHERE [DOCTYPE] = 5");
            }
            // The refused send left nothing at the server.
            Assert.Empty(_world.TakeMessages());
        }
    }
}
