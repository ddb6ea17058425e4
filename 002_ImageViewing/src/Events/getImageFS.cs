/*
 * Fetches, uploads, deletes and reindexes documents in a Filestream repository for one user. It
 * reaches the repository either through a late-bound COM search API or through the Service1 web
 * service proxy. Each public method reads its server, database and login values from
 * ConnectionDetails.getConnectionString, addresses the cabinet named by the company code plus
 * "_IA", and builds its search or index criteria from the caller's keys. The two fetch methods
 * first hand the target folder to deleteUserFiles, then name the new file or metadata list with
 * the user name and a fresh GUID. The web-service methods that log in keep the returned login
 * handle for their searches and call Logout on both the success and exception paths. Most methods
 * build a trace string as they go and return it instead of, or ahead of, their normal result when
 * the "Debug Messages" app setting is "true".
 */
using System;
using CyvaVik.Events;
using System.Data;
using System.Configuration;
using System.IO;
using System.Runtime.InteropServices;

namespace ImageViewing.Events
{
    /// <summary>
    /// Holds the user whose files are fetched. Build one instance per user and call the public
    /// methods; each method opens and closes its own COM or web-service session, so the calls can
    /// be made in any order.
    /// </summary>
    class getImageFS
    {
        /// <summary>
        /// Trimmed wherever it is used: in target file names, in the "multi:" result, and as the
        /// name handed to deleteUserFiles before each fetch writes.
        /// </summary>
        private string user;

        /// <summary>
        /// Stores the name as given; trimming happens only at each place of use.
        /// </summary>
        public getImageFS(string user)
        {
            this.user = user;
        }

        // Escapes a value for use inside a quoted XML attribute.
        private static string xmlAttr(string value)
        {
            // SecurityElement.Escape turns <, >, &, " and ' into entities, so the same helper fits
            // both the double-quoted search attributes and the single-quoted index attributes
            // built below.
            return System.Security.SecurityElement.Escape(value);
        }

