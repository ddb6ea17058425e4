/*
 * Renders a sales order printout from an RDLC local report into a PDF in the application's Docs
 * folder and returns a browser URL for it. Both PrintReportLogic overloads follow the same path:
 * find the Reports folder, pick a culture-specific template with an optional per-company copy,
 * remove the user's earlier documents, load the order rows through the sales repository, turn them
 * into a DataTable with ToDataTable, mark the order as printing, render, and write the file.
 * IsInsideFolder checks every folder or file path built from the company id or order number. Both
 * overloads read HttpContext.Current and its session, so they must run inside a web request.
 */
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using Microsoft.Reporting.WebForms;

namespace RequisitionsManagement.Reports
{
    /// <summary>
    /// Keeps no fields; each call builds its own viewer, so calls share only the files in Docs, and
    /// two calls for the same user and order write to the same PDF path.
    /// </summary>
    public static class SOPReportCall
    {
        public static string PrintReportLogic(string _SOPNumber, string _interID, int docType, string user,
            bool preview, ICompanyDetailUnitOfWork companyDetailUnitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, ISalesUnitOfWork salesunitofwork, ref string truePath)
        {
            // The viewer is never displayed; it only hosts LocalReport, which does the rendering.
            ReportViewer userControlViewer1 = new ReportViewer();
            var localReportPath = HttpContext.Current.Server.MapPath("~/Reports");
            var reportPath = "";
            // The search is case-insensitive through ToUpper, and the path is cut at the first
            // match: "C:\Site\Reports" gives "C:\Site\", and "Reports\" is then added back.
            var idx = localReportPath.ToUpper().IndexOf("REPORTS");
            if (idx < 0)
            {
                // "Reports\" is appended straight to this setting, so the setting must end with a
                // path separator.
                localReportPath = ConfigurationManager.AppSettings.Get("IAPath").Trim();
            }
            else
            {
                localReportPath = localReportPath.Substring(0, idx);
            }
            reportPath = localReportPath + "Reports\\";

            var culture = CultureInfo.CurrentCulture.Name;
            var cultureApp = "";
            // Any culture other than en-GB becomes a file suffix, for example "fr-FR" selects
            // SOPPrintOut.fr-FR.rdlc. Under en-GB the session value Culture2 decides between
            // ".en-CP" and no suffix.
            if (culture.Trim() != "en-GB")
                cultureApp = "." + culture.Trim();
            else
            {
                var Currentculture = ((HttpContext.Current.Session["Culture2"] != null) ? (string)HttpContext.Current.Session["Culture2"] : "en-GB");
                if (Currentculture.Trim() == "en-CP")
                    cultureApp = ".en-CP";
            }

            try
            {
                var companyReportPath = reportPath + _interID.Trim() + @"\";
                // A company id that would climb out of Reports, such as "..\x", fails
                // IsInsideFolder and the shared template is used. For id "ACME " the trimmed
                // folder Reports\ACME\ is searched first.
                var file = IsInsideFolder(companyReportPath, reportPath) ? Directory.GetFiles(companyReportPath, "SOPPrintOut" + cultureApp + ".rdlc") : new string[0];
                reportPath = ((file.Count() > 0) ? reportPath + _interID.Trim() + @"\SOPPrintOut" + cultureApp + ".rdlc" : reportPath + "SOPPrintOut" + cultureApp + ".rdlc");
            }
            catch (DirectoryNotFoundException)
            {
                // A company without its own folder falls back to the shared template.
                reportPath = reportPath + "SOPPrintOut" + cultureApp + ".rdlc";
            }

            // The definition must be set before SetParameters, which reads the report's declared
            // parameters.
            userControlViewer1.LocalReport.ReportPath = reportPath;
            userControlViewer1.LocalReport.EnableExternalImages = true;

            // Delete file if exists
            var subPath = localReportPath.Trim() + "Docs\\";
            try
            {
                // Clears every file in Docs whose name starts with this user's name and "_",
                // including PDFs from earlier orders. Failures are ignored so that a locked file
                // does not stop the print.
                deleteFiles(subPath, user);
            }
            catch
            {
                // No log entry needed
            }

            var eDM30044ReportList = salesunitofwork.SOPReportRepository.GetSOPReport(_SOPNumber, _interID, docType);
            var eDM30044ReportTable = ToDataTable(eDM30044ReportList);



            // The name must match the dataset name declared in the template, or the report finds
            // no data.
            var reportDataSource2 = new Microsoft.Reporting.WebForms.ReportDataSource("Reqs_eDM30044Report", eDM30044ReportTable);

            // The company database connection is set before the status update below runs against
            // it. That update happens before rendering, so a later render failure leaves the order
            // marked.
            companyDetailUnitOfWork.ConnectionString = invoiceUnitOfWork.InvoiceRepository.getConnection(_interID);

            //********* CHANGE PO STATUS TO PRINTED
            companyDetailUnitOfWork.POPDetailsRepository.setPOStatusPrinting(_SOPNumber);

            // Clearing first leaves this call's table as the only source.
            userControlViewer1.LocalReport.DataSources.Clear();


            userControlViewer1.LocalReport.DataSources.Add(reportDataSource2);

            var previewText = "false";
            if (preview == true)
                previewText = "true";

            //Parameter for preview in report
            var p1 = new Microsoft.Reporting.WebForms.ReportParameter("Preview", previewText);
            // The template receives Preview as the text "true" or "false", not as a boolean.
            userControlViewer1.LocalReport.SetParameters(new Microsoft.Reporting.WebForms.ReportParameter[] { p1 });

            userControlViewer1.LocalReport.Refresh();
            userControlViewer1.Visible = true;

            //*****************  START - CREATE PDF *************************************
            var reportType = "PDF";
            // The name is the trimmed user and order number; user "ann" and order "SO100" give
            // Docs\ann_SO100.pdf.
            var filePath = localReportPath.Trim() + "Docs\\" + user.Trim() + "_" + _SOPNumber.Trim();
            // An order number containing "..\" resolves outside Docs and is rejected before any
            // file is created.
            if (!IsInsideFolder(filePath + ".pdf", subPath))
                throw new ArgumentException("Invalid document name.", "_SOPNumber");
            string deviceInfo = null;
            string mimeType, encoding, extension;
            string[] streamids;
            Warning[] PDFwarning;

            // FileMode.Create overwrites an existing PDF with the same name.
            using (FileStream fs = new FileStream(filePath + ".pdf", FileMode.Create))
            {
                long bytes = fs.Length;

                // A null deviceInfo uses the renderer's default PDF settings; the whole document
                // is returned in memory and written in one call.
                byte[] bytes2 = userControlViewer1.LocalReport.Render(reportType, deviceInfo,
                    out mimeType, out encoding, out extension, out streamids, out PDFwarning);
                fs.Write(bytes2, 0, bytes2.Length);
                fs.Flush();
                fs.Close();
            }

            //*****************  END - CREATE PDF *************************************
            truePath = filePath + ".pdf";

            //point to the pdf report created in server side
            reportPath = HttpContext.Current.Request.Url.AbsoluteUri;
            idx = reportPath.ToUpper().IndexOf("APPROVEDSALES");
            if (idx < 0)
            {
                var splitStr = new string[] { "Sale" };
                var tempPath = reportPath.Split(splitStr, StringSplitOptions.None);
                reportPath = tempPath[0];
            }
            else
            {
                reportPath = reportPath.Substring(0, idx);
            }
            
            reportPath += "Docs/";
            var newUrl = reportPath + user.Trim() + "_" + _SOPNumber.Trim();
            truePath = truePath + " Destination Path: " + newUrl + ".pdf";

            try
            {
                // With no warnings, indexing the array throws, and the catch leaves truePath
                // without a warning part.
                truePath = truePath + " Warning: " + PDFwarning[0].Message;
            }
            catch
            {
                //No Warning
            }
            // truePath now holds the server file, the URL, and possibly the first warning; the
            // return value is the URL alone.
            return (newUrl + ".pdf");
        }

