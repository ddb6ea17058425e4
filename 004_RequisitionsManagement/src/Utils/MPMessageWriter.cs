using System;
using System.Xml.Linq;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// Writes the messages sent to the market place (cXML punch-out).
    /// </summary>
    public class MPMessageWriter
    {
        /// <summary>
        /// The punch-out set-up request: who we are (From), the market place (To), the company's
        /// credentials (Sender), the cookie that comes back with the basket, the buyer's name and
        /// e-mail address, and the address the basket is posted back to.
        /// </summary>
        public string InitialHandShake(string erpLogin, string toDomain, string companyUserID, string companyUserPassword, string cookie, string userName, string emailAddress, string returnURL)
        {
            var doc = new XDocument(
                new XDeclaration("1.0", "UTF-8", null),
                new XElement("cXML",
                    new XAttribute("payloadID", Guid.NewGuid().ToString("N") + "@" + erpLogin),
                    new XAttribute("timestamp", DateTime.Now.ToString("s")),
                    new XElement("Header",
                        Credential("From", erpLogin, companyUserID, null),
                        Credential("To", toDomain, companyUserID, null),
                        Credential("Sender", erpLogin, companyUserID, companyUserPassword)),
                    new XElement("Request",
                        new XElement("PunchOutSetupRequest", new XAttribute("operation", "create"),
                            new XElement("BuyerCookie", cookie),
                            new XElement("Extrinsic", new XAttribute("name", "UserName"), userName),
                            new XElement("Extrinsic", new XAttribute("name", "UserEmail"), emailAddress),
                            new XElement("BrowserFormPost", new XElement("URL", returnURL))))));
            return doc.Declaration + Environment.NewLine + doc.ToString(SaveOptions.DisableFormatting);
        }

        private static XElement Credential(string party, string domain, string identity, string secret)
        {
            var credential = new XElement("Credential", new XAttribute("domain", domain ?? string.Empty), new XElement("Identity", identity));
            if (secret != null)
                credential.Add(new XElement("SharedSecret", secret));
            return new XElement(party, credential);
        }
    }
}