        //Use Filestream to get an image from a pdf file in the Filestream Repository
        public string getFilestreamImage(string vnumber, string series, string comp, string inPath, ref string doc)
        {
            // Returns the local path of the fetched file, or "" when nothing is found, and puts
            // the GUID-plus-extension file name into doc. With debug messages on, the trace
            // replaces the path.
            string docPath = "";
            string errMsg = "";
            string debugMsgs = "GetImage";
            // Every setting and call on this object goes through oType.InvokeMember by name.
            object sApi = null;
            try
            {
                // GetTypeFromProgID returns null when the ProgID is not registered. CreateInstance
                // then throws into the outer catch, which clears doc.
                Type oType = Type.GetTypeFromProgID("FS4CoreAPI.SearchApi1");
                sApi = Activator.CreateInstance(oType);

                // Setup the SearchApi settings.
                oType.InvokeMember("ApplicationName",
                    System.Reflection.BindingFlags.SetProperty,
                    null, sApi, new object[] { "VB 6.0 Test" });
                oType.InvokeMember("DBTechnology",
                    System.Reflection.BindingFlags.SetProperty,
                    null, sApi, new object[] { ConnectionDetails.getConnectionString(6, 1) });

                // The server setting may carry a database instance as "server\instance", and the
                // API takes the two parts as separate properties.
                string dbServer = ConnectionDetails.getConnectionString(1, 1);

                // Check for an instance name.
                if ((dbServer.IndexOf("\\") > 0))
                {
                    // The trace records the backslash position and, below, the instance length, so
                    // a wrong split can be spotted from the debug output.
                    debugMsgs = debugMsgs + ";" + dbServer.IndexOf("\\").ToString();
                    oType.InvokeMember("DBServerName",
                        System.Reflection.BindingFlags.SetProperty,
                        null, sApi, new object[] { dbServer.Substring(0, dbServer.IndexOf("\\")) });
                    debugMsgs = debugMsgs + ";" + (dbServer.Length - dbServer.IndexOf("\\") - 1).ToString();
                    oType.InvokeMember("DBInstanceName",
                        System.Reflection.BindingFlags.SetProperty,
                        null, sApi, new object[] { dbServer.Substring(dbServer.IndexOf("\\") + 1, dbServer.Length - dbServer.IndexOf("\\") - 1) });
                }
                else
                {
                    oType.InvokeMember("DBServerName",
                        System.Reflection.BindingFlags.SetProperty,
                        null, sApi, new object[] { dbServer });
                }
                debugMsgs = debugMsgs + ";" + dbServer;
                oType.InvokeMember("DBDatabaseName",
                System.Reflection.BindingFlags.SetProperty,
                null, sApi, new object[] { ConnectionDetails.getConnectionString(2, 1) });
                oType.InvokeMember("DBSQLAuthentication",
                    System.Reflection.BindingFlags.SetProperty,
                    null, sApi, new object[] { true }); // You should get this from a secret place.
                oType.InvokeMember("DBSQLAuthenticationUserName",
                    System.Reflection.BindingFlags.SetProperty,
                    null, sApi, new object[] { ConnectionDetails.getConnectionString(3, 1) }); // You should get this from a secret place.
                oType.InvokeMember("DBSQLAuthenticationPassword",
                    System.Reflection.BindingFlags.SetProperty,
                    null, sApi, new object[] { ConnectionDetails.getConnectionString(4, 1) }); // You should get this from a secret place.
                oType.InvokeMember("LoginName",
                    System.Reflection.BindingFlags.SetProperty,
                    null, sApi, new object[] { ConnectionDetails.getConnectionString(7, 1) });
                oType.InvokeMember("Password",
                    System.Reflection.BindingFlags.SetProperty,
                    null, sApi, new object[] { ConnectionDetails.getConnectionString(8, 1) });
                // The two login-prompt properties are set only when setting 13 reads "4.2"; for
                // any other value the API keeps its own values for them.
                if (ConnectionDetails.getConnectionString(13, 1).Trim() == "4.2")
                {
                    oType.InvokeMember("LoginWithoutPassword",
                        System.Reflection.BindingFlags.SetProperty,
                        null, sApi, new object[] { false }); // You should get this from a secret place.
                    oType.InvokeMember("PromptForLogin",
                        System.Reflection.BindingFlags.SetProperty,
                        null, sApi, new object[] { false });
                }

                errMsg = "";
                // LogIn's argument is kept in someArgs so that its first element can be read back
                // as the error text when the call returns false.
                object[] someArgs = new object[] { errMsg };
                bool loggedIn = Convert.ToBoolean(oType.InvokeMember("LogIn",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null, sApi, someArgs));
                // A failed login is only added to the trace; the cabinet lookup below still runs.
                if (!loggedIn)
                {
                    errMsg = someArgs[0].ToString();
                    debugMsgs = debugMsgs + ";Login Failed: " + errMsg + ";";
                }

                // Get the Cabinet object
                object cabinet = null;
                // GetCabinet is wrapped on its own so that a throw is logged and handled like a
                // missing cabinet, and LogOut below still runs.
                try
                {
                    cabinet = oType.InvokeMember("GetCabinet",
                        System.Reflection.BindingFlags.InvokeMethod,
                        null, sApi, new object[] { comp.Trim() + "_IA" });
                }
                catch (Exception ex)
                {
                    debugMsgs = debugMsgs + ";" + ex.Message + ";";
                }
                // With no cabinet, docPath stays "" and doc keeps whatever value the caller passed
                // in.
                if (cabinet == null)
                {
                    debugMsgs = debugMsgs + ";Cabinet not Found;";
                }
                else
                {

                    // Use the CabinetFields interface to search by indexes.
                    Type cabinetType = Type.GetTypeFromProgID("FS4CoreAPI.Cabinet");
                    Type cabinetFields = Type.GetTypeFromProgID("FS4CoreAPI.CabinetFields");
                    // The criteria are written onto field objects taken from the cabinet's Fields
                    // collection. FindSingleDocument later receives only the cabinet, so the
                    // search depends on these settings staying on it.
                    object fields = cabinetType.InvokeMember("Fields",
                        System.Reflection.BindingFlags.GetField,
                        null, cabinet, null);
                    Type cabinetField = Type.GetTypeFromProgID("FS4CoreAPI.CabinetField");

                    object fieldItem6 = cabinetFields.InvokeMember("GetField",
                        System.Reflection.BindingFlags.InvokeMethod,
                        null, fields, new object[] { 
                        "Voucher Number"  //Index name. This is the field in the Document Type.
                    });
                    cabinetField.InvokeMember("SearchOperator",
                        System.Reflection.BindingFlags.SetField,
                        null, fieldItem6, new object[] { 
                        "eq"  // Search operator. Options are eq - equal ne - not equal starts - starts with ends - ends with gt - greater than ge - greater or equal to lt - less than le - less or equal to cn - contain
                    });
                    cabinetField.InvokeMember("SearchValue1",
                        System.Reflection.BindingFlags.SetField,
                        null, fieldItem6, new object[] { 
                        vnumber  // The value that you would like to search by or the lower value of a range.
                    });
                    cabinetField.InvokeMember("SearchValue2",
                        System.Reflection.BindingFlags.SetField,
                        null, fieldItem6, new object[] { 
                        ""  // The upper value of a range use blank ("") for other operators.
                    });

                    // Series is matched the same way, so a document must equal both the voucher
                    // number and the series to be found.
                    object fieldItem2 = cabinetFields.InvokeMember("GetField",
                       System.Reflection.BindingFlags.InvokeMethod,
                       null, fields, new object[] { 
                        "Series"  //Index name. This is the field in the Document Type.
                    });
                    cabinetField.InvokeMember("SearchOperator",
                        System.Reflection.BindingFlags.SetField,
                        null, fieldItem2, new object[] { 
                        "eq"  // Search operator. Options are eq - equal ne - not equal starts - starts with ends - ends with gt - greater than ge - greater or equal to lt - less than le - less or equal to cn - contain
                    });
                    cabinetField.InvokeMember("SearchValue1",
                        System.Reflection.BindingFlags.SetField,
                        null, fieldItem2, new object[] { 
                        series  // The value that you would like to search by or the lower value of a range.
                    });
                    cabinetField.InvokeMember("SearchValue2",
                        System.Reflection.BindingFlags.SetField,
                        null, fieldItem2, new object[] { 
                        ""  // The upper value of a range use blank ("") for other operators.
                    });

                    // The target folder is inPath plus the FSDocPath app setting, joined with no
                    // separator. User name and GUID are then appended directly, so any separator
                    // has to come from these two values.
                    docPath = inPath + ConfigurationManager.AppSettings.Get("FSDocPath").Trim();
                    debugMsgs = debugMsgs + ";" + docPath;
                    deleteUserFiles deleteFS = new deleteUserFiles(user);
                    // Any exception from deleteFiles is swallowed so the fetch still goes ahead;
                    // only what deleteFiles itself adds to debugMsgs is kept.
                    try
                    {
                        deleteFS.deleteFiles(docPath, ref debugMsgs);
                    }
                    catch { }

                    Guid fileGuid = Guid.NewGuid();
                    string fileSR;
                    fileSR = fileGuid.ToString().Trim();
                    // The target name is the document folder, then the trimmed user name, "_" and
                    // a new GUID. The GUID part is handed back
                    // through doc so the caller can build a URL to the file.
                    docPath = docPath + user.Trim() + "_" + fileSR;
                    doc = fileSR;

                    // The COM method hands back the real file path through its second argument.
                    // The ParameterModifier marks that argument as by-reference so the returned
                    // value is copied back into args[1].
                    object[] args = new object[] { cabinet, docPath };
                    System.Reflection.ParameterModifier pathMod = new System.Reflection.ParameterModifier(2);
                    pathMod[1] = true;
                    bool foundDoc = Convert.ToBoolean(oType.InvokeMember("FindSingleDocument",
                        System.Reflection.BindingFlags.InvokeMethod,
                        null, sApi, args, new System.Reflection.ParameterModifier[] { pathMod }, null, null));
                    // args[1] now holds the path the API wrote. The code below expects it to end
                    // with the file's extension, which the requested name did not carry.
                    docPath = args[1].ToString();
                    debugMsgs = debugMsgs + ";" + docPath;
                    debugMsgs = debugMsgs + ";" + foundDoc.ToString();
                    debugMsgs = debugMsgs + ";" + docPath.Length.ToString();
                    if (foundDoc)
                    {
                        // The extension is taken from the last six characters. For a path ending
                        // "_1a2b.pdf", ext is "2b.pdf", the dot sits at index 2, and doc becomes
                        // the GUID plus ".pdf". Six characters cover extensions of up to five
                        // letters.
                        int pathlen = docPath.Length;
                        if (pathlen > 6)
                        {
                            debugMsgs = debugMsgs + ";" + (pathlen - 6).ToString();
                            string ext = docPath.Substring(pathlen - 6);
                            int dotpos = ext.IndexOf(".");
                            debugMsgs = debugMsgs + ";" + ext;
                            doc = doc + ext.Substring(dotpos);
                        }
                        else
                        {
                            // A path of six characters or fewer is treated as unusable: doc is
                            // cleared while docPath keeps the short value.
                            debugMsgs = debugMsgs + ";Failed to get path correctly";
                            doc = "";
                        }
                    }
                    else
                    {
                        // When no document is found, both outputs are cleared, so the caller sees
                        // "" for the path and for the file name.
                        debugMsgs = debugMsgs + ";Document NOT Found;";
                        docPath = "";
                        doc = "";
                    }
                }
                // LogOut runs on every path that reaches it inside the try, including a missing
                // cabinet. An exception thrown earlier in the try skips it.
                oType.InvokeMember("LogOut",
                    System.Reflection.BindingFlags.InvokeMethod,
                    null, sApi, null);
            }
            catch (Exception ex)
            {
                // The full exception text, stack included, goes into the trace and doc is cleared.
                // docPath keeps whatever value it had reached.
                debugMsgs = debugMsgs + ex.ToString() + ";";
                doc = "";
            }
            // With debug messages on, the caller receives the trace instead of a path, so the
            // return value alone no longer tells success from failure.
            if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                docPath = debugMsgs;
            }
            return docPath;
        }

