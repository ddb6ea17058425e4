using System;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Each user's requisition defaults (type, account, project, address) per company.
    /// </summary>
    public class RequisitionUserSetupRepository : GenericRepository<RequisitionUserSetup>, IRequisitionUserSetupRepository
    {
        public RequisitionUserSetupRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The key is the user and the company, given as a Tuple of two strings.
        /// </summary>
        public override RequisitionUserSetup GetByID(object id)
        {
            var key = (Tuple<string, string>)id;
            return GetDefaults(key.Item1, key.Item2);
        }

        /// <summary>
        /// Null when the user has no defaults stored for the company.
        /// </summary>
        public RequisitionUserSetup GetDefaults(string userid, string intercompanyid)
        {
            return context.RequisitionUserSetups.Where(setup => setup.USERID.Trim() == userid.Trim() && setup.INTERID.Trim() == intercompanyid.Trim()).FirstOrDefault();
        }
    }
}
