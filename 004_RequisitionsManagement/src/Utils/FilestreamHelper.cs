using System;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// The expense attachments' files where the image back end (the document store set-up's
    /// eDMOption) keeps them in the company's database (3 and 7): the uploaded file goes into the
    /// table eDM_ExpenseFiles of the expense's company, is written back into ~/Uploads to be
    /// shown, and is deleted with its attachment. With any other back end the file stays in
    /// ~/Uploads as uploaded and nothing is done here.
    /// </summary>
    public static class FilestreamHelper
    {
        private const string UploadFolder = "~/Uploads/";

        /// <summary>The image back end of the document store set-up (0 without one).</summary>
        public static int GetImageType(IInvoiceUnitOfWork invoiceUnitOfWork)
        {
            var setup = invoiceUnitOfWork.SetupRepository.getsetupExtras().FirstOrDefault();
            return setup == null ? 0 : setup.eDMOption;
        }

        private static bool InDatabase(int imageType)
        {
            return imageType == 3 || imageType == 7;
        }

        /// <summary>
        /// Stores the uploaded file of the expense (line) under its GUID in the company's database
        /// when the back end keeps files there; returns the error text, empty when done.
        /// </summary>
        public static string FileUploader(string interid, string userId, string expenseId, int line, string filePath, string fileGuid, ref int imageType,
            IHttpContextWrapper httpContext, IInvoiceUnitOfWork invoiceUnitOfWork, IConfigurationManager configurationManager, ILoggingService logger)
        {
            imageType = GetImageType(invoiceUnitOfWork);
            if (!InDatabase(imageType))
                return string.Empty;
            try
            {
                Run(invoiceUnitOfWork, interid,
                    "INSERT INTO [dbo].[eDM_ExpenseFiles] ([FILEGUID], [eDM_Expense_ID], [ORD], [Extension], [USERID], [FileData]) VALUES (@guid, @expense, @line, @extension, @user, @data)",
                    cmd =>
                    {
                        cmd.Parameters.AddWithValue("@guid", new Guid(fileGuid));
                        cmd.Parameters.AddWithValue("@expense", expenseId.Trim());
                        cmd.Parameters.AddWithValue("@line", line);
                        cmd.Parameters.AddWithValue("@extension", Path.GetExtension(filePath));
                        cmd.Parameters.AddWithValue("@user", userId.Trim());
                        cmd.Parameters.AddWithValue("@data", File.ReadAllBytes(filePath));
                        return cmd.ExecuteNonQuery();
                    });
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("FileUploader error", ex);
                return "Unable to store the file: " + ex.Message;
            }
        }

        /// <summary>
        /// The address of the file of the GUID, written into ~/Uploads from the company's database;
        /// a file that is not there gives the folder's address alone (back end 3) or empty (7).
        /// </summary>
        public static string GetFile(string interid, string userId, string expenseId, string fileGuid, ref int imageType,
            IInvoiceUnitOfWork invoiceUnitOfWork, IHttpContextWrapper httpContext, IConfigurationManager configurationManager, ILoggingService logger)
        {
            string missing = imageType == 3 ? UploadFolder : string.Empty;
            try
            {
                string name = Run(invoiceUnitOfWork, interid,
                    "SELECT [Extension], [FileData] FROM [dbo].[eDM_ExpenseFiles] WHERE [FILEGUID] = @guid",
                    cmd =>
                    {
                        cmd.Parameters.AddWithValue("@guid", new Guid(fileGuid));
                        using (var reader = cmd.ExecuteReader())
                        {
                            if (!reader.Read())
                                return null;
                            string file = fileGuid + reader.GetString(0).Trim();
                            File.WriteAllBytes(httpContext.Server.MapPath(UploadFolder + file), (byte[])reader[1]);
                            return file;
                        }
                    });
                return name == null ? missing : UploadFolder + name;
            }
            catch (Exception ex)
            {
                logger.Error("GetFile error", ex);
                return missing;
            }
        }

        /// <summary>
        /// Deletes the file of the GUID from the company's database; returns the error text, empty
        /// when done.
        /// </summary>
        public static string FileDeletion(string interid, string userId, string expenseId, string fileGuid,
            IInvoiceUnitOfWork invoiceUnitOfWork, IHttpContextWrapper httpContext, IConfigurationManager configurationManager, ILoggingService logger)
        {
            if (!InDatabase(GetImageType(invoiceUnitOfWork)))
                return string.Empty;
            try
            {
                Run(invoiceUnitOfWork, interid,
                    "DELETE FROM [dbo].[eDM_ExpenseFiles] WHERE [FILEGUID] = @guid AND [eDM_Expense_ID] = @expense",
                    cmd =>
                    {
                        cmd.Parameters.AddWithValue("@guid", new Guid(fileGuid));
                        cmd.Parameters.AddWithValue("@expense", expenseId.Trim());
                        return cmd.ExecuteNonQuery();
                    });
                return string.Empty;
            }
            catch (Exception ex)
            {
                logger.Error("FileDeletion error", ex);
                return "Unable to delete the stored file: " + ex.Message;
            }
        }

        private static T Run<T>(IInvoiceUnitOfWork invoiceUnitOfWork, string interid, string sql, Func<SqlCommand, T> work)
        {
            using (var conn = new SqlConnection(invoiceUnitOfWork.InvoiceRepository.getConnection(interid.Trim())))
            using (var cmd = new SqlCommand(sql, conn))
            {
                conn.Open();
                return work(cmd);
            }
        }

        /// <summary>
        /// Once the expense went into the ERP: each attachment file of the expense that is still
        /// only in ~/Uploads is stored in the company's database (back ends 3 and 7); returns the
        /// error texts, empty when done.
        /// </summary>
        public static string FileReindex(string expenseId, IInvoiceUnitOfWork invoiceUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork,
            IHttpContextWrapper httpContext, IConfigurationManager configurationManager, ILoggingService logger)
        {
            int imageType = GetImageType(invoiceUnitOfWork);
            if (!InDatabase(imageType))
                return string.Empty;
            var expense = expenseUnitOfWork.ExpenseRepository.GetByID(expenseId);
            string errors = string.Empty;
            foreach (var attach in expenseUnitOfWork.ExpensesAttachmentsRepository.GetAllAttachmentsByExpense(expenseId))
            {
                string file = httpContext.Server.MapPath(UploadFolder + attach.FILEGUID + attach.Extension.Trim());
                bool stored = Run(invoiceUnitOfWork, expense.INTERID,
                    "SELECT COUNT(*) FROM [dbo].[eDM_ExpenseFiles] WHERE [FILEGUID] = @guid",
                    cmd =>
                    {
                        cmd.Parameters.AddWithValue("@guid", attach.FILEGUID);
                        return Convert.ToInt32(cmd.ExecuteScalar()) > 0;
                    });
                if (!stored && File.Exists(file))
                    errors += FileUploader(expense.INTERID, expense.USERID, expenseId, attach.ORD, file, attach.FILEGUID.ToString(), ref imageType,
                        httpContext, invoiceUnitOfWork, configurationManager, logger);
            }
            return errors;
        }
    }
}
