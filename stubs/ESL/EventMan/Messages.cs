// Stand-in for the EventMan client library (ESL.EventMan, not to be had): the requests that the
// program sends to the EventMan session and document services and the replies it reads, each
// carried as XML text (Export writes a request, a reply's constructor reads one).
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Xml.Linq;

namespace ESL.EventMan
{
    public class SessionRequest
    {
        public string ChannelName { get; set; }
        public string ParticipantMnemonic { get; set; }
        public string UserAlias { get; set; }
        public string Password { get; set; }

        public string Export()
        {
            return new XElement("SessionRequest",
                new XElement("ChannelName", ChannelName ?? ""),
                new XElement("ParticipantMnemonic", ParticipantMnemonic ?? ""),
                new XElement("UserAlias", UserAlias ?? ""),
                new XElement("Password", Password ?? "")).ToString();
        }

        internal static SessionRequest Import(string xml)
        {
            XElement e = XElement.Parse(xml);
            return new SessionRequest
            {
                ChannelName = (string)e.Element("ChannelName"),
                ParticipantMnemonic = (string)e.Element("ParticipantMnemonic"),
                UserAlias = (string)e.Element("UserAlias"),
                Password = (string)e.Element("Password")
            };
        }
    }

    public class SessionResponse
    {
        public SessionResponse(string xml)
        {
            XElement e = XElement.Parse(xml);
            SessionID = (string)e.Element("SessionID");
            Success = (bool)e.Element("Success");
        }

        public string SessionID { get; private set; }
        public bool Success { get; private set; }

        internal static string Export(string sessionId, bool success)
        {
            return new XElement("SessionResponse", new XElement("SessionID", sessionId), new XElement("Success", success)).ToString();
        }
    }

    public class DocumentEngineRequest
    {
        private readonly List<XElement> documentsOfInterest = new List<XElement>();
        private readonly List<XElement> importDocuments = new List<XElement>();

        /// <summary>
        /// SEARCH, ADD (a new document) or ATTACH (to the document at DBLocation).
        /// </summary>
        public string Action { get; set; }
        public string DBLocation { get; set; }

        public void AddDocumentOfInterest(string category, string matchType, string reference, string fieldName, string value, bool withAttachments)
        {
            documentsOfInterest.Add(new XElement("DocumentOfInterest",
                new XAttribute("category", category), new XAttribute("matchType", matchType), new XAttribute("reference", reference),
                new XAttribute("fieldName", fieldName), new XAttribute("value", value), new XAttribute("withAttachments", withAttachments)));
        }

        public void AddImportDocument(string title, string description, string path)
        {
            importDocuments.Add(new XElement("ImportDocument",
                new XAttribute("title", title), new XAttribute("description", description), new XAttribute("path", path)));
        }

        public string Export()
        {
            return new XElement("DocumentEngineRequest",
                new XAttribute("action", Action ?? ""), new XAttribute("dbLocation", DBLocation ?? ""),
                documentsOfInterest, importDocuments).ToString();
        }
    }

    public class DocumentEngineResponse
    {
        public DocumentEngineResponse(string xml)
        {
            XElement e = XElement.Parse(xml);
            SessionID = (string)e.Attribute("sessionId");
            Success = (bool)e.Attribute("success");
            DocumentsOfInterest = e.Elements("DocumentOfInterest").Select(d => new DocumentOfInterest
            {
                Matches = new Collection<DocumentMatch>(d.Elements("Match").Select(m => new DocumentMatch
                {
                    DBLocation = (string)m.Attribute("dbLocation"),
                    LogicalFilePath = (string)m.Attribute("logicalFilePath"),
                    Attachments = new Collection<DocumentAttachment>(m.Elements("Attachment").Select(a => new DocumentAttachment
                    {
                        DBLocation = (string)a.Attribute("dbLocation"),
                        LogicalFilePath = (string)a.Attribute("logicalFilePath")
                    }).ToList())
                }).ToList())
            }).ToList();
            ImportDocuments = e.Elements("ImportDocument").Select(d => new ImportDocument
            {
                DBLocation = (string)d.Attribute("dbLocation"),
                PhysicalFilePath = (string)d.Attribute("physicalFilePath")
            }).ToList();
            Exceptions = new EngineExceptions
            {
                Items = e.Elements("Exception").Select(x => new EngineException { Title = (string)x.Attribute("title") }).ToList()
            };
        }

        public string SessionID { get; private set; }
        public bool Success { get; private set; }
        public List<DocumentOfInterest> DocumentsOfInterest { get; private set; }
        public List<ImportDocument> ImportDocuments { get; private set; }
        public EngineExceptions Exceptions { get; private set; }
    }

    public class DocumentOfInterest
    {
        public Collection<DocumentMatch> Matches { get; set; }
    }

    public class DocumentMatch
    {
        public string DBLocation { get; set; }
        public string LogicalFilePath { get; set; }
        public Collection<DocumentAttachment> Attachments { get; set; }
    }

    public class DocumentAttachment
    {
        public string DBLocation { get; set; }
        public string LogicalFilePath { get; set; }
    }

    public class ImportDocument
    {
        public string DBLocation { get; set; }
        public string PhysicalFilePath { get; set; }
    }

    public class EngineExceptions
    {
        public List<EngineException> Items { get; set; }
    }

    public class EngineException
    {
        public string Title { get; set; }
    }
}
