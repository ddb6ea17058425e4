/*
 * Declares access to the expense setup record and its finance-user list: single-record Get, Update
 * and Insert, removal of one or all finance users, and lookups returning eDME0007, eDME0008 and a
 * sequence of eDME0008 rows, followed by a generic block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IExpenseSetupRepository
    {
        ExpensesSetup GetByID(object id);
        /// <summary>
        /// A call of Get() with no arguments binds here, not to the filtered Get below, because C#
        /// prefers the overload that needs no default arguments filled in.
        /// </summary>
        ExpensesSetup Get();
        IEnumerable<ExpensesFinanceUser> GetFinanceUsers();        
        void Update(ExpensesSetup entity);
        void Insert(ExpensesSetup entity);
        void DeleteFinanceSelectedUser(ExpensesFinanceUser user);
        void DeleteAllFinanceSelectedUser();
        eDME0007 GetPMEXPSetup();
        eDME0008 GetPMEmpSetup(string user);

        IEnumerable<eDME0008> GetAdminUsers();

        #region "GenericMethods"

        IEnumerable<ExpensesSetup> Get(
       Expression<Func<ExpensesSetup, bool>> filter = null,
       Func<IQueryable<ExpensesSetup>, IOrderedQueryable<ExpensesSetup>> orderBy = null,
       string includeProperties = "");
        
        void Delete(ExpensesSetup entityToDelete);
        void Delete(object id);

        ExpensesSetup CreateInstance();
        void Save();

        ExpensesSetup First(Func<ExpensesSetup, bool> exp);

        #endregion
    }
}
