/*
 * Declares the invoice approval contract: pending invoices per user and status, with and without
 * VAT rows, approvals to submit, and batch lists. It also covers PM and POP distribution updates,
 * VAT totals, bulk approval marking, currency and connection lookups, and a password change. The
 * generic block is typed on Invoice.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;
using mproveAnalytics;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IInvoiceRepository
    {
        IEnumerable<Invoice> GetInvoices();
        IEnumerable<eDM_InvoicestoApprove_PMResult> GetMyPendingInvoices(string user, int status);
        Invoice GetByID(object id);
        IEnumerable<Invoice> GetMyApprovalsToSubmit(string user, int type);
        void preEmaildelete(string user);
        IEnumerable<eDM_Get_Field_NamesResult> GetFieldNames();

        /// <summary>
        /// Returns bool. Takes five strings, including a separate windowsUser, so argument order is
        /// not checked by the compiler.
        /// </summary>
        bool changePassword(string user, string newPassword, string email, string interid, string windowsUser);
        decimal getAppRej(string user, int type);
        string getConnection(string cmp);
        IEnumerable<QueryOperation> GetOperations();
    
        IEnumerable<Currencies> getCurrencyDetail(string id);

        void processReadyToSubmit(string user);

        /// <summary>
        /// updatePOPDistributions has the same nine parameters in the same order. Adjacent decimal
        /// arguments can be swapped without a compile error, so callers must follow the declared
        /// order exactly.
        /// </summary>
        void updatePMDistributions(
           string sInterID,
           string sVCHRNMBR,
           int iSeq,
           string sAccount,
           decimal dNet,
           decimal dOrigNet,
           string sCurr,
           decimal dVatAmount,
           decimal dOrigVat);
        /// <summary>
        /// Returns void, so any result can reach the caller only through the four ref nullable
        /// decimals. Each must be a definitely assigned variable before the call, and null is a
        /// legal value for them.
        /// </summary>
        void GetTotalVATForPM(string sInterID, string sVCHRNMBR, ref decimal? dVatAmount, ref decimal? dOrigVat, ref decimal? dBudget, ref decimal? dOrigBudget);
        void updatePOPDistributions(
          string sInterID,
          string sVCHRNMBR,
          int iSeq,
          string sAccount,
          decimal dNet,
          decimal dOrigNet,
          string sCurr,
          decimal dVatAmount,
          decimal dOrigVat);
        /// <summary>
        /// Takes the same user and status as GetMyPendingInvoices but yields the VAT result row
        /// type instead.
        /// </summary>
        IEnumerable<eDM_InvoicestoApprove_PM_VATResult> GetMyPendingInvoices_VAT(string user, int status);
        /// <summary>
        /// Returns bool and takes the mark as a short and a restrict string.
        /// </summary>
        bool setApprovalAll(string user, short markType, string restrict);
        IEnumerable<eDM_Approval_Accounts_CallerResult> getAllAccts(string id, short series, string comp, int distT);
        IEnumerable<eDM_Batch_Count_procResult> getBatchList(string user, int status);

        #region "GenericMethods"

        IEnumerable<Invoice> Get(
       Expression<Func<Invoice, bool>> filter = null,
       Func<IQueryable<Invoice>, IOrderedQueryable<Invoice>> orderBy = null,
       string includeProperties = "");
        void Insert(Invoice entity);
        void Delete(Invoice entityToDelete);
        void Delete(object id);
        void Update(Invoice entityToUpdate);

        Invoice CreateInstance();
        void Save();

        Invoice First(Func<Invoice, bool> exp);

        #endregion
    }
}
