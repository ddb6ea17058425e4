// Stand-in for the document store's web service (a host that can't be had here): an ASMX service
// with the web methods that CyvaVik.TorteZo.Service1's callers use (Login, Logout,
// SearchSingleDocument, SearchSingleDocumentEx, FindSingleDocument, UniversalSearch, ImportAndIndexEx,
// UniversalReIndexDocument, DestroyDocument), under the XML namespaces and SOAP actions of that
// client. Documents and their index fields are kept in the folder named by the appSetting
// DocumentsFolder (see DocumentFolder.cs); a document found by a search is handed out as a copy
// under Temp/ of this application, by its address relative to the service.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using System.Web.Services;
using System.Web.Services.Description;
using System.Web.Services.Protocols;
using System.Xml.Linq;
using System.Xml.Serialization;

namespace DocumentStore
{
    [XmlType(Namespace = "http://www.renlarix.co.uk/")]
    public class FS4Document
    {
        public Guid DocumentId;
        public int DocumentYear;
        public int DocumentPeriod;
    }

    [WebService(Namespace = Service1.Ns)]
    public class Service1 : WebService
    {
        public const string Ns = "http://www.docservice.example/";
        public const string NsDocuments = "http://www.docvendor.example/";

        private static readonly ConcurrentDictionary<Guid, string> Sessions = new ConcurrentDictionary<Guid, string>();

