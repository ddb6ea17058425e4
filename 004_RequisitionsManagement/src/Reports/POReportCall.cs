using Elmah;
using Microsoft.Reporting.WebForms;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Web;

namespace RequisitionsManagement.Reports
{
    /// <summary>
    /// Static class used to produce output of a Purchase Order (PO).
    /// Intended for "normal" access to the report (i.e. non-Preview upon PO creation).
    /// </summary>
    public static class POReportCall
    {
        // Caters for specific language reports e.g. "POPrintOut.en-CP.rdlc" (and "POPrintOut.en-GB.rdlc") etc.

        /// <summary>
        /// Produces the report output and delivers a "Master Path" (true path) to be stored against
        /// the original requisition and then utilized in the Approval process as the PO.
        /// </summary>
        /// <param name="_PONumber"></param>
        /// <param name="_interID"></param>
        /// <param name="user"></param>
        /// <param name="unitofwork"></param>
        /// <param name="invoiceUnitOfWork"></param>
        /// <param name="companyDetailUnitOfWork"></param>
        /// <param name="truePath"></param>
        /// <returns></returns>
        public static string PrintReportLogic(string _PONumber, string _interID, string user, IUnitOfWork unitofwork, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, ref string truePath)
        {
            // Builds the PO from the template, clears this user's earlier files in Docs, loads the
            // order rows and marks the order as printing before rendering. Returns the web address
            // of the PDF; truePath receives its disk path, or the debug trail when "Debug
            // Messages" is "true".
            ReportViewer viewer = new ReportViewer();
            string debug = string.Empty;

            string path = HttpContext.Current.Server.MapPath("~/Reports");
            string reportspath = "";
            // The application root is taken as everything before the first "REPORTS" in the mapped
            // path, compared without regard to case. If none is found, the "IAPath" setting stands
            // in for the root and must end with a separator.
            int pos = path.ToUpper().IndexOf("REPORTS");
            if (pos < 0)
            {
                path = ConfigurationManager.AppSettings.Get("IAPath").Trim();
            }
            else
            {
                path = path.Substring(0, pos);
            }
            reportspath = path + "Reports\\";

            // Caters for specific language reports
            string vCulture = System.Globalization.CultureInfo.CurrentCulture.Name;
            string fileExtn = "";
            // Any culture other than en-GB selects a suffixed template, so "fr-FR" gives
            // "POPrintOut.fr-FR.rdlc". Under en-GB, only a session "Culture2" of "en-CP" gives
            // ".en-CP", and everything else uses the plain "POPrintOut.rdlc".
            if (vCulture.Trim() != "en-GB") fileExtn = "." + vCulture.Trim();
            else
            {
                string vCulture2 = HttpContext.Current.Session["Culture2"] != null ?
                    (string)HttpContext.Current.Session["Culture2"] : "en-GB";
                if (vCulture2.Trim() == "en-CP") fileExtn = ".en-CP";
            }

            string[] files;

            // Determine whether interID specific
            try
            {
                // A template in a subfolder named after the trimmed interID takes precedence over
                // the shared one. A missing subfolder is not an error and falls back to the shared
                // template in Reports.
                files = Directory.GetFiles(reportspath + _interID.Trim() + "\\", "POPrintOut" + fileExtn + ".rdlc");
                if (files.Count() > 0) reportspath = reportspath + _interID.Trim() + "\\POPrintOut" + fileExtn + ".rdlc";
                else reportspath = reportspath + "POPrintOut" + fileExtn + ".rdlc";
            }
            catch(DirectoryNotFoundException)
            {
                reportspath = reportspath + "POPrintOut" + fileExtn + ".rdlc";
            }
            
            debug = "Report Path: " + reportspath;
            viewer.LocalReport.ReportPath = reportspath;

            // Lets the template show images from outside the report, such as logos referenced by
            // path.
            viewer.LocalReport.EnableExternalImages = true;

            string destpath = path.Trim() + "Docs\\";

            try
            {
                // Every file in Docs whose name starts with this user's name and "_" is removed,
                // whatever its PO number; files of other users whose names begin with this one
                // stay. Any failure is ignored so that printing still goes ahead.
                deleteFiles(destpath, user);
            }
            catch
            {
               
            }

            debug += " old files deleted.";

            IEnumerable<eDMPOPrintReport> collection = unitofwork.POReportRepository.GetPOReport(_PONumber, _interID);

            DataTable data = ToDataTable(collection);

            // The data source name must match the dataset name declared in the RDLC template, or
            // rendering fails.
            ReportDataSource dataset = new ReportDataSource("Reqs_eDM30044Report", data);
            // The connection string for the interID must be set before the status update, so that
            // the order is marked in that company's database. The order is marked as printing
            // before the PDF is rendered, so it stays marked even if rendering later fails.
            companyDetailUnitOfWork.ConnectionString = invoiceUnitOfWork.InvoiceRepository.getConnection(_interID);
            companyDetailUnitOfWork.POPDetailsRepository.setPOStatusPrinting(_PONumber);

            viewer.LocalReport.DataSources.Clear();
            viewer.LocalReport.DataSources.Add(dataset);

            debug += " data called.";

            viewer.LocalReport.Refresh();
            viewer.Visible = true;

            // Variables
            string mimeType;
            string encoding;
            string fileNameExtension;
            string[] streams;
            Warning[] warnings;

            // Setup the report viewer object and get the array of bytes
            string reportType = "PDF";

            // The file name is the trimmed user, "_" and the trimmed PO number. For example,
            // user "jsmith" and PO "12345" give "jsmith_12345.pdf".
            string filename = path.Trim() + "Docs\\" + user.Trim() + "_" + _PONumber.Trim();
            string page = null;

            FileStream file;

            debug = debug + " filename pre render: " + filename + ".pdf";

            // FileMode.Create overwrites an existing file of the same name. The file is opened
            // before Render, so a rendering exception leaves it open and empty.
            file = new FileStream(filename + ".pdf", FileMode.Create);
            long fileSize = file.Length;

            byte[] bytes;
            bytes = viewer.LocalReport.Render(reportType, page, out mimeType, out encoding,
                                              out fileNameExtension, out streams, out warnings);

            file.Write(bytes, 0, bytes.Length);
            file.Flush();
            file.Close();

            truePath = filename + ".pdf";
            debug = debug + " filename: " + filename + ".pdf";


            string destPath = HttpContext.Current.Request.Url.AbsoluteUri;
            // The web base is the request URL cut before "APPROVEDREQUISITIONS", compared without
            // regard to case. When that word is absent, the "PurchMgtPath" setting is used and
            // must end with "/".
            int destpos = destPath.ToUpper().IndexOf("APPROVEDREQUISITIONS");
            if (destpos < 0)
            {
                destPath = ConfigurationManager.AppSettings.Get("PurchMgtPath").Trim();
            }
            else
            {
                destPath = destPath.Substring(0, destpos);
            }
            destPath = destPath + "Docs/";

            string dest = destPath + user.Trim() + "_" + _PONumber.Trim();
            debug = debug + " Destination Path: " + dest + ".pdf";


            try
            {
                // Only the first rendering warning is recorded. The empty catch covers the case
                // where there are no warnings.
                debug = debug + " Warning: " + warnings[0].Message;
            }
            catch
            {
            }

            // Only used when required for testing
            if (ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                truePath = debug;
            }
            
            return dest + ".pdf";
        }

