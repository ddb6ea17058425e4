/*
 * Declares the data-access contract for Expense records: lookup by key, per-user lists of
 * in-progress, saved and approved expenses, copying, submission, tax calculation, exchange-rate
 * lookup, print rows and approval statuses. A generic block follows for querying, deleting,
 * creating and saving. Insert and Update are declared apart from that block but beside the
 * parameterless Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IExpenseRepository
    {
        Expense GetByID(object id);        
        /// <summary>
        /// Returns a string rather than the copied Expense, and takes every identifier as a string.
        /// </summary>
        string CopyExpense(string expenseid, string gpnumber, string userid);
        IEnumerable<Expense> GetExpensesInProgress(string userid);        
        IEnumerable<Expense> GetSavedExpenses(string userid);        
        IEnumerable<Expense> GetApprovedExpenses(string userid);
        IEnumerable<eDM_sp_GetMyApprovedExpensesResult> GetApprovedExpensesDirect(string userid);
        IEnumerable<ExpensesGPLink> GetGPLinks();
        string GetNextID(string user);
        decimal getXchangeRatebyCurrency(string intercompanyid, string currencyid, string date);
        bool IsExpenseDraft(string expid);
        IEnumerable<eDM_sp_GetExpensePrintResult> getExpensePrint(string id);        
        void Insert(Expense entity);
        void Update(Expense entityToUpdate);
        void Submit(string expenseid);
        void CalculateTaxes(string expenseid);
        void preEmaildelete(string user);
        IEnumerable<ExpApprovalStatus> GetApprovalStatuses();

        #region "GenericMethods"

        /// <summary>
        /// All three parameters have defaults, so Get() with no arguments compiles; filter is an
        /// expression tree, while orderBy receives the query and must hand back an
        /// IOrderedQueryable.
        /// </summary>
        IEnumerable<Expense> Get(
       Expression<Func<Expense, bool>> filter = null,
       Func<IQueryable<Expense>, IOrderedQueryable<Expense>> orderBy = null,
       string includeProperties = "");
        
        void Delete(Expense entityToDelete);
        /// <summary>
        /// A null argument binds to Delete(Expense), not to this overload, because Expense is the
        /// more specific parameter type.
        /// </summary>
        void Delete(object id);

        Expense CreateInstance();
        void Save();

        /// <summary>
        /// Takes a Func delegate, not an Expression, so the predicate arrives as compiled code
        /// rather than as a tree a query provider could translate.
        /// </summary>
        Expense First(Func<Expense, bool> exp);

        #endregion
    }
}
