using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Configuration;
using RequisitionsManagement;
using RequisitionsManagement.Utils;
using SmtpStandIn;
using TestSupport;
using Xunit;

namespace Mail.Tests
{
    /// <summary>
    /// The program as Application_Start joins it (DependancyContainer.Initialise()), with the SQL
    /// Server stand-in and the SMTP stand-in on the ports App.config names, and the mail set-up rows
    /// of every kind of e-mail pointing at the SMTP stand-in. Each test makes its own documents and
    /// users.
    /// </summary>
    public class MailWorld : IDisposable
    {
        public const int Port = 14341;

        private readonly string _folder = Path.Combine(Path.GetTempPath(), "mailtests-" + Guid.NewGuid().ToString("N"));
        private readonly SmtpServer _smtp;

        public MailWorld()
        {
            Server = SqlServerStandIn.OnPort(Port);
            var smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            _smtp = new SmtpServer(smtp.Network.Port, _folder);
            _smtp.Start();
            foreach (int type in new[] { 1, 3, 4, 5, 6 })
                Server.Execute("INSERT INTO [dbo].[EmailSetup] ([DOCTYPE], [EmailSubject], [EmailBody], [eDM_Email_Type], [eDM_Email_Prefix], [eDM_Mail_Server], " +
                               "[eDM_Mail_Port], [eDM_Mail_Domain], [eDM_Mail_Footer], [eDM_USERNAME], [PASSWORD], [eDM_Use_Def_Cred]) " +
                               "VALUES (@p0, @p1, 'Please see:\\n\\r', 'Direct', 'http://', '127.0.0.1', 2527, '', 'mail@example.test', '', '', 1)",
                               type, "Subject" + type);
            Server.Execute("INSERT INTO [dbo].[eDM0005] ([UNIQKEY], [eDM_Server_Location], [USERID], [eDM_Web_Site_Location], [eDM_Default_User], " +
                           "[eDM_Main_Web_Location], [IRDOCStructure], [eDM_Force_Approval_RG], [eDM_Summarize_Accruals_R], [eDM_Ignore_Scanned_RG], [eDM_Image_Type]) " +
                           "VALUES ('1', '127.0.0.1', 'ADMIN', 'http://127.0.0.1:8080/', 'ADMIN', 'http://127.0.0.1:8080/', 0, 0, 0, 0, 0)");
            DependancyContainer.Initialise();
        }

        public SqlServerStandIn Server { get; private set; }

        /// <summary>
        /// A handler as the container gives it to the controllers, acting for the user.
        /// </summary>
        public IEMailsHandler Handler(string user)
        {
            var handler = DependancyContainer.Resolve<IEMailsHandler>();
            handler.UserId = user;
            return handler;
        }

        /// <summary>
        /// The messages the SMTP stand-in accepted since the last call.
        /// </summary>
        public string[] TakeMessages()
        {
            var files = Directory.GetFiles(_folder).OrderBy(f => f).ToArray();
            var messages = files.Select(File.ReadAllText).ToArray();
            foreach (var file in files)
                File.Delete(file);
            return messages;
        }

        public void User(string id, string email)
        {
            Server.Execute("INSERT INTO [dbo].[eDM0001] ([USERID], [EMail], [INTERID], [eDM_Password], [eDM_Approver], [eDM_Password_Date], [eDM_Force_Password]) " +
                           "VALUES (@p0, @p1, 'TWO', CONVERT(binary(102), '00'), @p0, GETDATE(), 0)", id, email);
        }

        /// <summary>
        /// A requisition, expense (eDM10600) or sale (eDM10300) header of the creator.
        /// </summary>
        public void Requisition(string id, string creator)
        {
            Server.Execute("INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) " +
                           "VALUES (@p0, 1, '2024-03-01', 125.5, 125.5, 1, 'TWO', @p1)", id, creator);
        }

        public void Expense(string id, string creator)
        {
            Server.Execute("INSERT INTO [dbo].[eDM10600] ([eDM_Expense_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) " +
                           "VALUES (@p0, 1, '2024-03-01', 40, 40, 1, 'TWO', @p1)", id, creator);
        }

        public void Sale(string id, string creator)
        {
            Server.Execute("INSERT INTO [dbo].[eDM10300] ([eDM_Sales_ID], [DOCTYPE], [CUSTNMBR], [CSTPONBR], [DOCDATE], [DUEDATE], [GLPOSTDT], [SUBTOTAL], [ORSUBTOT], [Status], [INTERID], [USERID]) " +
                           "VALUES (@p0, 2, 'CUST1', 'PO1', '2024-03-01', '2024-03-31', '2024-03-01', 80, 80, 1, 'TWO', @p1)", id, creator);
        }

        /// <summary>
        /// An approval step of a document: table eDM10402 (requisitions), eDM10602 (expenses) or
        /// eDM10302 (sales), key column, the step's order and its status (2 approved).
        /// </summary>
        public void Approval(string table, string idColumn, string id, int order, string user, int status)
        {
            Server.Execute("INSERT INTO [dbo].[" + table + "] ([" + idColumn + "], [ORD], [eDM_List_Order], [USERID], [eDM_List_ID], [eDM_Approval_Hold], [Status], " +
                           "[eDM_Received_Date], [eDM_Approval_Date], [ApprovalsOrder], [Requestor], [TotalPrice], [INTERID], [Approved], [Rejected], [Processed], [Visible]) " +
                           "VALUES (@p0, 1, @p1, @p2, '', 0, @p3, '2024-03-01', '2024-03-01', @p1, 'REQ', 0, 'TWO', 0, 0, 0, 1)",
                           id, order, user, status);
        }

        /// <summary>
        /// An e-mail address of a vendor ("VEN") or customer ("CUS") in the company.
        /// </summary>
        public void PartnerAddress(string masterType, string id, string email)
        {
            Server.Execute("INSERT INTO [dbo].[SY01200] ([Master_Type], [Master_ID], [ADRSCODE], [INET1], [INET2], [INET3], [INET4], [INET5], [INET6], [INET7], [INET8], " +
                           "[Messenger_Address], [DEX_ROW_TS], [INETINFO], [EmailToAddress], [EmailCcAddress], [EmailBccAddress]) " +
                           "VALUES (@p0, @p1, 'MAIN', '', '', '', '', '', '', '', '', '', GETDATE(), '', @p2, '', '')", masterType, id, email);
        }

        public void Dispose()
        {
            _smtp.Stop();
            Server.Dispose();
            Directory.Delete(_folder, true);
        }
    }

    [CollectionDefinition("Mail")]
    public class MailCollection : ICollectionFixture<MailWorld>
    {
    }
}
