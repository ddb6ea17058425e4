/*
 * Declares the email side of the workflow: building message text and notifying approvers when
 * requisitions, expenses and sales are submitted or processed. It also covers emailing vendors and
 * purchase orders and reporting errors. Most members return bool for success and pass an error
 * string by ref for the implementation to fill in. UserId is settable state held on the handler
 * itself.
 */
namespace RequisitionsManagement.Utils
{
    using RequisitionsManagement.Models;
    using RequisitionsManagement.Models.DAL;
    using RequisitionsManagement.Models.Interfaces.UnitOfWork;
    using RequisitionsManagement.ViewModel;
    using System.Collections.Generic;

    public interface IEMailsHandler
    {
        string UserId { get; set; }
        /// <summary>
        /// One overload takes the email setup rows explicitly and the other takes only the view
        /// model; both return the message as a string.
        /// </summary>
        string eMailMsg(IEnumerable<EmailSetup> mail, EmailViewModel emailVM);
        string eMailMsg(EmailViewModel emailVM);
        bool OnSubmitRequisition(string requisitionid, ref string errors);
        bool OnSubmitExpense(string expenseid, ref string errors);
        bool OnSubmitSale(string salesid, ref string errors);
        bool OnNotifyError(string requisitionid, string message, EmailSetupType type);
        /// <summary>
        /// Only OnProcessRequisition, NotifyAllVendors and NotifyVendor take an
        /// ICompanyDetailUnitOfWork from the caller; the expense and sales process members do not.
        /// </summary>
        bool OnProcessRequisition(string requisitionid, ICompanyDetailUnitOfWork companyDetailUnitOfWork, ref string errors);
        bool OnProcessExpense(string expenseid, ref string errors);
        bool OnProcessSale(string salesid, ref string errors);
        bool NotifyAllVendors(string user_id, Requisition req, ICompanyDetailUnitOfWork companyDetailUnitOfWork);
        bool NotifyVendor(string user_id, string ponumber, string vendor, string company, ICompanyDetailUnitOfWork companyDetailUnitOfWork, ref string errMessage);
        /// <summary>
        /// Three overloads take one approval-selection result type each, for requisitions, expenses
        /// and sales. A fourth takes an EmailAdminViewModel by ref and has no error string.
        /// </summary>
        bool SendMessage(eDM_sp_SubmitApprovalsSelectionResult result, ref string errors);
        bool SendMessage(eDM_sp_SubmitApprovalsSelectionExpResult result, ref string errors);
        bool SendMessage(eDM_sp_SubmitApprovalsSelectionSalesResult result, ref string errors);
        bool SendMessage(ref EmailAdminViewModel result);
        bool NotifyNextApprover(string requisitionid, string touser, string email, ref string errors);
        bool NotifyNextApproverExp(string expenseid, string touser, string email, ref string errors);
        bool NotifyNextApproverSales(string salesid, string touser, string email, ref string errors);
        bool emailPO(string _vendor, string _attachment, string _interid, ref string errMsg);
        string getCurrentApproverEmail();
        string getCurrentApproverEmail(string user);
        Requisition getRequisition(string id);
        RequisitionLine getRequisitionLine(string id);
        string getVendorLoc(string id, int type);
        /// <summary>
        /// This member and its Exp and Sales variants take no document id, only a ref error string.
        /// </summary>
        bool sendEmailsNextApprovers(ref string error);
        bool sendEmailsNextApproversExp(ref string error);
        /// <summary>
        /// Returns bool, and its arguments are the next name, recipient, subject, next document and
        /// attachment, in that order.
        /// </summary>
        bool SavetoStoredEmailsReqs(string nextname, string _mailTo, string _subject, string nextdoc, string attachment);

        bool sendEmailsNextApproversSales(ref string error);
    }
}