        /// <summary>
        /// Printing SOP report
        /// </summary>
        public static string PrintReportLogic(string _SOPNumber, string _interID, int docType, string user,
            bool preview, bool delete, ISalesUnitOfWork salesUnitOfWork,
            IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailsUnitOfWork, ref string truePath)
        {
            // Same steps as the overload above, with three differences: deletion depends on the
            // delete flag, no Preview parameter is set, and truePath receives only the server file
            // path.
            Microsoft.Reporting.WebForms.ReportViewer userControlViewer1 = new Microsoft.Reporting.WebForms.ReportViewer();
            var localReportPath = HttpContext.Current.Server.MapPath("~/Reports");
            var reportPath = "";
            var idx = localReportPath.ToUpper().IndexOf("REPORTS");
            if (idx < 0)
            {
                localReportPath = ConfigurationManager.AppSettings.Get("IAPath").Trim();
            }
            else
            {
                localReportPath = localReportPath.Substring(0, idx);
            }
            reportPath = localReportPath + "Reports\\";

            var culture = CultureInfo.CurrentCulture.Name;
            var cultureApp = "";
            if (culture.Trim() != "en-GB")
                cultureApp = "." + culture.Trim();
            else
            {
                var Currentculture = ((HttpContext.Current.Session["Culture2"] != null) ? (string)HttpContext.Current.Session["Culture2"] : "en-GB");
                if (Currentculture.Trim() == "en-CP")
                    cultureApp = ".en-CP";
            }
            try
            {
                var companyReportPath = reportPath + _interID.Trim() + @"\";
                var file = IsInsideFolder(companyReportPath, reportPath) ? Directory.GetFiles(companyReportPath, "SOPPrintOut" + cultureApp + ".rdlc") : new string[0];
                reportPath = ((file.Count() > 0) ? reportPath + _interID.Trim() + @"\SOPPrintOut" + cultureApp + ".rdlc" : reportPath + "SOPPrintOut" + cultureApp + ".rdlc");
            }
            catch (DirectoryNotFoundException)
            {
                reportPath = reportPath + "SOPPrintOut" + cultureApp + ".rdlc";
            }
            userControlViewer1.LocalReport.ReportPath = reportPath;
            userControlViewer1.LocalReport.EnableExternalImages = true;

            // Delete file if exists
            var subPath = localReportPath.Trim() + "Docs\\";
            try
            {
                // With delete false, the user's older PDFs stay in Docs next to the new one.
                if (delete)
                    deleteFiles(subPath, user);
            }
            catch
            {
                // No log entry needed
            }


            var eDM30044ReportList = salesUnitOfWork.SOPReportRepository.GetSOPReport(_SOPNumber, _interID, docType);
            var eDM30044ReportTable = ToDataTable(eDM30044ReportList);
            var reportDataSource2 = new Microsoft.Reporting.WebForms.ReportDataSource("Reqs_eDM30044Report", eDM30044ReportTable);


            companyDetailsUnitOfWork.ConnectionString = invoiceUnitOfWork.InvoiceRepository.getConnection(_interID);
            //********* CHANGE PO STATUS TO PRINTED
            companyDetailsUnitOfWork.POPDetailsRepository.setPOStatusPrinting(_SOPNumber);
            userControlViewer1.LocalReport.DataSources.Clear();


            userControlViewer1.LocalReport.DataSources.Add(reportDataSource2);

            // No parameters are set here, so the template runs with its own parameter values.
            userControlViewer1.LocalReport.Refresh();
            userControlViewer1.Visible = true;

            //*****************  START - CREATE PDF *************************************
            var reportType = "PDF";
            var filePath = localReportPath.Trim() + "Docs\\" + user.Trim() + "_" + _SOPNumber.Trim();
            if (!IsInsideFolder(filePath + ".pdf", subPath))
                throw new ArgumentException("Invalid document name.", "_SOPNumber");
            string deviceInfo = null;
            string mimeType, encoding, extension;
            string[] streamids;
            Warning[] PDFwarning;

            using (FileStream fs = new FileStream(filePath + ".pdf", FileMode.Create))
            {
                long bytes = fs.Length;

                byte[] bytes2 = userControlViewer1.LocalReport.Render(reportType, deviceInfo,
                    out mimeType, out encoding, out extension, out streamids, out PDFwarning);
                fs.Write(bytes2, 0, bytes2.Length);
                fs.Flush();
                fs.Close();
            }

            //*****************  END - CREATE PDF *************************************
            truePath = filePath + ".pdf";
            //point to the pdf report created in server side
            reportPath = HttpContext.Current.Request.Url.AbsoluteUri;
            // When the request URL lacks ApprovedRequisitions, the base comes from the
            // PurchMgtPath setting, which must end with "/" because "Docs/" is appended directly.
            idx = reportPath.ToUpper().IndexOf("APPROVEDREQUISITIONS");
            if (idx < 0)
            {
                reportPath = System.Configuration.ConfigurationManager.AppSettings.Get("PurchMgtPath").Trim();
            }
            else
            {
                reportPath = reportPath.Substring(0, idx);
            }
            reportPath += "Docs/";

            var newUrl = reportPath + user.Trim() + "_" + _SOPNumber.Trim();
            // The rs:ClearSession=true query string is added only by this overload.
            return newUrl + ".pdf?rs:ClearSession=true";
        }

