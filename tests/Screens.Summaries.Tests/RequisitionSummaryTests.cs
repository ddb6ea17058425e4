using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using Xunit;

namespace Screens.Summaries.Tests
{
    /// <summary>
    /// The requisitions menu and its punch-out to the market place through
    /// RequisitionSummaryController as the container builds it; the market place is a listener on the
    /// port App.config's PunchOutURL names.
    /// </summary>
    [Collection("site")]
    public class RequisitionSummaryTests
    {
        /// <summary>Answers one request of the punch-out with the given cXML and gives the request's body.</summary>
        private static Task<string> MarketPlace(string answer)
        {
            // The prefix must match PunchOutURL in App.config. On any other port the punch-out
            // finds nothing to answer it.
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:18351/punchout/");
            listener.Start();
            // GetContext blocks until one request arrives, so it runs on its own task while the
            // test calls the controller. The listener is closed after that one request, even if
            // answering fails.
            return Task.Run(() =>
            {
                try
                {
                    var context = listener.GetContext();
                    string request = new System.IO.StreamReader(context.Request.InputStream).ReadToEnd();
                    var bytes = Encoding.UTF8.GetBytes(answer);
                    // Turning keep-alive off and giving the exact length lets the client finish
                    // reading without waiting for more bytes.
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
        public void The_menu_opens_the_modules_the_session_has()
        {
            var browser = ScreensSite.LoggedIn("NAnn");
            // Only Sales is changed from what LoggedIn sets, and that turns SALopen off.
            browser.Session["Sales"] = 0;

            var view = ScreensSite.Controller<RequisitionSummaryController>(browser).Index();

            Assert.True(view.ViewBag.REQopen);
            Assert.True(view.ViewBag.EXopen);
            Assert.False(view.ViewBag.SALopen);
            Assert.False(view.ViewBag.MPopen);
        }

        [Fact]
        public void The_market_place_accepts_the_punch_out_and_gives_its_start_page_with_the_browsers_cookie()
        {
            var market = MarketPlace("<cXML><Response><Status code=\"200\" text=\"OK\"/><PunchOutSetupResponse><StartPage><URL>http://127.0.0.1/shop?s=1</URL></StartPage></PunchOutSetupResponse></Response></cXML>");
            var controller = ScreensSite.Controller<RequisitionSummaryController>(ScreensSite.LoggedIn("NBob"));

            var result = controller.ConnectToMarketPlace();

            Assert.Equal(true, ScreensSite.Json(result, "didIt"));
            Assert.Equal("http://127.0.0.1/shop?s=1", ScreensSite.Json(result, "destURL"));
            var cookie = controller.Response.Cookies[0];
            // the user as the market place's return (MarketPlaceController.PunchoutCallback) reads it
            var read = typeof(MarketPlaceController).GetMethod("ReadCookieUserId", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            Assert.Equal("NBob", read.Invoke(null, new object[] { cookie, cookie.Name }));
            // The punch-out request has to carry the cookie's name, so that the market place's
            // return can find the user.
            Assert.Contains(cookie.Name, market.Result);
        }

        [Fact]
        public void A_refused_punch_out_gives_the_reason_and_the_market_places_text()
        {
            var market = MarketPlace("<cXML><Response><Status code=\"401\" text=\"Unauthorized\">bad secret</Status></Response></cXML>");

            var result = ScreensSite.Controller<RequisitionSummaryController>(ScreensSite.LoggedIn("NCid")).ConnectToMarketPlace();
            // This waits until the listener is closed, so the next test can open the same port.
            market.Wait();

            Assert.Equal(false, ScreensSite.Json(result, "didIt"));
            Assert.Contains("Message Received:", (string)ScreensSite.Json(result, "errors"));
            Assert.Equal("", ScreensSite.Json(result, "destURL"));
        }
    }
}
