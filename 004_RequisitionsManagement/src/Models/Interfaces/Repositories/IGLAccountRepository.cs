/*
 * Declares read-only lookups of GL account rows by company, user and a short type. No member
 * changes data.
 */
using RequisitionsManagement.Models.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IGLAccountRepository
    {
        IEnumerable<eDM_sp_GetGLAccountsResult> GetGLAccounts(string intercompanyid, string user, short type);
        /// <summary>
        /// Identifies the account by an int index. GetAccountDetailsfromStr takes a string instead,
        /// and both also need user and type.
        /// </summary>
        eDM_sp_GetGLAccountsResult GetAccountDetails(string intercompanyid, int accountindex, string user, short type);
        eDM_sp_GetGLAccountsResult GetAccountDetailsfromStr(string intercompanyid, string accountStr, string user, short type);
        #region "GenericMethods"

        IEnumerable<eDM_sp_GetGLAccountsResult> Get(
       Expression<Func<eDM_sp_GetGLAccountsResult, bool>> filter = null,
       Func<IQueryable<eDM_sp_GetGLAccountsResult>, IOrderedQueryable<eDM_sp_GetGLAccountsResult>> orderBy = null,
       string includeProperties = "");
        eDM_sp_GetGLAccountsResult GetByID(object id);

        eDM_sp_GetGLAccountsResult First(Func<eDM_sp_GetGLAccountsResult, bool> exp);

        #endregion
    }
}
