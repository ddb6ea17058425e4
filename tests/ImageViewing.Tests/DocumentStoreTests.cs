using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using CyvaVik.Tests;
using CyvaVik.TorteZo;
using Xunit;

namespace ImageViewing.Tests
{
    /// <summary>
    /// Filestream viewing (image type 3) through the document store's web service: the stand-in of
    /// the store served on 127.0.0.1, its address in the settings of ConnectionDetails group 1.
    /// </summary>
    public class DocumentStoreTests : IClassFixture<DocumentStoreHost>, IDisposable
    {
        private readonly SiteDomain domain;

        public DocumentStoreTests(DocumentStoreHost store)
        {
            string service = store.Url.Substring(0, store.Url.Length - "Service1.asmx".Length);
            domain = new SiteDomain(new Dictionary<string, string>
            {
                { "ConnectionDetails1.14", service },
                { "ConnectionDetails1.16", service },
                { "StoreFolder", store.Folder }
            });
        }

        public void Dispose()
        {
            domain.Dispose();
        }

        private static string Service
        {
            get { return ConfigurationManager.AppSettings["ConnectionDetails1.14"]; }
        }

        private static GetImage Voucher(TestSite site, string id)
        {
            return new GetImage(null, 3, id, "4", "ACME", true, site, site, site.Logger);
        }

        private static string NewFile(string text)
        {
            string file = Path.Combine(ConfigurationManager.AppSettings["StoreFolder"], Guid.NewGuid().ToString("N") + ".pdf");
            File.WriteAllText(file, text);
            return file;
        }

        private static string Stored(string url)
        {
            return File.ReadAllText(Path.Combine(ConfigurationManager.AppSettings["StoreFolder"], url.Substring(Service.Length)));
        }

        [Fact]
        public void GetUrl_gives_the_address_of_a_stored_voucher_and_nothing_for_a_missing_one()
        {
            domain.Run(() =>
            {
                string reason = "", serverError = "";
                using (Service1 client = new Service1())
                {
                    client.Url = Service + "Service1.asmx";
                    client.ImportAndIndexEx("FS4", "imaging", "imaging", NewFile("%PDF-1.4 voucher V200"),
                        "<?xml version='1.0' encoding='utf-8' standalone='yes' ?><cabinet name='ACME_IA'>"
                        + "<field name='Voucher Number' value='V200' /><field name='Series' value='4' /></cabinet>",
                        ref reason, ref serverError);
                }

                using (TestSite site = new TestSite())
                {
                    GetImage image = Voucher(site, "V200");
                    string url = image.GetUrl("V200", "anna", site);

                    Assert.StartsWith(Service + "Temp/", url);
                    Assert.Equal("%PDF-1.4 voucher V200", Stored(url));
                    Assert.Equal(new[] { "GetUrl id:V200 user:anna image type:3", url }, image.Conversation);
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

                    Assert.Equal("", expense.uploadImage("VEND1", NewFile("%PDF-1.4 receipt"), 1, guid));
                    Assert.Equal("%PDF-1.4 receipt", Stored(expense.getAtt("anna", guid)));
                    Assert.Equal("", Voucher(site, "V300").GetUrl("V300", "anna", site));

                    expense.reindexImage("VEND1", "V300");
                    Assert.Equal("%PDF-1.4 receipt", Stored(Voucher(site, "V300").GetUrl("V300", "anna", site)));

                    Assert.Equal("", expense.deleteImage("anna", guid));
                    Assert.Equal("", Voucher(site, "V300").GetUrl("V300", "anna", site));
                }
            });
        }
    }
}
