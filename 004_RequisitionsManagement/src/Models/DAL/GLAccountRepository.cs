/*
 * Reads general-ledger account rows through the context's eDM_sp_GetGLAccounts procedure, passing
 * trimmed company and user values. Both lookup methods rerun the full procedure, load every row
 * into a list and then pick the first row that matches in memory, so each lookup costs one
 * complete procedure call and returns null when nothing matches.
 */
using System.Collections.Generic;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    public class GLAccountRepository : GenericReadOnlyRepository<eDM_sp_GetGLAccountsResult>, IGLAccountRepository
    {
        public GLAccountRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<eDM_sp_GetGLAccountsResult> GetGLAccounts(string intercompanyid, string user, short type)
        {
            // A null company or user throws NullReferenceException on Trim before the procedure is
            // called.
            return this.context.eDM_sp_GetGLAccounts(intercompanyid.Trim(), user.Trim(), type).ToList();
        }

        public eDM_sp_GetGLAccountsResult GetAccountDetails(string intercompanyid, int accountindex, string user, short type)
        {
            return this.GetGLAccounts(intercompanyid, user, type).Where(account => account.ACTINDX == accountindex).FirstOrDefault();
        }

        public eDM_sp_GetGLAccountsResult GetAccountDetailsfromStr(string intercompanyid, string accountStr, string user, short type)
        {
            // Both sides are trimmed, so a stored "100 " matches an argument of " 100".
            return this.GetGLAccounts(intercompanyid, user, type).Where(account => account.ACTNUMST.Trim() == accountStr.Trim()).FirstOrDefault();
        }
    }
}
