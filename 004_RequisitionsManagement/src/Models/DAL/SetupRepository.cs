using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The installation's set-up rows (main, document store, additions) and the users.
    /// </summary>
    public class SetupRepository : GenericInvoiceRepository<SetupMain>, ISetupRepository
    {
        public SetupRepository(InvoiceDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<SetupMain> getsetupMain()
        {
            return context.SetupMains.ToList();
        }

        public IEnumerable<SetupDM> getsetupExtras()
        {
            return context.SetupDMs.ToList();
        }

        /// <summary>
        /// The user with that user id (both sides trimmed); empty when there is none.
        /// </summary>
        public IEnumerable<eDM0001> getusers(string user)
        {
            return context.eDM0001s.Where(usr => usr.USERID.Trim() == user.Trim()).ToList();
        }

        /// <summary>
        /// True when Windows sign-in is switched on; false also when there is no set-up row.
        /// </summary>
        public bool getwindowsAuthSetup()
        {
            var additions = context.setupAdditions.FirstOrDefault();
            return additions != null && additions.eDM_Windows_Auth == 1;
        }

        public IEnumerable<setupAdditions> getadditions()
        {
            return context.setupAdditions.ToList();
        }
    }
}
