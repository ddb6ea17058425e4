/*
 * Declares the expense approvals repository contract. It covers per-line approved and rejected
 * checks and pending expenses for a user or admins, as ExpensesApprovalsHeader_TEMP rows or as
 * direct sp result rows. It also pushes temp changes and expenses to GP, changes status, moves
 * unapproved lines, lists approvers and submits. Its entity types are mixed: Get, Insert, Delete,
 * CreateInstance and First use ExpenseApprovals, while GetByID and Update use
 * ExpensesApprovalsHeader_TEMP.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;


namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IExpenseApprovalsRepository
   
    {
        bool GetApprovalLineFinApproved(string expID, int line);
        bool GetApprovalLineFinRejected(string expID, int line);
        IEnumerable<ExpensesApprovalsHeader_TEMP> GetMyPendingExpenses(string user);
        IEnumerable<eDM_sp_GetMyExpensesResult> GetMyPendingExpensesDirect(string user);
        IEnumerable<eDM_sp_GetAdminExpensesResult> GetAdminPendingExpensesDirect(string user);

        IEnumerable<ExpensesApprovalsHeader_TEMP> GetAdminPendingExpenses();

        /// <summary>
        /// PushTempChanges takes a whole ExpensesApprovalsHeader_TEMP and reports its outcome only
        /// as a bool.
        /// </summary>
        bool PushTempChanges(ExpensesApprovalsHeader_TEMP exptemp);

        IEnumerable<eDM_sp_InsertExpensesAsPMTransactionResult> PushExpenseToGP(string expid);

        string ChangeExpenseToLastStatus(string expid, string userid);
        void MoveUnapprovedtoNewExpense(string expenseid);
        IEnumerable<eDM_sp_GetExpensesReadyForGPResult> GetReadyForGPExpenses(string user);

        IEnumerable<Tuple<int, string, bool>> GetApprovers(string expid);

        IEnumerable<eDM_sp_SubmitApprovalsSelectionExpResult> SubmitApprovals(string user);

        /// <summary>
        /// SubmitApprovalsTest takes an id besides the user and returns its own result type,
        /// separate from SubmitApprovals.
        /// </summary>
        IEnumerable<eDM_sp_SubmitApprovalsSelectionExpTestResult> SubmitApprovalsTest(string user, string id);

        void submitExpenseToFinance(string id);

        IEnumerable<ExpenseApprovals> Get(
            Expression<Func<ExpenseApprovals, bool>> filter = null,
            Func<IQueryable<ExpenseApprovals>, IOrderedQueryable<ExpenseApprovals>> orderBy = null,
            string includeProperties = "");
        ExpensesApprovalsHeader_TEMP GetByID(object id);
        void Insert(ExpenseApprovals entity);
        void Delete(ExpenseApprovals entityToDelete);
        void Delete(object id);
        void Update(ExpensesApprovalsHeader_TEMP entityToUpdate);
        ExpenseApprovals CreateInstance();
        void Save();
        ExpenseApprovals First(Func<ExpenseApprovals, bool> exp);
    }
}
