/*
 * Turns a document key into an image link or result string by choosing one of several back-end
 * helpers by an integer image type set at construction. GetUrl is the main entry point: it reads
 * configuration and the current HTTP request, calls the matching helper, and adds any debug text
 * to Errors. It can also log each request and its result in Conversation. The upload, delete,
 * reindex and attachment methods work only for the filestream (3) and EASY (7) types, and return
 * an empty string on any failure. GetKTList and GetKTURL repeat the KT logon and search that
 * GetUrl uses for type 2.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Web;
using System.Net;
using ImageViewing.Events;
using CyvaVik.Events;
using ValriTix.Shared.Interfaces;

namespace ImageViewing
{
    public class GetImage
    {
        String conn; //The Connection string
        /// <summary>
        /// GetUrl also handles types 3 (filestream), 5 (Tablature), 7 (EASY), 8 (EventMan) and 9
        /// (DocRtv). Any other value makes GetUrl return an empty string.
        /// </summary>
        int imType; //The method of viewing. 1 = Standard viewing 2 = KT viewing
        String id; // The voucher number
        String series; //The series
        String comp; // The company code
        Boolean hist; // Whether this is a historic search or not
        String usr; //Used for EventMan
        String pwd; //Used for EventMan
        String chnl; // Used for EventMan
        String part; // Used for EventMan
        Boolean recordConversation; // Whether GetUrl keeps what it asked and got in Conversation
        IHttpContextWrapper httpContext;
        IConfigurationManager configurationManager;
        ILoggingService logger;

        public String UserName { get { return usr; } set { usr = value; } }
        public String Password { get { return pwd; } set { pwd = value; } }
        public String ConnectionString { get { return conn; } set { conn = value; } }
        /// <summary>
        /// Text is only ever appended, so it builds up over every GetUrl call on the same instance
        /// until a new instance is made.
        /// </summary>
        public String Errors { get; private set; } // The error text of the back ends
        /// <summary>
        /// When recordConversation is set, each GetUrl call adds two entries: a line with the
        /// request's id, user and image type, and then the returned string.
        /// </summary>
        public List<String> Conversation { get; private set; }

        /// <summary>
        /// Shared setup called by every public constructor, so Errors and Conversation are never
        /// null.
        /// </summary>
        private GetImage(Boolean recordConversation, IHttpContextWrapper httpContext, IConfigurationManager configurationManager, ILoggingService logger)
        {
            this.recordConversation = recordConversation;
            this.httpContext = httpContext;
            this.configurationManager = configurationManager;
            this.logger = logger;
            Errors = "";
            Conversation = new List<String>();
        }

        /// <summary>
        /// Sets the company and the historic flag but leaves id and series null. Type 1 uses hist,
        /// but the KT and filestream paths compare series with "1" to "3", so here they find no
        /// match.
        /// </summary>
        public GetImage(String connection, int imageType, Boolean hist, String comp, Boolean recordConversation, IHttpContextWrapper httpContext, IConfigurationManager configurationManager, ILoggingService logger)
            : this(recordConversation, httpContext, configurationManager, logger)
        {
            conn = connection;
            imType = imageType;
            this.hist = hist;
            this.comp = comp;
        }

        /// <summary>
        /// Sets id and series. The upload, delete and reindex methods read these stored values
        /// instead of taking parameters. hist stays false.
        /// </summary>
        public GetImage(String connection, int imageType, String id, String series, String comp, Boolean recordConversation, IHttpContextWrapper httpContext, IConfigurationManager configurationManager, ILoggingService logger)
            : this(recordConversation, httpContext, configurationManager, logger)
        {
            conn = connection;
            imType = imageType;
            this.id = id;
            this.series = series;
            this.comp = comp;
        }

        /// <summary>
        /// Sets the EventMan credentials that types 8 and ImportImage read. conn and comp are left
        /// null.
        /// </summary>
        public GetImage(int imageType, String user, String pwd, String channel, String participant, Boolean recordConversation, IHttpContextWrapper httpContext, IConfigurationManager configurationManager, ILoggingService logger)
            : this(recordConversation, httpContext, configurationManager, logger)
        {
            imType = imageType;
            usr = user;
            this.pwd = pwd;
            chnl = channel;
            part = participant;
        }

        /// <summary>
        /// Inside this method the configurationManager parameter hides the field of the same name,
        /// so every setting is read from the caller's object. Exceptions are caught, logged under
        /// "GetUrl " plus the id, and their message is added to Errors. The blocks below are
        /// separate ifs, but only the one matching imType runs.
        /// </summary>
        public String GetUrl(String id, String user, IConfigurationManager configurationManager)
        {
            String ret = "";
            String debugMessage = "";
            try
            {
                if (imType == 1) // The following is for standard viewing.
                {
                    //Standard
                    getImageStd std = new getImageStd();
                    // When "Debug Messages" is "true", the connection string is returned instead
                    // of a looked-up URL.
                    if (configurationManager.AppSettings.Get("Debug Messages").Trim() != "true")
                    {
                        ret = std.getURL(id, conn, comp, hist, out debugMessage);
                    }
                    else
                    {
                        ret = conn;
                    }
                }

                if (imType == 2) //The following is for KT Viewing
                {
                    // KT
                    String ktServ = ConnectionDetails.getConnectionString(1, 3);
                    String ktAddress = "http://" + ktServ + "/apiv2"; ;
                    String ktUser = ConnectionDetails.getConnectionString(3, 3);
                    String ktPass = ConnectionDetails.getConnectionString(4, 3);
                    getImageKT ktobj = new getImageKT(ktAddress, ktUser, ktPass);
                    string auth = "";
                    // ktLogon fills auth. If the logon fails, no search runs and ret stays empty
                    // unless debug mode is on.
                    if (ktobj.ktLogon(ref auth) == true)
                    {
                        String searchDocType = "";
                        // Series "1", "2" and "3" each pick their own document type from slots 10,
                        // 11 and 12. Any other series leaves the type empty and skips the search
                        // below.
                        if (series == "1")
                        {
                            searchDocType = ConnectionDetails.getConnectionString(10, 3);
                        }
                        if (series == "2")
                        {
                            searchDocType = ConnectionDetails.getConnectionString(11, 3);
                        }
                        if (series == "3")
                        {
                            searchDocType = ConnectionDetails.getConnectionString(12, 3);
                        }

                        List<String> foldername = new List<string>();
                        int results = 0;

                        if (series == "1")
                        {
                            // Series 1 searches the "Voucher No." field and series 2 and 3 search
                            // receipt fields, all filtered by the company name from CompanyName
                            // with mode 1 and trimmed. Matching entries are added to foldername.
                            results = ktobj.searchKT(searchDocType, new CompanyName().getName(conn, comp, 1, out debugMessage).Trim(), "", "Voucher No.", id, ref foldername, ref auth);
                        }
                        if (series == "2")
                        {
                            results = ktobj.searchKT(searchDocType, new CompanyName().getName(conn, comp, 1, out debugMessage).Trim(), "", "Receipt No.", id, ref foldername, ref auth);
                        }
                        if (series == "3")
                        {
                            results = ktobj.searchKT(searchDocType, new CompanyName().getName(conn, comp, 1, out debugMessage).Trim(), "", "Receipt Number", id, ref foldername, ref auth);
                        }
                        // With more than one match, the fixed string "KTmultiDocs" is returned in
                        // place of a URL. With no match, ret stays empty.
                        if (results > 1)
                        {
                            ret = "KTmultiDocs";
                        }
                        if (results == 1)
                        {
                            // The barcode is the text before the first ';' of the single result,
                            // for example "AB12;Invoices" gives "AB12". An entry without ';' makes
                            // Substring throw, and the catch below records the message.
                            int sc = foldername[0].IndexOf(";", 0);
                            String barCode = foldername[0].Substring(0, sc);
                            ret = GetKTURL(barCode, ktUser);
                        }
                        // In debug mode the auth value replaces the URL. The second check below
                        // also covers a failed logon.
                        if (configurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
                        {
                            ret = auth;
                        }
                    }
                    if (configurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
                    {
                        ret = auth;
                    }
                }

                if (imType == 3) //The following is for Filestream viewing
                {
                    // Filestream
                    if (configurationManager.AppSettings.Get("ImageViewCheck").Trim() == "true")
                    {
                        ImageViewCheck IVC = new ImageViewCheck(conn);
                        IVC.setChecked(id, Convert.ToInt16(series), user, 1);
                    }
                    String ProxyLoc = ConnectionDetails.getConnectionString(14, 1);
                    // A proxy setting (group 1, slot 14) of "none" selects the local filestream
                    // path. Any other value goes through the web service branch.
                    if (ProxyLoc.Trim() == "none")
                    {
                        String im_GUID = "";
                        //Filstream Image


                        String projPath = httpContext.Server.MapPath("~/Views");
                        // The app root is found by cutting the mapped path before the first
                        // "VIEWS", matched case-insensitively, for example "C:\site\app\Views"
                        // gives "C:\site\app\". If "VIEWS" is not found, the "IAPath" setting is
                        // used instead.
                        int v = projPath.ToUpper().IndexOf("VIEWS");
                        if (v < 0)
                        {
                            projPath = configurationManager.AppSettings.Get("IAPath").Trim();
                        }
                        else
                        {
                            projPath = projPath.Substring(0, v);
                        }
                        getImageFS FS = new getImageFS(user);
                        // im_GUID is filled by the helper and is used below to name the document
                        // link.
                        ret = FS.getFilestreamImage(id, series, comp, projPath, ref im_GUID);

                        String pmPath = httpContext.Request.Url.AbsoluteUri;
                        int pm = pmPath.ToUpper().IndexOf("APPROVEDINVOICES");
                        if (pm < 0)
                        {
                            pm = pmPath.ToUpper().IndexOf("INVOICE");
                            if (pm < 0)
                            {
                                pm = pmPath.ToUpper().IndexOf("IMAGEVIEWER");
                                if (pm < 0)
                                {
                                    pmPath = configurationManager.AppSettings.Get("PurchMgtPath").Trim();
                                }
                                else
                                {
                                    pmPath = pmPath.Substring(0, pm);
                                };
                            }
                            else
                            {
                                pmPath = pmPath.Substring(0, pm);
                            };
                        }
                        else
                        {
                            pmPath = pmPath.Substring(0, pm);
                        };
                        // The link is the base, then "FSDocPath", then the trimmed user, "_" and
                        // the GUID, for example base + "docs/" + "jsmith_1234". In debug mode this
                        // link is built but the helper's result is returned instead.
                        pmPath = pmPath + configurationManager.AppSettings.Get("FSDocPath").Trim() + user.Trim() + "_" + im_GUID;
                        if (configurationManager.AppSettings.Get("Debug Messages").Trim() != "true")
                        {
                            ret = pmPath;
                        }
                    }
                    else
                    {
                        //Webservice Image
                        String im_GUID = "";
                        String projPath = httpContext.Server.MapPath("~/Views");
                        int v = projPath.ToUpper().IndexOf("VIEWS");
                        if (v < 0)
                        {
                            projPath = configurationManager.AppSettings.Get("IAPath").Trim();
                        }
                        else
                        {
                            projPath = projPath.Substring(0, v);
                        }
                        getImageFS FS = new getImageFS(user);
                        // The web service variant also fills im_GUID, but its result is returned
                        // unchanged without any link built around it.
                        ret = FS.getFilestreamImageWS(id, series, comp, projPath, ref im_GUID);
                    }


                }//end of filestream

                if (imType == 5) //The following is for Tablature viewing
                {
                    //Tablature
                    getImageTab TabLog = new getImageTab();
                    // The company name here uses mode 0 and is not trimmed, unlike the KT
                    // searches.
                    ret = TabLog.getTablatureEncription(id, new CompanyName().getName(conn, comp, 0, out debugMessage), "Payables");
                }

                if (imType == 7) //The following is for EASY viewing
                {
                    //EASY
                    getImageEASY eas = new getImageEASY();
                    // EASY's own debug text is passed back by reference and so reaches Errors.
                    ret = eas.getEASYImage(id, comp, ref debugMessage);
                }

                if (imType == 8) //The following is for EventMan viewing
                {
                    //EventMan
                    String projPath = httpContext.Server.MapPath("~/Views");
                    int v = projPath.ToUpper().IndexOf("VIEWS");
                    if (v < 0)
                    {
                        projPath = configurationManager.AppSettings.Get("IAPath").Trim();
                    }
                    else
                    {
                        projPath = projPath.Substring(0, v);
                    }
                    // Uses the EventMan credentials held in fields, which only the third
                    // constructor sets, while the user parameter is passed separately.
                    getImageEVTMN EVTMN = new getImageEVTMN(usr, pwd, chnl, part);
                    ret = EVTMN.EventManImage(projPath, user, id);
                }

                if (imType == 9) //The following is for DocRtv viewing
                {
                    //DocRtv
                    getImageDA da = new getImageDA(user);
                    String projPath = httpContext.Server.MapPath("~/Views");
                    int v = projPath.ToUpper().IndexOf("VIEWS");
                    if (v < 0)
                    {
                        projPath = configurationManager.AppSettings.Get("IAPath").Trim();
                    }
                    else
                    {
                        projPath = projPath.Substring(0, v);
                    }

                    // Same base-URL rule as the filestream branch. Here FSDocPath is appended
                    // without a user or GUID, and the helper builds the final result from both
                    // paths.
                    String pmPath = httpContext.Request.Url.AbsoluteUri;
                    int pm = pmPath.ToUpper().IndexOf("APPROVEDINVOICES");
                    if (pm < 0)
                    {
                        pm = pmPath.ToUpper().IndexOf("INVOICE");
                        if (pm < 0)
                        {
                            pm = pmPath.ToUpper().IndexOf("IMAGEVIEWER");
                            if (pm < 0)
                            {
                                pmPath = configurationManager.AppSettings.Get("PurchMgtPath").Trim();
                            }
                            else
                            {
                                pmPath = pmPath.Substring(0, pm);
                            };
                        }
                        else
                        {
                            pmPath = pmPath.Substring(0, pm);
                        };
                    }
                    else
                    {
                        pmPath = pmPath.Substring(0, pm);
                    };
                    pmPath = pmPath + configurationManager.AppSettings.Get("FSDocPath").Trim();
                    ret = da.getURL(id, conn, comp, 39, projPath, pmPath, ref debugMessage);

                }

            }
            catch (Exception ex)
            {
                debugMessage += ex.Message;
                logger.Error(ex, "GetUrl " + id);
            }

            Errors += debugMessage;
            if (recordConversation)
            {
                Conversation.Add("GetUrl id:" + id + " user:" + user + " image type:" + imType);
                Conversation.Add(ret);
            }
            return ret;
        }

        /// <summary>
        /// Works only for type 3 and uses the stored comp, id and series. Any other type, or any
        /// exception, returns an empty string without touching Errors.
        /// </summary>
        public String uploadImage(String user, String pmPath, int line, String imGuid)
        {
            String ret = "";
            try
            {
                if (imType == 3) //The following is for Filestream viewing
                {
                    // Filestream
                    getImageFS fs = new getImageFS(user);
                    ret = fs.uploadFilestreamImageWS(comp, id, line, series, user, pmPath, imGuid);
                }
            }
            catch
            {
                //Do Nothing
            }
            return ret;
        }

        /// <summary>
        /// Same type 3 only rule and silent failure as uploadImage. The document is found by the
        /// stored comp, id and series plus imGuid.
        /// </summary>
        public String deleteImage(String user, String imGuid)
        {
            String ret = "";
            try
            {
                if (imType == 3) //The following is for Filestream viewing
                {
                    // Filestream
                    getImageFS fs = new getImageFS(user);
                    ret = fs.deleteFilestreamImageWS(comp, id, imGuid, series, user);
                }
            }
            catch
            {
                //Do Nothing
            }
            return ret;
        }

        /// <summary>
        /// Passes the stored id together with VchrNo to the filestream reindex call. Type 3 only,
        /// and failures return an empty string.
        /// </summary>
        public String reindexImage(String user, String VchrNo)
        {
            String ret = "";
            try
            {
                if (imType == 3) //The following is for Filestream viewing
                {
                    // Filestream
                    getImageFS fs = new getImageFS(user);
                    ret = fs.reindexFilestreamImageWS(comp, id, user, VchrNo, series);
                }
            }
            catch
            {
                //Do Nothing
            }
            return ret;
        }

        /// <summary>
        /// For type 7, imGuid is passed as the EASY document id, and its debug text is thrown away
        /// rather than added to Errors.
        /// </summary>
        public String getAtt(String user,String imGuid)
        {
            String ret = "";
            String debugMessage = "";
            try
            {
                if (imType == 3) //The following is for Filestream viewing
                {
                    // Filestream
                    getImageFS fs = new getImageFS(user);
                    ret = fs.getAttachement(imGuid,comp);
                }

                if (imType == 7) //The following is for EASY viewing
                {
                    //EASY
                    getImageEASY eas = new getImageEASY();
                    ret = eas.getEASYImage(imGuid, comp, ref debugMessage);
                }
            }
            catch
            {
                //Do Nothing
            }

            return ret;
        }

        /// <summary>
        /// Returns the raw KT search entries for the stored series, and leaves the list empty if
        /// logon fails or the series is not "1" to "3". Only the search is inside the try, so a
        /// failure in logon or in reading connection details reaches the caller. Here the id
        /// parameter is searched, not the stored field.
        /// </summary>
        public System.Collections.Generic.List<String> GetKTList(String id, String user)
        {
            String debugMessage = "";
            List<String> foldername = new List<string>();
            String ktServ = ConnectionDetails.getConnectionString(1, 3);
            String ktAddress = "http://" + ktServ + "/apiv2"; ;
            String ktUser = ConnectionDetails.getConnectionString(3, 3);
            String ktPass = ConnectionDetails.getConnectionString(4, 3);
            getImageKT ktobj = new getImageKT(ktAddress, ktUser, ktPass);
            string auth = "";
            if (ktobj.ktLogon(ref auth) == true)
            {
                String searchDocType = "";
                if (series == "1")
                {
                    searchDocType = ConnectionDetails.getConnectionString(10, 3);
                }
                if (series == "2")
                {
                    searchDocType = ConnectionDetails.getConnectionString(11, 3);
                }
                if (series == "3")
                {
                    searchDocType = ConnectionDetails.getConnectionString(12, 3);
                }
                try
                {
                    if (series == "1")
                    {
                        // The match count that searchKT returns is ignored, and the caller only
                        // sees what was added to foldername.
                        ktobj.searchKT(searchDocType, new CompanyName().getName(conn, comp, 1, out debugMessage).Trim(), "", "Voucher No.", id, ref foldername, ref auth);
                    }
                    if (series == "2")
                    {
                        ktobj.searchKT(searchDocType, new CompanyName().getName(conn, comp, 1, out debugMessage).Trim(), "", "Receipt No.", id, ref foldername, ref auth);
                    }
                    if (series == "3")
                    {
                        ktobj.searchKT(searchDocType, new CompanyName().getName(conn, comp, 1, out debugMessage).Trim(), "", "Receipt Number", id, ref foldername, ref auth);
                    }
                }
                catch
                {
                    //do nothing
                }
            }
            return foldername;
        }

        /// <summary>
        /// Not wrapped in a try, so exceptions go to the caller. Inside GetUrl they are caught
        /// there. The user parameter is not read. The project and base paths follow the same rules
        /// as in GetUrl, but use the configuration field rather than a parameter.
        /// </summary>
        public String GetKTURL(String barcode, String user)
        {
            String ret = "";
            
            String projPath = httpContext.Server.MapPath("~/Views");
            int v = projPath.ToUpper().IndexOf("VIEWS");
            if (v < 0)
            {
                projPath = configurationManager.AppSettings.Get("IAPath").Trim();
            }
            else
            {
                projPath = projPath.Substring(0, v);
            }
            String pmPath = httpContext.Request.Url.AbsoluteUri;
            int pm = pmPath.ToUpper().IndexOf("APPROVEDINVOICES");
            if (pm < 0)
            {
                pm = pmPath.ToUpper().IndexOf("INVOICE");
                if (pm < 0)
                {
                    pm = pmPath.ToUpper().IndexOf("IMAGEVIEWER");
                    if (pm < 0)
                    {
                        pmPath = configurationManager.AppSettings.Get("PurchMgtPath").Trim();
                    }
                    else
                    {
                        pmPath = pmPath.Substring(0, pm);
                    }
                ;
                }
                else
                {
                    pmPath = pmPath.Substring(0, pm);
                }
                ;
            }
            else
            {
                pmPath = pmPath.Substring(0, pm);
            }
            ;
            pmPath = pmPath + configurationManager.AppSettings.Get("FSDocPath").Trim();
            // This base path is what the method returns if the KT logon fails. In debug mode it
            // returns an empty string instead.
            if (configurationManager.AppSettings.Get("Debug Messages").Trim() != "true")
            {
                ret = pmPath;
            }
            String ktServ = ConnectionDetails.getConnectionString(1, 3);
            String ktAddress = "http://" + ktServ + "/apiv2"; ;
            String ktUser = ConnectionDetails.getConnectionString(3, 3);
            String ktPass = ConnectionDetails.getConnectionString(4, 3);
            getImageKT ktobj = new getImageKT(ktAddress, ktUser, ktPass);
            string auth = "";
            if (ktobj.ktLogon(ref auth) == true)
            {
                String searchDocType = "";
                if (series == "1")
                {
                    searchDocType = ConnectionDetails.getConnectionString(10, 3);
                }
                if (series == "2")
                {
                    searchDocType = ConnectionDetails.getConnectionString(11, 3);
                }
                if (series == "3")
                {
                    searchDocType = ConnectionDetails.getConnectionString(12, 3);
                }
                // An empty NetworkCredential is passed to displayImage. The doc type chosen by
                // series goes with it, and any other series sends an empty type.
                NetworkCredential nc = new NetworkCredential();
                // On a successful logon, displayImage's result replaces the base path, unless
                // debug mode then replaces it with auth.
                ret = ktobj.displayImage(barcode, nc, projPath, pmPath, searchDocType, ref auth);
                if (configurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
                {
                    ret = auth;
                }
            }
            return ret;
        }


        /// <summary>
        /// Uses the EventMan credentials stored by the third constructor, with no exception
        /// handling, so a failing import reaches the caller.
        /// </summary>
        public String ImportImage(String pmPath, String id)
        {
            String ret = "";
            getImageEVTMN EVTMN = new getImageEVTMN(usr, pwd, chnl, part);
            ret = EVTMN.importImage(pmPath, id);
            return ret;
        }
    }
}
