/*
 * Reads and updates expense approval rows through the data context, and forwards other work to
 * stored procedures on that same context. Each approval row ties an expense ID to a user ID, a
 * line order (ORD), an approval list and approval flags; rows whose user ID is "Fin" are handled
 * as finance lines. The pending-expense queries combine these rows with the status of the matching
 * expense record to choose what a user or admin sees. The update methods only change entities
 * loaded from the context, and none of these methods submits those changes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Linq.Expressions;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.ExtensionMethods;
using System.Web.Security;
using Unity;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    public class ExpenseApprovalsRepository : GenericExpenseRepository<ExpenseApprovals>, IExpenseApprovalsRepository
    {
        #region "Constructor"
        public ExpenseApprovalsRepository(ExpenseDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            // Every query and procedure call below goes through this context.
            this.context = context;
        }
        #endregion

        /// <summary>
        /// Looks up the finance line for one expense and line number, trimming both IDs so padded
        /// values still match; a missing row yields false, just as an unapproved one does.
        /// </summary>
        public bool GetApprovalLineFinApproved(string expID, int line)
        {
            var approvals = context.ExpenseApprovals.FirstOrDefault(explinF => explinF.eDM_Expense_ID.Trim() == expID.Trim() && explinF.ORD == line && explinF.USERID.Trim() == "Fin");
            if (approvals != null)
            {
                return approvals.Approved;
            }
            else return false;

        }
        /// <summary>
        /// Same lookup as GetApprovalLineFinApproved, but returns the Rejected flag; false also
        /// when no finance row exists.
        /// </summary>
        public bool GetApprovalLineFinRejected(string expID, int line)
        {
            var approvals = context.ExpenseApprovals.FirstOrDefault(explinF => explinF.eDM_Expense_ID.Trim() == expID.Trim() && explinF.ORD == line && explinF.USERID.Trim() == "Fin");
            if (approvals != null)
            {
                return approvals.Rejected;
            }
            else return false;

        }

        public IEnumerable<ExpensesApprovalsHeader_TEMP> GetMyPendingExpenses(string user)
        {
            var expApprovals = new List<ExpensesApprovalsHeader_TEMP>();

            // Finance users see only visible, unprocessed rows at ORD 1 whose expense has status
            // 7.
            if (user.Trim() == "Fin")
            {
                expApprovals = context.ExpenseApprovals
                    .Where(expenses => expenses.USERID.Trim() == user.Trim() && expenses.Visible == true && expenses.ORD == 1 && expenses.Processed != true)
                    .Where(explocalfilter => context.Expenses.Where(expori => expori.eDM_Expense_ID == explocalfilter.eDM_Expense_ID).Select(expori => expori.Status).FirstOrDefault() == 7)
                    .Select(expenses => expenses.Convert())
                                        .ToList();
            }
            else
            {
                // Other users get their visible, unprocessed rows, skipping any expense whose
                // status is 6.
                var filter1 = context.ExpenseApprovals
                    .Where(expenses => expenses.USERID.Trim() == user.Trim() && expenses.Visible == true && expenses.Processed != true)
                    .Where(explocalfilter => context.Expenses.Where(expori => expori.eDM_Expense_ID == explocalfilter.eDM_Expense_ID).Select(expori => expori.Status).FirstOrDefault() != 6);

                // Min over an empty set would fail, so an empty result leaves the list empty.
                if (filter1.Any())
                {
                    // The minimum is taken across all of the user's remaining rows, not per
                    // expense: rows with ORD 2, 3 and 2 return only the two ORD 2 rows.
                    var ordMin = filter1.Min(x => x.ORD);

                    expApprovals = filter1.Where(f1 => f1.ORD == ordMin).Select(f1 => f1.Convert()).ToList();
                }
            }

            return expApprovals;
        }

        public IEnumerable<eDM_sp_GetMyExpensesResult> GetMyPendingExpensesDirect(string user)
        {
            // The trimmed user goes to the procedure, and the rows are materialised into a list so
            // they are read only once.
            var results = context.eDM_sp_GetMyExpenses((user.Trim()));
            var expApprovals = (results.Select(expenses => expenses)).ToList();
            return expApprovals;
        }

        public IEnumerable<eDM_sp_GetAdminExpensesResult> GetAdminPendingExpensesDirect(string user)
        {
            var results = context.eDM_sp_GetAdminExpenses((user.Trim()));
            var expApprovals = (results.Select(expenses => expenses)).ToList();
            return expApprovals;
        }

        public IEnumerable<eDM_sp_GetAdminExpensesResult> GetAdminPendingExpensesDirect(string user, IList<string> companyNames)
        {
            var results = context.eDM_sp_GetAdminExpenses((user.Trim()));
            // The company filter runs on the procedure's returned rows, comparing trimmed
            // CMPNYNAM, so the names in companyNames must have no padding.
            var expApprovals = context.eDM_sp_GetAdminExpenses((user.Trim())).Where(expenses => companyNames.Contains(expenses.CMPNYNAM.Trim())).ToList();
            return expApprovals;
        }

        public IEnumerable<ExpensesApprovalsHeader_TEMP> GetAdminPendingExpenses() 
        {
            // Admins get every visible finance row whose expense has status 7 or 5; unlike
            // GetMyPendingExpenses, neither ORD nor Processed narrows the result.
            var results = context.ExpenseApprovals
                .Where(expenses => expenses.USERID.Trim() == "Fin" && expenses.Visible == true)
                .Where(explocalfilter1 => context.Expenses.Where(expori => expori.eDM_Expense_ID.Trim() == explocalfilter1.eDM_Expense_ID.Trim()).Select(expori => expori.Status).Contains(7) || context.Expenses.Where(expori => expori.eDM_Expense_ID.Trim() == explocalfilter1.eDM_Expense_ID.Trim()).Select(expori => expori.Status).Contains(5));
            var expApprovals = results.Select(expenses => expenses.Convert()).ToList();
            return expApprovals;
        }
                               
        public bool PushTempChanges(ExpensesApprovalsHeader_TEMP exptemp)
        {
            // Rows must match list ID, list order and expense ID; each one that is not approved
            // has its Status reset to 0, and the method returns true whatever it finds.
            var entityToUpdate = context.ExpenseApprovals.Where(approvals => approvals.eDM_List_ID == exptemp.eDM_List_ID && approvals.eDM_List_Order == exptemp.eDM_List_Order && approvals.eDM_Expense_ID == exptemp.eDM_Expense_ID);
            foreach (ExpenseApprovals expenseApproval in entityToUpdate)
            {
                if (!expenseApproval.Approved) { expenseApproval.Status = 0; }
            }
            return true;
        }
        public IEnumerable<eDM_sp_InsertExpensesAsPMTransactionResult> PushExpenseToGP(string expid)
        {
            // The expense ID is trimmed before it is handed to the procedure, and the procedure's
            // rows are returned as they are.
            return context.eDM_sp_InsertExpensesAsPMTransaction(expid.Trim());
        }
        public string ChangeExpenseToLastStatus(string expid, string userid) 
        {
            var error = string.Empty;
            // The procedure reports problems through the ref parameter, which is returned to the
            // caller as the result.
            context.eDM_sp_ChangeToLastStatusExp(expid, userid, ref error);
            return error;
        }

        public void MoveUnapprovedtoNewExpense(string expenseid)
        {
            context.eDM_sp_UpdateExpenseUnapproved(expenseid);
        }
        public IEnumerable<eDM_sp_GetExpensesReadyForGPResult> GetReadyForGPExpenses(string user)
        {
            return context.eDM_sp_GetExpensesReadyForGP(user.Trim());
        }
        /// <summary>
        /// Builds one entry per distinct approval order and trimmed user, in ApprovalsOrder then
        /// ORD order.
        /// </summary>
        public IEnumerable<Tuple<int, string, bool>> GetApprovers(string expid) 
        {
            var returnedresults = new List<Tuple<int, string, bool>>();
            var worklist = new List<Tuple<int, string>>();
            var appList = context.ExpenseApprovals.Where(app => app.eDM_Expense_ID.Trim() == expid.Trim()).OrderBy(app => app.ApprovalsOrder).ThenBy(app => app.ORD);
            foreach (ExpenseApprovals appr in appList) 
            {
                // The flag is true when that row's Status is 2.
                var currentLine = new Tuple<int, string, bool>(appr.ApprovalsOrder, appr.USERID.Trim(), appr.Status == 2 ? true : false);
                // Tuples compare by value, so only the first row for each pair counts: rows (1,
                // "A", Status 2), (1, "A", Status 0), (2, "B") yield (1, "A", true) and (2, "B",
                // ...).
                if (!worklist.Contains(new Tuple<int, string>(appr.ApprovalsOrder, appr.USERID.Trim())))
                {
                    returnedresults.Add(currentLine);
                    worklist.Add(new Tuple<int,string>(appr.ApprovalsOrder, appr.USERID.Trim()));
                }
            }
            return returnedresults as IEnumerable<Tuple<int, string, bool>>;
        }
        public IEnumerable<eDM_sp_SubmitApprovalsSelectionExpResult> SubmitApprovals(string user)
        {
            return context.eDM_sp_SubmitApprovalsSelectionExp(user);
        }

        public IEnumerable<eDM_sp_SubmitApprovalsSelectionExpTestResult> SubmitApprovalsTest(string user, string id)
        {
            return context.eDM_sp_SubmitApprovalsSelectionExpTest(user, id);
        }

        public void submitExpenseToFinance(string id)
        {
            // Unlike most calls here, the id is passed on without trimming.
            context.eDM_sp_SubmitFinanceApproval((id));
        }

        /// <summary>
        /// Hides the base GetByID: it returns the first approval row for the trimmed expense ID,
        /// converted, or null if no row matches.
        /// </summary>
        public new ExpensesApprovalsHeader_TEMP GetByID(object id)
        {
            var approval = context.ExpenseApprovals.FirstOrDefault(app => app.eDM_Expense_ID.Trim() == id.ToString().Trim());
            return approval == null ? null : approval.Convert();
        }

        public void Update(ExpensesApprovalsHeader_TEMP entityToUpdate)
        {
            // Matching uses user, expense and list ID without trimming, and the listed fields are
            // copied onto every matching row, so one expense can update several lines at once.
            var logged = context.ExpenseApprovals.Where(expenseApproval => expenseApproval.USERID == entityToUpdate.USERID && expenseApproval.eDM_Expense_ID == entityToUpdate.eDM_Expense_ID && expenseApproval.eDM_List_ID == entityToUpdate.eDM_List_ID);
            foreach (ExpenseApprovals item in logged)
            {
                if (item != null)
                {
                    item.INTERID = entityToUpdate.INTERID;
                    item.ApprovalsOrder = entityToUpdate.ApprovalsOrder;
                    item.Approved = entityToUpdate.Approved;
                    item.eDM_Approval_Hold = entityToUpdate.eDM_Approval_Hold;
                    item.eDM_Received_Date = entityToUpdate.eDM_Received_Date;
                    item.Processed = entityToUpdate.Processed;
                    item.Rejected = entityToUpdate.Rejected;
                    item.USERID = entityToUpdate.USERID;
                    item.Requestor = entityToUpdate.Requestor;
                    item.TotalPrice = entityToUpdate.TotalPrice;
                    item.Visible = entityToUpdate.Visible;
                }
            }

        }
    }
}
