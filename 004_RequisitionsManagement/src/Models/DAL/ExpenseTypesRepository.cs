using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The expense types of a company and what goes with them for a user: field defaults, the
    /// mileage rate and the default account.
    /// </summary>
    public class ExpenseTypesRepository : GenericExpenseRepository<eDM_sp_GetExpenseTypesResult>, IExpenseTypesRepository
    {
        public ExpenseTypesRepository(ExpenseDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<eDM_sp_GetExpenseTypesResult> GetExpenseTypes(string intercompanyid)
        {
            return context.eDM_sp_GetExpenseTypes(intercompanyid.Trim()).ToList();
        }

        public IEnumerable<eDM_sp_GetAllExpenseTypesResult> GetAllExpenseTypes(string user)
        {
            return context.eDM_sp_GetAllExpenseTypes(user.Trim()).ToList();
        }

        public IEnumerable<eDM_sp_GetExpTypeUserDefaultsResult> GetExpTypeUser(string interid, string user, string expType)
        {
            return context.eDM_sp_GetExpTypeUserDefaults(interid.Trim(), user.Trim(), expType.Trim()).ToList();
        }

        public IEnumerable<eDM_sp_GetMileageRateforEmployeeResult> getMileageRate(string interid, string user)
        {
            return context.eDM_sp_GetMileageRateforEmployee(interid.Trim(), user.Trim()).ToList();
        }

        /// <summary>
        /// The account is looked up for the user's employee id (the user id when the user has no
        /// employee set-up); an empty string when the procedure gives none.
        /// </summary>
        public string getDefaultAcctforExpType(string interid, string user, string expType)
        {
            string employee = context.eDME0008s.Where(emp => emp.USERID.Trim() == user.Trim()).Select(emp => emp.EMPLOYID).FirstOrDefault() ?? user;
            var account = context.eDM_sp_GetExpenseTypeAccount(interid.Trim(), expType.Trim(), employee.Trim()).FirstOrDefault();
            return account == null || account.acctNo == null ? string.Empty : account.acctNo.Trim();
        }
    }
}
