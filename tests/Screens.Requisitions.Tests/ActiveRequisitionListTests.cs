using System;
using System.Collections.Specialized;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Requisitions.Tests
{
    [Collection("site")]
    public class ActiveRequisitionListTests
    {
        private readonly Site site;

        public ActiveRequisitionListTests(Site site)
        {
            this.site = site;
        }

        /// <summary>A requisition of @user in @status with one line of vendor @vendor.</summary>
        private void Requisition(string user, string id, int status, string vendor)
        {
            site.Server.Execute("INSERT INTO [dbo].[eDM10400] ([eDM_Requisition_ID], [DOCTYPE], [DOCDATE], [SUBTOTAL], [ORSUBTOT], [CURNCYID], [Status], [INTERID], [USERID]) VALUES (@p0, 1, '2026-12-01', 10, 10, 'GBP', @p1, 'ARL', @p2)", id, status, user);
            site.Server.Execute("INSERT INTO [dbo].[eDM10401] ([eDM_Requisition_ID], [ORD], [VENDORID], [ITEMNMBR], [ITEMDESC], [CURNCYID], [QUANTITY], [EXTDCOST], [OREXTCST], [UOFM], [UNITCOST], [DPCurrency], [DPQuantity], [REQDATE]) VALUES (@p0, 1, @p1, 'A4', 'Paper', 'GBP', 5, 10, 10, 'EA', 2, 2, 2, '2026-12-10')", id, vendor);
        }

        private static Browser Browser(string user)
        {
            var browser = new Browser();
            browser.Session["user"] = user;
            browser.Session["ProxLoginOp"] = 0;
            return browser;
        }

        private static JsonResult SendGP(Browser browser, string id)
        {
            return (JsonResult)Site.Controller<ActiveRequisitionListController>(browser, new NameValueCollection { { "slctReqnumber", id } }).SendGP();
        }

        [Fact]
        public void The_list_shows_the_users_requisitions_in_approval()
        {
            Requisition("ARLLIST", "REQ0000008001", 3, "V1");
            Requisition("ARLLIST", "REQ0000008002", 0, "V1");

            var json = (JsonResult)Site.Controller<ActiveRequisitionListController>(Browser("ARLLIST"), new NameValueCollection { { "query", "" } }).GetRequisitions("eDM_Requisition_ID", "asc", 1, 50);

            var rows = (Array)Site.Field(json, "rows");
            Assert.Equal(1, rows.Length);
            var cell = (string[])rows.GetValue(0).GetType().GetProperty("cell").GetValue(rows.GetValue(0));
            Assert.Equal("REQ0000008001", cell[0]);
        }

        [Fact]
        public void An_approved_requisition_is_sent_to_the_ERP_as_a_purchase_order()
        {
            Requisition("ARLSEND", "REQ0000008003", 5, "V1");

            var json = SendGP(Browser("ARLSEND"), "REQ0000008003");

            Assert.Equal("1", Site.Field(json, "execut"));
            Assert.Equal(true, Site.Field(json, "result"));
            Assert.Equal(1L, Convert.ToInt64(site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM_Postings] WHERE [Ledger] = 'POP' AND [DocumentID] = @id", "REQ0000008003")));
        }

        [Fact]
        public void A_requisition_the_ERP_refuses_or_not_approved_is_not_sent()
        {
            Requisition("ARLFAIL", "REQ0000008004", 5, "");
            var json = SendGP(Browser("ARLFAIL"), "REQ0000008004");
            Assert.Equal(false, Site.Field(json, "result"));
            Assert.Contains("has no vendor", (string)Site.Field(json, "error"));
            Assert.Equal(0L, Convert.ToInt64(site.Scalar("SELECT COUNT(*) FROM [dbo].[eDM_Postings] WHERE [DocumentID] = @id", "REQ0000008004")));

            Requisition("ARLFAIL", "REQ0000008005", 3, "V1");
            json = SendGP(Browser("ARLFAIL"), "REQ0000008005");
            Assert.Equal("0", Site.Field(json, "execut"));
            Assert.Equal(3, Convert.ToInt32(site.Scalar("SELECT [Status] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @id", "REQ0000008005")));
        }
    }
}
