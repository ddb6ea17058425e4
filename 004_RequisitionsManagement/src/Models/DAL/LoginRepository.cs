using System;
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// What signing in reads and writes: the sign-in set-up, the user looked up by user id or by
    /// Windows account, and the log of sign-in attempts kept by the database.
    /// </summary>
    public class LoginRepository : GenericInvoiceRepository<LoginRepository>, ILoginRepository
    {
        public LoginRepository(InvoiceDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<setupAdditions> getSetupAdditions()
        {
            return context.setupAdditions.ToList();
        }

        /// <summary>
        /// byName true looks the user up by user id, false by the Windows account the user is
        /// mapped to (eDM_Approver); both sides trimmed.
        /// </summary>
        public IEnumerable<eDM0001> windowsUser(string user, bool byName)
        {
            if (byName)
                return context.eDM0001s.Where(usr => usr.USERID.Trim() == user.Trim()).ToList();
            return context.eDM0001s.Where(usr => usr.eDM_Approver.Trim() == user.Trim()).ToList();
        }

        /// <summary>
        /// Records a sign-in attempt (pass 1 succeeded, 0 failed); false when the database refused it.
        /// </summary>
        public bool updateLoggingTable(string user, byte pass)
        {
            try
            {
                context.eDM_Insert_User_Login(user, pass);
                return true;
            }
            catch (Exception ex)
            {
                Logger.Error("Sign-in attempt not logged", ex);
                return false;
            }
        }

        /// <summary>
        /// True when the attempts logged for the user have used up the sign-ins allowed.
        /// </summary>
        public bool checkAttempts(string user)
        {
            var attempts = context.eDM_Check_No_Logins(user).FirstOrDefault();
            return attempts != null && attempts.TooManyLogins == 1;
        }
    }
}
