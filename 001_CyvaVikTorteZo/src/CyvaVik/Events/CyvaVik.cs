/*
 * Scans a table of approval rows whose image is not yet flagged, asks a remote document-search
 * service whether each row has a stored document, and flags the rows that do in the company and
 * system databases. FSImageCheck builds a GetImage from the database connection string, event log
 * and trace level, then passes getFilestreamImage a second, semicolon-separated settings string.
 * ConnectionDetails pulls the service URL, catalog and two server names out of that settings
 * string. GetImage logs in to the service once and walks the rows, writing each flag through
 * DataAccess, which opens a fresh connection for every statement.
 */
namespace CyvaVik.Events
{
    public class ConnectionDetails
    {
        public ConnectionDetails()
        {
        }

        /// <summary>
        /// Pulls one value out of a semicolon-separated settings string, chosen by type: 1 Data
        /// Source, 2 Initial Catalog, 3 User ID, 4 Password, 5 FSserverType, 6 FSserverL1, 7
        /// FSserverL2, 8 Path. The key match is case-sensitive, the first occurrence is used, and
        /// the value runs up to the next semicolon. Any other type gives "". A null string, a
        /// missing key or a value with no closing semicolon also gives "", because the lookup's
        /// exception is caught and the empty default is kept.
        /// </summary>
        public string getConnectionString(int type, string connstring)
        {
            string strValue= "";
            string strRO="";
            string strInitialCatalog = "";
            string strUserID = "";
            string strPassword="";
            string strFSTSExecPath = "";
            int iStartPos, iEndPos;

            switch(type)
            {
                case 1:
                    try
                    {
                        // Worked example: in "Data Source=SRV1;Initial Catalog=DB;" the key starts
                        // at 0 and the next semicolon is at 16, so Substring(12, 4) yields "SRV1";
                        // 12 is the key's length. If the key is absent, IndexOf gives -1 and the
                        // second search throws, which lands in the catch.
                        iStartPos = connstring.IndexOf("Data Source=");
                        iEndPos = connstring.IndexOf(";", iStartPos);
                        strRO = connstring.Substring(iStartPos + 12, iEndPos - iStartPos - 12);
                    }
                    catch (System.Exception err1)
                    {
                        string msg = err1.Message;
                    }
                    strValue = strRO;
                    break;
                case 2:
                    try
                    {
                        // In each case the offset added and subtracted equals the length of that
                        // case's key text, so a changed key needs its number changed too.
                        iStartPos = connstring.IndexOf("Initial Catalog=");
                        iEndPos = connstring.IndexOf(";", iStartPos);
                        strInitialCatalog = connstring.Substring(iStartPos + 16, iEndPos - iStartPos - 16);
                    }
                    catch (System.Exception err2)
                    {
                        string msg = err2.Message;
                    }
                    strValue = strInitialCatalog;
                    break;
                case 3:
                    try
                    {
                        iStartPos = connstring.IndexOf("User ID=");
                        iEndPos = connstring.IndexOf(";", iStartPos);
                        strUserID = connstring.Substring(iStartPos + 8, iEndPos - iStartPos - 8);
                    }
                    catch (System.Exception err3)
                    {
                        string msg = err3.Message;
                    }
                    strValue = strUserID;
                    break;
                case 4:
                    try
                    {
                        iStartPos = connstring.IndexOf("Password=");
                        iEndPos = connstring.IndexOf(";", iStartPos);
                        strPassword = connstring.Substring(iStartPos + 9, iEndPos - iStartPos - 9);
                    }
                    catch (System.Exception err4)
                    {
                        string msg = err4.Message;
                    }
                    strValue = strPassword;
                    break;
                case 5:
                    try
                    {
                        // Cases 5 to 8 share one result variable; only the chosen case writes it.
                        iStartPos = connstring.IndexOf("FSserverType=");
                        iEndPos = connstring.IndexOf(";", iStartPos);
                        strFSTSExecPath = connstring.Substring(iStartPos + 13, iEndPos - iStartPos - 13);
                    }
                    catch (System.Exception err1)
                    {
                        string msg = err1.Message;
                    }
                    strValue = strFSTSExecPath;
                    break;
                case 6:
                    try
                    {
                        iStartPos = connstring.IndexOf("FSserverL1=");
                        iEndPos = connstring.IndexOf(";", iStartPos);
                        strFSTSExecPath = connstring.Substring(iStartPos + 11, iEndPos - iStartPos - 11);
                    }
                    catch (System.Exception err1)
                    {
                        string msg = err1.Message;
                    }
                    strValue = strFSTSExecPath;
                    break;
                case 7:
                    try
                    {
                        iStartPos = connstring.IndexOf("FSserverL2=");
                        iEndPos = connstring.IndexOf(";", iStartPos);
                        strFSTSExecPath = connstring.Substring(iStartPos + 11, iEndPos - iStartPos - 11);
                    }
                    catch (System.Exception err1)
                    {
                        string msg = err1.Message;
                    }
                    strValue = strFSTSExecPath;
                    break;
                case 8:
                    try
                    {
                        iStartPos = connstring.IndexOf("Path=");
                        iEndPos = connstring.IndexOf(";", iStartPos);
                        strFSTSExecPath = connstring.Substring(iStartPos + 5, iEndPos - iStartPos - 5);
                    }
                    catch (System.Exception err1)
                    {
                        string msg = err1.Message;
                    }
                    strValue = strFSTSExecPath;
                    break;
            }

            return strValue;
        }

