/*
 * Runs the generated Service1 client against the service hosted by DocumentStoreHost, whose Url is
 * set on the client in each test. One test uses the synchronous calls to log in, import a file
 * with an XML index, find it by an index field and log out. The other test drives LoginAsync and
 * SearchSingleDocumentAsync and waits on events that the completion handlers set.
 */
using System;
using System.IO;
using System.Threading;
using CyvaVik.TorteZo;
using Xunit;

namespace CyvaVik.Tests
{
    /// <summary>
    /// The document store client against the stand-in of the store, served on 127.0.0.1 (its
    /// Web.config: database FS4, login imaging/imaging).
    /// </summary>
    public class Service1Tests : IClassFixture<DocumentStoreHost>
    {
        /// <summary>
        /// Shared by both tests through the class fixture, so they use one hosted service and one
        /// folder.
        /// </summary>
        private readonly DocumentStoreHost store;

        public Service1Tests(DocumentStoreHost store)
        {
            this.store = store;
        }

        [Fact]
        public void A_document_imported_with_its_index_is_found_by_an_index_field()
        {
            // Written into the served folder under a unique name, so repeated runs do not collide.
            string file = Path.Combine(store.Folder, "voucher-" + Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(file, "%PDF-1.4 voucher V100");
            string reason = "", serverError = "";
            using (Service1 client = new Service1())
            {
                client.Url = store.Url;
                Guid session = client.Login("FS4", "imaging", "imaging", ref reason, ref serverError);
                Assert.NotEqual(Guid.Empty, session);

                client.ImportAndIndexEx("FS4", "imaging", "imaging", file,
                    "<?xml version='1.0' encoding='utf-8' standalone='yes' ?><cabinet name='ACME_IA'>"
                    + "<field name='Voucher Number' value='V100' /><field name='Series' value='4' /></cabinet>",
                    ref reason, ref serverError);
                // Concatenating the two ref strings checks that both are empty in a single
                // assertion.
                Assert.Equal("", reason + serverError);

                string found = client.SearchSingleDocument(session, "ACME_IA", "Voucher Number .EQ. V100", ref reason, ref serverError);
                Assert.Equal("", reason + serverError);
                // The search result is a file name relative to the store folder; reading that file
                // back proves the stored document is the one that was imported.
                Assert.Equal("%PDF-1.4 voucher V100", File.ReadAllText(Path.Combine(store.Folder, found)));

                // Searching for a value that no document carries is expected to return an empty
                // string rather than an error.
                Assert.Equal("", client.SearchSingleDocument(session, "ACME_IA", "Voucher Number .EQ. V999", ref reason, ref serverError));
                client.Logout(session, ref serverError);
                Assert.Equal("", serverError);
            }
        }

        [Fact]
        public void Completion_events_reach_the_handlers_added_to_them()
        {
            using (Service1 client = new Service1())
            using (ManualResetEvent loggedIn = new ManualResetEvent(false))
            using (ManualResetEvent searched = new ManualResetEvent(false))
            {
                client.Url = store.Url;
                Guid session = Guid.Empty;
                string reason = null;
                client.LoginCompleted += (sender, e) => { session = e.Result; loggedIn.Set(); };
                client.SearchSingleDocumentCompleted += (sender, e) => { reason = e.Reason; searched.Set(); };

                client.LoginAsync("FS4", "imaging", "imaging", "", "");
                // The handlers run on another thread; the 30-second wait makes the test fail
                // instead of hang if the event never fires.
                Assert.True(loggedIn.WaitOne(30000));
                Assert.NotEqual(Guid.Empty, session);

                // Searching with Guid.Empty instead of the session from the login is expected to
                // come back with the reason "Not logged in.".
                client.SearchSingleDocumentAsync(Guid.Empty, "ACME_IA", "Voucher Number .EQ. V100", "", "");
                Assert.True(searched.WaitOne(30000));
                Assert.Equal("Not logged in.", reason);
            }
        }
    }
}
