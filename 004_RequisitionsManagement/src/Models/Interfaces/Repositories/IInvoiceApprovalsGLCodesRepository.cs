/*
 * Declares work on the GL distribution lines of a document, identified throughout by id with a
 * short doctype and series, and often an intercompany string. It covers reading accounts, in full,
 * per line or for display. It also covers writing amounts back or into a temporary table, summing
 * totals and searching single accounts. The generic block is typed on eDM_Approval_AccountsResult
 * and declares no First. RequisitionsManagement.ViewModel is imported for the List of
 * GLAccountLookupViewModel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.ViewModel;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IInvoiceApprovalsGLCodesRepository
    {
        /// <summary>
        /// Returns void and takes the same id, doctype and series key as the account readers, but
        /// no intercompany string.
        /// </summary>
        void initAccountB4View(string id,short doctype,short series);
        IEnumerable<eDM_Approval_AccountsResult> getAccounts(string id, short doctype, short series, string intercomp);
        IEnumerable<eDM_Approval_AccountsResult> getAccountsforDisplay(string id, short doctype, short series, string intercomp);
        /// <summary>
        /// Unlike the other readers it takes no series and returns a single int.
        /// </summary>
        int getsingleLineAccountforPOP(string id, short doctype, string intercomp);
        IEnumerable<eDM_Approval_AccountsResult> getLineAccount(string id, short doctype, short series, string intercomp, int line);
        IEnumerable<eDM_Approval_AccountsResult> getLineAccountforGLUpdate(string id, short doctype, short series, string intercomp, int line);
        IEnumerable<eDM_Approval_AccountsResult> getFirstPurchLineAccount(string id, short doctype, short series, string intercomp);
        /// <summary>
        /// Declares twelve parameters, several of them adjacent decimals and strings of the same
        /// type. A swapped argument still compiles, so callers must match the declared order
        /// exactly.
        /// </summary>
        int updateAccounts(int type, decimal cr, decimal dr, decimal exch, byte rcm, 
            int dec, string id, int dex, string user, string acct, string intertype, string dref);
        /// <summary>
        /// Returns an int and ends with a short disttype that updateAccounts does not take.
        /// </summary>
        int insertAccountsTmpTbl(string id, short doctype, short series,
           string acct, int curidx, decimal cr, decimal dr, decimal exch, byte rcm,string intertype, string dref, short disttype);
        bool updateSmartlists(string id, short doctype, short series);
        /// <summary>
        /// Takes only id, while sumunallocAccts needs doctype, series and intercomp as well.
        /// </summary>
        decimal sumPurchAccts(string id);

        decimal sumunallocAccts(string id, short doctype, short series, string intercomp);
        /// <summary>
        /// Takes the same four arguments as getSingleAccounts. This one yields stored-procedure
        /// lookup rows, and the other yields a List of view models.
        /// </summary>
        IEnumerable<eDM_Approval_Accounts_LookupResult> getSingleAccount(string userid, int currency, int type, string searchvalue);
        List<GLAccountLookupViewModel> getSingleAccounts(string userid, int currency, int type, string searchvalue);

        #region "GenericMethods"

        IEnumerable<eDM_Approval_AccountsResult> Get(
        Expression<Func<eDM_Approval_AccountsResult, bool>> filter = null,
        Func<IQueryable<eDM_Approval_AccountsResult>, IOrderedQueryable<eDM_Approval_AccountsResult>> orderBy = null,
        string includeProperties = "");
        eDM_Approval_AccountsResult GetByID(object id);
        void Insert(eDM_Approval_AccountsResult entity);
        void Delete(eDM_Approval_AccountsResult entityToDelete);
        void Delete(object id);
        void Update(eDM_Approval_AccountsResult entityToUpdate);

        eDM_Approval_AccountsResult CreateInstance();
        void Save();
        #endregion
    }
}
