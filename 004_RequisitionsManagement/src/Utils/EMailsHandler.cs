/*
 * Builds and sends workflow e-mails for requisitions, expenses and sales, and can queue a
 * requisition message instead of sending it. Most public entry points look up the document or its
 * approvers, build a list of detail rows and pass them to Notify, which picks the set-up by type,
 * builds subject and body and hands off to Send. Procedure results go through SendNotification
 * instead, and the test and prepared e-mails call the mailers directly. Errors are appended to a
 * ref string and results are combined with &=, so one failure gives false while the other
 * recipients are still tried. UserId should be set first, as it is the default sender, and the
 * company-detail unit of work must point at a company's database before any vendor or customer
 * address is read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using MailSend;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Resources.Views.Logger;
using RequisitionsManagement.ViewModel;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// Sends the workflow e-mails of requisitions, expenses and sales. Each kind of e-mail takes its
    /// mail server, subject and text from its mail set-up row (EmailSetup, by
    /// EmailSetupType); the port is the one of system.net/mailSettings. The sender is the current
    /// user (UserId) unless a job names another, and each address comes from the user table
    /// (eDM0001) or, for vendors and customers, from the company's internet addresses (SY01200).
    /// </summary>
    public class EMailsHandler : IEMailsHandler
    {
        #region Properties and Constructor
        /// <summary>
        /// The master types of getVendorLoc.
        /// </summary>
        private const int VendorAddress = 1;
        /// <summary>
        /// PartnerAddress turns this number into the "CUS" master type and any other number,
        /// VendorAddress included, into "VEN".
        /// </summary>
        private const int CustomerAddress = 2;

        /// <summary>
        /// _unitOfWork serves requisitions, their lines, purchase-order links and the mail queue;
        /// _invoiceUnitOfWork serves mail set-ups, users, the setup row, company connection strings
        /// and the stored e-mails of all three document kinds.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IExpenseUnitOfWork _expenseUnitOfWork;
        private readonly ISalesUnitOfWork _salesUnitOfWork;
        /// <summary>
        /// Used by emailPO and getVendorLoc; NotifyAllVendors and NotifyVendor use the unit of work
        /// their caller passes and set its connection string.
        /// </summary>
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        private readonly ILoggingService _logger;

        /// <summary>
        /// The sender in most sends, the owner whose stored e-mails are read and the eDM_User_ID of
        /// queued mail; when blank, getCurrentApproverEmail gives an empty From address.
        /// </summary>
        public string UserId { get; set; }

        public EMailsHandler(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IExpenseUnitOfWork expenseUnitOfWork,
                             ISalesUnitOfWork salesUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, ILoggingService logger)
        {
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _expenseUnitOfWork = expenseUnitOfWork;
            _salesUnitOfWork = salesUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _logger = logger;
        }
        #endregion

        #region Prepared e-mails
        /// <summary>
        /// Sends an e-mail that is ready (as EmailRepository.SendEmails makes them) through the mail
        /// server of the first set-up row; _type is the link type of MailGenNew. Returns the error
        /// text, empty when the e-mail was sent.
        /// </summary>
        public string eMailMsg(IEnumerable<EmailSetup> mail, EmailViewModel emailVM)
        {
            string error = string.Empty;
            // A null or empty set-up sequence leaves setup null, and the method returns a message
            // without trying to send.
            EmailSetup setup = (mail != null) ? mail.FirstOrDefault() : null;
            if (setup == null)
                return "No mail set-up for the e-mail to " + emailVM._toMail + ". ";

            // Only the first row's mail server is used; subject, body, sender and recipient come
            // from the view model unchanged, and the From address is not looked up as Send does
            // it.
            if (!new MailGenNew(emailVM._type).eMailGen(Text(setup.eDM_Mail_Server), emailVM._fromMail, emailVM._toMail, string.Empty, string.Empty,
                                                        emailVM._subject, emailVM._body, emailVM._attachment, ref error))
            {
                _logger.Error("{0} {1}", LoggerStrings.MSG11, error);
            }
            // This is whatever eMailGen wrote to error; on a failure it has also been logged
            // above.
            return error;
        }

        public string eMailMsg(EmailViewModel emailVM)
        {
            // A set-up carried by the view model takes precedence; otherwise the default Approval
            // set-up rows are used.
            IEnumerable<EmailSetup> mail = (emailVM.EmailSetup != null)
                ? new List<EmailSetup> { emailVM.EmailSetup }
                : _invoiceUnitOfWork.EmailRepository.getDefaultMailSetup(EmailSetupType.Approval);
            return eMailMsg(mail, emailVM);
        }

        /// <summary>
        /// The test e-mail of the mail administration page: sent with the page's own server, port
        /// and credentials to its From address; the reason of a failure goes to ErrorMessageDetails.
        /// </summary>
        public bool SendMessage(ref EmailAdminViewModel result)
        {
            string error = string.Empty;
            // Goes through MailService rather than MailGenNew and reads no EmailSetup row, so it
            // tests the page's entered server, port and credentials, not the stored set-up.
            bool sent = new MailService().SendMail(result.MailServerName, result.From, result.UseDefaultCredentials, result.User, result.Password,
                                                   result.Domain, result.From, string.Empty, string.Empty, result.Subject, result.Body,
                                                   string.Empty, result.MailPort, ref error);
            // Written on success too, so the text of an earlier failure is replaced on each try.
            result.ErrorMessageDetails = error;
            return sent;
        }
        #endregion

        #region Submission: the next approvers
        /// <summary>
        /// Notifies the lowest unfinished approval step of the requisition, each approver of that
        /// step getting one e-mail from UserId.
        /// </summary>
        public bool OnSubmitRequisition(string requisitionid, ref string errors)
        {
            try
            {
                var approvers = NextApprovers(_unitOfWork.RequisitionApprovalsRepository.GetApprovers(requisitionid));
                // No open step, whether every row is flagged or there are no rows, is reported as
                // a failure.
                if (approvers.Count == 0)
                {
                    errors += "No approver to notify for requisition " + requisitionid + ". ";
                    return false;
                }
                bool sent = true;
                // &= rather than && so every approver is still e-mailed after one send fails; the
                // result is false if any send failed.
                foreach (var approver in approvers)
                    sent &= NotifyNextApprover(requisitionid, approver, getCurrentApproverEmail(approver), ref errors);
                return sent;
            }
            catch (Exception ex)
            {
                // A failure in a look-up is logged and its message appended, so the caller gets
                // false instead of an exception.
                return Failed(ex, ref errors);
            }
        }

        /// <summary>
        /// Same flow as OnSubmitRequisition over the expense's approval rows.
        /// </summary>
        public bool OnSubmitExpense(string expenseid, ref string errors)
        {
            try
            {
                var approvers = NextApprovers(_expenseUnitOfWork.ExpenseApprovalsRepository.GetApprovers(expenseid));
                if (approvers.Count == 0)
                {
                    errors += "No approver to notify for expense " + expenseid + ". ";
                    return false;
                }
                bool sent = true;
                foreach (var approver in approvers)
                    sent &= NotifyNextApproverExp(expenseid, approver, getCurrentApproverEmail(approver), ref errors);
                return sent;
            }
            catch (Exception ex)
            {
                return Failed(ex, ref errors);
            }
        }

        /// <summary>
        /// Same flow as OnSubmitRequisition over the sale's approval rows.
        /// </summary>
        public bool OnSubmitSale(string salesid, ref string errors)
        {
            try
            {
                var approvers = NextApprovers(_salesUnitOfWork.SalesApprovalsRepository.GetApprovers(salesid));
                if (approvers.Count == 0)
                {
                    errors += "No approver to notify for sale " + salesid + ". ";
                    return false;
                }
                bool sent = true;
                foreach (var approver in approvers)
                    sent &= NotifyNextApproverSales(salesid, approver, getCurrentApproverEmail(approver), ref errors);
                return sent;
            }
            catch (Exception ex)
            {
                return Failed(ex, ref errors);
            }
        }

        /// <summary>
        /// The e-mail uses the Requisition set-up and is sent from UserId; a blank email makes
        /// Notify report touser as having no address.
        /// </summary>
        public bool NotifyNextApprover(string requisitionid, string touser, string email, ref string errors)
        {
            Requisition req = getRequisition(requisitionid);
            if (req == null)
            {
                errors += "Requisition " + requisitionid + " was not found. ";
                return false;
            }
            // Details gives the Created by, Date and Amount rows; Notify puts the Requisition row
            // with the id before them.
            return Notify(EmailSetupType.Requisition, UserId, touser, email, "Requisition", requisitionid,
                          Details(req.USERID, req.DOCDATE, req.SUBTOTAL, req.CURNCYID), ref errors);
        }

        public bool NotifyNextApproverExp(string expenseid, string touser, string email, ref string errors)
        {
            // Uses the ExpenseApprovalRequired set-up; unlike getRequisition, the id reaches
            // GetByID untrimmed.
            Expense exp = _expenseUnitOfWork.ExpenseRepository.GetByID(expenseid);
            if (exp == null)
            {
                errors += "Expense " + expenseid + " was not found. ";
                return false;
            }
            return Notify(EmailSetupType.ExpenseApprovalRequired, UserId, touser, email, "Expense", expenseid,
                          Details(exp.USERID, exp.DOCDATE, exp.SUBTOTAL, exp.CURNCYID), ref errors);
        }

        public bool NotifyNextApproverSales(string salesid, string touser, string email, ref string errors)
        {
            // Uses the SalesApprovalRequired set-up; the id reaches GetByID untrimmed.
            Sale sale = _salesUnitOfWork.SalesRepository.GetByID(salesid);
            if (sale == null)
            {
                errors += "Sale " + salesid + " was not found. ";
                return false;
            }
            return Notify(EmailSetupType.SalesApprovalRequired, UserId, touser, email, "Sale", salesid,
                          Details(sale.USERID, sale.DOCDATE, sale.SUBTOTAL, sale.CURNCYID), ref errors);
        }
        #endregion

        #region Approval submission: the notifications and stored e-mails of the procedures
        public bool SendMessage(eDM_sp_SubmitApprovalsSelectionResult result, ref string errors)
        {
            // Each overload maps its procedure result onto SendNotification with the document's
            // set-up type and label.
            return SendNotification(EmailSetupType.Requisition, "Requisition", result.RequisitionID, result.eMailTo, result.NotificationTo,
                                    result.NotificationFrom, result.MessageText, ref errors);
        }

        public bool SendMessage(eDM_sp_SubmitApprovalsSelectionExpResult result, ref string errors)
        {
            return SendNotification(EmailSetupType.ExpenseApprovalRequired, "Expense", result.ExpenseID, result.eMailTo, result.NotificationTo,
                                    result.NotificationFrom, result.MessageText, ref errors);
        }

        public bool SendMessage(eDM_sp_SubmitApprovalsSelectionSalesResult result, ref string errors)
        {
            return SendNotification(EmailSetupType.SalesApprovalRequired, "Sale", result.SalesID, result.eMailTo, result.NotificationTo,
                                    result.NotificationFrom, result.MessageText, ref errors);
        }

        /// <summary>
        /// The stored e-mails of the current user (eDM00042) whose type is the requisition set-up
        /// type: one e-mail to each next approver of each requisition.
        /// </summary>
        public bool sendEmailsNextApprovers(ref string error)
        {
            try
            {
                // StoredType passes the set-up type as its integer written as decimal text.
                var next = _invoiceUnitOfWork.EmailRepository.getEmailsToSendReqs(UserId, StoredType(EmailSetupType.Requisition))
                    .Select(e => new { id = e.eDM_Requisition_ID.Trim(), user = e.USERID.Trim() }).Distinct().ToList();
                bool sent = true;
                // Each pair goes through NotifyNextApprover, so a requisition that GetByID no
                // longer finds adds a not-found message and makes the result false.
                foreach (var e in next)
                    sent &= NotifyNextApprover(e.id, e.user, getCurrentApproverEmail(e.user), ref error);
                return sent;
            }
            catch (Exception ex)
            {
                return Failed(ex, ref error);
            }
        }

        public bool sendEmailsNextApproversExp(ref string error)
        {
            try
            {
                // Expense stored e-mails are read through the invoice unit of work's
                // EmailRepository as well; the rest matches sendEmailsNextApprovers.
                var next = _invoiceUnitOfWork.EmailRepository.getEmailsToSendExps(UserId, StoredType(EmailSetupType.ExpenseApprovalRequired))
                    .Select(e => new { id = e.eDM_Expense_ID.Trim(), user = e.USERID.Trim() }).Distinct().ToList();
                bool sent = true;
                foreach (var e in next)
                    sent &= NotifyNextApproverExp(e.id, e.user, getCurrentApproverEmail(e.user), ref error);
                return sent;
            }
            catch (Exception ex)
            {
                return Failed(ex, ref error);
            }
        }

        public bool sendEmailsNextApproversSales(ref string error)
        {
            try
            {
                // Same as sendEmailsNextApprovers for sales, with the SalesApprovalRequired type.
                var next = _invoiceUnitOfWork.EmailRepository.getEmailsToSendSales(UserId, StoredType(EmailSetupType.SalesApprovalRequired))
                    .Select(e => new { id = e.eDM_Sales_ID.Trim(), user = e.USERID.Trim() }).Distinct().ToList();
                bool sent = true;
                foreach (var e in next)
                    sent &= NotifyNextApproverSales(e.id, e.user, getCurrentApproverEmail(e.user), ref error);
                return sent;
            }
            catch (Exception ex)
            {
                return Failed(ex, ref error);
            }
        }

        /// <summary>
        /// Queues the message in the program's mail queue (eDM00063), unsent, for the database's own
        /// mailer.
        /// </summary>
        public bool SavetoStoredEmailsReqs(string nextname, string _mailTo, string _subject, string nextdoc, string attachment)
        {
            try
            {
                // USERID holds the next approver's name and eDM_User_ID the current user; the
                // subject goes into EMAILMSG and nextdoc into eDM_eMail_Msg, a null attachment is
                // stored as empty text, and DOCTYPE is the Requisition type as a short.
                _unitOfWork.SQLmailRepository.Insert(new StoredEmailsSQLmail
                {
                    USERID = nextname,
                    DOCTYPE = (short)EmailSetupType.Requisition,
                    eDM_User_ID = UserId,
                    EMail = _mailTo,
                    EMAILMSG = _subject,
                    eDM_Email_Sent = 0,
                    eDM_Document_Path = attachment ?? string.Empty,
                    eDM_eMail_Msg = nextdoc
                });
                // Nothing is queued until Save commits; a failure in Insert or Save is only
                // logged, as this method has no error text to return.
                _unitOfWork.Save();
                return true;
            }
            catch (Exception ex)
            {
                _logger.Error(LoggerStrings.MSG11, ex);
                return false;
            }
        }
        #endregion

        #region Processing: the creator, the vendors and errors
        /// <summary>
        /// Tells the creator that the requisition went through, with its purchase orders, then
        /// sends each vendor that has an e-mail address in the requisition's company its orders.
        /// </summary>
        public bool OnProcessRequisition(string requisitionid, ICompanyDetailUnitOfWork companyDetailUnitOfWork, ref string errors)
        {
            try
            {
                // The creator's e-mail uses the Approval set-up, from UserId, with the purchase
                // orders added to the usual details.
                Requisition req = getRequisition(requisitionid);
                if (req == null)
                {
                    errors += "Requisition " + requisitionid + " was not found. ";
                    return false;
                }
                var details = Details(req.USERID, req.DOCDATE, req.SUBTOTAL, req.CURNCYID);
                // Each order number appears once: links to P1, P1 and P2 give "P1, P2".
                string orders = string.Join(", ", PurchaseOrders(requisitionid).Select(po => po.Item2).Distinct());
                // With no linked orders no Purchase orders row is added.
                if (orders != string.Empty)
                    details.Add(Tuple.Create("Purchase orders", orders));
                bool sent = Notify(EmailSetupType.Approval, UserId, req.USERID.Trim(), getCurrentApproverEmail(req.USERID.Trim()), "Requisition",
                                   requisitionid, details, ref errors);
                // Vendors are e-mailed even when the creator's e-mail failed; their own errors go
                // to the log and only this summary line goes to errors.
                if (!NotifyAllVendors(UserId, req, companyDetailUnitOfWork))
                {
                    errors += "Not every vendor of requisition " + requisitionid + " could be sent its order. ";
                    sent = false;
                }
                return sent;
            }
            catch (Exception ex)
            {
                return Failed(ex, ref errors);
            }
        }

        public bool OnProcessExpense(string expenseid, ref string errors)
        {
            try
            {
                Expense exp = _expenseUnitOfWork.ExpenseRepository.GetByID(expenseid);
                if (exp == null)
                {
                    errors += "Expense " + expenseid + " was not found. ";
                    return false;
                }
                // Expenses and sales have no vendor step: only the creator is told, with the
                // Approval set-up.
                return Notify(EmailSetupType.Approval, UserId, exp.USERID.Trim(), getCurrentApproverEmail(exp.USERID.Trim()), "Expense", expenseid,
                              Details(exp.USERID, exp.DOCDATE, exp.SUBTOTAL, exp.CURNCYID), ref errors);
            }
            catch (Exception ex)
            {
                return Failed(ex, ref errors);
            }
        }

        public bool OnProcessSale(string salesid, ref string errors)
        {
            try
            {
                Sale sale = _salesUnitOfWork.SalesRepository.GetByID(salesid);
                if (sale == null)
                {
                    errors += "Sale " + salesid + " was not found. ";
                    return false;
                }
                return Notify(EmailSetupType.Approval, UserId, sale.USERID.Trim(), getCurrentApproverEmail(sale.USERID.Trim()), "Sale", salesid,
                              Details(sale.USERID, sale.DOCDATE, sale.SUBTOTAL, sale.CURNCYID), ref errors);
            }
            catch (Exception ex)
            {
                return Failed(ex, ref errors);
            }
        }

        /// <summary>
        /// Tells the creator of the document why it could not be processed: the creator of the
        /// requisition, expense or sale by the type, or, for approval e-mails, the user of that id.
        /// </summary>
        public bool OnNotifyError(string requisitionid, string message, EmailSetupType type)
        {
            // Errors are collected locally and only logged; the caller gets just the bool.
            string errors = string.Empty;
            try
            {
                string creator;
                string document;
                // For Requisition, ExpenseApprovalRequired and SalesApprovalRequired the id is a
                // document whose creator is told; for any other type the id itself is taken as the
                // user to tell.
                switch (type)
                {
                    case EmailSetupType.Requisition:
                        Requisition req = getRequisition(requisitionid);
                        creator = (req != null) ? req.USERID : null;
                        document = "Requisition";
                        break;
                    case EmailSetupType.ExpenseApprovalRequired:
                        Expense exp = _expenseUnitOfWork.ExpenseRepository.GetByID(requisitionid);
                        creator = (exp != null) ? exp.USERID : null;
                        document = "Expense";
                        break;
                    case EmailSetupType.SalesApprovalRequired:
                        Sale sale = _salesUnitOfWork.SalesRepository.GetByID(requisitionid);
                        creator = (sale != null) ? sale.USERID : null;
                        document = "Sale";
                        break;
                    default:
                        creator = requisitionid;
                        document = "User";
                        break;
                }
                // A document that is not found leaves creator null, which is logged and returns
                // false without any mail.
                if (creator == null)
                {
                    _logger.Error("{0} {1}", LoggerStrings.MSG11, document + " " + requisitionid + " was not found.");
                    return false;
                }
                var details = new List<Tuple<string, string>> { Tuple.Create("Error", message) };
                // The mail set-up is chosen by the same type, so the error e-mail carries that
                // set-up's subject and text, with the Error row after the document row Notify
                // inserts.
                bool sent = Notify(type, UserId, creator.Trim(), getCurrentApproverEmail(creator.Trim()), document, requisitionid, details, ref errors);
                if (!sent)
                    _logger.Error("{0} {1}", LoggerStrings.MSG11, errors);
                return sent;
            }
            catch (Exception ex)
            {
                return Failed(ex, ref errors);
            }
        }

        /// <summary>
        /// Sends each vendor of the requisition's lines that has an e-mail address in the
        /// requisition's company the numbers of its purchase orders; vendors without an address or
        /// without an order are left out. False when a send failed.
        /// </summary>
        public bool NotifyAllVendors(string user_id, Requisition req, ICompanyDetailUnitOfWork companyDetailUnitOfWork)
        {
            bool sent = true;
            // Points the passed unit of work at the requisition's company database before any
            // address is read; NotifyVendor sets it again to the same company.
            companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(req.INTERID.Trim());
            var orders = PurchaseOrders(req.eDM_Requisition_ID);
            // Links whose line has no vendor map to an empty vendor id and are dropped; the rest
            // are grouped per vendor.
            foreach (var vendor in orders.Where(po => po.Item1 != string.Empty).GroupBy(po => po.Item1))
            {
                // A vendor without an address is skipped and does not make the result false.
                if (PartnerAddress(companyDetailUnitOfWork, vendor.Key, VendorAddress) == null)
                    continue;
                // One e-mail per distinct order number: a vendor with links to P1, P1 and P2 gets
                // two e-mails.
                foreach (string ponumber in vendor.Select(po => po.Item2).Distinct())
                {
                    // A fresh error text per order; it is logged and not returned to the caller.
                    string error = string.Empty;
                    if (!NotifyVendor(user_id, ponumber, vendor.Key, req.INTERID.Trim(), companyDetailUnitOfWork, ref error))
                    {
                        _logger.Error("{0} {1}", LoggerStrings.MSG11, error);
                        sent = false;
                    }
                }
            }
            return sent;
        }

        public bool NotifyVendor(string user_id, string ponumber, string vendor, string company, ICompanyDetailUnitOfWork companyDetailUnitOfWork, ref string errMessage)
        {
            try
            {
                // company is used as given here; NotifyAllVendors trims it first.
                companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                SY01200 address = PartnerAddress(companyDetailUnitOfWork, vendor, VendorAddress);
                if (address == null)
                {
                    errMessage += "Vendor " + vendor + " has no e-mail address. ";
                    return false;
                }
                var details = new List<Tuple<string, string>> { Tuple.Create("Vendor", vendor), Tuple.Create("Company", company) };
                // The vendor id only serves Notify's message text; user_id is resolved to the From
                // address in Send, and the subject ends with "Purchase order" and the order
                // number.
                return Notify(EmailSetupType.PurchaseOrder, user_id, vendor, address.EmailToAddress.Trim(), "Purchase order", ponumber, details, ref errMessage);
            }
            catch (Exception ex)
            {
                return Failed(ex, ref errMessage);
            }
        }

        /// <summary>
        /// Sends the printed order (attachment) to the vendor, or, for a sale, the customer, of that
        /// id in the company. The sale's print (SOPReportCall.PrintReportLogic) gives the file
        /// followed by " Destination Path: " with its address and render warning: the file is the
        /// text before it.
        /// </summary>
        public bool emailPO(string _vendor, string _attachment, string _interid, ref string errMsg)
        {
            try
            {
                // Uses the injected company-detail unit of work and leaves it pointed at this
                // company, which getVendorLoc then reads.
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(_interid.Trim());
                // The same id is tried as a vendor first, then as a customer; a vendor address
                // wins when both exist.
                SY01200 address = PartnerAddress(_companyDetailUnitOfWork, _vendor, VendorAddress)
                                  ?? PartnerAddress(_companyDetailUnitOfWork, _vendor, CustomerAddress);
                if (address == null)
                {
                    errMsg += _vendor.Trim() + " has no e-mail address. ";
                    return false;
                }
                // The PurchaseOrder set-up is used for a sale's print as well.
                EmailSetup setup = MailSetup(EmailSetupType.PurchaseOrder, ref errMsg);
                if (setup == null)
                    return false;
                // Split with no marker returns the whole text, so a plain path passes unchanged;
                // "C:\o.pdf Destination Path: x" gives "C:\o.pdf".
                string file = _attachment.Split(new[] { " Destination Path: " }, StringSplitOptions.None)[0];
                // The subject is the set-up subject alone, with no document id, and the empty
                // detail list leaves the table out of the body.
                return Send(setup, UserId, address.EmailToAddress.Trim(), Text(setup.EmailSubject), Body(setup, new List<Tuple<string, string>>()),
                            file, ref errMsg);
            }
            catch (Exception ex)
            {
                return Failed(ex, ref errMsg);
            }
        }
        #endregion

        #region Look-ups
        public string getCurrentApproverEmail()
        {
            return getCurrentApproverEmail(UserId);
        }

        /// <summary>
        /// The user's e-mail address, empty when the user has none.
        /// </summary>
        public string getCurrentApproverEmail(string user)
        {
            // A null or blank user gives an empty address without a query.
            if (string.IsNullOrWhiteSpace(user))
                return string.Empty;
            // Only the first matching user row is used; a null EMail becomes empty text.
            eDM0001 found = _invoiceUnitOfWork.SetupRepository.getusers(user.Trim()).FirstOrDefault();
            return (found != null) ? Text(found.EMail) : string.Empty;
        }

        public Requisition getRequisition(string id)
        {
            return _unitOfWork.RequisitionRepository.GetByID(id.Trim());
        }

        /// <summary>
        /// The first line of the requisition.
        /// </summary>
        public RequisitionLine getRequisitionLine(string id)
        {
            // Lines are ordered by ORD, so the first is the one with the lowest ORD; no lines give
            // null.
            return _unitOfWork.RequisitionLineRepository.GetRequisitionLines(id.Trim()).OrderBy(l => l.ORD).FirstOrDefault();
        }

        /// <summary>
        /// The address code of the vendor (type 1) or customer (type 2) that has an e-mail address,
        /// in the company the company detail unit of work points at; empty when there is none.
        /// </summary>
        public string getVendorLoc(string id, int type)
        {
            // Reads whatever company the injected unit of work points at, as last set by emailPO
            // or the caller; any type other than 2 is read as a vendor.
            SY01200 address = PartnerAddress(_companyDetailUnitOfWork, id, type);
            return (address != null) ? address.ADRSCODE.Trim() : string.Empty;
        }
        #endregion

        #region Helpers
        private static List<string> NextApprovers(IEnumerable<Tuple<int, string, bool>> approvers)
        {
            // Tuples are (step, user, flag); rows whose flag is true are left out and the lowest
            // remaining step is next. E.g. (1,A,true), (2,B,false), (2,C,false), (3,D,false) give
            // B and C.
            var waiting = approvers.Where(a => !a.Item3).ToList();
            if (waiting.Count == 0)
                return new List<string>();
            int step = waiting.Min(a => a.Item1);
            // User ids are trimmed before Distinct, so "B" and "B " count once.
            return waiting.Where(a => a.Item1 == step).Select(a => a.Item2.Trim()).Distinct().ToList();
        }

        /// <summary>
        /// The purchase orders made from the requisition: (vendor of the line, order number).
        /// </summary>
        private List<Tuple<string, string>> PurchaseOrders(string requisitionid)
        {
            // Lines are read once and matched in memory to each link.
            var lines = _unitOfWork.RequisitionLineRepository.GetRequisitionLines(requisitionid.Trim()).ToList();
            // All links are read and filtered here by trimmed requisition id.
            return _unitOfWork.RequisitionRepository.GetPOLinks()
                .Where(link => link.eDM_Requisition_ID.Trim() == requisitionid.Trim())
                .Select(link => Tuple.Create(Text(lines.Where(l => l.ORD == link.Requisition_ORD).Select(l => l.VENDORID).FirstOrDefault()),
                                             link.PONUMBER.Trim()))
                .ToList();
        }

        private static SY01200 PartnerAddress(ICompanyDetailUnitOfWork companyDetailUnitOfWork, string id, int type)
        {
            // The first address of the master type with a non-blank EmailToAddress; rows without
            // an e-mail are passed over, and null means none has one.
            return companyDetailUnitOfWork.CompanyDetailRepositoryIII.getInternetAddresses(type == CustomerAddress ? "CUS" : "VEN", id)
                .ToList()
                .FirstOrDefault(a => Text(a.EmailToAddress) != string.Empty);
        }

        private static string StoredType(EmailSetupType type)
        {
            return ((int)type).ToString();
        }

        private static List<Tuple<string, string>> Details(string creator, DateTime date, decimal amount, string currency)
        {
            // Date uses the current culture's short date pattern; Amount has two decimals with
            // group separators, e.g. 1234.5 with "USD" gives "1,234.50 USD" in an en-US culture,
            // and with no currency the Trim drops the trailing space.
            return new List<Tuple<string, string>>
            {
                Tuple.Create("Created by", Text(creator)),
                Tuple.Create("Date", date.ToString("d")),
                Tuple.Create("Amount", (amount.ToString("N2") + " " + Text(currency)).Trim())
            };
        }

        /// <summary>
        /// A notification the procedures composed: to its e-mail addresses, or else to the user it
        /// names, from the user it names or else the current user.
        /// </summary>
        private bool SendNotification(EmailSetupType type, string document, string id, string eMailTo, string notificationTo,
                                      string notificationFrom, string text, ref string errors)
        {
            try
            {
                // Explicit addresses win: "one;two;" becomes "one,two" after the semicolons turn
                // into commas and outer commas are trimmed. Otherwise notificationTo is looked up
                // as a user.
                string to = Text(eMailTo) != string.Empty ? Text(eMailTo).Replace(';', ',').Trim(',') : getCurrentApproverEmail(notificationTo);
                if (to == string.Empty)
                {
                    errors += "No e-mail address for " + Text(notificationTo) + " (" + document + " " + Text(id) + "). ";
                    return false;
                }
                EmailSetup setup = MailSetup(type, ref errors);
                if (setup == null)
                    return false;
                // notificationFrom is a user id, not an address; Send resolves it.
                string from = Text(notificationFrom) != string.Empty ? notificationFrom : UserId;
                // The procedure's text is HTML-encoded, so any markup in it shows literally; the
                // set-up's body text and its markers are not used here.
                string body = WebUtility.HtmlEncode(Text(text)) + "<br><br>" + Footer();
                return Send(setup, from, to, Subject(setup, document, id), body, string.Empty, ref errors);
            }
            catch (Exception ex)
            {
                return Failed(ex, ref errors);
            }
        }

        /// <summary>
        /// One e-mail of the set-up type about one document to one user.
        /// </summary>
        private bool Notify(EmailSetupType type, string fromUser, string toUser, string email, string document, string id,
                            List<Tuple<string, string>> details, ref string errors)
        {
            // The address is checked before the set-up, so a missing address is reported without a
            // set-up look-up.
            if (string.IsNullOrWhiteSpace(email))
            {
                errors += Text(toUser) + " has no e-mail address (" + document + " " + Text(id) + "). ";
                return false;
            }
            EmailSetup setup = MailSetup(type, ref errors);
            if (setup == null)
                return false;
            // Inserts into the caller's list, so a list reused across calls would gain a second
            // document row; every caller here builds a new one.
            details.Insert(0, Tuple.Create(document, Text(id)));
            // An approval e-mail names the approver and the date after the text, as EmailRepository's do
            string approvedBy = (type == EmailSetupType.Approval) ? WebUtility.HtmlEncode(Text(fromUser)) + " on " + DateTime.Now.ToString("d") + "." : string.Empty;
            return Send(setup, fromUser, email, Subject(setup, document, id), Body(setup, details, approvedBy), string.Empty, ref errors);
        }

        private EmailSetup MailSetup(EmailSetupType type, ref string errors)
        {
            // Only the first default row counts; the message names the enum member, e.g. "No mail
            // set-up for PurchaseOrder e-mails. ".
            EmailSetup setup = _invoiceUnitOfWork.EmailRepository.getDefaultMailSetup(type).FirstOrDefault();
            if (setup == null)
                errors += "No mail set-up for " + type + " e-mails. ";
            return setup;
        }

        private bool Send(EmailSetup setup, string fromUser, string to, string subject, string body, string attachment, ref string errors)
        {
            string error = string.Empty;
            // The From address is looked up from fromUser, so a user with no address gives an
            // empty From; link type 0 is passed here, unlike eMailMsg, which passes the view
            // model's.
            if (new MailGenNew(0).eMailGen(Text(setup.eDM_Mail_Server), getCurrentApproverEmail(fromUser), to, string.Empty, string.Empty,
                                           subject, body, attachment, ref error))
                return true;
            // The trailing space keeps the texts of several failed sends apart in errors.
            errors += error + " ";
            _logger.Error("{0} {1}", LoggerStrings.MSG11, error);
            return false;
        }

        private static string Subject(EmailSetup setup, string document, string id)
        {
            // E.g. subject "Approval needed", "Expense" and "E100" give "Approval needed Expense
            // E100"; an empty subject leaves "Expense E100" after the Trim.
            return (Text(setup.EmailSubject) + " " + document + " " + Text(id)).Trim();
        }

        /// <summary>
        /// The set-up's text (an approval's approver and date after it), a table of the details (if any) and the footer with the program's address; the
        /// set-up's markers become line breaks and bold as in EmailRepository.
        /// </summary>
        private string Body(EmailSetup setup, List<Tuple<string, string>> details, string approvedBy = "")
        {
            // The set-up's text is not encoded, unlike the detail cells, so it may hold markup.
            string body = Text(setup.EmailBody) + approvedBy + "<br><br>";
            if (details.Count > 0)
            {
                body += "<table>";
                foreach (var detail in details)
                    body += "<tr><td>" + WebUtility.HtmlEncode(detail.Item1) + "</td><td>" + WebUtility.HtmlEncode(detail.Item2) + "</td></tr>";
                body += "</table><br><br>";
            }
            body += Footer();
            // The markers are the literal texts backslash-n-backslash-r, backslash-b1 and
            // backslash-b2; they are replaced over the whole body, details and footer included.
            return body.Replace("\\n\\r", "<br>").Replace("\\b1", "<b>").Replace("\\b2", "</b>");
        }

        /// <summary>
        /// The program's address. The set-up's eDM_Mail_Footer is its From address (as the mail
        /// administration reads and saves it), not text of the body.
        /// </summary>
        private string Footer()
        {
            // Only the first setup row is read; without one the body ends with the two line breaks
            // before the footer.
            SetupMain main = _invoiceUnitOfWork.SetupRepository.getsetupMain().FirstOrDefault();
            return (main != null) ? Text(main.eDM_Web_Site_Location) : string.Empty;
        }

        private bool Failed(Exception ex, ref string errors)
        {
            // Returns false so each catch block can end with return Failed(...).
            _logger.Error(LoggerStrings.MSG11, ex);
            errors += ex.Message + " ";
            return false;
        }

        private static string Text(string value)
        {
            // Null becomes empty text, so callers compare with string.Empty without a null check.
            return (value != null) ? value.Trim() : string.Empty;
        }
        #endregion
    }
}