        /// <summary>
        /// Converts a collection into a DataTable with one column per public property
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> collection)
        {
            var dataTable = new DataTable();
            var type = typeof(T);
            // Columns come from the declared type T, not from each item's runtime type.
            var properties = type.GetProperties();

            foreach (PropertyInfo property in properties)
            {
                if (property.PropertyType.IsGenericType)
                {
                    // For a generic property the first type argument becomes the column type, so
                    // an int? property gives an int column.
                    var columnType = property.PropertyType.GetGenericArguments()[0];
                    dataTable.Columns.Add(property.Name, columnType);
                }
                else
                    dataTable.Columns.Add(property.Name, property.PropertyType);
            }

            // An empty collection yields a table with all columns and no rows.
            foreach (T item in collection)
            {
                var row = dataTable.NewRow();
                row.BeginEdit();
                foreach (PropertyInfo property in properties)
                {
                    // Null values are stored as DBNull.Value, which the DataTable needs for a
                    // missing value.
                    row[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
                }
                row.EndEdit();
                dataTable.Rows.Add(row);
            }
            return dataTable;
        }

        /// <summary>
        /// Deletes the files of the user in the given folder
        /// </summary>
        public static bool deleteFiles(string path, string user)
        {
            // Stays true, so the method returns true whenever it returns at all.
            var result = true;
            try
            {
                // The user and "_", as the files are named: user "ann" keeps those of user "anna".
                var files = Directory.GetFiles(path, user.Trim() + "_*.*");
                // Only a missing folder is caught. Any other failure, such as a locked file, stops
                // the loop at that file and reaches the caller, which ignores it.
                foreach (var file in files)
                {
                    File.Delete(file);
                }
            }
            catch (DirectoryNotFoundException)
            {
                // Nothing to delete
            }
            return result;
        }

        private static bool IsInsideFolder(string path, string folder)
        {
            // Both paths are made absolute so that ".." parts are resolved before comparing:
            // "C:\Site\Docs\..\web.config" becomes "C:\Site\web.config" and fails against
            // "C:\Site\Docs\".
            var fullFolder = Path.GetFullPath(folder);
            // The trailing separator keeps a sibling folder such as "Docs2" from matching "Docs".
            if (!fullFolder.EndsWith(Path.DirectorySeparatorChar.ToString()))
                fullFolder += Path.DirectorySeparatorChar;
            var fullPath = Path.GetFullPath(path);
            // The comparison ignores case, matching Windows file name rules.
            return fullPath.StartsWith(fullFolder, StringComparison.OrdinalIgnoreCase);
        }
    }
}
