using System;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// A user's sales defaults, one row per user and company.
    /// </summary>
    public class SalesUserSetupRepository : GenericSalesRepository<SalesUserSetup>, ISalesUserSetupRepository
    {
        public SalesUserSetupRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The id is a Tuple of (user, company); any other type throws InvalidCastException.
        /// </summary>
        public override SalesUserSetup GetByID(object id)
        {
            Tuple<string, string> myid = (Tuple<string, string>)id;
            return GetDefaults(myid.Item1, myid.Item2);
        }

        /// <summary>
        /// Both sides are trimmed; null when the user has no row for the company.
        /// </summary>
        public SalesUserSetup GetDefaults(string userid, string intercompanyid)
        {
            return context.SalesUserSetups.Where(setup => setup.USERID.Trim() == userid.Trim() && setup.INTERID.Trim() == intercompanyid.Trim()).FirstOrDefault();
        }
    }
}
