/*
 * Drives GetImage against tables created or filled on the shared SqlServerStandIn, with one test
 * for each way of locating a document: a stored path, a viewer address built from the company
 * number, and attachments kept as binary in the database. The constructor overload and its numeric
 * second argument choose the back end (1, 5 and 9 here). Each test checks the returned URL and the
 * Errors text left on the instance. The server is a class fixture shared by these tests, while
 * each test gets its own TestSite, disposed afterwards.
 */
using System;
using System.IO;
using TestSupport;
using VelriLor.WebViewerClasses;
using Xunit;

namespace ImageViewing.Tests
{
    /// <summary>
    /// The back ends that read the ERP's databases (the SQL Server stand-in): standard viewing (the
    /// document path kept with the voucher), Tablature (the viewer's address for the company) and
    /// the ERP's own document attachments.
    /// </summary>
    public class DatabaseBackEndTests : IClassFixture<SqlServerStandIn>, IDisposable
    {
        /// <summary>
        /// Shared by every test in the class, so tables that one test drops, creates or fills
        /// remain for the tests after it.
        /// </summary>
        private readonly SqlServerStandIn server;
        /// <summary>
        /// A field initialiser, so the new instance xUnit makes for each test gives that test a
        /// fresh site.
        /// </summary>
        private readonly TestSite site = new TestSite();

        public DatabaseBackEndTests(SqlServerStandIn server)
        {
            this.server = server;
        }

        public void Dispose()
        {
            site.Dispose();
        }

        [Fact]
        public void Standard_viewing_gives_the_path_of_a_current_or_historic_voucher_and_an_error_for_a_missing_one()
        {
            // only the two columns that standard viewing reads
            server.Execute("DROP TABLE eDM_Combined_Approvals; CREATE TABLE eDM_Combined_Approvals (VCHRNMBR char(21) NOT NULL, eDM_Document_Path char(255) NOT NULL);"
                + "DROP TABLE eDM30004; CREATE TABLE eDM30004 (VCHRNMBR char(21) NOT NULL, eDM_Document_Path char(255) NOT NULL);"
                + "INSERT INTO eDM_Combined_Approvals VALUES ('V700', 'http://127.0.0.1/docs/V700.pdf');"
                + "INSERT INTO eDM30004 VALUES ('V701', 'http://127.0.0.1/docs/V701.pdf')");

            // With the third argument false, the lookup reads eDM_Combined_Approvals. With it
            // true, it reads eDM30004, so V701 is found only by the second call.
            Assert.Equal("http://127.0.0.1/docs/V700.pdf", new GetImage(server.ConnectionString, 1, false, "ACME", false, site, site, site.Logger).GetUrl("V700", "anna", site));
            Assert.Equal("http://127.0.0.1/docs/V701.pdf", new GetImage(server.ConnectionString, 1, true, "ACME", false, site, site, site.Logger).GetUrl("V701", "anna", site));

            // A lookup in the current table for V701, which exists only in eDM30004, returns an
            // empty URL and puts the reason in Errors.
            GetImage missing = new GetImage(server.ConnectionString, 1, false, "ACME", false, site, site, site.Logger);
            Assert.Equal("", missing.GetUrl("V701", "anna", site));
            Assert.Equal("No document path for voucher V701", missing.Errors);
        }

        [Fact]
        public void Tablature_gives_the_viewers_address_with_the_companys_number_and_an_error_for_an_unknown_company()
        {
            // Company 7 is registered under INTERID ACME, the company name passed to GetImage
            // below.
            server.Execute("INSERT INTO eDMCompanies (CMPANYID, CMPNYNAM, INTERID) VALUES (7, 'Acme Ltd', 'ACME')");

            // Builds the expected parameter with TablatureURLEncoder, so the check is on the
            // separated content: 7 comes from the row above and V800 is the voucher.
            Assert.Equal("http://127.0.0.1/tablature/?p=" + TablatureURLEncoder.EncodeTablatureURLParam("TABCONN|7|Payables|V800~~tabuser|tabpw"),
                new GetImage(server.ConnectionString, 5, "", "4", "ACME", false, site, site, site.Logger).GetUrl("V800", "anna", site));

            // NONE has no eDMCompanies row. Only Errors is checked, not the returned URL.
            GetImage unknown = new GetImage(server.ConnectionString, 5, "", "4", "NONE", false, site, site, site.Logger);
            unknown.GetUrl("V800", "anna", site);
            Assert.Equal("Company not found: NONE", unknown.Errors);
        }

        [Fact]
        public void Document_attachments_are_copied_into_the_site_and_given_by_address_and_none_for_a_document_without()
        {
            // The attachment tables are created with just the columns that are read. CO00105 links
            // document SO900 to attachment A1.
            server.Execute("CREATE TABLE coAttachmentItems (Attachment_ID char(37) NOT NULL, fileName varchar(255) NOT NULL, FileType varchar(10) NOT NULL, BinaryBlob varbinary(max) NOT NULL);"
                + "CREATE TABLE CO00105 (DOCNUMBR char(21) NOT NULL, Attachment_ID char(37) NOT NULL);"
                + "INSERT INTO CO00105 VALUES ('SO900', 'A1')");
            // A fixed seed gives 250 repeatable random bytes, so a byte-for-byte comparison shows
            // the blob was written out unchanged.
            byte[] scan = new byte[250];
            new Random(9).NextBytes(scan);
            server.Execute("INSERT INTO coAttachmentItems VALUES ('A1', 'C:\\Scans\\order.pdf', 'pdf', @p0)", scan);

            string url = new GetImage(server.ConnectionString, 9, false, "ACME", false, site, site, site.Logger).GetUrl("SO900", "anna", site);

            // the request is at http://127.0.0.1/site/ImageViewer/GetURL; FSDocPath is Docs/
            Assert.StartsWith("http://127.0.0.1/site/Docs/anna", url);
            // The address ends with the stored file's name, order.pdf, after a part that begins
            // with the user's name.
            Assert.EndsWith("order.pdf", url);
            // Maps the rest of the URL back into the site's Docs folder to read the written file.
            Assert.Equal(scan, File.ReadAllBytes(Path.Combine(site.Root, "Docs", url.Substring("http://127.0.0.1/site/Docs/".Length))));
            // SO901 has no CO00105 row, so the result is an empty URL.
            Assert.Equal("", new GetImage(server.ConnectionString, 9, false, "ACME", false, site, site, site.Logger).GetUrl("SO901", "anna", site));
        }
    }
}
