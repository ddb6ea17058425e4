/*
 * Declares access to ExpenseUserSetup records, keyed either by one untyped ID or by user and
 * intercompany pair, plus the standard generic query, insert, update, delete, create and save
 * members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IExpenseUserSetupRepository
    {
        ExpenseUserSetup GetByID(object id);
        /// <summary>
        /// Takes two strings, the user ID and then the intercompany ID. Swapping them still
        /// compiles.
        /// </summary>
        ExpenseUserSetup GetDefaults(string userid, string intercompanyid);
        #region "GenericMethods"

        IEnumerable<ExpenseUserSetup> Get(
       Expression<Func<ExpenseUserSetup, bool>> filter = null,
       Func<IQueryable<ExpenseUserSetup>, IOrderedQueryable<ExpenseUserSetup>> orderBy = null,
       string includeProperties = "");        
        void Insert(ExpenseUserSetup entity);
        void Delete(ExpenseUserSetup entityToDelete);
        void Delete(object id);
        void Update(ExpenseUserSetup entityToUpdate);

        ExpenseUserSetup CreateInstance();
        void Save();

        ExpenseUserSetup First(Func<ExpenseUserSetup, bool> exp);

        #endregion
    }
}
