/*
 * Declares lookups over expense types that return stored-procedure result rows: types per company,
 * all types per user, a user's defaults for one type, mileage rates and a default account string.
 * The generic block is typed on eDM_sp_GetExpenseTypesResult. Among these interfaces it is the
 * only one that also declares Find.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IExpenseTypesRepository
    {
        IEnumerable<eDM_sp_GetExpenseTypesResult> GetExpenseTypes(string intercompanyid);
        IEnumerable<eDM_sp_GetAllExpenseTypesResult> GetAllExpenseTypes(string user);
        /// <summary>
        /// Takes the company, the user and the expense type as three strings. Passing them in the
        /// wrong order still compiles.
        /// </summary>
        IEnumerable<eDM_sp_GetExpTypeUserDefaultsResult> GetExpTypeUser(string interid, string user, string expType);
        IEnumerable<eDM_sp_GetMileageRateforEmployeeResult> getMileageRate(string interid, string user);
        /// <summary>
        /// Takes the same three strings as GetExpTypeUser but yields one string instead of result
        /// rows.
        /// </summary>
        string getDefaultAcctforExpType(string interid, string user, string expType);
        #region "GenericMethods"

        IEnumerable<eDM_sp_GetExpenseTypesResult> Get(
       Expression<Func<eDM_sp_GetExpenseTypesResult, bool>> filter = null,
       Func<IQueryable<eDM_sp_GetExpenseTypesResult>, IOrderedQueryable<eDM_sp_GetExpenseTypesResult>> orderBy = null,
       string includeProperties = "");
        eDM_sp_GetExpenseTypesResult GetByID(object id);
        void Insert(eDM_sp_GetExpenseTypesResult entity);
        void Delete(eDM_sp_GetExpenseTypesResult entityToDelete);
        void Delete(object id);
        void Update(eDM_sp_GetExpenseTypesResult entityToUpdate);

        eDM_sp_GetExpenseTypesResult CreateInstance();        
        void Save();
        eDM_sp_GetExpenseTypesResult First(Func<eDM_sp_GetExpenseTypesResult, bool> exp);

        /// <summary>
        /// Unlike First, which yields one element, Find yields a List. Both take a Func delegate
        /// rather than an Expression tree.
        /// </summary>
        List<eDM_sp_GetExpenseTypesResult> Find(Func<eDM_sp_GetExpenseTypesResult, bool> exp);
        #endregion
    }
}