        [WebMethod]
        [SoapDocumentMethod(Ns + "Login", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public Guid Login(string DatabaseName, string LoginName, string Password, ref string Reason, ref string ServerError)
        {
            Reason = CheckLogin(DatabaseName, LoginName, Password);
            ServerError = "";
            if (Reason != "")
                return Guid.Empty;
            Guid session = Guid.NewGuid();
            Sessions[session] = LoginName;
            return session;
        }

        [WebMethod]
        [SoapDocumentMethod(Ns + "Logout", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void Logout(Guid SessionId, ref string ServerError)
        {
            string login;
            ServerError = Sessions.TryRemove(SessionId, out login) ? "" : "Not logged in.";
        }

        [WebMethod]
        [SoapDocumentMethod(Ns + "SearchSingleDocumentEx", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SearchSingleDocumentEx(string DatabaseName, string LoginName, string Password, string CabinetName, string SearchCriteria, ref string Reason, ref string ServerError)
        {
            Reason = CheckLogin(DatabaseName, LoginName, Password);
            ServerError = "";
            if (Reason != "")
                return "";
            return SearchSingle(CabinetName, SearchCriteria, ref Reason, ref ServerError);
        }

        [WebMethod]
        [SoapDocumentMethod(Ns + "SearchSingleDocument", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string SearchSingleDocument(Guid SessionId, string CabinetName, string SearchCriteria, ref string Reason, ref string ServerError)
        {
            Reason = CheckSession(SessionId);
            ServerError = "";
            if (Reason != "")
                return "";
            return SearchSingle(CabinetName, SearchCriteria, ref Reason, ref ServerError);
        }

        /// <summary>
        /// The document of this id, year and period (as UniversalSearch lists them) is copied under
        /// Temp/ and its address relative to the service is the answer; "" when there is none.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(Ns + "FindSingleDocument", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string FindSingleDocument(Guid SessionId, Guid DocumentId, int DocumentYear, int DocumentPeriod, ref string Reason, ref string ServerError)
        {
            Reason = CheckSession(SessionId);
            ServerError = "";
            if (Reason != "")
                return "";
            try
            {
                StoredDocument doc = Documents().Find(DocumentId, DocumentYear, DocumentPeriod);
                return doc == null ? "" : CopyToTemp(doc);
            }
            catch (Exception e)
            {
                ServerError = e.Message;
                return "";
            }
        }

        /// <summary>
        /// SearchXML is a cabinet and its conditions, all of which a document must meet:
        /// &lt;cabinet name=".."&gt;&lt;field name=".." op="EQ" value1=".." value2=".." /&gt;...&lt;/cabinet&gt;.
        /// The answer lists every document that meets them, whatever MaxDocuments is (its callers all
        /// pass 1 and read each document listed: the images of a voucher, an expense's documents to
        /// reindex or destroy):
        /// &lt;documents&gt;&lt;document id=".." year=".." period=".." filename=".." /&gt;...&lt;/documents&gt;.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(Ns + "UniversalSearch", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public string UniversalSearch(Guid SessionId, string SearchXML, int MaxDocuments, ref string Reason, ref string ServerError)
        {
            Reason = CheckSession(SessionId);
            ServerError = "";
            if (Reason != "")
                return "";
            try
            {
                XElement cabinet = XDocument.Parse(SearchXML).Root;
                IEnumerable<StoredDocument> found = Documents().InCabinet((string)cabinet.Attribute("name"));
                foreach (XElement f in cabinet.Elements("field"))
                {
                    XElement field = f;
                    found = found.Where(d => DocumentFolder.Matches(d, (string)field.Attribute("name"), (string)field.Attribute("op") ?? "EQ",
                        (string)field.Attribute("value1"), (string)field.Attribute("value2")));
                }
                XElement answer = new XElement("documents", found.Select(d => new XElement("document",
                    new XAttribute("id", d.Id), new XAttribute("year", d.Year), new XAttribute("period", d.Period), new XAttribute("filename", d.FileName))));
                return answer.ToString(SaveOptions.DisableFormatting);
            }
            catch (Exception e)
            {
                ServerError = e.Message;
                return "";
            }
        }

        /// <summary>
        /// Files a copy of FileName (a path on this machine) with the index fields of IndexSpec:
        /// &lt;cabinet name=".."&gt;&lt;field name=".." value=".." /&gt;...&lt;/cabinet&gt;.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(Ns + "ImportAndIndexEx", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public void ImportAndIndexEx(string DatabaseName, string LoginName, string Password, string FileName, string IndexSpec, ref string Reason, ref string ServerError)
        {
            Reason = CheckLogin(DatabaseName, LoginName, Password);
            ServerError = "";
            if (Reason != "")
                return;
            try
            {
                if (!File.Exists(FileName))
                {
                    Reason = "File not found: " + FileName;
                    return;
                }
                XElement cabinet = XDocument.Parse(IndexSpec).Root;
                Documents().Import((string)cabinet.Attribute("name"), FileName, Fields(cabinet));
            }
            catch (Exception e)
            {
                ServerError = e.Message;
            }
        }

        /// <summary>
        /// Sets the index fields of ReIndexValuesXML (in the form of ImportAndIndexEx's IndexSpec)
        /// on the document; fields it does not name keep their values.
        /// </summary>
        [WebMethod]
        [SoapDocumentMethod(Ns + "UniversalReIndexDocument", RequestNamespace = Ns, ResponseNamespace = Ns, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public bool UniversalReIndexDocument(Guid SessionId, Guid DocumentId, int DocumentYear, int DocumentPeriod, string ReIndexValuesXML, ref string Reason, ref string ServerError)
        {
            Reason = CheckSession(SessionId);
            ServerError = "";
            if (Reason != "")
                return false;
            try
            {
                StoredDocument doc = Documents().Find(DocumentId, DocumentYear, DocumentPeriod);
                if (doc == null)
                {
                    Reason = "Document not found.";
                    return false;
                }
                XElement cabinet = XDocument.Parse(ReIndexValuesXML).Root;
                Documents().ReIndex(doc, (string)cabinet.Attribute("name") ?? doc.Cabinet, Fields(cabinet));
                return true;
            }
            catch (Exception e)
            {
                ServerError = e.Message;
                return false;
            }
        }

        [WebMethod]
        [SoapDocumentMethod(NsDocuments + "DestroyDocument", RequestNamespace = NsDocuments, ResponseNamespace = NsDocuments, Use = SoapBindingUse.Literal, ParameterStyle = SoapParameterStyle.Wrapped)]
        public FS4Document DestroyDocument(Guid SessionId, Guid DocumentId, int DocumentYear, int DocumentPeriod, ref bool Success, ref string Reason, ref string ServerError)
        {
            Success = false;
            Reason = CheckSession(SessionId);
            ServerError = "";
            if (Reason != "")
                return null;
            try
            {
                StoredDocument doc = Documents().Find(DocumentId, DocumentYear, DocumentPeriod);
                if (doc == null)
                {
                    Reason = "Document not found.";
                    return null;
                }
                Documents().Destroy(doc);
                Success = true;
                return new FS4Document { DocumentId = doc.Id, DocumentYear = doc.Year, DocumentPeriod = doc.Period };
            }
            catch (Exception e)
            {
                ServerError = e.Message;
                return null;
            }
        }

        /// <summary>
        /// SearchCriteria is one condition, "field .OP. value" (for example
        /// "Voucher Number .EQ. 1234"). The newest document that meets it is copied under Temp/
        /// and its address relative to the service is the answer; "" when none meets it.
        /// </summary>
        private string SearchSingle(string cabinetName, string searchCriteria, ref string reason, ref string serverError)
        {
            try
            {
                Match m = Regex.Match(searchCriteria ?? "", @"^\s*(.+?)\s*\.(\w+)\.\s*(.*?)\s*$");
                if (!m.Success)
                {
                    reason = "Invalid search criteria: " + searchCriteria;
                    return "";
                }
                StoredDocument doc = Documents().InCabinet(cabinetName)
                    .LastOrDefault(d => DocumentFolder.Matches(d, m.Groups[1].Value, m.Groups[2].Value, m.Groups[3].Value, null));
                return doc == null ? "" : CopyToTemp(doc);
            }
            catch (Exception e)
            {
                serverError = e.Message;
                return "";
            }
        }

        // A found document is handed out as a copy under Temp/, answered by its address relative to the service.
        private static string CopyToTemp(StoredDocument doc)
        {
            string temp = Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "Temp");
            Directory.CreateDirectory(temp);
            string name = Guid.NewGuid().ToString() + Path.GetExtension(doc.ContentPath);
            File.Copy(doc.ContentPath, Path.Combine(temp, name));
            return "Temp/" + name;
        }

        private static string CheckLogin(string databaseName, string loginName, string password)
        {
            if (databaseName != ConfigurationManager.AppSettings["DatabaseName"])
                return "Unknown database: " + databaseName;
            if (loginName != ConfigurationManager.AppSettings["LoginName"] || password != ConfigurationManager.AppSettings["Password"])
                return "Invalid login name or password.";
            return "";
        }

        private static string CheckSession(Guid sessionId)
        {
            return Sessions.ContainsKey(sessionId) ? "" : "Not logged in.";
        }

        private static Dictionary<string, string> Fields(XElement cabinet)
        {
            Dictionary<string, string> fields = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (XElement f in cabinet.Elements("field"))
                fields[((string)f.Attribute("name")).Trim()] = (string)f.Attribute("value") ?? "";
            return fields;
        }

        private static DocumentFolder Documents()
        {
            string folder = ConfigurationManager.AppSettings["DocumentsFolder"];
            return new DocumentFolder(Path.Combine(HostingEnvironment.ApplicationPhysicalPath, folder));
        }
    }
}
