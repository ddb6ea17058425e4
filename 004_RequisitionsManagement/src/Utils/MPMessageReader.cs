using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// Reads the messages the market place sends (cXML punch-out): the answer to the set-up
    /// request (status, start page) and the basket posted back (cookie, items).
    /// </summary>
    public class MPMessageReader
    {
        private readonly XDocument document;

        public MPMessageReader(string message)
        {
            document = XDocument.Parse(message);
        }

        private IEnumerable<XElement> All(string name)
        {
            return document.Descendants().Where(e => e.Name.LocalName == name);
        }

        private static XElement Child(XElement element, string name)
        {
            return element == null ? null : element.Descendants().FirstOrDefault(e => e.Name.LocalName == name);
        }

        private static string Text(XElement element)
        {
            return element == null ? string.Empty : element.Value.Trim();
        }

        /// <summary>The status code of the answer (200 when accepted), 0 when it has none.</summary>
        public int GetHandShakeStatus()
        {
            var status = All("Status").FirstOrDefault();
            int code;
            return status != null && status.Attribute("code") != null && int.TryParse(status.Attribute("code").Value, out code) ? code : 0;
        }

        public string GetHandShakeStatusText()
        {
            var status = All("Status").FirstOrDefault();
            if (status == null)
                return string.Empty;
            var text = status.Attribute("text") != null ? status.Attribute("text").Value : string.Empty;
            return (text + " " + status.Value.Trim()).Trim();
        }

        /// <summary>The market place's start page for this session.</summary>
        public string GetHandShakeDestinationURL()
        {
            return Text(Child(All("StartPage").FirstOrDefault(), "URL"));
        }

        /// <summary>The cookie sent in the set-up request, returned with the basket.</summary>
        public string GetCookieName()
        {
            return Text(All("BuyerCookie").FirstOrDefault());
        }

        public List<MPRequisitionLine> GetMPRequisitionLines()
        {
            var lines = new List<MPRequisitionLine>();
            foreach (var item in All("ItemIn"))
            {
                var money = Child(Child(item, "UnitPrice"), "Money");
                var supplier = Child(item, "SupplierID");
                lines.Add(new MPRequisitionLine
                {
                    VendorID = Text(supplier),
                    ItemNumber = Text(Child(item, "SupplierPartID")),
                    ItemDescription = Text(Child(item, "Description")),
                    Currency = money != null && money.Attribute("currency") != null ? money.Attribute("currency").Value : string.Empty,
                    Quantity = decimal.Parse(item.Attribute("quantity").Value, CultureInfo.InvariantCulture),
                    UnitOfMeasure = Text(Child(item, "UnitOfMeasure")),
                    UnitPrice = money != null ? decimal.Parse(money.Value.Trim(), CultureInfo.InvariantCulture) : 0m
                });
            }
            return lines;
        }

        /// <summary>A message kept in a file (RequisitionSummary's ConnectToMarketPlaceMOCK reads a
        /// saved one); the number is the caller's and is not used.</summary>
        public MPMessageReader(string fileName, int source)
        {
            document = XDocument.Load(fileName);
        }
    }
}