        /// <summary>
        /// Setting number type of one group of the program's image settings (1 the document store,
        /// 2 Tablature, 3 KT, 6 EventMan), read from the appSettings key "ConnectionDetails" +
        /// group + "." + type (e.g. "ConnectionDetails1.14"). A setting that is not there gives "".
        /// </summary>
        public static string getConnectionString(int type, int group)
        {
            string value = System.Configuration.ConfigurationManager.AppSettings.Get("ConnectionDetails" + group + "." + type);
            return value ?? "";
        }

    }
}

namespace CyvaVik.Events
{
    using System.Diagnostics;

    /// <summary>
    /// Runs SQL statements against the database named by the stored connection string and reports
    /// problems to the shared event log.
    /// </summary>
    class DataAccess
    {
        protected EventLog eventLog1;
        protected string Connection_details;

        public DataAccess(string conn, EventLog eventLog)
        {
            eventLog1 = eventLog;
            Connection_details = conn;
        }

        /// <summary>
        /// Each call builds and connects a new data-access object, so no connection is kept between
        /// calls. A non-empty message back from the script counts as failure: it is logged and
        /// error is set. error is only ever set to true here, never cleared, so a caller passing
        /// one flag to several calls learns whether any of them failed.
        /// </summary>
        public void runData(string SQLQuery, string Area, ref bool error)
        {
            string sMessage = "";

            try
            {
                WeltevexDataAccess.DataAccess oDataAccess = new WeltevexDataAccess.DataAccess();
                oDataAccess.IgnoreSQLChecks = true;
                oDataAccess.SQLTimeout = 0;
                oDataAccess.CreateConnection(Connection_details);
                oDataAccess.RunSQLScript(SQLQuery, out sMessage);
                if (sMessage != "")
                {
                    eventLog1.WriteEntry("DataAccess.runData - " + sMessage);
                    error = true;
                }

            }
            catch (System.Exception)
            {
                // sMessage holds only what the script returned before the exception, so this entry
                // carries no detail if the failure came earlier.
                eventLog1.WriteEntry("DataAccess.runData - " + sMessage);
                error = true;
            }
        }
    }
}

namespace CyvaVik.Events
{
    using System;
    using System.Data;
    using System.Diagnostics;
   
    /// <summary>
    /// Holds the database connection string, event log and trace level used by getFilestreamImage;
    /// a trace level above zero turns on the detailed event-log entries.
    /// </summary>
    public class GetImage
    {
        protected string connectionString;
        protected EventLog eventLog1;
        protected int errTLvl;
        public GetImage(string conn, EventLog evtLog, int errTrLvl)
        {
            eventLog1 = evtLog;
            connectionString = conn;
            errTLvl = errTrLvl;
        }

