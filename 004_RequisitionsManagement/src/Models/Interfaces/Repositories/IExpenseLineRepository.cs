/*
 * Declares the expense line repository contract for ExpenseLine rows. It covers lines of one
 * expense, lines for finance by user (optionally limited to company names) and tax calculation.
 * VAT and standard tax lookups return values through ref parameters. Tax details, expense totals,
 * a duplicate-line check, currency conversion with an explicit exchange rate and a decimal-places
 * check complete it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IExpenseLineRepository
   
    {
        /// <summary>
        /// Gets the expense lines.
        /// </summary>
        /// <param name="expenseid">The expense.</param>
        /// <returns></returns>
        IEnumerable<ExpenseLine> GetExpenseLines(string expenseid);

        ExpenseLine GetByID(object id);

        IEnumerable<ExpenseLine> GetExpLinesFinance(string user);
        /// <summary>
        /// This overload narrows the finance lines by an IList of company names as well as the
        /// user.
        /// </summary>
        IEnumerable<ExpenseLine> GetExpLinesFinance(string user,IList<string> companyNames);       

        void Insert(ExpenseLine entity);

        /// <summary>
        /// CalculateTaxes takes the line itself and an int taxCalc and returns void, so callers get
        /// no value back from it.
        /// </summary>
        void CalculateTaxes(ExpenseLine expline, int taxCalc);

        void Delete(ExpenseLine entityToDelete);

        void Update(ExpenseLine entityToUpdate);
        /// <summary>
        /// GetVatValues and GetStdTaxValues share one shape. Inputs are expense id and line,
        /// company, vendor, expense type, account, nullable net and original net amounts, currency
        /// and date, followed by six ref outputs. The visible difference is the expense type
        /// parameter name, sExpType versus sExpTypeID.
        /// </summary>
        void GetVatValues(string sExpenseID,
                 int sline,
                 string sInterid,
                 string sVendor,
                 string sExpType,
                 string sAcctNumbr,
                 decimal? dNetAmnt,
                 decimal? dOrigNet,
                 string sCurr,
                 DateTime dtDate,
                 ref decimal? dVatAmnt,
                 ref decimal? dOrigVat,
                 ref decimal? dBudgetAmt,
                 ref decimal? dOrigBud,
                 ref string sTSched,
                 ref string sTDetail);

        void GetStdTaxValues(string sExpenseID,
                 int sline,
                 string sInterid,
                 string sVendor,
                 string sExpTypeID,
                 string sAcctNumbr,
                 decimal? dNetAmnt,
                 decimal? dOrigNet,
                 string sCurr,
                 DateTime dtDate,
                 ref decimal? dVatAmnt,
                 ref decimal? dOrigVat,
                 ref decimal? dBudgetAmt,
                 ref decimal? dOrigBud,
                 ref string sTSched,
                 ref string sTDetail);

        IEnumerable<eDM_sp_GetTaxDetailsResult> getTaxDetails(string interid, string id);

        decimal getExpenseTotal(string id);

        /// <summary>
        /// checkDuplicateLines takes only the expense id and answers with a bool for the whole
        /// expense.
        /// </summary>
        bool checkDuplicateLines(string expID);

        /// <summary>
        /// This ConvertToFunctional takes an explicit exchange rate xchgR, unlike
        /// ICompanyRepository's version, which takes only company, currency, date and amount.
        /// </summary>
        decimal ConvertToFunctional(string intercompanyid, string currencyid, decimal xchgR, DateTime today, decimal amount);

        /// <summary>
        /// checkDecPlaces takes a decimal amount and returns an int.
        /// </summary>
        int checkDecPlaces(decimal amount);

        IEnumerable<ExpenseLine> Get(
            Expression<Func<ExpenseLine, bool>> filter = null,
            Func<IQueryable<ExpenseLine>, IOrderedQueryable<ExpenseLine>> orderBy = null,
            string includeProperties = "");
        
        void Delete(object id);
        
        ExpenseLine CreateInstance();
        void Save();
        ExpenseLine First(Func<ExpenseLine, bool> exp);
    }
}
