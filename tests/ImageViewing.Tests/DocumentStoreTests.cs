/*
 * Tests viewing of image type 3 documents through the document store's web service. Each test runs
 * its body inside a SiteDomain whose settings point ConnectionDetails1.14 and 1.16 at the
 * service's base address and StoreFolder at the store's folder. The helpers write new files into
 * that folder, import them under a voucher number, and read back the file that a returned URL
 * names. They read these settings through ConfigurationManager, which inside Run sees the domain's
 * Web.config.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using System.Web.SessionState;
using CyvaVik.Tests;
using CyvaVik.TorteZo;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models.ViewModels;
using Xunit;

namespace ImageViewing.Tests
{
    /// <summary>
    /// Filestream viewing (image type 3) through the document store's web service: the stand-in of
    /// the store served on 127.0.0.1, its address in the settings of ConnectionDetails group 1.
    /// </summary>
    public class DocumentStoreTests : IClassFixture<DocumentStoreHost>, IDisposable
    {
        private readonly Dictionary<string, string> settings;
        private readonly SiteDomain domain;

        public DocumentStoreTests(DocumentStoreHost store)
        {
            string service = store.Url.Substring(0, store.Url.Length - "Service1.asmx".Length);
            settings = new Dictionary<string, string>
            {
                { "ConnectionDetails1.14", service },
                { "ConnectionDetails1.16", service },
                { "StoreFolder", store.Folder }
            };
            // The domain is built for each test instance and its folder is deleted in Dispose. A
            // test's body must go through domain.Run to see these settings.
            domain = new SiteDomain(settings);
        }

        public void Dispose()
        {
            domain.Dispose();
        }

        private static string Service
        {
            // Inside the domain this is the base address set in the constructor, so appending
            // "Service1.asmx" or "Temp/" gives a full URL.
            get { return ConfigurationManager.AppSettings["ConnectionDetails1.14"]; }
        }

        private static GetImage Voucher(TestSite site, string id)
        {
            // Uses the same series "4" and company "ACME" that Import writes into the cabinet
            // fields.
            return new GetImage(null, 3, id, "4", "ACME", true, site, site, site.Logger);
        }

        private static void Import(string voucher, string file)
        {
            // ImportAndIndexEx reports through these ref strings, but they are not checked. A
            // failed import therefore shows up only as a missing document in the assertions that
            // follow.
            string reason = "", serverError = "";
            using (Service1 client = new Service1())
            {
                client.Url = Service + "Service1.asmx";
                // The index XML puts the voucher number and series into the cabinet's fields. The
                // tests then find the document by that voucher number.
                client.ImportAndIndexEx("FS4", "imaging", "imaging", file,
                    "<?xml version='1.0' encoding='utf-8' standalone='yes' ?><cabinet name='ACME_IA'>"
                    + "<field name='Voucher Number' value='" + voucher + "' /><field name='Series' value='4' /></cabinet>",
                    ref reason, ref serverError);
            }
        }

        private static string NewFile(string text)
        {
            // A GUID name keeps the files of different tests apart in the shared store folder.
            string file = Path.Combine(ConfigurationManager.AppSettings["StoreFolder"], Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(file, text);
            return file;
        }

        private static string Stored(string url)
        {
            // The URL starts with the service address, and the rest is taken as a path under the
            // store folder: Service + "Temp/a.pdf" reads StoreFolder/Temp/a.pdf.
            return File.ReadAllText(Path.Combine(ConfigurationManager.AppSettings["StoreFolder"], url.Substring(Service.Length)));
        }

        [Fact]
        public void GetUrl_gives_the_address_of_a_stored_voucher_and_nothing_for_a_missing_one()
        {
            // The lambda captures nothing, so the voucher and file contents are written as
            // literals.
            domain.Run(() =>
            {
                Import("V200", NewFile("%PDF-1.4 voucher V200"));

                using (TestSite site = new TestSite())
                {
                    GetImage image = Voucher(site, "V200");
                    string url = image.GetUrl("V200", "anna", site);

                    Assert.StartsWith(Service + "Temp/", url);
                    Assert.Equal("%PDF-1.4 voucher V200", Stored(url));
                    // Conversation holds the request line followed by the URL the service
                    // answered.
                    Assert.Equal(new[] { "GetUrl id:V200 user:anna image type:3", url }, image.Conversation);
                    // A voucher that was never imported gives an empty string rather than an
                    // error.
                    Assert.Equal("", Voucher(site, "V201").GetUrl("V201", "anna", site));
                }
            });
        }

        [Fact]
        public void An_expense_attachment_uploaded_then_reindexed_as_an_invoice_is_found_by_its_voucher_until_deleted()
        {
            domain.Run(() =>
            {
                using (TestSite site = new TestSite())
                {
                    string guid = Guid.NewGuid().ToString();
                    GetImage expense = Voucher(site, "EXP300");

                    // An empty answer means the upload succeeded. The attachment is found by its
                    // guid, and V300 has no document yet.
                    Assert.Equal("", expense.uploadImage("VEND1", NewFile("%PDF-1.4 receipt"), 1, guid));
                    Assert.Equal("%PDF-1.4 receipt", Stored(expense.getAtt("anna", guid)));
                    Assert.Equal("", Voucher(site, "V300").GetUrl("V300", "anna", site));

                    // Reindexing files the attachment under voucher V300, after which GetUrl finds
                    // it.
                    expense.reindexImage("VEND1", "V300");
                    Assert.Equal("%PDF-1.4 receipt", Stored(Voucher(site, "V300").GetUrl("V300", "anna", site)));

                    // After deletion, both the guid lookup and the voucher lookup return empty.
                    Assert.Equal("", expense.deleteImage("anna", guid));
                    Assert.Equal("", expense.getAtt("anna", guid));
                    Assert.Equal("", Voucher(site, "V300").GetUrl("V300", "anna", site));
                }
            });
        }

        [Fact]
        public void A_voucher_of_two_documents_is_listed_by_Image_Index_with_both_and_each_opens()
        {
            // ConnectionDetails1.15 yes: the voucher is looked up by the store's UniversalSearch
            using (SiteDomain universal = new SiteDomain(new Dictionary<string, string>(settings) { { "ConnectionDetails1.15", "yes" } }))
            {
                // This test builds its own domain because it needs one more setting. The class's
                // domain is still created and disposed.
                universal.Run(() =>
                {
                    string first = NewFile("%PDF-1.4 page 1 of V500"), second = NewFile("%PDF-1.4 page 2 of V500");
                    Import("V500", first);
                    Import("V500", second);

                    using (TestSite site = new TestSite())
                    {
                        // what ImageViewer/GetURL answers; Invoice/ViewImage leads a "multi" answer to Image/Index
                        string url = Voucher(site, "V500").GetUrl("V500", "anna", site);
                        // A voucher with several documents answers "multi:" and then a list.
                        // Substring(6) drops that six-character prefix and passes the rest as
                        // slctfile.
                        Assert.StartsWith("multi:", url);

                        HttpContext http = new HttpContext(new HttpRequest("", "http://127.0.0.1/site/Image", "slctfile=" + HttpUtility.UrlEncode(url.Substring(6))),
                            new HttpResponse(new StringWriter()));
                        // Index reads the session, so an in-process session container is attached
                        // to the hand-built HttpContext.
                        SessionStateUtility.AddHttpSessionStateToContext(http, new HttpSessionStateContainer("s", new SessionStateItemCollection(),
                            new HttpStaticObjectsCollection(), 20, true, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
                        ImageController image = new ImageController(site, site, site.Logger);
                        image.ControllerContext = new ControllerContext(new HttpContextWrapper(http), new RouteData(), image);
                        ImageModel model = (ImageModel)((ViewResult)image.Index()).Model;

                        // Values are the imported files' names and keys are their URLs. Both sides
                        // are sorted so the comparison ignores order.
                        Assert.Equal(new[] { first, second }.Select(Path.GetFileName).OrderBy(n => n), model.Images.Select(i => i.Value).OrderBy(n => n));
                        // each entry's file is the document its description (the imported file's name) names
                        foreach (KeyValuePair<string, string> document in model.Images)
                        {
                            Assert.StartsWith("%PDF-1.4 page ", Stored(document.Key));
                            // Compares each stored document with the file its value names, so a
                            // mismatched key and value pair fails.
                            Assert.Equal(File.ReadAllText(Path.Combine(ConfigurationManager.AppSettings["StoreFolder"], document.Value)), Stored(document.Key));
                        }
                    }
                });
            }
        }
    }
}