        //----------------------------------------------------------------
        // GetImageWS.
        // Use Filestream to get an image from a pdf file in the Filestream Repository
        //----------------------------------------------------------------
        public string getFilestreamImageWS(string vnumber, string series, string comp, string inPath, ref string doc)
        {
            // Returns docPath. In the plain branch this is the service base URL plus the search
            // result. In the other branch it is "multi:" plus the metadata file name when more
            // than one document matches, otherwise "". doc is not assigned anywhere in this
            // method.
            string docPath = "";
            string debugMsgs = "";
            string errMsg = "";
            string srvMsg = "";
            // A new proxy is made per call and disposed after the outer catch, which catches every
            // Exception, so Dispose runs whether or not the calls fail.
            CyvaVik.TorteZo.Service1 wsx = new CyvaVik.TorteZo.Service1();
            // Setting 14 serves as the service base URL and is joined to "Service1.asmx" with no
            // separator.
            string fsurl = ConnectionDetails.getConnectionString(14, 1) + "Service1.asmx";
            try
            {
                wsx.Url = fsurl;
                // Timeout is in milliseconds: 80000 gives 80 seconds for the fetch calls, against
                // 180000 (three minutes) in the upload, delete and reindex methods.
                wsx.Timeout = 80000;
                string dbName = ConnectionDetails.getConnectionString(2, 1);
                debugMsgs = debugMsgs + "database:" + dbName;
                string ldName = ConnectionDetails.getConnectionString(7, 1);
                debugMsgs = debugMsgs + ";name:" + ldName;
                string ldPW = ConnectionDetails.getConnectionString(8, 1);
                // Only a mask goes into the trace, never ldPW itself.
                debugMsgs = debugMsgs + ";password:****";
                string query = "";
                string FS4Type = ConnectionDetails.getConnectionString(15, 1).Trim();
                // Any value of setting 15 other than "yes" selects the one-call text search. "yes"
                // selects the login-and-XML search, which can return several documents.
                if (FS4Type.Trim() != "yes")
                {
                    // This search matches on the voucher number alone; series is not used in this
                    // branch.
                    query = wsx.SearchSingleDocumentEx(dbName,
                        ldName, ldPW, comp.Trim() + "_IA", "Voucher Number .EQ. " + vnumber.Trim(),
                        ref errMsg, ref srvMsg);
                    // A blank result leaves docPath as ""; otherwise the result is appended to the
                    // trimmed base URL.
                    if (query.Trim() != String.Empty)
                    {
                        docPath = ConnectionDetails.getConnectionString(14, 1).Trim() + query;
                    }
                    debugMsgs = debugMsgs + ";ErrMsg:" + errMsg;
                    debugMsgs = debugMsgs + ";ServerMsg:" + srvMsg;
                }
                else
                {
                    Guid loginHandle;
                    // The handle returned here is passed to every later call in this branch, and
                    // to Logout on both the success and the exception path.
                    loginHandle = wsx.Login(dbName, ldName, ldPW, ref errMsg, ref srvMsg);
                    debugMsgs = debugMsgs + ";ErrMsg:" + errMsg;
                    debugMsgs = debugMsgs + ";ServerMsg:" + srvMsg;
                    try
                    {
                        // The search XML uses double-quoted attributes, with each caller value
                        // escaped by xmlAttr. A document must equal both Voucher Number and Series
                        // to match.
                        string xmlQuery = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\" ?>";
                        xmlQuery = xmlQuery + "<!-- NOTE: op can be: EQ LT GT LIKE BETWEEN STARTSWITH ENDSWITH -->";
                        xmlQuery = xmlQuery + "<cabinet name=\"" + xmlAttr(comp.Trim()) + "_IA\">";
                        xmlQuery = xmlQuery + "<field name=\"Voucher Number\" op=\"EQ\" value1=\"" + xmlAttr(vnumber.Trim()) + "\" value2=\"\" />";
                        xmlQuery = xmlQuery + "<field name=\"Series\" op=\"EQ\" value1=\"" + xmlAttr(series.Trim()) + "\" value2=\"\" />";
                        xmlQuery = xmlQuery + "</cabinet>";
                        query = wsx.UniversalSearch(loginHandle, xmlQuery, 1, ref errMsg, ref srvMsg);
                        debugMsgs = debugMsgs + "LoginMsg:" + errMsg;
                        debugMsgs = debugMsgs + "ServerMsg:" + srvMsg;
                        debugMsgs = debugMsgs + "Calling xml:" + xmlQuery + "Result:" + query;

                        System.Xml.XmlDocument fsResult = new System.Xml.XmlDocument();
                        // Clearing XmlResolver keeps LoadXml from fetching any external DTD or
                        // entity named in the service reply.
                        fsResult.XmlResolver = null;
                        fsResult.LoadXml(query);
                        // Each /documents/document element is expected to carry the filename, id,
                        // year and period attributes read below. A missing attribute throws into
                        // the catch, which still closes the writer.
                        System.Xml.XmlNodeList returnedS = fsResult.SelectNodes("/documents/document");
                        Guid fileGuid = Guid.NewGuid();
                        string fileSR;
                        fileSR = fileGuid.ToString().Trim();
                        string xmlname;
                        // The metadata folder is handed to deleteFiles before the new list is
                        // written; any exception it throws is ignored.
                        string metaPath = inPath + "Docs";
                        deleteUserFiles deleteFS = new deleteUserFiles(user);
                        try
                        {
                            deleteFS.deleteFiles(metaPath, ref debugMsgs);
                        }
                        catch { }
                        // The metadata file is written under inPath + "Docs", named user + "_" +
                        // GUID + "ImageMetaData.xml". The same name, prefixed with "multi:", is
                        // what goes back to the caller.
                        metaPath = metaPath + @"\" + user.Trim() + "_" + fileSR + "ImageMetaData.xml";

                        // XmlWriter.Create opens the file at metaPath at once, so the file exists
                        // even when no list is written into it.
                        System.Xml.XmlWriter xmlWriter = System.Xml.XmlWriter.Create(metaPath);
                        try
                        {
                            xmlWriter.WriteStartElement("images");
                            // Setting 16 is prefixed to each path the service returns, forming the
                            // filename entry written for each image.
                            string FSimageDir = ConnectionDetails.getConnectionString(16, 1).Trim();
                            // Only with more than one match is the list written and docPath set to
                            // the "multi:" name. With zero or one match the writer is just closed
                            // and docPath stays "".
                            if (returnedS.Count > 1)
                            {
                                foreach (System.Xml.XmlNode DNode in returnedS)
                                {
                                    xmlname = DNode.Attributes["filename"].Value;
                                    // Each loop pass fetches the listed document by its id, year
                                    // and period, as the delete and reindex loops address them.
                                    string imageFile = wsx.FindSingleDocument(loginHandle,
                                        new System.Guid(DNode.Attributes["id"].Value), Convert.ToInt32(DNode.Attributes["year"].Value),
                                        Convert.ToInt32(DNode.Attributes["period"].Value), ref errMsg, ref srvMsg);
                                    xmlWriter.WriteStartElement("image");
                                    xmlWriter.WriteStartElement("filename");
                                    xmlWriter.WriteString(FSimageDir.Trim() + imageFile.Trim());
                                    xmlWriter.WriteEndElement();
                                    xmlWriter.WriteStartElement("description");
                                    xmlWriter.WriteString(xmlname.Trim());
                                    xmlWriter.WriteEndElement();
                                    xmlWriter.WriteEndElement();
                                }
                                xmlWriter.WriteEndElement();
                                xmlWriter.WriteEndDocument();
                                xmlWriter.Close();
                                // The "multi:" prefix marks the result as the name of a metadata
                                // list rather than a path. The folder is not included in it.
                                docPath = "multi:" + user.Trim() + "_" + fileSR + "ImageMetaData.xml";
                            }
                            else
                            {
                                xmlWriter.Close();
                            }
                        }
                        catch
                        {
                            // A failure while writing still closes the writer, so the file handle
                            // is released before Logout.
                            xmlWriter.Close();
                        }
                        // Logout runs here and again in the catch below, so the session ends
                        // whether or not the search succeeded.
                        wsx.Logout(loginHandle, ref srvMsg);
                        debugMsgs = debugMsgs + "Logout ServerMsg:" + srvMsg;
                    }
                    catch
                    {
                        wsx.Logout(loginHandle, ref srvMsg);
                        debugMsgs = debugMsgs + "Logout ServerMsg:" + srvMsg;
                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception message, not the stack, is added to the trace here.
                debugMsgs = debugMsgs + e.Message;
            }
            wsx.Dispose();
            if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                docPath = debugMsgs;
            }
            return docPath;
        }

        //----------------------------------------------------------------
        // UploadImageWS.
        // Use Filestream to upload an image file to the Filestream Repository
        //----------------------------------------------------------------
        public string uploadFilestreamImageWS(string comp, string expNo, int expLine, string series, string vendor, string filePath, string imGuid)
        {
            // Returns fsMsgs. "" means the import succeeded; otherwise it holds the service
            // messages and the failure text. With debug messages on, the trace kept in docPath is
            // put in front.
            string docPath = "";
            string errMsg = "";
            string srvMsg = "";
            string fsMsgs = "";

            CyvaVik.TorteZo.Service1 wsx = new CyvaVik.TorteZo.Service1();
            string fsurl = ConnectionDetails.getConnectionString(14, 1) + "Service1.asmx";
            try
            {
                wsx.Url = fsurl;
                wsx.Timeout = 180000;
                string dbName = ConnectionDetails.getConnectionString(2, 1);
                docPath = docPath + "database:" + dbName;
                string ldName = ConnectionDetails.getConnectionString(7, 1);
                docPath = docPath + ";name:" + ldName;
                string ldPW = ConnectionDetails.getConnectionString(8, 1);
                docPath = docPath + ";password:****";
                // The index XML uses single-quoted attributes, which xmlAttr also escapes. expLine
                // is an int and needs no escaping.
                string fileXML = "<?xml version='1.0' encoding='utf-8' standalone='yes' ?>";
                fileXML = fileXML + "<cabinet name='" + xmlAttr(comp.Trim()) + "_IA'>";
                // expNo fills both Expense No and Document Number, and Document Type is fixed as
                // Expense.
                fileXML = fileXML + "<field name='Expense No' value='" + xmlAttr(expNo.Trim()) + "' />";
                fileXML = fileXML + "<field name='Document Type' value='Expense' />";
                fileXML = fileXML + "<field name='Series' value='" + xmlAttr(series.Trim()) + "' />";
                fileXML = fileXML + "<field name='Document Number' value='" + xmlAttr(expNo.Trim()) + "' />";
                fileXML = fileXML + "<field name='Vendor Id' value='" + xmlAttr(vendor.Trim()) + "' />";
                fileXML = fileXML + "<field name='Line No' value='" + expLine.ToString().Trim() + "' />";
                // imGuid is stored as the Barcode index. getAttachement and
                // deleteFilestreamImageWS later find the document by this same value.
                fileXML = fileXML + "<field name='Barcode' value='" + xmlAttr(imGuid.Trim()) + "' />";
                fileXML = fileXML + "</cabinet>";
                docPath = docPath + ";xml:" + fileXML;
                wsx.ImportAndIndexEx(dbName, ldName, ldPW, filePath, fileXML, ref errMsg, ref srvMsg);

                // Any non-blank errMsg or srvMsg counts as a failed import, even when the call did
                // not throw.
                if (errMsg.Trim() != "" || srvMsg.Trim() != "")
                {
                    fsMsgs = fsMsgs + "FSErrorMsg:" + errMsg;
                    fsMsgs = fsMsgs + "ServerMsg:" + srvMsg;
                }
                // The messages are recorded first. The throw then adds a fixed failure text
                // through the catch below, so the returned string holds both.
                if (errMsg.Trim() != "" || srvMsg.Trim() != "")
                {
                    //Filestream Error so do not import to AP
                    throw new Exception("The attachment failed to import into Filestream.");
                }
            }
            catch (Exception ex)
            {
                fsMsgs = fsMsgs + ex.Message;
            }
            wsx.Dispose();
            if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                fsMsgs = docPath + fsMsgs;
            }
            return fsMsgs;
        }

