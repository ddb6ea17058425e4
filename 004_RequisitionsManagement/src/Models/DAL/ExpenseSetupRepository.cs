using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The expense module's settings (one row), its finance users, and the payables set-up of
    /// expenses and of the employees who claim them.
    /// </summary>
    public class ExpenseSetupRepository : GenericExpenseRepository<ExpensesSetup>, IExpenseSetupRepository
    {
        public ExpenseSetupRepository(ExpenseDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The settings row, or null while none has been saved.
        /// </summary>
        public ExpensesSetup Get()
        {
            return context.ExpensesSetups.FirstOrDefault();
        }

        public IEnumerable<ExpensesFinanceUser> GetFinanceUsers()
        {
            return context.ExpensesFinanceUsers.ToList();
        }

        /// <summary>
        /// Only queues the delete; it is written by Save.
        /// </summary>
        public void DeleteFinanceSelectedUser(ExpensesFinanceUser user)
        {
            context.ExpensesFinanceUsers.DeleteOnSubmit(user);
        }

        public void DeleteAllFinanceSelectedUser()
        {
            context.ExpensesFinanceUsers.DeleteAllOnSubmit(context.ExpensesFinanceUsers);
        }

        /// <summary>
        /// The payables set-up of expenses (one row), or null when there is none.
        /// </summary>
        public eDME0007 GetPMEXPSetup()
        {
            return context.eDME0007s.FirstOrDefault();
        }

        /// <summary>
        /// The employee set-up of a user (both sides trimmed), or null when the user has none.
        /// </summary>
        public eDME0008 GetPMEmpSetup(string user)
        {
            return context.eDME0008s.Where(emp => emp.USERID.Trim() == user.Trim()).FirstOrDefault();
        }

        /// <summary>
        /// The employees marked as expense administrators.
        /// </summary>
        public IEnumerable<eDME0008> GetAdminUsers()
        {
            return context.eDME0008s.Where(emp => emp.eDM_Admin_User_CB == 1).ToList();
        }
    }
}
