using System;
using System.IO;
using ImageViewing.Events;
using Xunit;

namespace ImageViewing.Tests
{
    /// <summary>
    /// The back ends that need no server here: the EASY viewer's address, the EventMan host's
    /// stand-in (in the test process, over a folder), and the clearing of a user's image files.
    /// </summary>
    public class LocalBackEndTests : IDisposable
    {
        private readonly TestSite site = new TestSite();

        public void Dispose()
        {
            site.Dispose();
        }

        // A new voucher number each time: the EventMan stand-in keeps its documents under the
        // test's folder (App_Data/EventMan).
        private readonly string voucher = "V" + Guid.NewGuid().ToString("N").Substring(0, 8);

        // The EventMan back end (type 8) with a scan of the voucher imported.
        private GetImage EventManWithTheVoucher()
        {
            string scan = Path.Combine(site.Root, "scan.pdf");
            File.WriteAllText(scan, "%PDF-1.4 voucher " + voucher);
            GetImage image = new GetImage(8, "anna", "secret", "CHANNEL", "ACME", false, site, site, site.Logger);
            image.ImportImage(scan, voucher);
            return image;
        }

        [Fact]
        public void EASY_gives_the_viewers_address_of_a_voucher_and_an_error_without_one()
        {
            GetImage image = new GetImage(null, 7, "", "4", "ACME", false, site, site, site.Logger);

            Assert.EndsWith("vw=GP_ACME_PLEDGER&q_VoucherNo=V400", image.GetUrl("V400", "anna", site));
            Assert.Equal("", image.Errors);

            Assert.Equal("", image.GetUrl(" ", "anna", site));
            Assert.Equal("You cannot view an image for a document without a Voucher Number", image.Errors);

            Assert.EndsWith("vw=GP_ACME_PLEDGER&q_VoucherNo=V%20401", image.GetUrl("V 401", "anna", site));
        }

        [Fact]
        public void EventMan_finds_an_imported_document_by_its_voucher_and_reports_a_missing_one()
        {
            GetImage image = EventManWithTheVoucher();
            string url = image.GetUrl(voucher, "anna", site);

            Assert.Equal("%PDF-1.4 voucher " + voucher, File.ReadAllText(new Uri(url).LocalPath));
            Assert.Equal("No documents found.", image.GetUrl(voucher + "X", "anna", site));
        }

        [Fact]
        public void deleteFiles_removes_only_the_users_files_and_reports_a_missing_folder()
        {
            File.WriteAllText(Path.Combine(site.Root, "Docs", "anna_1.pdf"), "");
            File.WriteAllText(Path.Combine(site.Root, "Docs", "bob1.pdf"), "");
            string error = "";

            Assert.True(new deleteUserFiles(" anna ").deleteFiles(Path.Combine(site.Root, "Docs"), ref error));
            Assert.Equal(new[] { "bob1.pdf" }, Array.ConvertAll(Directory.GetFiles(Path.Combine(site.Root, "Docs")), Path.GetFileName));

            Assert.False(new deleteUserFiles("anna").deleteFiles(Path.Combine(site.Root, "NoSuchFolder"), ref error));
            Assert.NotEqual("", error);
        }

        [Fact]
        public void A_users_clearing_of_his_old_image_files_keeps_those_of_a_user_whose_name_begins_with_his()
        {
            GetImage image = EventManWithTheVoucher();
            string docs = Path.Combine(site.Root, "Docs");

            // annabel's view of the voucher, then two of anna's: the second clears the first's files
            image.GetUrl(voucher, "annabel", site);
            string[] annabels = Directory.GetFiles(docs);
            image.GetUrl(voucher, "anna", site);
            string[] annas = Array.FindAll(Directory.GetFiles(docs), f => Array.IndexOf(annabels, f) < 0);
            image.GetUrl(voucher, "anna", site);

            Assert.NotEmpty(annabels);
            Assert.NotEmpty(annas);
            Assert.All(annabels, f => Assert.True(File.Exists(f), f));
            Assert.All(annas, f => Assert.False(File.Exists(f), f));
        }
    }
}