        /// <summary>
        /// Destroys each document in the company cabinet whose Expense No, Series and Barcode all
        /// equal the inputs. Returns "" when no service message or exception was recorded.
        /// </summary>
        public string deleteFilestreamImageWS(string comp, string expNo, string imGuid, string series, string user)
        {
            string docPath = "";
            string errMsg = "";
            string srvMsg = "";
            string fsMsgs = "";

            CyvaVik.TorteZo.Service1 wsx = new CyvaVik.TorteZo.Service1();
            string fsurl = ConnectionDetails.getConnectionString(14, 1) + "Service1.asmx";
            try
            {
                wsx.Url = fsurl;
                wsx.Timeout = 180000;
                string dbName = ConnectionDetails.getConnectionString(2, 1);
                docPath = docPath + "database:" + dbName;
                string ldName = ConnectionDetails.getConnectionString(7, 1);
                docPath = docPath + ";name:" + ldName;
                string ldPW = ConnectionDetails.getConnectionString(8, 1);
                docPath = docPath + ";password:****";

                Guid loginHandle;
                // A non-blank message from Login is recorded but does not stop the search.
                loginHandle = wsx.Login(dbName, ldName, ldPW, ref errMsg, ref srvMsg);
                try
                {
                    if (errMsg.Trim() != "" || srvMsg.Trim() != "")
                    {
                        fsMsgs = fsMsgs + " FSErrorMsg:" + errMsg;
                        fsMsgs = fsMsgs + " ServerMsg:" + srvMsg;
                    }
                    string xmlQuery = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\" ?>";
                    xmlQuery = xmlQuery + "<!-- NOTE: op can be: EQ LT GT LIKE BETWEEN STARTSWITH ENDSWITH -->";
                    xmlQuery = xmlQuery + "<cabinet name=\"" + xmlAttr(comp.Trim()) + "_IA\">";
                    xmlQuery = xmlQuery + "<field name=\"Expense No\" op=\"EQ\" value1=\"" + xmlAttr(expNo.Trim()) + "\" value2=\"\" />";
                    xmlQuery = xmlQuery + "<field name=\"Series\" op=\"EQ\" value1=\"" + xmlAttr(series.Trim()) + "\" value2=\"\" />";
                    // Matching on Barcode as well narrows the delete to documents uploaded with
                    // that imGuid, rather than every document for the expense.
                    xmlQuery = xmlQuery + "<field name=\"Barcode\" op=\"EQ\" value1=\"" + xmlAttr(imGuid.Trim()) + "\" value2=\"\" />";
                    xmlQuery = xmlQuery + "</cabinet>";
                    string query = wsx.UniversalSearch(loginHandle, xmlQuery, 1, ref errMsg, ref srvMsg);
                    if (errMsg.Trim() != "" || srvMsg.Trim() != "")
                    {
                        fsMsgs = fsMsgs + " FSErrorMsg:" + errMsg;
                        fsMsgs = fsMsgs + " ServerMsg:" + srvMsg;
                    }
                    docPath = docPath + "Calling xml:" + xmlQuery + "Result:" + query;

                    System.Xml.XmlDocument fsResult = new System.Xml.XmlDocument();
                    fsResult.XmlResolver = null;
                    fsResult.LoadXml(query);
                    System.Xml.XmlNodeList returnedS = fsResult.SelectNodes("/documents/document");
                    // With no match, the loop is skipped and the method returns without error.
                    if (returnedS.Count > 0)
                        foreach (System.Xml.XmlNode DNode in returnedS)
                        {
                            string ldoc = DNode.Attributes["id"].Value;
                            var documentId = new System.Guid(ldoc);
                            string lyear = DNode.Attributes["year"].Value;
                            string lperiod = DNode.Attributes["period"].Value;

                            bool blnRetainDocument = false;
                            // Each document is addressed by the id, year and period from the
                            // search reply. Convert.ToInt32 throws on non-numeric year or period
                            // text, which sends control to the catch below.
                            wsx.DestroyDocument(loginHandle, documentId, Convert.ToInt32(lyear), Convert.ToInt32(lperiod), ref blnRetainDocument, ref errMsg, ref srvMsg);
                            if (errMsg.Trim() != "" || srvMsg.Trim() != "")
                            {
                                fsMsgs = fsMsgs + " FSErrorMsg:" + errMsg;
                                fsMsgs = fsMsgs + " ServerMsg:" + srvMsg;
                            }
                        }
                    wsx.Logout(loginHandle, ref srvMsg);
                    docPath = docPath + "Logout ServerMsg:" + srvMsg;
                }
                catch (Exception ex)
                {
                    // Any failure after login still logs out and adds the exception message to
                    // fsMsgs.
                    wsx.Logout(loginHandle, ref srvMsg);
                    docPath = docPath + "Logout ServerMsg:" + srvMsg;
                    fsMsgs = fsMsgs + ex.Message;
                }
            }
            catch (Exception ex)
            {
                fsMsgs = fsMsgs + ex.Message;
            }
            wsx.Dispose();
            if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                fsMsgs = docPath + fsMsgs;
            }
            return fsMsgs;
        }

        public string reindexFilestreamImageWS(string comp, string expNo, string vendor, string VchrNo, string series)
        {
            // Returns the full trace in every case. This method has no debug switch and no
            // separate error string.
            string docPath = "";
            string errMsg = "";
            string srvMsg = "";

            CyvaVik.TorteZo.Service1 wsx = new CyvaVik.TorteZo.Service1();
            string fsurl = ConnectionDetails.getConnectionString(14, 1) + "Service1.asmx";
            try
            {
                wsx.Url = fsurl;
                wsx.Timeout = 180000;
                string dbName = ConnectionDetails.getConnectionString(2, 1);
                docPath = docPath + "database:" + dbName;
                string ldName = ConnectionDetails.getConnectionString(7, 1);
                docPath = docPath + ";name:" + ldName;
                string ldPW = ConnectionDetails.getConnectionString(8, 1);
                docPath = docPath + ";password:****";

                Guid loginHandle;
                loginHandle = wsx.Login(dbName, ldName, ldPW, ref errMsg, ref srvMsg);
                try
                {
                    docPath = docPath + ";ErrMsg:" + errMsg;
                    docPath = docPath + ";ServerMsg:" + srvMsg;

                    //Search for original Expense
                    string xmlQuery = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\" ?>";
                    xmlQuery = xmlQuery + "<!-- NOTE: op can be: EQ LT GT LIKE BETWEEN STARTSWITH ENDSWITH -->";
                    xmlQuery = xmlQuery + "<cabinet name=\"" + xmlAttr(comp.Trim()) + "_IA\">";
                    xmlQuery = xmlQuery + "<field name=\"Expense No\" op=\"EQ\" value1=\"" + xmlAttr(expNo.Trim()) + "\" value2=\"\" />";
                    xmlQuery = xmlQuery + "<field name=\"Series\" op=\"EQ\" value1=\"" + xmlAttr(series.Trim()) + "\" value2=\"\" />";
                    xmlQuery = xmlQuery + "</cabinet>";
                    string query = wsx.UniversalSearch(loginHandle, xmlQuery, 1, ref errMsg, ref srvMsg);
                    docPath = docPath + "LoginMsg:" + errMsg;
                    docPath = docPath + "ServerMsg:" + srvMsg;
                    docPath = docPath + "Calling xml:" + xmlQuery + "Result:" + query;

                    System.Xml.XmlDocument fsResult = new System.Xml.XmlDocument();
                    fsResult.XmlResolver = null;
                    fsResult.LoadXml(query);
                    System.Xml.XmlNodeList returnedS = fsResult.SelectNodes("/documents/document");
                    if (returnedS.Count > 0)
                        foreach (System.Xml.XmlNode DNode in returnedS)
                        {
                            string ldoc = DNode.Attributes["id"].Value;
                            var documentId = new System.Guid(ldoc);
                            string lyear = DNode.Attributes["year"].Value;
                            string lperiod = DNode.Attributes["period"].Value;

                            // The new index values fix Document Type as Invoice and Series as 4,
                            // whatever series was searched on, and VchrNo fills both Document
                            // Number and Voucher Number. The XML carries no Line No or Barcode
                            // field.
                            string fileXML = "<?xml version='1.0' encoding='utf-8' standalone='yes' ?><cabinet name='" + xmlAttr(comp.Trim()) + "_IA'><field name='Expense No' value='" + xmlAttr(expNo.Trim()) + "' /><field name='Document Type' value='Invoice' /><field name='Series' value='4' /><field name='Document Number' value='" + xmlAttr(VchrNo.Trim()) + "' /><field name='Vendor Id' value='" + xmlAttr(vendor.Trim()) + "' /><field name='Voucher Number' value='" + xmlAttr(VchrNo.Trim()) + "' /></cabinet>";
                            docPath = docPath + ";xml:" + fileXML;
                            // Every matched document receives the same index XML.
                            wsx.UniversalReIndexDocument(loginHandle, documentId, Convert.ToInt32(lyear), Convert.ToInt32(lperiod), fileXML, ref errMsg, ref srvMsg);
                            docPath = docPath + "LoginMsg:" + errMsg;
                            docPath = docPath + "ServerMsg:" + srvMsg;
                        }
                    wsx.Logout(loginHandle, ref srvMsg);
                    docPath = docPath + "Logout ServerMsg:" + srvMsg;
                }
                catch
                {
                    // A failure after login is not recorded; only the logout message reaches the
                    // trace.
                    wsx.Logout(loginHandle, ref srvMsg);
                    docPath = docPath + "Logout ServerMsg:" + srvMsg;
                }
            }
            catch (Exception ex)
            {
                docPath = docPath + ex.Message;
            }
            wsx.Dispose();
            return docPath;
        }

        //----------------------------------------------------------------
        // GetAttachmentWS.
        // Use Filestream to get an attachment from the Filestream Repository
        //----------------------------------------------------------------
        public string getAttachement(string imGuid, string comp)
        {
            // Looks up the document whose Barcode equals imGuid, as stored by
            // uploadFilestreamImageWS. Returns the service base URL plus the search result, or ""
            // when nothing matches.
            string docPath = "";
            string errMsg = "";
            string debugMsgs = "";
            string srvMsg = "";
            CyvaVik.TorteZo.Service1 wsx = new CyvaVik.TorteZo.Service1();
            string fsurl = ConnectionDetails.getConnectionString(14, 1) + "Service1.asmx";
            try
            {
                wsx.Url = fsurl;
                wsx.Timeout = 80000;
                string dbName = ConnectionDetails.getConnectionString(2, 1); 
                debugMsgs = debugMsgs + "database:" + dbName;
                string ldName = ConnectionDetails.getConnectionString(7, 1); 
                debugMsgs = debugMsgs + ";name:" + ldName;
                string ldPW = ConnectionDetails.getConnectionString(8, 1); 
                debugMsgs = debugMsgs + ";password:****";
                string query = "";

                // This search takes the credentials directly, so the method needs no login handle
                // and no Logout.
                query = wsx.SearchSingleDocumentEx(dbName,
                    ldName, ldPW, comp.Trim() + "_IA", "Barcode .EQ. " + imGuid.Trim(),
                    ref errMsg, ref srvMsg);
                if (query.Trim() != String.Empty)
                {
                    docPath = ConnectionDetails.getConnectionString(14, 1).Trim() + query;
                }
                debugMsgs = debugMsgs + ";ErrMsg:" + errMsg;
                debugMsgs = debugMsgs + ";ServerMsg:" + srvMsg;
            }
            catch (Exception e)
            {
                debugMsgs = debugMsgs + e.Message;
            }
            wsx.Dispose();
            if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                docPath = debugMsgs;
            }
            return docPath;
        }

    }

}
