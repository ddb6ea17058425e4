/*
 * Works with an external document management service using credentials stored at construction.
 * EventManImage logs on and searches the purchase ledger category for a document id. It downloads
 * every match and each of its attachments into the web Docs folder, records them in an XML
 * metadata file and logs off. importImage logs on, runs the same search, then attaches a file to
 * the first match or adds it as a new document. Both pass the id through isTestSystem first, and
 * both carry the session id from each response into the next call.
 */
using System;
using CyvaVik.Events;
using System.Linq;
using ESL.Utilities;
using ESL.EventMan;
using System.Collections.ObjectModel;
using System.Xml;
using System.IO;
using ImageViewing.EventManService;
using ImageViewing.EventManEngine;
using System.Configuration;
using System.Net;

namespace ImageViewing.Events
{
    class getImageEVTMN
    {
        /// <summary>
        /// Credentials and routing values, copied into every log-on request.
        /// </summary>
        string usr, pwd, chnl, part;

        public getImageEVTMN(string user, string pwd, string channel, string participant)
        {
            this.usr = user;
            this.pwd = pwd;
            this.chnl = channel;
            this.part = participant;
        }

        /// <summary>
        /// Returns the remote path when one match with no attachments is found, and a "multi:"
        /// metadata reference when more than one image is saved. No matches give "No documents
        /// found.", and the trace replaces the result when debug messages are on. inPath needs a
        /// trailing separator.
        /// </summary>
        public string EventManImage(string inPath, string approver, string id)
        {
            string imgURL = string.Empty;
            // jasonTxt gathers a timestamped trace of each step, including delete and download
            // errors.
            string jasonTxt = "Time:" + DateTime.Now.ToLongTimeString();

            //Replace id with correct value if it is the test system.
            id = isTestSystem(id);

            //Create service and request
            EventManService.Session serv = new EventManService.Session();
            SessionRequest req = new SessionRequest();
            SessionResponse resp = null;
            string sessID = "";


            if (req != null)
            {
                req.ChannelName = chnl;
                req.ParticipantMnemonic = part;
                req.UserAlias = usr;
                req.Password = pwd;

                //Execute discuss for the session
                resp = new SessionResponse(serv.LogOn(req.Export()));

                //Get session id
                sessID = resp.SessionID;
                bool tes = resp.Success;

                //Create document engine and request
                DocumentEngine eng = new DocumentEngine();
                jasonTxt = jasonTxt + "url:" + eng.Url;
                jasonTxt = jasonTxt + "Time:" + DateTime.Now.ToLongTimeString();

                DocumentEngineRequest docReq = new DocumentEngineRequest();
                docReq.Action = "SEARCH";
                docReq.AddDocumentOfInterest("LEA.EventMan.DocumentCategories.PurchaseLedger", "EXACT", "XYZ", "Purchase Ledger ref", id.Trim(), true);

                //Execute discuss for the search
                DocumentEngineResponse docResp = new DocumentEngineResponse(eng.RegisterSearch(sessID, docReq.Export()));

                //Get session id and count
                sessID = docResp.SessionID;
                jasonTxt = jasonTxt + "sessionID:" + sessID;
                jasonTxt = jasonTxt + "Time:" + DateTime.Now.ToLongTimeString();

                // Only the first document-of-interest entry is read, matching the single one added
                // to the request.
                if (docResp.DocumentsOfInterest.FirstOrDefault().Matches.Count() > 0)
                {
                    jasonTxt = jasonTxt + "Count:" + docResp.DocumentsOfInterest.FirstOrDefault().Matches.Count();
                    int count = docResp.DocumentsOfInterest.FirstOrDefault().Matches.Count();

                    if (count == 1)
                    {
                        // With exactly one match the result starts as that match's remote path. It
                        // is replaced below only if more than one image ends up saved.
                        imgURL = docResp.DocumentsOfInterest.FirstOrDefault().Matches.FirstOrDefault().LogicalFilePath.Trim();
                    }

                    // Base web address for the saved files; the XML lists each copy under this
                    // plus "/docs/".
                    string path = ConnectionDetails.getConnectionString(16, 6).Trim();

                    jasonTxt = jasonTxt + "Path:" + path;
                    jasonTxt = jasonTxt + "Time:" + DateTime.Now.ToLongTimeString();

                    //Create document count and file and image locations.
                    int docCount = 1;
                    string newFile = System.Guid.NewGuid().ToString().Trim();
                    string destination1 = inPath + "Docs";
                    deleteUserFiles del = new deleteUserFiles(approver);

                    //Delete existing files
                    try
                    {
                        // Clears the approver's earlier files. A missing Docs folder adds its
                        // message to the trace, and other failures are ignored.
                        del.deleteFiles(destination1, ref jasonTxt);
                    }
                    catch
                    {
                        //do nothing
                    }

                    // Local names share the prefix Docs\approver_guid; the web URLs written to the
                    // XML repeat the same name under path + "/docs/".
                    destination1 += @"\" + approver.Trim() + "_" + newFile;

                    string docPath = destination1 + "ImageMetaData.xml";
                    Collection<DocumentMatch> matches = docResp.DocumentsOfInterest.FirstOrDefault().Matches;
                    jasonTxt = jasonTxt + "Count:" + matches.Count.ToString();
                    jasonTxt = jasonTxt + "Time:" + DateTime.Now.ToLongTimeString();
                    XmlWriter xmlDoc = XmlWriter.Create(docPath);

                    try
                    {
                        int imgCount = 0;
                        xmlDoc.WriteStartElement("images");


                        //Go through each match.
                        foreach (DocumentMatch match in matches)
                        {
                            jasonTxt = jasonTxt + "DBLocation:" + match.DBLocation.Trim();
                            jasonTxt = jasonTxt + "LogicalFilePath:" + match.LogicalFilePath;
                            jasonTxt = jasonTxt + "Time:" + DateTime.Now.ToLongTimeString();

                            //Save the image to the file location.
                            string path2a = destination1 + "_" + docCount.ToString().Trim() + System.IO.Path.GetExtension(match.LogicalFilePath);
                            WebClient client = new WebClient();

                            client.DownloadFile(match.LogicalFilePath, path2a);

                            //url for the image.
                            string path2 = path + "/docs/" + approver.Trim() + "_" + newFile + "_" + docCount.ToString().Trim() + System.IO.Path.GetExtension(match.LogicalFilePath);

                            jasonTxt = jasonTxt + "Path2a:" + path2a;
                            jasonTxt = jasonTxt + "Time:" + DateTime.Now.ToLongTimeString();

                            //Write to the xml.
                            xmlDoc.WriteStartElement("image");
                            xmlDoc.WriteStartElement("filename");
                            xmlDoc.WriteString(path2.Trim());
                            xmlDoc.WriteEndElement();
                            xmlDoc.WriteStartElement("description");
                            xmlDoc.WriteString(match.DBLocation.Trim());
                            xmlDoc.WriteEndElement();
                            xmlDoc.WriteEndElement();

                            // subCount starts at 1 so the match itself is counted. Attachments are
                            // saved as _N_aM, so the first attachment of match 2 becomes
                            // ann_g_2_a1 plus its extension.
                            int subCount = 1;
                            //Now copy the attachments
                            foreach (DocumentAttachment attch in match.Attachments)
                            {
                                //Save the image to the file location.
                                jasonTxt = jasonTxt + "DBLocation:" + attch.DBLocation.Trim();
                                jasonTxt = jasonTxt + "LogicalFilePath:" + attch.LogicalFilePath;
                                jasonTxt = jasonTxt + "Time:" + DateTime.Now.ToLongTimeString();
                                string path3a = destination1 + "_" + docCount.ToString().Trim() + "_a" + subCount.ToString().Trim() + System.IO.Path.GetExtension(attch.LogicalFilePath);
                                WebClient client2 = new WebClient();

                                client.DownloadFile(attch.LogicalFilePath, path3a);

                                //url for the image.
                                string path3 = path + "/docs/" + approver.Trim() + "_" + newFile + "_" + docCount.ToString().Trim() + "_a" + subCount.ToString().Trim() + System.IO.Path.GetExtension(attch.LogicalFilePath);

                                jasonTxt = jasonTxt + "Path2a:" + path3a;
                                jasonTxt = jasonTxt + "Time:" + DateTime.Now.ToLongTimeString();

                                //Write to the xml.
                                xmlDoc.WriteStartElement("image");
                                xmlDoc.WriteStartElement("filename");
                                xmlDoc.WriteString(path3.Trim());
                                xmlDoc.WriteEndElement();
                                xmlDoc.WriteStartElement("description");
                                xmlDoc.WriteString(attch.DBLocation.Trim());
                                xmlDoc.WriteEndElement();
                                xmlDoc.WriteEndElement();

                                subCount += 1;
                            }

                            // Worked count: one match with two attachments ends with subCount 3,
                            // so imgCount is 3 and a multi result follows. One match with none
                            // gives imgCount 1 and keeps the remote path rather than the local
                            // copy.
                            imgCount += subCount;

                            jasonTxt = jasonTxt + "Count:" + imgCount.ToString();

                            docCount += 1;
                        }


                        xmlDoc.WriteEndElement();
                        xmlDoc.WriteEndDocument();
                        xmlDoc.Close();

                        if (imgCount > 1)
                        {
                            imgURL = "multi:" + approver.Trim() + "_" + newFile + "ImageMetaData.xml";
                        }
                    }
                    catch (Exception ex)
                    {
                        // A failed download or XML write closes the writer and appends the message
                        // to the trace. imgURL keeps the value set before the loop, and files
                        // already written stay on disk.
                        xmlDoc.Close();
                        jasonTxt += ex.Message;
                    }
                }
                else
                {
                    imgURL = "No documents found.";
                }

                resp = null;
                resp = new SessionResponse(serv.LogOff(sessID));

            }

            //See if the debug messages option is on.
            if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                imgURL = jasonTxt;
            }