        /// <summary>
        /// comp is the company database name, sysDB the system database name, and connection the
        /// settings string read through ConnectionDetails. The method returns 0 on every path, so
        /// failures show only in the event log.
        /// </summary>
        public int getFilestreamImage(string comp, string sysDB, string connection)
        {
            string msg = "";
            string errorLog = "";
            bool error = false;
            System.Guid sLoginID;
            string subSite = "", dataSource = "", server1Name = "", server2Name="";

            string DBconn = connectionString.Trim();

            int returnVal = 0;

            string msg3 = "";
            var obj = new TorteZo.Service1();
            ConnectionDetails oConnDetails = new ConnectionDetails();

            // Path (type 8) becomes the service URL and is the first item added to the trace text.
            subSite = oConnDetails.getConnectionString(8, connection);
            errorLog += subSite;
            try
            {
                obj.Url = subSite;
                obj.Timeout = 8000;

                dataSource = oConnDetails.getConnectionString(2, connection);
                errorLog = errorLog + "database:" + dataSource;
                server1Name = oConnDetails.getConnectionString(6, connection);
                errorLog = errorLog + "name:" + server1Name;
                server2Name = oConnDetails.getConnectionString(7, connection);
                // The third login value is read, but the trace records a fixed mask in place of
                // its content.
                errorLog = errorLog + "password:" + "****";
                string msg2 = "";

                // The token returned here is reused for every search and for the logout. If login
                // throws, the outer catch skips both the scan and the logout.
                sLoginID = obj.Login(dataSource, server1Name, server2Name, ref msg2, ref msg3);
                errorLog = errorLog + "LoginMsg:" + msg2;
                errorLog = errorLog + "ServerMsg:" + msg3;
                if (errTLvl > 0)
                    eventLog1.WriteEntry(errorLog);

                DataAccess updInv = new DataAccess(DBconn, eventLog1);
                // Replacing every occurrence of comp with sysDB turns the company connection
                // string into one for the system database. For example, "Initial Catalog=CO1;"
                // with comp CO1 and sysDB SYS becomes "Initial Catalog=SYS;". The match is
                // case-sensitive.
                string checkSysDB = DBconn.Replace(comp, sysDB);
                DataAccess updInv1 = new DataAccess(checkSysDB, eventLog1);

                WeltevexDataAccess.DataAccess oDataAccess = new WeltevexDataAccess.DataAccess();
                oDataAccess.IgnoreSQLChecks = true;

                oDataAccess.SQLTimeout = 0;
                oDataAccess.CreateConnection(DBconn);
                // Only rows that are first in list order and whose image flag is still 0 are
                // loaded and searched.
                oDataAccess.TableName = "eDM_Combined_Approvals";
                oDataAccess.TableFilter = "eDM_List_Order = 1 and eDM_Image_Exists = 0";
                if (oDataAccess.CreateTable(ref msg))
                {
                    if (oDataAccess.GetTable(ref msg))
                    {
                        foreach (DataRowView drv in oDataAccess.TableView)
                        {
                            // The trace text restarts for each row, so every row gets its own
                            // entry.
                            errorLog = "";
                            try
                            {
                                // The request names the cabinet comp plus "_IA" and asks for exact
                                // matches on voucher number and series, both taken trimmed from
                                // the row.
                                string passedparams = "<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\" ?>";
                                    passedparams = passedparams + "<!-- NOTE: op can be: EQ LT GT LIKE BETWEEN STARTSWITH ENDSWITH -->";
                                    passedparams = passedparams + "<cabinet name=\"" + comp.Trim() + "_IA\">";
                                    passedparams = passedparams + "<field name=\"Voucher Number\" op=\"EQ\" value1=\"" + drv["VCHRNMBR"].ToString().Trim() + "\" value2=\"\" />";
                                    passedparams = passedparams + "<field name=\"Series\" op=\"EQ\" value1=\"" + drv["SERIES"].ToString().Trim() + "\" value2=\"\" />";
                                    passedparams = passedparams + "</cabinet>";
                                string res = obj.UniversalSearch(sLoginID, passedparams, 1, ref msg2, ref msg3);
                                errorLog = errorLog + "LoginMsg:" + msg2;
                                errorLog = errorLog + "ServerMsg:" + msg3;

                                errorLog = errorLog + "Calling xml:" + passedparams + "Result:" + res;

                                // A hit is recognised by a document element in the result text. A
                                // match at index 0 is not counted, so the element must follow some
                                // leading text.
                                if (res.IndexOf("<document id=") > 0)
                                {
                                    // SERIES must parse as an integer; otherwise Convert throws,
                                    // the per-row catch logs the message and the loop moves on.
                                    // Series 4 updates eDM0004 by voucher number, and series 12
                                    // updates eDM00014 by receipt number, both in the company
                                    // database.
                                    if (Convert.ToInt32(drv["SERIES"].ToString().Trim()) == 4)
                                    {
                                        // Apostrophes are doubled so a voucher number containing
                                        // one stays inside the SQL string literal. DOCTYPE is a
                                        // number from docType and is written unquoted.
                                        updInv.runData("Update eDM0004 set eDM_Image_Exists = 1 where VCHRNMBR = '" + drv["VCHRNMBR"].ToString().Trim().Replace("'", "''") + "' and DOCTYPE = " + docType(drv["DocumentType"].ToString().Trim(), 4).ToString() + " AND SERIES = 4 ", "eInvApp.GetsqlVal", ref error);
                                    }
                                    if (Convert.ToInt32(drv["SERIES"].ToString().Trim()) == 12)
                                    {
                                        updInv.runData("Update eDM00014 set eDM_Image_Exists = 1 where RCPTNMBR = '" + drv["VCHRNMBR"].ToString().Trim().Replace("'", "''") + "' and DOCTYPE = " + docType(drv["DocumentType"].ToString().Trim(), 12).ToString() + " AND SERIES = 12 ", "eInvApp.GetsqlVal", ref error);
                                    }

                                    // Every hit, whatever its series, also flags the row in
                                    // eDM30005 in the system database, narrowed to this company by
                                    // INTERID. For a series other than 4 or 12 only this update
                                    // runs, with document type 1.
                                    updInv1.runData("Update eDM30005 set eDM_Image_Exists = 1 where VCHRNMBR = '" + drv["VCHRNMBR"].ToString().Trim().Replace("'", "''") + "' and DOCTYPE = " + docType(drv["DocumentType"].ToString().Trim(), Convert.ToInt32(drv["SERIES"].ToString().Trim())) + " AND INTERID = '" + comp.Trim().Replace("'", "''") + "' ", "eInvApp.GetsqlVal", ref error);

                                }
                            }
                            catch (System.Exception err)
                            {
                                // An error on one row is logged at any trace level and does not
                                // stop the loop.
                                eventLog1.WriteEntry(err.Message);
                            }
                            if (errTLvl > 0)
                                eventLog1.WriteEntry(errorLog);
                        }
                    }
                }

                // Cleared so the final entry reports only the logout result, not the last row's
                // trace.
                errorLog = "";

                obj.Logout(sLoginID, ref msg3);
                errorLog = errorLog + "Logout ServerMsg:" + msg3;
            }
            catch (System.Exception exp)
            {
                // If anything throws outside the per-row catch, its message joins the trace text
                // and the logout is skipped; Dispose below still runs after the catch.
                errorLog += exp.Message;
            }
            
            obj.Dispose();
            if (errTLvl > 0)
                eventLog1.WriteEntry(errorLog);
            return returnVal;
        }

