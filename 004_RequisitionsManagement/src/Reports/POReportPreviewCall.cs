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
    /// Intended for token Preview (i.e. upon PO creation).
    /// </summary>
    public static class POReportPreviewCall
    {
        // Caters for specific language reports e.g. "POPrintOut.en-CP.rdlc" (and "POPrintOut.en-GB.rdlc") etc.

        /// <summary>
        /// Produces the report output and delivers a "Master Path" (true path) to be stored against
        /// the original requisition and then utilized in the Approval process.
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
            // Preview version of the PO render. It uses the preview data and sets the template's
            // "Preview" parameter to true, and it does not mark the order as printing. Returns the
            // web address of the PDF; truePath receives its disk path, or the debug trail.
            ReportViewer viewer = new ReportViewer();
            string debug = string.Empty;

            string path = HttpContext.Current.Server.MapPath("~/Reports");
            string reportspath = "";
            // The application root is taken as everything before the first "REPORTS" in the mapped
            // path, compared without regard to case. Otherwise the "IAPath" setting is used, and
            // it must end with a separator.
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
            // Any culture other than en-GB adds its name to the template file, for example
            // ".de-DE". Under en-GB, only a session "Culture2" of "en-CP" gives ".en-CP".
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
                // A template in the interID subfolder overrides the shared one. A missing
                // subfolder falls back to the shared template.
                files = Directory.GetFiles(reportspath + _interID.Trim() + "\\", "POPrintOut" + fileExtn + ".rdlc");
                if (files.Count() > 0) reportspath = reportspath + _interID.Trim() + "\\POPrintOut" + fileExtn + ".rdlc";
                else reportspath = reportspath + "POPrintOut" + fileExtn + ".rdlc";
            }
            catch (DirectoryNotFoundException)
            {
                reportspath = reportspath + "POPrintOut" + fileExtn + ".rdlc";
            }
            
            debug = "Report Path: " + reportspath;
            viewer.LocalReport.ReportPath = reportspath;

            viewer.LocalReport.EnableExternalImages = true;

            string destpath = path.Trim() + "Docs\\";

            try
            {
                // Deletes every Docs file whose name starts with the user's name and "_", not
                // those of other users whose names share that prefix. Errors are ignored.
                deleteFiles(destpath, user);
            }
            catch
            {
               
            }

            debug += " old files deleted.";

            // The preview rows must still fill the "Reqs_eDM30044Report" dataset, so the same
            // template serves both the final order and the preview.
            IEnumerable<eDMPOPrintReportPreview> collection = unitofwork.POReportPreviewRepository.GetPOReport(_PONumber, _interID);

            DataTable data = ToDataTable(collection);

            ReportDataSource dataset = new ReportDataSource("Reqs_eDM30044Report", data);
            
            viewer.LocalReport.DataSources.Clear();
            viewer.LocalReport.DataSources.Add(dataset);

            string bValue = "false";

            bValue = "true";

            // SetParameters must follow the template path, because the template has to declare a
            // "Preview" parameter or the call throws. The value is always "true".
            ReportParameter param1 = new ReportParameter("Preview", bValue);
            viewer.LocalReport.SetParameters(new ReportParameter[] {param1});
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

            // User and PO number are joined by "_", for example "jsmith" and "12345" give
            // "jsmith_12345.pdf". This is the same name the final order uses, so a preview and the
            // real order for the same PO overwrite each other.
            string filename = path.Trim() + "Docs\\" + user.Trim() + "_" + _PONumber.Trim();
            string page = null;

            FileStream file;
            // The file is created, overwriting any existing one, before Render. If Render throws,
            // the stream stays open and the file is empty.
            file = new FileStream(filename + ".pdf", FileMode.Create);
            long fileSize = file.Length;

            byte[] bytes;

            debug = debug + " filename pre render: " + filename + ".pdf";


            bytes = viewer.LocalReport.Render(reportType, page, out mimeType, out encoding,
                                              out fileNameExtension, out streams, out warnings);

            file.Write(bytes, 0, bytes.Length);
            file.Flush();
            file.Close();

            truePath = filename + ".pdf";
            debug = debug + " filename: " + filename + ".pdf";


            string destPath = HttpContext.Current.Request.Url.AbsoluteUri;
            // The web base is the request URL cut before "APPROVEDREQUISITIONS", or the
            // "PurchMgtPath" setting, which needs a trailing "/".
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
                // Records the first warning only. The catch covers the case where there are no
                // warnings.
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
            // Same as the preview overload above, except that clearing earlier files depends on
            // delete and no debug trail is kept.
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

            // When false, earlier PDFs for this user stay in Docs.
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

            IEnumerable<eDMPOPrintReportPreview> collection = unitOfWork.POReportPreviewRepository.GetPOReport(_PONumber, _interID);

            DataTable data = ToDataTable(collection);
            ReportDataSource dataset = new ReportDataSource("Reqs_eDM30044Report", data);
            viewer.LocalReport.DataSources.Clear();
            viewer.LocalReport.DataSources.Add(dataset);

            string bValue = "false";

            bValue = "true";

            ReportParameter param1 = new ReportParameter("Preview", bValue);
            viewer.LocalReport.SetParameters(new ReportParameter[] { param1 });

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
            // One column for each public property of T and one row for each item. An empty
            // collection yields a table with columns but no rows.
            DataTable dt = new DataTable();
            Type type = typeof(T);
            var properties = type.GetProperties();

            foreach (var property in properties)
            {
                // Every generic property type is unwrapped to its first type argument, for example
                // decimal? becomes decimal.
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
            // Always true. Only a missing folder is handled, and other IO errors are passed to the
            // caller.
            bool succesful = true;
            try
            {
                // The trimmed user name and "_", as the files are named, so "ann" does not match
                // "anna_…" files.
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