        /// <summary>
        /// Produces the report output and delivers a "Master Path" (true path) to be stored against
        /// the original requisition and then utilized in the Approval process as the PO.
        /// </summary>
        /// <param name="_PONumber"></param>
        /// <param name="_interID"></param>
        /// <param name="user"></param>
        /// <param name="delete"></param>
        /// <param name="unitOfWork"></param>
        /// <param name="invoiceUnitOfWork"></param>
        /// <param name="companyDetailUnitOfWork"></param>
        /// <param name="truePath"></param>
        /// <returns></returns>
        public static string PrintReportLogic(string _PONumber, string _interID, string user, bool delete, IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, ref string truePath)
        {
            // Works the same as the overload above, except that earlier files are cleared only
            // when delete is true and no debug trail is kept.
            ReportViewer viewer = new ReportViewer();
            string path = HttpContext.Current.Server.MapPath("~/Reports");
            string reportspath = "";
            int pos = path.ToUpper().IndexOf("REPORTS");
            if (pos < 0)
            {
                path = ConfigurationManager.AppSettings.Get("IAPath").Trim();
            }
            else
            {
                path = path.Substring(0, pos);
            }
            reportspath = path + "Reports\\";

            // Caters for specific language reports
            string vCulture = System.Globalization.CultureInfo.CurrentCulture.Name;
            string fileExtn = "";
            if (vCulture.Trim() != "en-GB") fileExtn = "." + vCulture.Trim();
            else
            {
                string vCulture2 = HttpContext.Current.Session["Culture2"] != null ?
                    (string)HttpContext.Current.Session["Culture2"] : "en-GB";
                if (vCulture2.Trim() == "en-CP") fileExtn = ".en-CP";
            }

            string[] files;

            // Determine whether interID specific
            try
            {
                files = Directory.GetFiles(reportspath + _interID.Trim() + "\\", "POPrintOut" + fileExtn + ".rdlc");
                if (files.Count() > 0) reportspath = reportspath + _interID.Trim() + "\\POPrintOut" + fileExtn + ".rdlc";
                else reportspath = reportspath + "POPrintOut" + fileExtn + ".rdlc";
            }
            catch (DirectoryNotFoundException)
            {
                reportspath = reportspath + "POPrintOut" + fileExtn + ".rdlc";
            }

            viewer.LocalReport.ReportPath = reportspath;

            viewer.LocalReport.EnableExternalImages = true;

            string destpath = path.Trim() + "Docs\\";

            // Passing false keeps this user's earlier PDFs, for example when several orders are
            // printed in a row.
            if (delete)
            {
                try
                {
                    deleteFiles(destpath, user);
                }
                catch
                {

                }
            }

            IEnumerable<eDMPOPrintReport> collection = unitOfWork.POReportRepository.GetPOReport(_PONumber, _interID);

            DataTable data = ToDataTable(collection);
            ReportDataSource dataset = new ReportDataSource("Reqs_eDM30044Report", data);

            companyDetailUnitOfWork.ConnectionString = invoiceUnitOfWork.InvoiceRepository.getConnection(_interID);
            companyDetailUnitOfWork.POPDetailsRepository.setPOStatusPrinting(_PONumber);

            viewer.LocalReport.DataSources.Clear();
            viewer.LocalReport.DataSources.Add(dataset);

            viewer.LocalReport.Refresh();
            viewer.Visible = true;

            // Variables
            string mimeType;
            string encoding;
            string fileNameExtension;
            string[] streams;
            Warning[] warnings;

            // Setup the report viewer object and get the array of bytes
            string reportType = "PDF";

            // The same name as the earlier render for the same user and PO, so it overwrites that
            // file.
            string filename = path.Trim() + "Docs\\" + user.Trim() + "_" + _PONumber.Trim();
            string page = null;
            FileStream file;
            file = new FileStream(filename + ".pdf", FileMode.Create);
            long fileSize = file.Length;

            byte[] bytes;
            bytes = viewer.LocalReport.Render(reportType, page, out mimeType, out encoding,
                                              out fileNameExtension, out streams, out warnings);

            file.Write(bytes, 0, bytes.Length);
            file.Flush();
            file.Close();

            truePath = filename + ".pdf";

            string destPath = HttpContext.Current.Request.Url.AbsoluteUri;
            int destpos = destPath.ToUpper().IndexOf("APPROVEDREQUISITIONS");
            if (destpos < 0)
            {
                destPath = ConfigurationManager.AppSettings.Get("PurchMgtPath").Trim();
            }
            else
            {
                destPath = destPath.Substring(0, destpos);
            }
            destPath = destPath + "Docs/";

            string dest = destPath + user.Trim() + "_" + _PONumber.Trim();
            return dest + ".pdf";
        }

