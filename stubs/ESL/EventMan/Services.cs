// Stand-in for the EventMan document host (not to be had): its session service and its document
// engine, run in the calling process over a folder (the appSettings key "EventManFolder", by
// default App_Data/EventMan under the application's folder). A document is filed as
// <category>/<field>/<value>/<file>, its attachments in an Attachments folder beside it; a match's
// LogicalFilePath is the file's file:// address, which WebClient can download.
using System;
using System.Collections.Concurrent;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using ESL.EventMan;

namespace ImageViewing.EventManService
{
    public class Session
    {
        internal static readonly ConcurrentDictionary<string, string> LoggedOn = new ConcurrentDictionary<string, string>();

        /// <summary>
        /// Opens a session for a user of a channel; both must be given.
        /// </summary>
        public string LogOn(string request)
        {
            SessionRequest req = SessionRequest.Import(request);
            if (string.IsNullOrEmpty(req.UserAlias) || string.IsNullOrEmpty(req.ChannelName))
                return SessionResponse.Export("", false);
            string id = Guid.NewGuid().ToString();
            LoggedOn[id] = req.UserAlias;
            return SessionResponse.Export(id, true);
        }

        public string LogOff(string sessionId)
        {
            string user;
            return SessionResponse.Export(sessionId, LoggedOn.TryRemove(sessionId ?? "", out user));
        }
    }
}

namespace ImageViewing.EventManEngine
{
    public class DocumentEngine
    {
        public DocumentEngine()
        {
            string folder = ConfigurationManager.AppSettings.Get("EventManFolder");
            Folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, string.IsNullOrEmpty(folder) ? Path.Combine("App_Data", "EventMan") : folder);
            Url = new Uri(Folder).AbsoluteUri;
        }

        public string Folder { get; private set; }
        public string Url { get; set; }

        /// <summary>
        /// Each document of interest with the documents filed under its value (EXACT: that value,
        /// else values that start with it).
        /// </summary>
        public string RegisterSearch(string sessionId, string request)
        {
            XElement req = XElement.Parse(request);
            bool loggedOn = EventManService.Session.LoggedOn.ContainsKey(sessionId ?? "");
            XElement resp = Response(sessionId, loggedOn);
            if (!loggedOn)
                resp.Add(new XElement("Exception", new XAttribute("title", "Not logged on.")));
            foreach (XElement doi in req.Elements("DocumentOfInterest"))
            {
                XElement found = new XElement("DocumentOfInterest");
                string fieldFolder = Path.Combine(Folder, (string)doi.Attribute("category"), (string)doi.Attribute("fieldName"));
                if (loggedOn && Directory.Exists(fieldFolder))
                {
                    string value = (string)doi.Attribute("value");
                    bool exact = (string)doi.Attribute("matchType") == "EXACT";
                    foreach (string docFolder in Directory.GetDirectories(fieldFolder).OrderBy(d => d))
                    {
                        string name = Path.GetFileName(docFolder);
                        if (exact ? name != value : !name.StartsWith(value, StringComparison.Ordinal))
                            continue;
                        foreach (string file in Directory.GetFiles(docFolder).OrderBy(f => f))
                        {
                            XElement match = Entry("Match", file);
                            string attachments = Path.Combine(docFolder, "Attachments");
                            if ((bool)doi.Attribute("withAttachments") && Directory.Exists(attachments))
                                match.Add(Directory.GetFiles(attachments).OrderBy(f => f).Select(a => Entry("Attachment", a)));
                            found.Add(match);
                        }
                    }
                }
                resp.Add(found);
            }
            return resp.ToString();
        }

        /// <summary>
        /// Files each import document: ADD under the (first) document of interest's value, ATTACH
        /// as an attachment of the document at DBLocation.
        /// </summary>
        public string RegisterImport(string sessionId, string request)
        {
            XElement req = XElement.Parse(request);
            XElement resp = Response(sessionId, true);
            try
            {
                if (!EventManService.Session.LoggedOn.ContainsKey(sessionId ?? ""))
                    throw new InvalidOperationException("Not logged on.");
                string target;
                if ((string)req.Attribute("action") == "ATTACH")
                {
                    target = Path.Combine(Path.GetDirectoryName(Path.Combine(Folder, (string)req.Attribute("dbLocation"))), "Attachments");
                }
                else
                {
                    XElement doi = req.Elements("DocumentOfInterest").First();
                    target = Path.Combine(Folder, (string)doi.Attribute("category"), (string)doi.Attribute("fieldName"), (string)doi.Attribute("value"));
                }
                Directory.CreateDirectory(target);
                foreach (XElement doc in req.Elements("ImportDocument"))
                {
                    string source = (string)doc.Attribute("path");
                    string file = Path.Combine(target, (string)doc.Attribute("title") + Path.GetExtension(source));
                    File.Copy(source, file, true);
                    resp.Add(new XElement("ImportDocument",
                        new XAttribute("dbLocation", Location(file)), new XAttribute("physicalFilePath", file)));
                }
            }
            catch (Exception ex)
            {
                resp.SetAttributeValue("success", false);
                resp.Add(new XElement("Exception", new XAttribute("title", ex.Message)));
            }
            return resp.ToString();
        }

        private static XElement Response(string sessionId, bool success)
        {
            return new XElement("DocumentEngineResponse", new XAttribute("sessionId", sessionId ?? ""), new XAttribute("success", success));
        }

        private XElement Entry(string name, string file)
        {
            return new XElement(name, new XAttribute("dbLocation", Location(file)), new XAttribute("logicalFilePath", new Uri(file).AbsoluteUri));
        }

        private string Location(string file)
        {
            return file.Substring(Folder.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
        }
    }
}
