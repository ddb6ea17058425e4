using System;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Net.Configuration;
using MailSend;
using SmtpStandIn;
using Xunit;

namespace MailSend.Tests
{
    public class MailGenTests : IDisposable
    {
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "mailtest-" + Guid.NewGuid().ToString("N"));
        private readonly SmtpServer _server;

        // SmtpClient takes its port from system.net/mailSettings (App.config here, Web.config in the
        // program); Mono reads that section once, so the stand-in listens on the port it names.
        public MailGenTests()
        {
            var smtp = (SmtpSection)ConfigurationManager.GetSection("system.net/mailSettings/smtp");
            _server = new SmtpServer(smtp.Network.Port, _folder);
            _server.Start();
        }

        public void Dispose()
        {
            _server.Stop();
            Directory.Delete(_folder, true);
        }

        [Fact]
        public void eMailGen_delivers_with_the_links_of_type_2_rewritten()
        {
            string error = "";
            // The body carries a bare URL ending in ?Link=Payables followed by " now". The
            // expected anchor stops at "Payables", so the rewrite must end the link at the space.
            bool sent = new MailGenNew(2).eMailGen("127.0.0.1", "from@example.test", "to@example.test", "", "", "Approve",
                "See http://server/PurchMgt/?Link=Payables now", null, ref error);

            // The error text is passed as the assertion message so the reason shows up when
            // sending fails.
            Assert.True(sent, error);
            string message = File.ReadAllText(Directory.GetFiles(_folder).Single());
            Assert.Contains("to@example.test", message);
            Assert.Contains("<A HREF=\"http://server/PurchMgt/?Link=Payables\">Log into Invoice Approvals here</A>", message);
        }

        [Fact]
        public void eMailGen_of_type_1_sends_payables_links_to_the_admin_target()
        {
            string error = "";
            // With type 1, the same Payables link is expected to come out pointing at
            // Link=Purchase Order Processing and labelled "Link to Admin".
            Assert.True(new MailGenNew(1).eMailGen("127.0.0.1", "from@example.test", "to@example.test", "", "", "Approve",
                "http://server/x?Link=Payables", null, ref error), error);

            string message = File.ReadAllText(Directory.GetFiles(_folder).Single());
            Assert.Contains("<A HREF=\"http://server/x?Link=Purchase Order Processing\">Link to Admin</A>", message);
        }

        [Fact]
        public void eMailGen_sends_an_attachment_list_that_ends_with_a_semicolon()
        {
            string file = Path.Combine(Directory.CreateDirectory(Path.Combine(_folder, "files")).FullName, "invoice.txt");
            File.WriteAllText(file, "invoice");
            string error = "";
            // The attachment list ends with ';', which leaves an empty last entry. Sending must
            // still succeed, and the file name must show up in the message.
            Assert.True(new MailGenNew(2).eMailGen("127.0.0.1", "from@example.test", "to@example.test", "", "", "s", "b", file + ";", ref error), error);

            string message = File.ReadAllText(Directory.GetFiles(_folder).Single());
            Assert.Contains("invoice.txt", message);
        }

        [Fact]
        public void eMailGen_to_an_unreachable_server_returns_false_with_a_message()
        {
            // nothing listens on 127.0.0.2: the stand-in is bound to 127.0.0.1 only
            string error = "";
            bool sent = new MailGenNew(2).eMailGen("127.0.0.2", "from@example.test", "to@example.test", "", "", "s", "b", null, ref error);

            Assert.False(sent);
            // On failure eMailGen returns false and puts text starting with "Email Message: " into
            // error.
            Assert.StartsWith("Email Message: ", error);
            Assert.Empty(Directory.GetFiles(_folder));
        }

        [Fact]
        public void eMailGenntelAcct_gives_the_link_code_of_a_known_company_and_none_for_another()
        {
            var gen = new MailGenJalvaTo();
            // The text after "For company :" yields the code HIGHB. Text without that marker
            // yields an empty code before the same tail, including its two trailing spaces.
            Assert.Equal("?Link=HIGHB,200,400,200,400,4  ", gen.eMailGenntelAcct("For company : Highland Bank.                  Vendor ID 1"));
            Assert.Equal("?Link=,200,400,200,400,4  ", gen.eMailGenntelAcct("no markers here"));
        }

        [Fact]
        public void GenerateMailBody_applies_the_stylesheet()
        {
            string xsl = Path.Combine(_folder, "body.xsl");
            // This is a minimal XSLT 1.0 stylesheet with html output that writes the name element
            // of /mail into a paragraph.
            File.WriteAllText(xsl, "<xsl:stylesheet version=\"1.0\" xmlns:xsl=\"http://www.w3.org/1999/XSL/Transform\">" +
                "<xsl:output method=\"html\"/><xsl:template match=\"/mail\"><p>Dear <xsl:value-of select=\"name\"/></p></xsl:template></xsl:stylesheet>");

            string body = new MailBodyHelper().GenerateMailBody("<mail><name>Ann</name></mail>", xsl);

            // Trim allows for whitespace that the html output method may add around the result.
            Assert.Equal("<p>Dear Ann</p>", body.Trim());
        }

        [Fact]
        public void MailGen_returns_true_for_a_delivered_message_and_false_when_the_server_is_unreachable()
        {
            Assert.True(new MailGen().Main("127.0.0.1", "from@example.test", "to@example.test", "", "", "s", "b", null));
            Assert.Single(Directory.GetFiles(_folder));

            // nothing listens on 127.0.0.2: the stand-in is bound to 127.0.0.1 only
            Assert.False(new MailGen().Main("127.0.0.2", "from@example.test", "to@example.test", "", "", "s", "b", null));
            // The count is still one after the unreachable call, which shows that the second Main
            // returned false without delivering anything.
            Assert.Single(Directory.GetFiles(_folder));
        }
    }
}