            jasonTxt = jasonTxt + "Time:" + DateTime.Now.ToLongTimeString();

            return imgURL;
        }

        /// <summary>
        /// Imports an image into Eventman, as an attachment when the document already exists.
        /// </summary>
        /// <param name="imPath">The path of the image to import.</param>
        /// <param name="id">The document id.</param>
        /// <returns>Trace text for the import.</returns>
        public string importImage(string imPath, string id)
        {
            // Trace text returned to the caller, recording the path, service URL, match count and
            // the stored document's location.
            string jsonTxt = "";
            jsonTxt = jsonTxt + "Path:" + imPath;

            //Replace id with correct value if it is the test system.
            id = isTestSystem(id);

            //Create service and request
            EventManService.Session serv = new EventManService.Session();
            SessionRequest req = new SessionRequest();
            SessionResponse resp = null;
            string sessID = "";

            if (req != null)
            {
                req.ChannelName = chnl;
                req.ParticipantMnemonic = part;
                req.UserAlias = usr;
                req.Password = pwd;

                //Execute discuss for the session
                resp = new SessionResponse(serv.LogOn(req.Export()));

                //Get session id
                sessID = resp.SessionID;
                bool tes = resp.Success;

                //Create document engine and request
                DocumentEngine eng = new DocumentEngine();
                jsonTxt = jsonTxt + "url:" + eng.Url;

                DocumentEngineRequest docReq = new DocumentEngineRequest();
                docReq.Action = "SEARCH";
                docReq.AddDocumentOfInterest("LEA.EventMan.DocumentCategories.PurchaseLedger", "EXACT", "XYZ", "Purchase Ledger ref", id.Trim(), true);

                //Execute discuss for the search
                DocumentEngineResponse docResp = new DocumentEngineResponse(eng.RegisterSearch(sessID, docReq.Export()));
                DocumentEngineResponse docImpResp;

                // A fresh guid gives a new document a unique title and description; an attachment
                // replaces both with fixed text.
                string myMode = System.Guid.NewGuid().ToString().Trim();
                string title = "Import" + myMode;
                string description = myMode;

                //See if the document exists - then this will be added as an attachment
                if (docResp.DocumentsOfInterest.FirstOrDefault().Matches.Count() > 0)
                {
                    //Do the linking
                    docReq.Action = "ATTACH";
                    // Attaches to the first match only, identified by its DBLocation, even when
                    // several documents match.
                    docReq.DBLocation = docResp.DocumentsOfInterest.FirstOrDefault().Matches.FirstOrDefault().DBLocation;
                    title = "Attachment";
                    description = "Test attachment";
                    jsonTxt += "Attachment:Yes";
                }
                else
                {
                    //Just add the doc
                    docReq.Action = "ADD";
                }


                jsonTxt = jsonTxt + "Docs of interest:" + docResp.DocumentsOfInterest.FirstOrDefault().Matches.Count().ToString();

                // The import is added to the same request object used for the search, after its
                // action was switched to ATTACH or ADD.
                docReq.AddImportDocument(title, description, imPath);

                //Execute discuss for the search
                docImpResp = new DocumentEngineResponse(eng.RegisterImport(sessID, docReq.Export()));


                // On failure the session is logged off before throwing, and the exception text is
                // the title of the first reported exception item.
                if (!docImpResp.Success)
                {
                    string exep = docImpResp.Exceptions.Items[0].Title;
                    resp = null;
                    resp = new SessionResponse(serv.LogOff(sessID));
                    throw new Exception("the import failed: " + exep);
                }

                jsonTxt = jsonTxt + "DBLocation:" + docImpResp.ImportDocuments.FirstOrDefault().DBLocation;
                jsonTxt = jsonTxt + "PhysicalPath:" + docImpResp.ImportDocuments.FirstOrDefault().PhysicalFilePath;

                // After a successful import, the session id from the import response is the one
                // logged off below.
                sessID = docImpResp.SessionID;

            }

            // Reached only when the import succeeded; a failed import has already logged off and
            // thrown.
            resp = null;
            resp = new SessionResponse(serv.LogOff(sessID));

            return jsonTxt;
        }
        /// <summary>
        /// This method sees if the system being used for test.
        /// If it is then a 'U' is added to the start of the id.
        /// This is a test document id.
        /// </summary>
        /// <param name="id"> The Doc id.</param>
        /// <returns>The document id to use.</returns>
        public string isTestSystem(string id)
        {
            string docID = id.Trim();

            //See if this is the test system.
            string extraOptions = ConfigurationManager.AppSettings.Get("ExtraOptions").Trim();

            // ExtraOptions must exist, since Trim is called on it. When it contains the test
            // marker the trimmed id gets a leading "U", so " 12345 " becomes "U12345"; otherwise
            // the id is only trimmed.
            if (extraOptions.Contains("BraritroTest"))
            {
                docID = "U" + docID.Trim();
            }

            return docID;
        }

    }
}