        /// <summary>
        /// Method to return the given collection as a datatable (from Converting a List into a DataSet).
        /// </summary>
        /// <param name="collection"></param>
        /// <returns name="dt"></returns>
        /// <remarks>
        /// Used as datasource for POPrint Report.
        /// </remarks>
        public static DataTable ToDataTable<T>(this IEnumerable<T> collection)
        {
            // Makes one column for each public property of T and one row for each item. Rows keep
            // the enumeration order, and an empty collection gives a table with columns but no
            // rows.
            DataTable dt = new DataTable();
            Type type = typeof(T);
            var properties = type.GetProperties();

            foreach (var property in properties)
            {
                // Any generic property type becomes a column of its first type argument, so int?
                // becomes an int column. A null value is therefore stored in a typed column that
                // allows nulls.
                if (property.PropertyType.IsGenericType) //special treatment required for "Nullable" fields
                {
                    var nullableObject = property.PropertyType.GetGenericArguments()[0];
                    dt.Columns.Add(property.Name, nullableObject);
                }
                else
                    dt.Columns.Add(property.Name, property.PropertyType);
            }

            foreach (var item in collection)
            {
                var row = dt.NewRow();
                row.BeginEdit();
                foreach (var property in properties)
                {
                    row[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
                }
                row.EndEdit();
                dt.Rows.Add(row);
            }
            return dt;
        }

        /// <summary>
        /// Method to delete existing duplicates from the Reports Doc (physical) folder.
        /// </summary>
        /// <param name="path"></param>
        /// <param name="user"></param>
        /// <returns name="succesful"></returns>
        public static bool deleteFiles(string path, string user)
        {
            // Always returns true. Only a missing folder is handled here, and other IO errors
            // reach the caller.
            bool succesful = true;
            try
            {
                // The pattern is the trimmed user name followed by "_", as the files are named.
                // For example, "ann" matches "ann_123.pdf" but not "anna_9.pdf".
                string[] myFiles = Directory.GetFiles(path, user.Trim() + "_*.*");
                foreach (string file in myFiles)
                {
                    File.Delete(file);
                }
            }
            catch (DirectoryNotFoundException)
            {
            }
            return succesful;
        }
    }
}
