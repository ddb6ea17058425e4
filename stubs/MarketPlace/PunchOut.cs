// Stand-in for the market place that the requisition screens punch out to (cXML punch-out): no
// market place can be had here. One address, PunchOut.ashx:
// - POST of a PunchOutSetupRequest (what MPMessageWriter.InitialHandShake writes): answers a
//   PunchOutSetupResponse whose StartPage is this address with a new session;
// - GET ?session=: the start page, the catalogue (Catalogue.xml) as a plain form with a quantity
//   an item;
// - POST ?session=: the chosen items as the basket (PunchOutOrderMessage with the set-up request's
//   BuyerCookie), posted by the browser to the set-up request's BrowserFormPost URL in the form
//   field oracleCart.
using System;
using System.Collections.Concurrent;
using System.Collections.Specialized;
using System.Configuration;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace MarketPlaceStandIn
{
    public class PunchOut : IHttpHandler
    {
        /// <summary>A shopping session: the buyer's cookie and the address the basket goes back to.</summary>
        private class Shopper
        {
            public string Cookie;
            public string ReturnUrl;
        }

        private static readonly ConcurrentDictionary<string, Shopper> Sessions = new ConcurrentDictionary<string, Shopper>();

        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var request = context.Request;
            var session = request.QueryString["session"];
            if (session == null)
            {
                var body = new StreamReader(request.InputStream).ReadToEnd();
                Write(context, "text/xml", SetUp(body, request.Url.GetLeftPart(UriPartial.Path)));
                return;
            }
            Shopper shopper;
            if (!Sessions.TryGetValue(session, out shopper))
            {
                context.Response.StatusCode = 404;
                Write(context, "text/plain", "No such shopping session.");
                return;
            }
            var path = ConfigurationManager.AppSettings["Catalogue"] ?? "Catalogue.xml";
            var catalogue = XElement.Load(Path.IsPathRooted(path) ? path : context.Server.MapPath("~/" + path));
            if (request.HttpMethod == "POST")
                Write(context, "text/html", ReturnPage(shopper.ReturnUrl, Basket(session, catalogue, request.Form)));
            else
                Write(context, "text/html", ShopPage(session, catalogue));
        }

        /// <summary>The answer to a set-up request: status 200 with the start page of a new session
        /// (startPage?session=...), or 400 when the request has no cookie or return address.</summary>
        public static string SetUp(string request, string startPage)
        {
            XDocument message;
            try
            {
                message = XDocument.Parse(request);
            }
            catch (Exception)
            {
                return Response(400, "Bad Request", "The set-up request is not XML.", null);
            }
            var setup = message.Descendants().FirstOrDefault(e => e.Name.LocalName == "PunchOutSetupRequest");
            var cookie = setup == null ? null : setup.Descendants().FirstOrDefault(e => e.Name.LocalName == "BuyerCookie");
            var post = setup == null ? null : setup.Descendants().FirstOrDefault(e => e.Name.LocalName == "BrowserFormPost");
            var url = post == null ? null : post.Descendants().FirstOrDefault(e => e.Name.LocalName == "URL");
            if (cookie == null || url == null || url.Value.Trim().Length == 0)
                return Response(400, "Bad Request", "A PunchOutSetupRequest needs a BuyerCookie and a BrowserFormPost URL.", null);
            var session = Guid.NewGuid().ToString("N");
            Sessions[session] = new Shopper { Cookie = cookie.Value.Trim(), ReturnUrl = url.Value.Trim() };
            return Response(200, "OK", null, new XElement("PunchOutSetupResponse",
                new XElement("StartPage", new XElement("URL", startPage + "?session=" + session))));
        }

        private static string Response(int code, string text, string detail, XElement body)
        {
            var response = new XElement("Response", new XElement("Status", new XAttribute("code", code), new XAttribute("text", text), detail), body);
            return new XDocument(new XDeclaration("1.0", "UTF-8", null), new XElement("cXML",
                new XAttribute("payloadID", Guid.NewGuid().ToString("N") + "@marketplace"),
                new XAttribute("timestamp", DateTime.Now.ToString("s")), response)).ToString();
        }

        /// <summary>The basket of a session: each catalogue item whose form field qty_&lt;part&gt;
        /// holds a quantity above 0, with the session's cookie.</summary>
        public static string Basket(string session, XElement catalogue, NameValueCollection form)
        {
            var shopper = Sessions[session];
            var currency = (string)catalogue.Attribute("currency");
            var items = new XElement("PunchOutOrderMessage", new XElement("BuyerCookie", shopper.Cookie));
            decimal total = 0;
            foreach (var item in catalogue.Elements("item"))
            {
                decimal quantity;
                if (!decimal.TryParse(form["qty_" + (string)item.Attribute("part")], NumberStyles.Number, CultureInfo.InvariantCulture, out quantity) || quantity <= 0)
                    continue;
                var price = decimal.Parse((string)item.Attribute("price"), CultureInfo.InvariantCulture);
                total += quantity * price;
                items.Add(new XElement("ItemIn", new XAttribute("quantity", quantity.ToString(CultureInfo.InvariantCulture)),
                    new XElement("ItemID", new XElement("SupplierPartID", (string)item.Attribute("part"))),
                    new XElement("ItemDetail",
                        new XElement("UnitPrice", new XElement("Money", new XAttribute("currency", currency), price.ToString(CultureInfo.InvariantCulture))),
                        new XElement("Description", item.Value),
                        new XElement("UnitOfMeasure", (string)item.Attribute("uom"))),
                    new XElement("SupplierID", (string)item.Attribute("vendor"))));
            }
            items.AddFirst(new XElement("PunchOutOrderMessageHeader", new XAttribute("operationAllowed", "create"),
                new XElement("Total", new XElement("Money", new XAttribute("currency", currency), total.ToString(CultureInfo.InvariantCulture)))));
            return new XElement("cXML", new XAttribute("payloadID", Guid.NewGuid().ToString("N") + "@marketplace"),
                new XAttribute("timestamp", DateTime.Now.ToString("s")), new XElement("Message", items)).ToString(SaveOptions.DisableFormatting);
        }

        private static string ShopPage(string session, XElement catalogue)
        {
            var page = new StringBuilder("<html><head><title>Market place</title></head><body><h1>Market place</h1>");
            page.Append("<form method=\"post\" action=\"?session=" + session + "\"><table border=\"1\"><tr><th>Item</th><th>Description</th><th>Vendor</th><th>Price</th><th>Quantity</th></tr>");
            foreach (var item in catalogue.Elements("item"))
                page.AppendFormat("<tr><td>{0}</td><td>{1}</td><td>{2}</td><td>{3} {4} / {5}</td><td><input name=\"qty_{0}\" value=\"0\" size=\"4\" /></td></tr>",
                    HttpUtility.HtmlEncode((string)item.Attribute("part")), HttpUtility.HtmlEncode(item.Value), HttpUtility.HtmlEncode((string)item.Attribute("vendor")),
                    HttpUtility.HtmlEncode((string)catalogue.Attribute("currency")), HttpUtility.HtmlEncode((string)item.Attribute("price")), HttpUtility.HtmlEncode((string)item.Attribute("uom")));
            return page.Append("</table><input type=\"submit\" value=\"Send the basket\" /></form></body></html>").ToString();
        }

        /// <summary>The page that posts the basket back to the buyer's address (at once, or by its button).</summary>
        private static string ReturnPage(string returnUrl, string basket)
        {
            return "<html><body onload=\"document.forms[0].submit()\"><form method=\"post\" action=\"" + HttpUtility.HtmlAttributeEncode(returnUrl) + "\">" +
                "<input type=\"hidden\" name=\"oracleCart\" value=\"" + HttpUtility.HtmlAttributeEncode(HttpUtility.UrlEncode(basket)) + "\" />" +
                "<input type=\"submit\" value=\"Return to the requisition\" /></form></body></html>";
        }

        private static void Write(HttpContext context, string type, string text)
        {
            context.Response.ContentType = type;
            context.Response.ContentEncoding = Encoding.UTF8;
            context.Response.Write(text);
        }
    }
}
