/*
 * Tests AttachmentsController against the "site" collection's database. AddRequisition seeds a
 * requisition header with no lines, and Upload builds a posted text file the way ASP.NET would
 * pass it. Each test calls AttachFile or AttachInvFile with the requisition, line or invoice ID in
 * the form and reads the JSON answer through SearchSite.Field. The constructor creates the Uploads
 * folder under the test's base directory, where the first test expects the attached file to be
 * written.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using TestSupport;
using Xunit;

namespace Screens.Search.Tests
{
    /// <summary>
    /// A requisition's attachments through AttachmentsController as the container builds it,
    /// against the SQL Server stand-in, with the uploads folder of the test's web root.
    /// </summary>
    [Collection("site")]
    public class AttachmentsControllerTests
    {
        /// <summary>
        /// The database server of the SearchSite fixture, shared by every class in the "site"
        /// collection.
        /// </summary>
        private readonly SqlServerStandIn _db;

        public AttachmentsControllerTests(SearchSite site)
        {
            _db = site.Server;
            // CreateDirectory does nothing when the folder already exists, so running it for each
            // test instance is harmless.
            Directory.CreateDirectory(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Uploads"));
        }

        /// <summary>The file as ASP.NET hands a posted file to the action.</summary>
        private static HttpPostedFileWrapper Upload(string name, string text)
        {
            var bytes = Encoding.ASCII.GetBytes(text);
            // HttpPostedFile has no public constructor, so its non-public one is called by
            // reflection with the name, content type, stream, and the offset 0 and length of the
            // data.
            var file = (HttpPostedFile)Activator.CreateInstance(typeof(HttpPostedFile), BindingFlags.NonPublic | BindingFlags.Instance, null,
                new object[] { name, "text/plain", new MemoryStream(bytes), 0L, (long)bytes.Length }, null);
            return new HttpPostedFileWrapper(file);
        }

        private void AddRequisition(string id)
        {
            // The requisition has a header only, so any line number posted to it refers to a line
            // that does not exist.
            _db.Execute("INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID]) " +
                "VALUES (@p0, 1, '2024-03-01', 0, 0, 'GBP', 0, 'TWO', 'AANN')", id);
        }

        [Fact]
        public void A_file_attached_to_a_requisition_is_kept_in_uploads_and_listed()
        {
            AddRequisition("AREQ-1");

            // An empty lne attaches the file to the requisition itself; the listing is then asked
            // for with lne=0.
            var attach = SearchSite.Controller<AttachmentsController>("AANN", "req=AREQ-1&lne=");
            var attached = attach.AttachFile(Upload("quote.txt", "the quote")).Data;
            var list = SearchSite.Controller<AttachmentsController>("AANN", "req=AREQ-1&lne=0");
            var data = ((JsonResult)list.GetAttachments()).Data;
            Assert.Equal("", SearchSite.Field(attached, "msg"));
            var file = ((IEnumerable)SearchSite.Field(data, "attach")).Cast<object>().Single();
            // The answer's path is checked against the listed path, and its file name part is used
            // to read the saved copy from Uploads and compare the content.
            var path = (string)SearchSite.Field(attached, "path");

            Assert.Equal(true, SearchSite.Field(data, "result"));
            Assert.Equal("quote.txt", SearchSite.Field(file, "fileName"));
            Assert.Equal(path, SearchSite.Field(file, "path"));
            Assert.Equal("the quote", File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Uploads", Path.GetFileName(path))));
        }

        [Fact]
        public void Attaching_to_a_missing_requisition_or_line_or_without_a_file_fails_with_its_reason()
        {
            AddRequisition("AREQ-2");

            var missing = SearchSite.Controller<AttachmentsController>("AANN", "req=AREQ-0&lne=").AttachFile(Upload("a.txt", "x")).Data;
            var line = SearchSite.Controller<AttachmentsController>("AANN", "req=AREQ-2&lne=3").AttachFile(Upload("a.txt", "x")).Data;
            var empty = SearchSite.Controller<AttachmentsController>("AANN", "req=AREQ-2&lne=").AttachFile(null).Data;
            var invoice = SearchSite.Controller<AttachmentsController>("AANN", "inv=AINV-1&lne=").AttachInvFile(null).Data;

            Assert.Equal("Operation failed. Error: Requisition document does not exist. Please insert a line before attaching a document.", SearchSite.Field(missing, "msg"));
            Assert.Equal("Operation failed. Error: Requisition line does not exist.", SearchSite.Field(line, "msg"));
            Assert.Equal("Operation failed. Error: No file was uploaded.", SearchSite.Field(empty, "msg"));
            Assert.Equal(false, SearchSite.Field(empty, "result"));
            // The invoice action's message has no final full stop, unlike the requisition one, so
            // the two asserts differ.
            Assert.Equal("Operation failed. Error: No file was uploaded", SearchSite.Field(invoice, "msg"));
            Assert.Equal(false, SearchSite.Field(invoice, "result"));
        }
    }
}
