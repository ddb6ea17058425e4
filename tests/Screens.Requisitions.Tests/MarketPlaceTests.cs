using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Web;
using System.Web.Mvc;
using System.Xml.Linq;
using MarketPlaceStandIn;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Utils;
using Xunit;

namespace Screens.Requisitions.Tests
{
    [Collection("site")]
    public class MarketPlaceTests
    {
        private readonly Site site;

        public MarketPlaceTests(Site site)
        {
            this.site = site;
        }

        private static string Basket(string cookie, params string[] items)
        {
            return "<cXML><Message><PunchOutOrderMessage><BuyerCookie>" + cookie + "</BuyerCookie>" + string.Concat(items) + "</PunchOutOrderMessage></Message></cXML>";
        }

        private static string Item(string vendor, string part, string quantity, string price)
        {
            return "<ItemIn quantity=\"" + quantity + "\"><ItemID><SupplierPartID>" + part + "</SupplierPartID></ItemID><ItemDetail><UnitPrice><Money currency=\"GBP\">" + price +
                "</Money></UnitPrice><Description>Paper " + part + "</Description><UnitOfMeasure>EA</UnitOfMeasure></ItemDetail><SupplierID>" + vendor + "</SupplierID></ItemIn>";
        }

        private static ActionResult Callback(Browser browser, string basket, string cookie)
        {
            var form = new NameValueCollection { { "oracleCart", HttpUtility.UrlEncode(basket) } };
            return Site.Controller<MarketPlaceController>(browser, form, new HttpCookie(cookie)).PunchoutCallback();
        }

