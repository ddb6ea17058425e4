/*
 * Loads the XML string with external resolution turned off, applies the XSLT file at xslPath with
 * no parameters, and returns the output text.
 */
using System.Xml;
using System.Xml.Xsl;
using System.IO;
using System.Xml.XPath;
namespace MailSend
{
    public class MailBodyHelper
    {
        public string GenerateMailBody(string inputXml, string xslPath)
        {
            XmlDocument xmlDoc = new XmlDocument();
            // With no resolver, external entities and DTD references in the input aren't fetched.
            xmlDoc.XmlResolver = null;
            xmlDoc.LoadXml(inputXml);
            XslCompiledTransform xFormat = new XslCompiledTransform();
            xFormat.Load(xslPath);
            StringWriter wr = new StringWriter();
            xFormat.Transform(xmlDoc, null, wr);
            string content = wr.ToString();
            return content;
        }
    }
}
