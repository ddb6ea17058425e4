using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Web;
using Microsoft.Reporting.WebForms;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Reports.ExpenseReports
{
    /// <summary>
    /// Renders one expense to a PDF in the Docs folder and returns its web address. The disk path
    /// is passed back through truePath.
    /// </summary>
    public static class ExpensePrintCall
    {
        public static String PrintReportLogic(String _EXPNumber, String _interID, String user, IExpenseUnitOfWork expenseUnitOfWork, ref string truePath)
        {
            ReportViewer ReportViewer4 = new ReportViewer();
            
            string path = HttpContext.Current.Server.MapPath("~/Reports");
            String ReportPath;
           
            // make sure you resolve the 'path' since pointing to different version numbers causes the path to get off
            int i = path.ToUpper().IndexOf("REPORTS");
            if (i < 0)
            {
                // use webconfig path
                path = ConfigurationManager.AppSettings.Get("IAPath").Trim();
            }
            else
            {   // default path is valid
                path = path.Substring(0, i);
            }
            ReportPath = path + "Reports\\ExpenseReports\\";

            string[] files;
            try
            {
                // check for a specific Expense.rdlc definition in the _interID folder
                files = Directory.GetFiles(ReportPath + _interID.Trim() + "\\", "Expense.rdlc");
                if (files.Count() > 0)
                            ReportPath += _interID.Trim() + "\\" + "Expense.rdlc";
                        else
                            ReportPath += "Expense.rdlc";
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                ReportPath += "Expense.rdlc";
            }
            ReportViewer4.LocalReport.ReportPath = ReportPath;
            ReportViewer4.LocalReport.EnableExternalImages = true;
            string DocDirPath = path.Trim() + @"Docs\";
            try
            {
                // Removes every file in Docs whose name starts with the user id and "_", so only
                // the newest PDF remains. Any failure here is ignored.
                deleteFiles(DocDirPath, user);
            }
            catch
            {

            }
            IEnumerable<eDM_sp_GetExpensePrintResult> result = expenseUnitOfWork.ExpenseRepository.getExpensePrint(_EXPNumber);
            DataTable dt = ToDataTable(result);
            // "Expense_Trx" must match the dataset name inside the .rdlc file.
            ReportDataSource datasource3 = new ReportDataSource("Expense_Trx", dt);
            ReportViewer4.LocalReport.DataSources.Clear();
            ReportViewer4.LocalReport.DataSources.Add(datasource3);
            ReportViewer4.LocalReport.Refresh();
            ReportViewer4.Visible = true;
            // send expense to pdf
            string mimeType, encoding, filenameExtension;
            string[] streams;
            Warning[] warnings;

            string reportType = "PDF";
            // The file name is the user id, "_" and the expense number, so "jdoe" and "EXP001"
            // give Docs\jdoe_EXP001.pdf.
            string directoryPath = path.Trim() + @"Docs\" + user.Trim() + "_" + _EXPNumber.Trim();
            string encodingType = null;

            // FileMode.Create overwrites an existing file with the same name.
            FileStream fs = new FileStream(directoryPath + ".pdf", FileMode.Create);

            Int64 streamLen = fs.Length;
            Byte[] bytes = ReportViewer4.LocalReport.Render(reportType, encodingType, out mimeType, out encoding, out filenameExtension, out streams, out warnings);

            fs.Write(bytes, 0, bytes.Length);
            fs.Flush();
            fs.Close();

            truePath = directoryPath + ".pdf";
            string FilePath = HttpContext.Current.Request.Url.AbsoluteUri;

            // The web base is the part of the request URL before "APPROVEDEXPENSES". On other
            // pages the PurchMgtPath setting is used instead, and it must end with "/".
            int i2 = FilePath.ToUpper().IndexOf("APPROVEDEXPENSES");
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
            String outputfilename = FilePath + user.Trim() + "_" + _EXPNumber.Trim();
            return outputfilename + ".pdf";
        }

        /// <summary>
        /// Makes one column per public property, in reflection order, and one row per item. For
        /// generic property types such as Nullable&lt;int&gt;, the column uses the first type
        /// argument.
        /// </summary>
        public static DataTable ToDataTable<T>(this IEnumerable<T> collection)
        {
            DataTable dt = new DataTable();
            Type type = typeof(T);

            var properties = type.GetProperties();

            foreach (PropertyInfo property in properties)
            {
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
        /// Deletes the files named user and "_", so user "ab" does not match "abc_…". A missing
        /// directory is treated as nothing to delete, and the result is always true.
        /// </summary>
        public static Boolean deleteFiles(String path, String user)
        {
            Boolean Result = true;
            try
            {
                string[] fileEntries = Directory.GetFiles(path, user.Trim() + "_*.*");
                foreach (string fileName in fileEntries)
                {
                    File.Delete(fileName);
                }
            }
            catch (System.IO.DirectoryNotFoundException)
            {
                // no prior regions files for this user
            }

            return Result;
        }
   
    }
}