        /// <summary>
        /// Maps a document type name and series to a DOCTYPE number. For series 4, Invoice gives 1,
        /// Return 4 and Credit note 5; for series 12, Shipment/Invoice gives 3 and Invoice 2. Any
        /// other name or series gives 1, so ("Credit note", 12) gives 1. Names must match exactly,
        /// including case.
        /// </summary>
        public int docType(string strdType, int Series)
        {
            int retVal = 1;

            if (Series == 4)
            {
                if (strdType == "Invoice")
                {
                    retVal = 1;
                }
                if (strdType == "Return")
                {
                    retVal = 4;
                }
                if (strdType == "Credit note")
                {
                    retVal = 5;
                }
            }
            if (Series == 12)
            {
                if (strdType == "Shipment/Invoice")
                {
                    retVal = 3;
                }
                if (strdType == "Invoice")
                {
                    retVal = 2;
                }
            }

            return retVal;
        }
    }

}
namespace CyvaVik
{
    using System.Diagnostics;
    /// <summary>
    /// Entry class that runs one image check through GetImage with the stored connection string,
    /// log and trace level.
    /// </summary>
    public class filestreamChk
    {
        protected string connectionString;
        protected EventLog eventLog1;
        protected int errTLvl;
        public filestreamChk(string conn, EventLog evtLog, int errTrLvl)
        {
            eventLog1 = evtLog;
            connectionString = conn;
            errTLvl = errTrLvl;
        }

        /// <summary>
        /// Mind the argument order: passinVal is the settings string and goes into
        /// getFilestreamImage's last parameter, while Comp and sysDB move ahead of it. The result
        /// is whatever getFilestreamImage returns.
        /// </summary>
        public int FSImageCheck(string passinVal, string Comp, string sysDB)
        {
            int returnVal = 0;
            Events.GetImage oImg = new Events.GetImage(connectionString, eventLog1,errTLvl);
            returnVal = oImg.getFilestreamImage(Comp, sysDB, passinVal);
            

            return returnVal;
        }
    }
}
