/*
 * Reads and writes Expense records through the data context, using plain table queries alongside
 * stored procedures for copying, ID allocation, submission, tax calculation, exchange rates and
 * printing. Most lookups trim the expense ID on both sides, so padding never blocks a match.
 * Insert and Update both validate the header and lines, then recompute the subtotals from the
 * lines. Insert also marks the matching reserved-number row for deletion, and CalculateTaxes only
 * changes tracked entity fields, so both take effect when the context is submitted.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;
using ValriTix.Shared;
using RequisitionsManagement.Filters;

namespace RequisitionsManagement.Models.DAL
{
    public class ExpenseRepository : GenericExpenseRepository<Expense>, IExpenseRepository
    {
        public ExpenseRepository(ExpenseDataModelDataContext context, ILoggingService logger)
            : base(context, logger) 
        {
            this.context = context;
        }

        public override Expense GetByID(object id)
        {
            // Returns null when no expense matches; a null id throws on ToString.
            return Get(exp => exp.eDM_Expense_ID.Trim() == id.ToString().Trim()).FirstOrDefault(); ;
        }

        public string CopyExpense(string expenseid, string gpnumber, string userid)
        {
            // Yields the trimmed new expense ID, or an empty string when the procedure returns no
            // row.
            var nextinfo = context.eDM_sp_CopyExpense(expenseid.Trim(), gpnumber.Trim(), userid.Trim()).FirstOrDefault();

            if (nextinfo != null)
                return nextinfo.NextExpenseID.Trim();
            return string.Empty;

        }

        public IEnumerable<Expense> GetExpensesInProgress(string userid)
        {
            // Collects the IDs the procedure reports for the user; the expenses table is then
            // filtered to those IDs and materialised by ToList.
            var queried = from queriedexps in context.eDM_sp_GetQueriedExpenses(userid.Trim())
                          select queriedexps.eDM_Expense_ID.Trim();

            IEnumerable<Expense> inProgress = context.Expenses.Where(expenses => queried.Contains(expenses.eDM_Expense_ID.Trim()));

            return inProgress.ToList();
        }

        [SessionExpireFilter]
        public IEnumerable<Expense> GetSavedExpenses(string userid)
        {
            IEnumerable<Expense> expenses;

            // An expense counts as saved when it belongs to the user, has status 0, 1 or 5, and
            // has no approval row; status 1 with one approval row is excluded.
            expenses =  context.Expenses.Where(exps => exps.USERID == userid.Trim() &&
                                                       (exps.Status == 0 || exps.Status == 1 || exps.Status == 5 )
                                                       && (from apps in context.ExpenseApprovals where apps.eDM_Expense_ID.Trim() == exps.eDM_Expense_ID.Trim() select apps).Count() == 0).ToList();

            return expenses;
        }

        public IEnumerable<Expense> GetApprovedExpenses(string userid)
        {
            IEnumerable<Expense> approved;

            var appr = from appexps in context.eDM_sp_GetApprovedExpenses(userid.Trim())
                       select appexps.eDM_Expense_ID.Trim();

            approved = context.Expenses.Where(expenses => appr.Contains(expenses.eDM_Expense_ID.Trim()));

            return approved.ToList();
        }

        public IEnumerable<eDM_sp_GetMyApprovedExpensesResult> GetApprovedExpensesDirect(string userid)
        {

            var appr = from expenses in context.eDM_sp_GetMyApprovedExpenses(userid.Trim())
                       select expenses;

            return appr.ToList();
        }

        public IEnumerable<ExpensesGPLink> GetGPLinks()
        {
            return context.ExpensesGPLinks.ToList();
        }

        public string GetNextID(string user)
        {
            var result = context.eDM_sp_GetNextExpenseIDForUser(user.Trim()).FirstOrDefault();
            // If the procedure returns no row, result is null and reading NextID throws.
            return result.NextID;
        }

        public decimal getXchangeRatebyCurrency(string intercompanyid, string currencyid, string date)
        {

            // The procedure takes the date before the currency, unlike this method's parameter
            // order; an empty result throws on XCHGRATE.
            return context.eDM_sp_GetCurrentExchangeRates(intercompanyid, date, currencyid).FirstOrDefault().XCHGRATE;
        }


        public bool IsExpenseDraft(string expid)
        {
            Expense exp = Get(expui => expui.eDM_Expense_ID.Trim() == expid.Trim()).FirstOrDefault();

            // A missing expense is treated as a draft, as is status 0.
            if ((exp == null) || (exp.Status == 0))
                return true;
            return false;
        }

        public IEnumerable<eDM_sp_GetExpensePrintResult> getExpensePrint(string id)
        {
            List<eDM_sp_GetExpensePrintResult> prints;
            // The procedure takes no parameters, so every print row is returned and then filtered
            // by trimmed ID.
            prints = (context.eDM_sp_GetExpensePrint().Where(exps => exps.eDM_Expense_ID.Trim() == id.Trim())).ToList();
                                            
            return prints;
        }


        public override void Insert(Expense entity)
        {
            // Validation and total recalculation run before the base insert, so an invalid entity
            // is never handed on.
            CheckExpensePreconditions(entity);
            UpdateHeaderValues(entity);
            base.Insert(entity);

            //remove the # from the list of reserved.
            ReservedExpenseNumber num = new ReservedExpenseNumber();
            num.eDM_Expense_ID = entity.eDM_Expense_ID;
            num.USERID = entity.USERID;
            // Attaching a stub carrying the ID and user, then marking it for deletion, removes the
            // reserved row at the next submit without loading it first.
            context.ReservedExpenseNumbers.Attach(num);
            context.ReservedExpenseNumbers.DeleteOnSubmit(num);
        }

        private static void UpdateHeaderValues(Expense entity)
        {
              decimal NewSubTot = new decimal(0);
              decimal NewOrSubTot = new decimal(0);
             
            // Example: lines with EXTDCOST 10.00 and -3.50 give SUBTOTAL 6.50; OREXTCST is summed
            // the same way into ORSUBTOT.
            foreach (ExpenseLine ln in entity.ExpenseLines)
            {
                NewSubTot = NewSubTot + ln.EXTDCOST;
                NewOrSubTot = NewOrSubTot + ln.OREXTCST;

            }

            // Totals are written before the check, so an entity that fails still carries the
            // recomputed values.
            entity.SUBTOTAL = NewSubTot;
            entity.ORSUBTOT = NewOrSubTot;

            if (entity.SUBTOTAL < 0.00m)
            {
                throw new System.IO.InvalidDataException("Expense Subtotal must be greater then or equal to 0.00");
            }
        }

        private static void CheckExpensePreconditions(Expense entity)
        {
            if (entity.eDM_Expense_ID == null)  throw new System.IO.InvalidDataException("Invalid Expense Number");
            if (entity.INTERID == null)         throw new System.IO.InvalidDataException("Company value is missing");
            if (entity.USERID == null)          throw new System.IO.InvalidDataException("User value is missing");  
            // Only document types 1 and 2 are accepted.
            if (entity.DOCTYPE < 1 || entity.DOCTYPE > 2)     throw new System.IO.InvalidDataException("Invalid Expense Type");

            foreach (ExpenseLine ln in entity.ExpenseLines)
            {
                // The check is skipped when the header has no currency; it throws a plain
                // Exception, so handlers catching only InvalidDataException will miss it.
                if (entity.CURNCYID != null)
                    if (ln.CURNCYID.Trim() != entity.CURNCYID.Trim())
                        throw new System.Exception("A expense must use a single currency for all lines.");
            }
 
        }

        public override void Update(Expense entityToUpdate)
        {
            // Only validates and recomputes totals on the passed entity; both checks run in the
            // same order as in Insert.
            CheckExpensePreconditions(entityToUpdate);
            UpdateHeaderValues(entityToUpdate);
        }

        public void Submit(string expenseid)
        {
            short? result = 0;
            string msg = string.Empty;

            // The procedure reports a status code and message through the ref parameters.
            context.eDM_sp_SubmitExpense(expenseid.Trim(), ref result, ref msg );

            string errors = string.Empty;

            // Both must be set to fail: result 3 with message "No approver" throws "3: No
            // approver.<br>", while a non-zero result with an empty message passes.
            if ((result != 0) && (msg != string.Empty))
            {
                errors += result.ToString() + ": " + msg.Trim() + ".<br>";
            }

            if (errors != string.Empty)
                throw new ValriTix.Shared.ValriTixException(errors);

        }

        public void CalculateTaxes(string expenseid)
        {

            string taxschedule = string.Empty;
            string intercompanyid = string.Empty;
            decimal? taxamt = 0;
            decimal? origtaxamt = 0;

            // When no expense matches, nothing is changed.
            Expense exp = context.Expenses.Where(e => e.eDM_Expense_ID.Trim() == expenseid.Trim()).FirstOrDefault();

            if (exp != null)
            {
                intercompanyid = exp.INTERID.Trim();
                // The company ID is trimmed but the expense ID is passed as given.
                context.eDM_sp_DynCalculateHdrTaxExp(intercompanyid, expenseid, ref taxamt, ref origtaxamt, ref taxschedule);
                exp.OriginatingTaxAmount = origtaxamt;
                exp.TaxAmount = taxamt;
                exp.TaxScheduleID = taxschedule;
            }

        }

        public void preEmaildelete(string user)
        {
            // The returned flag is not used; an empty result throws on success.
            int result = context.eDM_Delete_Stored_Emails_Exps(user).FirstOrDefault().success;
        }



        public IEnumerable<ExpApprovalStatus> GetApprovalStatuses()
        {
            return context.ExpApprovalStatus.ToList();
        }

    }

}
