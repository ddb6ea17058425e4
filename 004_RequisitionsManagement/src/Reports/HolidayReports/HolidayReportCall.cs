using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Web;
using Microsoft.Reporting.WebForms;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Reports.HolidayReports
{
    public static class HolidayReportCall
    {
        /// <summary>
        /// truePath receives the disk path. The return value is the matching URL built from the
        /// current request.
        /// </summary>
        public static String PrintReportLogic(String user, IInvoiceUnitOfWork invoiceUnitOfWork, ref string truePath)
        {
            // Display report with holiday data
            ReportViewer ReportViewer4 = new ReportViewer();

            // Setup holiday report
            string path = HttpContext.Current.Server.MapPath("~/Reports");
            String ReportPath;
           
            // make sure you resolve the 'path' since pointing to different version numbers causes the path to get off
            int i = path.ToUpper().IndexOf("REPORTS");
            // This uses the first case-insensitive match of "REPORTS" in the mapped path. If there
            // is no match, it falls back to the IAPath app setting.
            if (i < 0)
            {
                // use webconfig path
                path = ConfigurationManager.AppSettings.Get("IAPath").Trim();
            }
            else
            {   // default path is valid
                // Keeps everything before the folder name, trailing separator included. For
                // example, C:\site\Reports becomes C:\site\.
                path = path.Substring(0, i);
            }
            ReportPath = path + "Reports\\HolidayReports\\";

            // get user selected culture zone
            String CultureName = CultureInfo.CurrentCulture.Name.Trim();
            // Only the exact culture name en-US gets the .US definition. Every other culture,
            // including en-GB, uses UserHolidayReport.rdlc.
            if (CultureName != "en-US") 
                ReportPath += "UserHolidayReport.rdlc";
            else
                ReportPath += "UserHolidayReport.US.rdlc";
            ReportViewer4.LocalReport.ReportPath = ReportPath;
            ReportViewer4.LocalReport.EnableExternalImages = true;
            string DocDirPath = path.Trim() + @"Docs\";
            try
            {
                // Clears the user's earlier files so Docs keeps only the newest one. The return
                // value and any exception are ignored.
                deleteFiles(DocDirPath, user);
            }
            catch
            {

            }

            IEnumerable<Holiday_Tracking> result = invoiceUnitOfWork.HolidayReportRepository.GetHolidayReport(user);
            DataTable dt = ToDataTable(result);
            // "Invoice_HolidayTrx" must match the data set name declared in the .rdlc.
            ReportDataSource datasource3 = new ReportDataSource("Invoice_HolidayTrx", dt);
            ReportViewer4.LocalReport.DataSources.Clear();
            ReportViewer4.LocalReport.DataSources.Add(datasource3);
            ReportViewer4.LocalReport.Refresh();
            ReportViewer4.Visible = true;
            // send report to pdf
            string mimeType, encoding, filenameExtension;
            string[] streams;
            Warning[] warnings;

            string reportType = "PDF";
            
            // Date parts are not zero-padded. For example, month 3 and day 7 give "_3_7".
            string filename = DateTime.Today.Year.ToString().Trim() + "_" + DateTime.Today.Month.ToString().Trim() + "_" + DateTime.Today.Day.ToString().Trim();
            string directoryPath = path.Trim() + @"Docs\" + user.Trim() + "_" + filename.Trim();
            string encodingType = null;

            // FileMode.Create overwrites an existing file, so a second run on the same day
            // replaces that day's PDF.
            FileStream fs = new FileStream(directoryPath + ".pdf", FileMode.Create);

            Int64 streamLen = fs.Length;
            // Render returns the whole PDF as one byte array, which is then written in a single
            // call.
            Byte[] bytes = ReportViewer4.LocalReport.Render(reportType, encodingType, out mimeType, out encoding, out filenameExtension, out streams, out warnings);

            fs.Write(bytes, 0, bytes.Length);
            fs.Flush();
            fs.Close();

            // truePath is set only after the file has been written.
            truePath = directoryPath + ".pdf";
            string FilePath = HttpContext.Current.Request.Url.AbsoluteUri;

            // Cuts the request URL just before the page segment, so Docs/ is appended to the
            // application base URL. Without a match, the PurchMgtPath app setting is used instead.
            int i2 = FilePath.ToUpper().IndexOf("MANAGEHOLIDAYS");
            if (i2 < 0)
            {
                // use webconfig path
                FilePath = ConfigurationManager.AppSettings.Get("PurchMgtPath").Trim();
            }
            else
            {   // default path is valid
                FilePath = FilePath.Substring(0, i2);
            }

            FilePath += @"Docs/";
            String outputfilename = FilePath + user.Trim() + "_" + filename.Trim() ;
            return outputfilename + ".pdf";
        }

        /// <summary>
        /// Builds one column per public property of T, then one row per item. Null property values
        /// are stored as DBNull.Value.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> collection)
        {
            DataTable dt = new DataTable();
            Type type = typeof(T);

            var properties = type.GetProperties();

            foreach (PropertyInfo property in properties)
            {
                // For a generic property type, the column uses its first type argument. For
                // example, an int? property yields an int column.
                if (property.PropertyType.IsGenericType)
                {
                    Type pt = property.PropertyType.GetGenericArguments()[0];
                    dt.Columns.Add(property.Name, pt);
                }
                else
                    dt.Columns.Add(property.Name, property.PropertyType);
            }

            foreach (T item in collection)
            {
                DataRow dr = dt.NewRow();
                dr.BeginEdit();
                foreach (PropertyInfo property in properties)
                {
                    dr[property.Name] = property.GetValue(item, null) ?? DBNull.Value;
                }
                dr.EndEdit();
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Returns false only when the directory is missing. The match is the user id and "_".
        /// </summary>
        public static Boolean deleteFiles(String path, String user)
        {
            Boolean Result = true;
            try
            {
                // The pattern is the trimmed user id followed by "_" and any name and extension.
                string[] fileEntries = Directory.GetFiles(path, user.Trim() + "_*.*");
                foreach (string fileName in fileEntries)
                {
                    File.Delete(fileName);
                }
            }
            catch(System.IO.DirectoryNotFoundException)
            {
                // no prior regions files for this user
                Result = false;
            }

            return Result;
        }
   
    }
}