        [Fact]
        public void The_basket_posted_back_becomes_a_requisition_of_the_user_with_its_lines()
        {
            site.AddUser("MPBUYER", "MPC");
            var browser = new Browser();
            browser.Session["user"] = "MPBUYER";

            var result = (RedirectToRouteResult)Callback(browser, Basket("COOKIE1", Item("V1", "A4", "2", "3.50"), Item("V2", "A3", "1", "10")), "COOKIE1");

            Assert.Equal("Requisition", result.RouteValues["controller"]);
            var id = (string)result.RouteValues["req"];
            using (var db = new System.Data.SqlClient.SqlConnection(site.Server.ConnectionString))
            {
                db.Open();
                var cmd = new System.Data.SqlClient.SqlCommand("SELECT [USERID], [INTERID], [CURNCYID] FROM [dbo].[eDM10400] WHERE [eDM_Requisition_ID] = @id", db);
                cmd.Parameters.AddWithValue("@id", id);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("MPBUYER", r.GetString(0).Trim());
                    Assert.Equal("MPC", r.GetString(1).Trim());
                }
                cmd = new System.Data.SqlClient.SqlCommand("SELECT [VENDORID], [ITEMNMBR], [QUANTITY], [EXTDCOST] FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @id ORDER BY [ORD]", db);
                cmd.Parameters.AddWithValue("@id", id);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("V1", r.GetString(0).Trim());
                    Assert.Equal(7m, r.GetDecimal(3));
                    Assert.True(r.Read());
                    Assert.Equal("A3", r.GetString(1).Trim());
                    Assert.False(r.Read());
                }
            }
            // the requisition screen it leads to lists the lines (a line without its vendor's name failed the grid)
            browser.Session["showLang"] = "false";
            var grid = (JsonResult)Site.Controller<RequisitionController>(browser, new NameValueCollection { { "slctReqnumber", id }, { "slctCompany", "MPC" }, { "Run", "1" } })
                .GetRequisitionLines("ORD", "asc", 1, 10, false, "");
            Assert.Equal(2, ((Array)grid.Data.GetType().GetProperty("rows").GetValue(grid.Data)).Length);
        }

        [Fact]
        public void A_basket_without_the_browsers_cookie_or_without_items_makes_no_requisition()
        {
            var browser = new Browser();
            browser.Session["user"] = "MPBUYER";

            var home = (RedirectToRouteResult)Callback(browser, Basket("COOKIE2", Item("V1", "A4", "1", "1")), "OTHER");
            Assert.Equal("Home", home.RouteValues["controller"]);

            var summary = (RedirectToRouteResult)Callback(browser, Basket("COOKIE3"), "COOKIE3");
            Assert.Equal("RequisitionSummary", summary.RouteValues["controller"]);
        }

        /// <summary>The market place (App.config's PunchOutURL) answering one request with @answer's answer to it.</summary>
        private static Task<string> MarketPlace(Func<string, string> answer)
        {
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18353/punchout/");
            listener.Start();
            return Task.Run(() =>
            {
                try
                {
                    var context = listener.GetContext();
                    var request = new StreamReader(context.Request.InputStream).ReadToEnd();
                    var bytes = System.Text.Encoding.UTF8.GetBytes(answer(request));
                    context.Response.KeepAlive = false;
                    context.Response.ContentLength64 = bytes.Length;
                    context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                    context.Response.Close();
                    return request;
                }
                finally
                {
                    listener.Close();
                }
            });
        }

        [Fact]
        public void A_refused_handshake_gives_the_reason_and_no_start_page()
        {
            var browser = new Browser();
            browser.Session["user"] = "MPBUYER";
            var market = MarketPlace(_ => "<cXML><Response><Status code=\"401\" text=\"Unauthorized\">bad secret</Status></Response></cXML>");

            var json = (JsonResult)Site.Controller<MarketPlaceController>(browser).ConnectToMarketPlace();
            market.Wait();

            Assert.Equal(false, Site.Field(json, "Status"));
            Assert.Equal("", Site.Field(json, "DestinationURL"));
            Assert.Contains("Unauthorized bad secret", (string)Site.Field(json, "ErrorMessage"));
        }

        [Fact]
        public void The_market_place_stand_in_takes_the_handshake_and_its_basket_becomes_a_requisition()
        {
            site.AddUser("MPSHOP", "MPS");
            var browser = new Browser();
            browser.Session["user"] = "MPSHOP";
            var market = MarketPlace(request => PunchOut.SetUp(request, "http://127.0.0.1:18353/punchout/"));

            var json = (JsonResult)Site.Controller<MarketPlaceController>(browser).ConnectToMarketPlace();
            market.Wait();
            var start = (string)Site.Field(json, "DestinationURL");
            Assert.StartsWith("http://127.0.0.1:18353/punchout/?session=", start);

            var catalogue = XElement.Parse("<catalogue currency=\"GBP\"><item part=\"P1\" vendor=\"V1\" uom=\"EA\" price=\"2.5\">Pens</item>" +
                "<item part=\"P2\" vendor=\"V2\" uom=\"EA\" price=\"4\">Pads</item></catalogue>");
            var basket = PunchOut.Basket(start.Substring(start.IndexOf("session=") + 8), catalogue, new NameValueCollection { { "qty_P1", "4" }, { "qty_P2", "0" } });
            var cookie = new MPMessageReader(basket).GetCookieName();
            var result = (RedirectToRouteResult)Callback(browser, basket, cookie);

            using (var db = new System.Data.SqlClient.SqlConnection(site.Server.ConnectionString))
            {
                db.Open();
                var cmd = new System.Data.SqlClient.SqlCommand("SELECT [ITEMNMBR], [EXTDCOST] FROM [dbo].[eDM10401] WHERE [eDM_Requisition_ID] = @id", db);
                cmd.Parameters.AddWithValue("@id", (string)result.RouteValues["req"]);
                using (var r = cmd.ExecuteReader())
                {
                    Assert.True(r.Read());
                    Assert.Equal("P1", r.GetString(0).Trim());
                    Assert.Equal(10m, r.GetDecimal(1));
                    Assert.False(r.Read());
                }
            }
        }
    }
}
