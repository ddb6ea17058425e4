/*
 * Serves the attachment pages and JSON endpoints for four kinds of document: requisitions,
 * expenses, invoices and sales. The view actions copy the session user and the document and line
 * ids from the query into ViewBag. The POST actions look up the header by id and, when "lne" is
 * positive, the line keyed by (id, lne), then list, save or delete attachment rows through the
 * matching unit of work. Each upload is first written under ~/Uploads with a new GUID as its name,
 * after its extension is checked against a block list; expense and invoice uploads are then also
 * passed to FilestreamHelper or ImageViewing.GetImage, set up from the invoice unit of work. After
 * a write succeeds, if the session flag ProxLoginOp is 1 and the session user differs from the
 * original user, the action is recorded through the requisition unit of work's user repository.
 */
using ValriTix.Shared;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.Mvc;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// NoStore with zero duration keeps browsers and proxies from caching these responses, so an
    /// attachment list fetched right after an upload or delete reflects the new state.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class AttachmentsController : BaseController
    {
        /// <summary>
        /// Serves requisitions, and its UserRepository also records proxy actions for expenses,
        /// invoices and sales.
        /// </summary>
        private IUnitOfWork _unitOfWork;
        private readonly ValriTix.Shared.Interfaces.IConfigurationManager _configurationManager;
        private IExpenseUnitOfWork _expenseUnitOfWork;
        /// <summary>
        /// Supplies the image setup (image type, user, password, user-defined fields) that the
        /// expense and invoice image calls use, not only invoice data.
        /// </summary>
        private IInvoiceUnitOfWork _invoiceUnitOfWork;
        private ISalesUnitOfWork _salesUnitOfWork;
        /// <summary>
        /// Handed on to FilestreamHelper and ImageViewing.GetImage together with the configuration
        /// manager and logger.
        /// </summary>
        private ValriTix.Shared.Interfaces.IHttpContextWrapper _httpContext;

        public AttachmentsController(ValriTix.Shared.Interfaces.IHttpContextWrapper httpContext, ValriTix.Shared.Interfaces.IConfigurationManager configurationManager, IUnitOfWork unitOfWork, IExpenseUnitOfWork expenseUnitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, ISalesUnitOfWork salesUnitOfWork, ValriTix.Shared.Interfaces.ILoggingService logger)
            : base(logger)
        {
            // Only these two dependencies are null-checked; the units of work are stored as given,
            // and each ArgumentNullException is wrapped in ValriTixException.
            if (httpContext == null) throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("httpContext"));
            if (configurationManager == null) throw new ValriTix.Shared.ValriTixException(new ArgumentNullException("configurationManager"));

            _unitOfWork = unitOfWork;
            _configurationManager = configurationManager;
            _httpContext = httpContext;
            _expenseUnitOfWork = expenseUnitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
        }

        /// <summary>
        /// Extensions refused on upload; every other extension, and a name with none, is accepted.
        /// OrdinalIgnoreCase makes ".ASPX" and ".Aspx" match ".aspx".
        /// </summary>
        private static readonly HashSet<string> ServerExecutableExtensions = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            ".asp", ".aspx", ".ashx", ".asmx", ".asax", ".ascx", ".axd", ".asa", ".cer", ".cdx", ".cshtml", ".vbhtml",
            ".config", ".svc", ".soap", ".rem", ".shtml", ".shtm", ".stm", ".php", ".exe", ".dll", ".bat", ".cmd"
        };

        private static bool IsServerExecutableExtension(string extension)
        {
            // Cuts at the first colon and strips trailing dots and spaces before the lookup, so
            // ".aspx::$DATA" becomes ".aspx" and ".aspx. " becomes ".aspx", both refused; null is
            // treated as empty and allowed.
            var normalized = (extension ?? string.Empty).Split(':')[0].TrimEnd('.', ' ');
            return ServerExecutableExtensions.Contains(normalized);
        }

        /// <summary>
        /// Requisition attachment page; both "req" and "lne" are required, since a missing one
        /// makes Get return null and Trim throw.
        /// </summary>
        public ActionResult Index()
        {
            ViewBag.user_id = (string)Session["user"];

            ViewBag.requisition_id = Request.Params.Get("req").Trim();
            ViewBag.requisition_line_id = Request.Params.Get("lne").Trim();

            return View();
        }
        /// <summary>
        /// Expense attachment page, reading "exp" and "lne" the same way as Index.
        /// </summary>
        public ActionResult Expense()
        {
            ViewBag.user_id = (string)Session["user"];

            ViewBag.expense_id = Request.Params.Get("exp").Trim();
            ViewBag.expense_line_id = Request.Params.Get("lne").Trim();

            return View();
        }

        /// <summary>
        /// Invoice attachment page, reading "inv" and "lne"; the view is given the ids only, and
        /// the upload goes through AttachInvFile.
        /// </summary>
        public ActionResult Invoice()
        {
            ViewBag.user_id = (string)Session["user"];

            ViewBag.invoice_id = Request.Params.Get("inv").Trim();
            ViewBag.invoice_line_id = Request.Params.Get("lne").Trim();

            return View();
        }

        /// <summary>
        /// Sales attachment page, reading "sal" and "lne".
        /// </summary>
        public ActionResult Sales()
        {
            ViewBag.user_id = (string)Session["user"];

            ViewBag.sales_id = Request.Params.Get("sal").Trim();
            ViewBag.sales_line_id = Request.Params.Get("lne").Trim();

            return View();
        }

        /// <summary>
        /// Returns the current document path of a requisition or one of its lines plus the file
        /// name of a single matching attachment row; an unknown requisition yields result false
        /// with empty path and fileName.
        /// </summary>
        [HttpPost]
        public ActionResult GetAttachment()
        {
            var requ_id = Request.Params.Get("req");
            // A missing "lne" converts to 0 and selects the header; a non-numeric value throws a
            // FormatException before any lookup.
            var lne = Convert.ToInt32(Request.Params.Get("lne"));

            var path = string.Empty;
            RequisitionsAttachment requ_attach = null;

            var requi = _unitOfWork.RequisitionRepository.GetByID(requ_id);

            if (requi != null)
            {
                RequisitionLine requi_line = null;

                // Any positive line number works at line level; zero or a negative number falls
                // back to the header. If the line is not found, path stays empty and result is
                // false.
                if (lne > 0)
                {
                    requi_line = _unitOfWork.RequisitionLineRepository.GetByID(Tuple.Create((string)requ_id, lne));

                    if (requi_line != null)
                    {
                        // A path of only spaces is treated as no document.
                        if (requi_line.eDM_Document_Path != null && requi_line.eDM_Document_Path.Trim() != string.Empty)
                            path = Url.Content(requi_line.eDM_Document_Path);
                        else path = string.Empty;

                        requ_attach = _unitOfWork.RequisitionsAttachmentsRepository.GetByRequisitionLine(requ_id, lne);
                    }
                }
                else
                {
                    if (requi.eDM_Document_Path != null && requi.eDM_Document_Path.Trim() != string.Empty)
                        path = Url.Content(requi.eDM_Document_Path);
                    else path = string.Empty;

                    requ_attach = _unitOfWork.RequisitionsAttachmentsRepository.GetByRequisition(requ_id);
                }
            }

            // result is true exactly when a non-blank path was found; the file name goes through
            // GetSafeJSString for use by the page's script.
            var att = new
            {
                result = path.Trim() != string.Empty,
                path = path.Trim(),
                fileName = requ_attach != null ? StringHelper.GetSafeJSString(requ_attach.FileName) : string.Empty,
            };

            return Json(att, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists every attachment of a requisition or line; failures in the lookups are logged and
        /// produce an empty answer instead of an error.
        /// </summary>
        [HttpPost]
        public ActionResult GetAttachments()
        {
            var requ_id = Request.Params.Get("req");

            var lne = Convert.ToInt32(Request.Params.Get("lne"));

            var path = string.Empty;
            IEnumerable<RequisitionsAttachment> requ_attachs = null;

            Requisition requi = null;

            try
            {
                // Any exception from the lookups lands in the catch below, leaving requ_attachs
                // null.
                requi = _unitOfWork.RequisitionRepository.GetByID(requ_id);

                if (requi != null)
                {
                    RequisitionLine requi_line = null;

                    if (lne > 0)
                    {
                        requi_line = _unitOfWork.RequisitionLineRepository.GetByID(Tuple.Create((string)requ_id, lne));

                        if (requi_line != null)
                        {
                            if (requi_line.eDM_Document_Path != null && requi_line.eDM_Document_Path.Trim() != string.Empty)
                                path = Url.Content(requi_line.eDM_Document_Path);
                            else path = string.Empty;

                            requ_attachs = _unitOfWork.RequisitionsAttachmentsRepository.GetAllAttachmentsByRequisitionLine(requ_id, lne);
                        }
                    }
                    else
                    {
                        if (requi.eDM_Document_Path != null && requi.eDM_Document_Path.Trim() != string.Empty)
                            path = Url.Content(requi.eDM_Document_Path);
                        else path = string.Empty;

                        requ_attachs = _unitOfWork.RequisitionsAttachmentsRepository.GetAllAttachmentsByRequisition(requ_id);
                    }
                }

            }
            catch (Exception ex)
            {
                Logger.Error("GetAttachments error", ex);
            }

            // When no requisition or line was found, requ_attachs is null, Select throws, and the
            // catch sets attach to null; result is then false.
            Array attachs = null;

            try
            {
                // Each stored virtual path such as "~/Uploads/x.pdf" is resolved into an
                // application URL, and FILEGUID is sent as the key that DeleteAttachedFile later
                // receives as "row".
                attachs = requ_attachs.Select(attach => new
                {
                    path = Url.Content(attach.Path),
                    fileName = StringHelper.GetSafeJSString(attach.FileName),
                    fileGUID = attach.FILEGUID.ToString()
                }).ToArray();
            }
            catch (Exception ex)
            {
                attachs = null;
                Logger.Error("GetAttachments oAttachment error", ex);
            }

            // result is true only when at least one attachment row exists.
            var att = new
            {
                result = requ_attachs != null ? requ_attachs.Count() > 0 : false,
                attach = attachs
            };

            return Json(att, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Saves an uploaded file for a requisition or one of its lines, records it as an
        /// attachment row, and makes it the document path of that header or line.
        /// </summary>
        [HttpPost]
        public WrappedJsonResult AttachFile(HttpPostedFileWrapper fileAttachment)
        {
            var requ_id = Request.Params.Get("req");
            // An empty "lne" and a missing one both give 0, meaning header level; a non-numeric
            // value throws here, outside the try, so no JSON reply is built.
            var lne = Request.Params.Get("lne") != "" ? Convert.ToInt32(Request.Params.Get("lne")) : 0;

            var filePath = string.Empty;
            var fileName = string.Empty;
            var filePathName = string.Empty;
            var fileExtension = string.Empty;

            var msg = string.Empty;
            var action = string.Empty;

            var className = string.Empty;

            var result = true;

            // The GUID names the stored file and becomes the row's FILEGUID, so the client's file
            // name never reaches the disk path.
            var fileGUID = Guid.NewGuid();

            try
            {
                Requisition requisition = _unitOfWork.RequisitionRepository.GetByID(requ_id);

                // The requisition and line checks and the file checks all run before anything is
                // written to disk.
                if (requisition == null)
                {
                    throw new Exception("Requisition document does not exist. Please insert a line before attaching a document.");
                }

                RequisitionLine requisition_line = null;

                if (lne > 0)
                {
                    requisition_line = _unitOfWork.RequisitionLineRepository.GetByID(Tuple.Create((string)requ_id, lne));

                    if (requisition_line == null)
                    {
                        throw new Exception("Requisition line does not exist.");
                    }
                }

                if (fileAttachment == null || fileAttachment.ContentLength == 0)
                {
                    throw new Exception("No file was uploaded.");
                }

                // GetExtension keeps the leading dot and the original case: "Report.PDF" gives
                // ".PDF", and a name with no extension gives an empty string, which passes the
                // check.
                fileExtension = System.IO.Path.GetExtension(fileAttachment.FileName);

                if (IsServerExecutableExtension(fileExtension))
                {
                    throw new Exception("This file type is not allowed.");
                }

                // For "Report.pdf" the stored name is "<guid>.pdf"; the extension is the only part
                // of the client name that is kept.
                fileName = string.Format("{0}" + fileExtension, fileGUID.ToString());

                // The physical path is used for writing, while the "~/Uploads/..." form below is
                // what the database stores.
                filePath = System.IO.Path.Combine(Server.MapPath(Url.Content("~/Uploads")), fileName);

                filePathName = "~/Uploads/" + fileName;

                fileAttachment.SaveAs(filePath);


                var attachment = new RequisitionsAttachment();

                // A line attachment carries the line number in ORD; a header attachment leaves ORD
                // unset.
                if (requisition_line != null)
                {
                    attachment.eDM_Requisition_ID = requ_id.Trim();
                    attachment.ORD = lne;
                    attachment.FILEGUID = fileGUID;
                    attachment.Description = "";
                    attachment.Extension = fileExtension;
                    attachment.FileName = fileAttachment.FileName.Trim();
                    attachment.Path = filePathName;

                    var attachName = (requisition_line.eDM_Document_Path != null ? requisition_line.eDM_Document_Path.Trim() : string.Empty);

                    var colArray = attachName.Split('/');
                    className = colArray.Length > 0 ? colArray[colArray.Length - 1] : attachName;

                    var colArray2 = attachName.Split('.');
                    className = colArray2.Length > 0 ? colArray[0] : className;


                    // The header or line keeps only the newest upload as its document path, while
                    // the attachment table keeps every upload.
                    requisition_line.eDM_Document_Path = filePathName;
                    _unitOfWork.RequisitionLineRepository.Update(requisition_line);
                }
                else
                {
                    attachment.eDM_Requisition_ID = requ_id.Trim();
                    attachment.FILEGUID = fileGUID;
                    attachment.Description = "";
                    attachment.Extension = fileExtension;
                    attachment.FileName = fileAttachment.FileName.Trim();
                    attachment.Path = filePathName;

                    var attachName = (requisition.eDM_Document_Path != null ? requisition.eDM_Document_Path.Trim() : string.Empty);

                    var colArray = attachName.Split('/');
                    className = colArray.Length > 0 ? colArray[colArray.Length - 1] : attachName;

                    var colArray2 = attachName.Split('.');
                    className = colArray2.Length > 0 ? colArray[0] : className;


                    requisition.eDM_Document_Path = filePathName;
                    _unitOfWork.RequisitionRepository.Update(requisition);
                }

                // The Insert and the Update above are committed together by the single Save below.
                _unitOfWork.RequisitionsAttachmentsRepository.Insert(attachment);

                try
                {
                    _unitOfWork.Save();

                    // Convert.ToInt16 gives 0 for a missing flag, so no proxy record is made; with
                    // the flag at 1, both "user" and "orginalUser" must be present in the session.
                    if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                    {
                        // The requisition is read again after Save to get its INTERID for the
                        // proxy record.
                        var interId = _unitOfWork.RequisitionRepository.GetByID(requ_id).INTERID;

                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                        {
                            _unitOfWork.UserRepository.updateProxyLoggingTable(requ_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Req-AddAttachment. File Name: " + attachment.FileName);
                        }
                    }
                }
                catch (Exception)
                {
                    throw;
                }
            }
            catch (Exception ex)
            {
                // Every failure, from a missing document to a blocked extension, reaches the
                // client as this message with result false.
                msg = "Operation failed. Error: " + ex.Message;
                result = false;

                Logger.Error("AttachFile error", ex);
            }

            // path is returned only on success; it points at the stored GUID-named file, not at
            // the client's file name.
            return new WrappedJsonResult()
            {
                Data = new
                {
                    result = result,
                    msg = msg,
                    path = result ? Url.Content(String.Format("~/Uploads/{0}", fileName)) : String.Empty
                }
            };
        }

        /// <summary>
        /// Removes one requisition attachment, identified by the "row" value, and clears the
        /// document path of the header or line.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteAttachedFile()
        {
            var result = string.Empty;

            var msg = string.Empty;
            var className = string.Empty;

            var success = true;

            try
            {
                var requ_id = Request.Params.Get("req");
                var lne = Convert.ToInt32(Request.Params.Get("lne"));
                var row = Convert.ToString(Request.Params.Get("row"));

                Requisition requisition = _unitOfWork.RequisitionRepository.GetByID(requ_id);

                if (requisition == null)
                {
                    throw new Exception("Requisition document does not exist.");
                }

                RequisitionLine requisition_line = null;

                if (lne > 0)
                {
                    requisition_line = _unitOfWork.RequisitionLineRepository.GetByID(Tuple.Create((string)requ_id, lne));

                    if (requisition_line == null)
                    {
                        throw new Exception("Requisition line does not exist.");
                    }
                }

                // If no row matches, nothing is removed, but the document path below is still
                // cleared and saved.
                var requisitionAttach = _unitOfWork.RequisitionsAttachmentsRepository.GetByID(row);

                if (requisitionAttach != null)
                {
                    if (requisitionAttach.Path.Trim() != string.Empty)
                    {
                        // A file that cannot be deleted from disk is ignored, so the database row
                        // is still removed.
                        try { System.IO.File.Delete(Server.MapPath(Url.Content(requisitionAttach.Path))); }
                        catch { }
                    }

                    _unitOfWork.RequisitionsAttachmentsRepository.Delete(requisitionAttach);
                }

                // The path is cleared whichever attachment was deleted, even when other
                // attachments remain for that header or line.
                if (requisition_line != null)
                {
                    requisition_line.eDM_Document_Path = string.Empty;
                    _unitOfWork.RequisitionLineRepository.Update(requisition_line);
                }
                else
                {
                    requisition.eDM_Document_Path = string.Empty;
                    _unitOfWork.RequisitionRepository.Update(requisition);
                }

                // The row delete and the path clear are committed together here.
                _unitOfWork.Save();

                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    var interId = _unitOfWork.RequisitionRepository.GetByID(requ_id).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(requ_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Req-DeleteAttachment. File Name: " + requisitionAttach.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // On failure the message travels in msg of the reply, alongside success false.
                result = "Operation failed. Error: " + ex.Message;
                success = false;
            }

            var deleteAttachResult = new
            {
                success,
                msg = result
            };
            return Json(deleteAttachResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists expense attachments; depending on the configured image type, the paths may be
        /// replaced with paths returned by FilestreamHelper.GetFile. Unlike GetAttachments, the
        /// lookups here are not wrapped in a try.
        /// </summary>
        [HttpPost]
        public ActionResult GetExpAttachments()
        {
            var exp_id = Request.Params.Get("exp");
            var lne = Convert.ToInt32(Request.Params.Get("lne"));

            var path = string.Empty;
            var path2 = string.Empty;
            // 0 until read from the setup; it is also sent back to the client as returnedFormat.
            var imageType = 0;

            IEnumerable<ExpensesAttachment> exp_attachs = null;

            Expense expense = _expenseUnitOfWork.ExpenseRepository.GetByID(exp_id);

            if (expense != null)
            {
                ExpenseLine expense_line = null;

                if (lne > 0)
                {
                    expense_line = _expenseUnitOfWork.ExpenseLineRepository.GetByID(Tuple.Create((string)exp_id, lne));

                    if (expense_line != null)
                    {
                        if (expense_line.eDM_Document_Path != null && expense_line.eDM_Document_Path.Trim() != string.Empty)
                            path = Url.Content(expense_line.eDM_Document_Path);
                        else path = string.Empty;

                        exp_attachs = _expenseUnitOfWork.ExpensesAttachmentsRepository.GetAllAttachmentsByExpenseLine(exp_id, lne);
                    }
                }
                else
                {
                    if (expense.eDM_Document_Path != null && expense.eDM_Document_Path.Trim() != string.Empty)
                        path = Url.Content(expense.eDM_Document_Path);
                    else path = string.Empty;

                    exp_attachs = _expenseUnitOfWork.ExpensesAttachmentsRepository.GetAllAttachmentsByExpense(exp_id);
                }

                try
                {
                    // The image type comes from the invoice unit of work's setup and decides which
                    // of the two branches below runs.
                    imageType = FilestreamHelper.GetImageType(_invoiceUnitOfWork);

                    // For type 3 each attachment's file is fetched by GUID; a result ending in "/"
                    // means no file, and the attachment then shows the header or line document
                    // path instead.
                    if (imageType == 3)
                    {
                        foreach (ExpensesAttachment attach in exp_attachs)
                        {
                            // imageType is passed by ref, so GetFile can change it, which can
                            // alter the type-7 check below and the returnedFormat sent back.
                            var filePath = FilestreamHelper.GetFile(expense.INTERID, (string)Session["user"], exp_id, attach.FILEGUID.ToString(), ref imageType, _invoiceUnitOfWork, _httpContext, _configurationManager, Logger);

                            if (filePath.Substring(filePath.Length - 1, 1) == "/") attach.Path = path;
                            else attach.Path = filePath;
                        }
                    }

                    // For type 7 the fetched path replaces the stored one only when it is not
                    // empty; otherwise the stored "~/Uploads/..." path is kept.
                    if (imageType == 7)
                    {
                        foreach (ExpensesAttachment attach in exp_attachs)
                        {
                            var filePath = FilestreamHelper.GetFile(expense.INTERID, (string)Session["user"], exp_id, attach.FILEGUID.ToString(), ref imageType, _invoiceUnitOfWork, _httpContext, _configurationManager, Logger);

                            if (filePath != string.Empty) attach.Path = filePath;
                        }
                    }
                }
                catch { }
            }

            Array attachs = null;

            try
            {
                // returnedFormat is the same for every attachment: the final value of imageType
                // after the fetch loops.
                attachs = exp_attachs.Select(attach => new
                {
                    path = Url.Content(attach.Path),
                    fileName = StringHelper.GetSafeJSString(attach.FileName),
                    fileGUID = attach.FILEGUID.ToString(),
                    returnedFormat = imageType.ToString()
                }).ToArray();
            }
            catch (Exception)
            {
                attachs = null;
            }

            // result is false both for an unknown expense or line and for one with no attachments.
            var att = new
            {
                result = exp_attachs != null ? exp_attachs.Count() > 0 : false,
                attach = attachs
            };

            return Json(att, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Removes one expense attachment from disk and from the database, asks FilestreamHelper to
        /// delete it from the image store, and clears the document path.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteExpAttachedFile()
        {
            var result = string.Empty;

            var msg = string.Empty;
            var className = string.Empty;

            var success = true;

            try
            {
                var exp_id = Request.Params.Get("exp");
                var lne = Convert.ToInt32(Request.Params.Get("lne"));
                var row = Convert.ToString(Request.Params.Get("row"));

                Expense expense = _expenseUnitOfWork.ExpenseRepository.GetByID(exp_id);

                if (expense == null)
                {
                    throw new Exception("Expense document does not exist.");
                }

                ExpenseLine expense_line = null;

                if (lne > 0)
                {
                    expense_line = _expenseUnitOfWork.ExpenseLineRepository.GetByID(Tuple.Create((string)exp_id, lne));

                    if (expense_line == null)
                    {
                        throw new Exception("Expense line does not exist.");
                    }
                }

                // "row" is used as the attachment key both for the database lookup and for
                // FileDeletion below.
                var expenseAttach = _expenseUnitOfWork.ExpensesAttachmentsRepository.GetByID(row);

                if (expenseAttach != null)
                {
                    if (expenseAttach.Path.Trim() != string.Empty)
                    {
                        // Local delete errors are ignored; for image type 3 the local copy was
                        // already removed at upload, so this can fail harmlessly.
                        try { System.IO.File.Delete(Server.MapPath(Url.Content(expenseAttach.Path))); }
                        catch { }
                    }

                    _expenseUnitOfWork.ExpensesAttachmentsRepository.Delete(expenseAttach);
                }

                // Runs even when no attachment row was found; its returned text becomes the
                // message sent back on success, and it is kept as a prefix on failure.
                result = FilestreamHelper.FileDeletion(expense.INTERID, (string)Session["user"], exp_id, row, _invoiceUnitOfWork, _httpContext, _configurationManager, Logger);

                if (expense_line != null)
                {
                    expense_line.eDM_Document_Path = string.Empty;
                    _expenseUnitOfWork.ExpenseLineRepository.Update(expense_line);
                }
                else
                {
                    expense.eDM_Document_Path = string.Empty;
                    _expenseUnitOfWork.ExpenseRepository.Update(expense);
                }

                // The row delete and the path clear are committed together, after the image-store
                // deletion has been requested.
                _expenseUnitOfWork.Save();

                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        // Proxy records for expenses go through the requisition unit of work's
                        // user repository, using the expense's INTERID.
                        _unitOfWork.UserRepository.updateProxyLoggingTable(exp_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), expense.INTERID, "Exp-DeleteAttachment. File Name: " + expenseAttach.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                result = result + " Operation failed. Error: " + ex.Message;
                success = false;

                Logger.Error("DeleteExpAttachedFile error", ex);
            }

            var deleteAttachResult = new
            {
                success,
                msg = result
            };
            return Json(deleteAttachResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Uploads a file for an expense or expense line: saves it under ~/Uploads, sends it to the
        /// image store through FilestreamHelper, then records the attachment row and sets the
        /// document path.
        /// </summary>
        [HttpPost]
        public WrappedJsonResult AttachExpFile(HttpPostedFileWrapper fileAttachment)
        {
            var exp_id = Request.Params.Get("exp");
            var lne = Request.Params.Get("lne") != "" ? Convert.ToInt32(Request.Params.Get("lne")) : 0;

            var filePath = string.Empty;
            var fileName = string.Empty;
            var filePathName = string.Empty;
            var fileExtension = string.Empty;

            var msg = string.Empty;
            var action = string.Empty;

            var className = string.Empty;

            var result = true;

            var fileGUID = Guid.NewGuid();

            try
            {
                Expense oExpense = _expenseUnitOfWork.ExpenseRepository.GetByID(exp_id);

                if (oExpense == null)
                {
                    throw new Exception("Expense document does not exist. Please insert a line before attaching a document.");
                }

                ExpenseLine oExpenseLine = null;

                if (lne > 0)
                {
                    oExpenseLine = _expenseUnitOfWork.ExpenseLineRepository.GetByID(Tuple.Create((string)exp_id, lne));

                    if (oExpenseLine == null)
                    {
                        throw new Exception("Expense line does not exist.");
                    }
                }

                if (fileAttachment == null || fileAttachment.ContentLength == 0)
                {
                    throw new Exception("No file was uploaded.");
                }

                fileExtension = System.IO.Path.GetExtension(fileAttachment.FileName);

                if (IsServerExecutableExtension(fileExtension))
                {
                    throw new Exception("This file type is not allowed.");
                }

                fileName = string.Format("{0}" + fileExtension, fileGUID.ToString());


                filePath = System.IO.Path.Combine(Server.MapPath(Url.Content("~/Uploads")), fileName);
                filePathName = "~/Uploads/" + fileName;

                fileAttachment.SaveAs(filePath);

                // FileUploader may set this by ref to the image type the store used.
                var imageType = 0;

                // A non-empty reply from FileUploader is treated as failure: the throw below skips
                // the database writes, though the local file has already been saved.
                msg = FilestreamHelper.FileUploader(oExpense.INTERID, (string)Session["user"], exp_id, lne, filePath, fileGUID.ToString(), ref imageType, _httpContext, _invoiceUnitOfWork, _configurationManager, Logger);

                if (msg.Trim() != "") { throw new Exception(msg); }

                // For image type 3 the store keeps the file, so the local copy is deleted; the row
                // still stores "~/Uploads/..." and GetExpAttachments fetches the file by GUID for
                // that type.
                if (imageType == 3 && msg.Trim() == "")
                {
                    if (filePath.Trim() != string.Empty)
                    {
                        try { System.IO.File.Delete(Server.MapPath(Url.Content(filePathName))); }
                        catch { }
                    }
                }

                var attachment = new ExpensesAttachment();

                // Same record layout as AttachFile: ORD is set only for a line attachment, and the
                // newest upload becomes the document path.
                if (oExpenseLine != null)
                {
                    attachment.eDM_Expense_ID = exp_id.Trim();
                    attachment.ORD = lne;
                    attachment.FILEGUID = fileGUID;
                    attachment.Description = "";
                    attachment.Extension = fileExtension;
                    attachment.FileName = fileAttachment.FileName.Trim();
                    attachment.Path = filePathName;

                    var attachName = (oExpenseLine.eDM_Document_Path != null ? oExpenseLine.eDM_Document_Path.Trim() : string.Empty);

                    var colArray = attachName.Split('/');
                    className = colArray.Length > 0 ? colArray[colArray.Length - 1] : attachName;

                    var colArray2 = attachName.Split('.');
                    className = colArray2.Length > 0 ? colArray[0] : className;


                    oExpenseLine.eDM_Document_Path = filePathName;
                    _expenseUnitOfWork.ExpenseLineRepository.Update(oExpenseLine);
                }
                else
                {
                    attachment.eDM_Expense_ID = exp_id.Trim();
                    attachment.FILEGUID = fileGUID;
                    attachment.Description = "";
                    attachment.Extension = fileExtension;
                    attachment.FileName = fileAttachment.FileName.Trim();
                    attachment.Path = filePathName;

                    var attachName = (oExpense.eDM_Document_Path != null ? oExpense.eDM_Document_Path.Trim() : string.Empty);

                    var colArray = attachName.Split('/');
                    className = colArray.Length > 0 ? colArray[colArray.Length - 1] : attachName;

                    var colArray2 = attachName.Split('.');
                    className = colArray2.Length > 0 ? colArray[0] : className;


                    oExpense.eDM_Document_Path = filePathName;
                    _expenseUnitOfWork.ExpenseRepository.Update(oExpense);
                }

                _expenseUnitOfWork.ExpensesAttachmentsRepository.Insert(attachment);

                // The row insert and the path update are committed together by this Save.
                _expenseUnitOfWork.Save();

                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    var interId = _expenseUnitOfWork.ExpenseRepository.GetByID(exp_id).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(exp_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Exp-AddAttachment. File Name: " + attachment.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // msg may already hold the FileUploader reply, so it is kept in front of the
                // failure text.
                msg = msg + " Operation failed. Error: " + ex.Message;
                result = false;

                Logger.Error("AttachExpFile error", ex);
            }

            return new WrappedJsonResult()
            {
                Data = new
                {
                    result = result,
                    msg = msg,
                    path = result ? Url.Content(String.Format("~/Uploads/{0}", fileName)) : String.Empty
                }
            };
        }

        /// <summary>
        /// Uploads a file for an invoice and imports it into the image store with
        /// ImageViewing.GetImage; no attachment row is written and the invoice is not looked up
        /// before the import.
        /// </summary>
        [HttpPost]
        public WrappedJsonResult AttachInvFile(HttpPostedFileWrapper fileAttachment)
        {
            var inv_id = Request.Params.Get("inv");
            // As in the other upload actions, an empty or missing "lne" gives 0; the value is not
            // used afterwards.
            var lne = Request.Params.Get("lne") != "" ? Convert.ToInt32(Request.Params.Get("lne")) : 0;

            var filePath = string.Empty;
            var fileName = string.Empty;
            var filePathName = string.Empty;
            var fileExtension = string.Empty;

            var msg = string.Empty;
            var action = string.Empty;

            var className = string.Empty;

            var result = true;

            // The invoice import always uses image type 8, not the type configured in the setup.
            int imageType = 8;

            try
            {
                // ValriTixException is used for these checks because only that type is caught by
                // the outer catch.
                if (fileAttachment == null || fileAttachment.ContentLength == 0)
                {
                    throw new ValriTixException("No file was uploaded");
                }

                fileExtension = System.IO.Path.GetExtension(fileAttachment.FileName);

                if (IsServerExecutableExtension(fileExtension))
                {
                    throw new ValriTixException("This file type is not allowed.");
                }

                var fileGUID = Guid.NewGuid();

                fileName = string.Format("{0}" + fileExtension, fileGUID.ToString());


                filePath = System.IO.Path.Combine(Server.MapPath(Url.Content("~/Uploads")), fileName);
                filePathName = "~/Uploads/" + fileName;

                // The file is saved locally first because the import below reads it back from the
                // Uploads share.
                fileAttachment.SaveAs(filePath);

                try
                {
                    // The first setup row supplies the user, password and the two user-defined
                    // values for the image connection.
                    SetupDM setupDm = _invoiceUnitOfWork.SetupRepository.getsetupExtras().FirstOrDefault();

                    ImageViewing.GetImage oImage = new ImageViewing.GetImage(imageType, setupDm.USERID.Trim(),
                        setupDm.PASSWORD.Trim(), setupDm.eDM_UserDef_1.Trim(),
                        setupDm.eDM_UserDef_2.Trim(), false, _httpContext, _configurationManager, Logger);

                    // Builds a network path of the form //ServerName/Uploads/<guid><ext> from the
                    // ServerName app setting, so the image service can reach the saved file.
                    String filename_channel = "//" + System.Configuration.ConfigurationManager.AppSettings.Get("ServerName").Trim() + "/Uploads/" + fileName;

                    // ImportImage returns a message that is passed through to the client as msg.
                    msg = oImage.ImportImage(filename_channel, inv_id);

                    // With "Debug Messages" set to "true" the reply is marked failed so the client
                    // shows the import message, and the proxy record is skipped.
                    if (System.Configuration.ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
                    {
                        result = false;
                    }
                    else
                    {
                        // In normal mode the proxy record uses the GUID-named file, not the
                        // client's file name.
                        if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                        {
                            var interId = _invoiceUnitOfWork.InvoiceRepository.GetByID(inv_id).INTERID;
                            if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                            {
                                _unitOfWork.UserRepository.updateProxyLoggingTable(inv_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Inv-AddAttachment. File Name: " + fileName);
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Errors from the import, the setup lookup or the app settings are caught here
                    // and reported, with any import message kept in front.
                    msg = msg + "Operation failed. Error: " + ex.Message;
                    result = false;

                    Logger.Error("AttachInvFile error", ex);
                }
            }
            catch (ValriTixException ex)
            {
                msg = msg + "Operation failed. Error: " + ex.Message;
                result = false;

                Logger.Error("No file was uploaded", ex);
            }

            // Unlike the other upload actions, no path is returned.
            return new WrappedJsonResult()
            {
                Data = new
                {
                    result,
                    msg
                }
            };
        }

        /// <summary>
        /// Lists sales attachments; only the header lookup is guarded, while errors from the line
        /// or attachment lookups escape the action.
        /// </summary>
        [HttpPost]
        public ActionResult GetSalesAttachments()
        {
            var sale_id = Request.Params.Get("sal");
            var lne = Convert.ToInt32(Request.Params.Get("lne"));

            var path = string.Empty;
            IEnumerable<SalesAttachment> sale_attachs = null;

            Sale oSales = null;
            try
            { oSales = _salesUnitOfWork.SalesRepository.GetByID(sale_id); }
            catch (Exception ex)
            { Logger.Error("GetSalesAttachments error", ex); }

            // A failed or empty header lookup leaves sale_attachs null, which the Select below
            // turns into attach null and result false.
            if (oSales != null)
            {
                SaleLine sale_line = null;

                if (lne > 0)
                {
                    sale_line = _salesUnitOfWork.SalesLineRepository.GetByID(Tuple.Create((string)sale_id, lne));
                    if (sale_line != null)
                    {
                        if (sale_line.eDM_Document_Path != null && sale_line.eDM_Document_Path.Trim() != string.Empty)
                            path = Url.Content(sale_line.eDM_Document_Path);
                        else path = string.Empty;

                        sale_attachs = _salesUnitOfWork.SalesAttachmentRepository.GetAllAttachmentsBySalesLine(sale_id, lne);
                    }
                }
                else
                {
                    if (oSales.eDM_Document_Path != null && oSales.eDM_Document_Path.Trim() != string.Empty)
                        path = Url.Content(oSales.eDM_Document_Path);
                    else path = string.Empty;

                    sale_attachs = _salesUnitOfWork.SalesAttachmentRepository.GetAllAttachmentsBySale(sale_id);
                }
            }

            Array attachs = null;

            try
            {
                // Same shape as GetAttachments: resolved URL, escaped file name and the GUID the
                // delete call sends back as "row".
                attachs = sale_attachs.Select(attach => new
                {
                    path = Url.Content(attach.Path),
                    fileName = StringHelper.GetSafeJSString(attach.FileName),
                    fileGUID = attach.FILEGUID.ToString()
                }).ToArray();
            }
            catch (Exception ex)
            {
                attachs = null;
                Logger.Error("GetSalesAttachments oAttachment error", ex);
            }

            var att = new
            {
                result = sale_attachs != null ? sale_attachs.Count() > 0 : false,
                attach = attachs
            };

            return Json(att, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Removes one sales attachment and clears the header or line document path.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteSalesAttachedFile()
        {
            var company = Request.Params.Get("scompany");

            var result = string.Empty;
            var msg = string.Empty;

            var className = string.Empty;

            var success = true;

            try
            {
                var sale_id = Request.Params.Get("sal");
                var lne = Convert.ToInt32(Request.Params.Get("lne"));
                var row = Convert.ToString(Request.Params.Get("row"));

                Sale oSales = _salesUnitOfWork.SalesRepository.GetByID(sale_id);

                if (oSales == null)
                {
                    throw new Exception("Sales document does not exist.");
                }

                SaleLine oSalesLines = null;

                if (lne > 0)
                {
                    oSalesLines = _salesUnitOfWork.SalesLineRepository.GetByID(Tuple.Create((string)sale_id, lne));

                    if (oSalesLines == null)
                    {
                        throw new Exception("Sales line does not exist.");
                    }
                }

                // If no row matches, nothing is removed, but the document path is still cleared
                // and saved.
                var oSaleAttach = _salesUnitOfWork.SalesAttachmentRepository.GetByID(row);

                if (oSaleAttach != null)
                {
                    if (oSaleAttach.Path.Trim() != string.Empty)
                    {

                        // A file that cannot be deleted is logged, and the database row is still
                        // removed.
                        try { System.IO.File.Delete(Server.MapPath(Url.Content(oSaleAttach.Path))); }
                        catch (Exception ex)
                        {
                            Logger.Error("DeleteSalesAttachedFile error", ex);
                        }
                    }

                    _salesUnitOfWork.SalesAttachmentRepository.Delete(oSaleAttach);
                }

                // The path is cleared whichever attachment was deleted, even when others remain.
                if (oSalesLines != null)
                {
                    oSalesLines.eDM_Document_Path = string.Empty;
                    _salesUnitOfWork.SalesLineRepository.Update(oSalesLines);
                }
                else
                {
                    oSales.eDM_Document_Path = string.Empty;
                    _salesUnitOfWork.SalesRepository.Update(oSales);
                }

                // The row delete and the path clear are committed together here.
                _salesUnitOfWork.Save();

                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(sale_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), oSales.INTERID, "Sal-DeleteAttachment. File Name: " + oSaleAttach.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Unlike the requisition and expense deletes, the failure text is returned in msg
                // while result stays empty.
                msg = "Operation failed. Error: " + ex.Message;
                success = false;
                Logger.Error("DeleteSalesAttachedFile error", ex);
            }

            var deleteAttachResult = new
            {
                success,
                msg
            };
            return Json(deleteAttachResult, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Uploads a file for a sale or sale line and records it the same way as AttachFile, with
        /// no image-store step.
        /// </summary>
        [HttpPost]
        public WrappedJsonResult AttachSalesFile(HttpPostedFileWrapper fileAttachment)
        {
            var sale_id = Request.Params.Get("sal");
            // An empty or missing "lne" gives 0, meaning header level; a non-numeric value throws
            // outside the try.
            var lne = Request.Params.Get("lne") != "" ? Convert.ToInt32(Request.Params.Get("lne")) : 0;

            var filePath = string.Empty;
            var fileName = string.Empty;
            var filePathName = string.Empty;
            var fileExtension = string.Empty;

            var msg = string.Empty;
            var action = string.Empty;

            var className = string.Empty;

            var result = true;

            // One GUID names the stored file and is saved as the row's FILEGUID.
            var fileGUID = Guid.NewGuid();

            try
            {
                Sale oSales = _salesUnitOfWork.SalesRepository.GetByID(sale_id);

                if (oSales == null)
                {
                    throw new Exception("Sales document does not exist. Please insert a line before attaching a document.");
                }

                SaleLine oSalesLines = null;

                if (lne > 0)
                {
                    oSalesLines = _salesUnitOfWork.SalesLineRepository.GetByID(Tuple.Create((string)sale_id, lne));

                    if (oSalesLines == null)
                    {
                        throw new Exception("Sales line does not exist.");
                    }
                }

                if (fileAttachment == null || fileAttachment.ContentLength == 0)
                {
                    throw new Exception("No file was uploaded.");
                }

                fileExtension = System.IO.Path.GetExtension(fileAttachment.FileName);

                // The same extension block list applies to every upload action.
                if (IsServerExecutableExtension(fileExtension))
                {
                    throw new Exception("This file type is not allowed.");
                }

                fileName = string.Format("{0}" + fileExtension, fileGUID.ToString());

                filePath = System.IO.Path.Combine(Server.MapPath(Url.Content("~/Uploads")), fileName);

                filePathName = "~/Uploads/" + fileName;

                // The file is on disk before any database change is made.
                fileAttachment.SaveAs(filePath);

                var attachment = new SalesAttachment();

                // ORD is set only for a line attachment; in both cases the newest upload becomes
                // the document path.
                if (oSalesLines != null)
                {
                    attachment.eDM_Sales_ID = sale_id.Trim();
                    attachment.ORD = lne;
                    attachment.FILEGUID = fileGUID;
                    attachment.Description = "";
                    attachment.Extension = fileExtension;
                    attachment.FileName = fileAttachment.FileName.Trim();
                    attachment.Path = filePathName;

                    var attachName = (oSalesLines.eDM_Document_Path != null ? oSalesLines.eDM_Document_Path.Trim() : string.Empty);

                    var colArray = attachName.Split('/');
                    className = colArray.Length > 0 ? colArray[colArray.Length - 1] : attachName;

                    var colArray2 = attachName.Split('.');
                    className = colArray2.Length > 0 ? colArray[0] : className;


                    oSalesLines.eDM_Document_Path = filePathName;
                    _salesUnitOfWork.SalesLineRepository.Update(oSalesLines);
                }
                else
                {
                    attachment.eDM_Sales_ID = sale_id.Trim();
                    attachment.FILEGUID = fileGUID;
                    attachment.Description = "";
                    attachment.Extension = fileExtension;
                    attachment.FileName = fileAttachment.FileName.Trim();
                    attachment.Path = filePathName;

                    var attachName = (oSales.eDM_Document_Path != null ? oSales.eDM_Document_Path.Trim() : string.Empty);

                    var colArray = attachName.Split('/');
                    className = colArray.Length > 0 ? colArray[colArray.Length - 1] : attachName;

                    var colArray2 = attachName.Split('.');
                    className = colArray2.Length > 0 ? colArray[0] : className;


                    oSales.eDM_Document_Path = filePathName;
                    _salesUnitOfWork.SalesRepository.Update(oSales);
                }

                _salesUnitOfWork.SalesAttachmentRepository.Insert(attachment);

                // The row insert and the path update are committed together by this Save.
                _salesUnitOfWork.Save();

                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    // The sale is read again after Save to get its INTERID for the proxy record.
                    var interId = _salesUnitOfWork.SalesRepository.GetByID(sale_id).INTERID;
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(sale_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), interId, "Sal-AddAttachment. File Name: " + attachment.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                msg = "Operation failed. Error: " + ex.Message;
                result = false;

                Logger.Error("AttachSalesFile  error", ex);
            }

            // path is returned only on success and points at the GUID-named file under ~/Uploads.
            return new WrappedJsonResult()
            {
                Data = new
                {
                    result = result,
                    msg = msg,
                    path = result ? Url.Content(String.Format("~/Uploads/{0}", fileName)) : String.Empty
                }
            };
        }
    }
}
