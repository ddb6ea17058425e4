using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The sales module's settings, held in a single row.
    /// </summary>
    public class SalesSetupRepository : GenericSalesRepository<SalesSetup>, ISalesSetupRepository
    {
        public SalesSetupRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The settings row, or null while none has been saved.
        /// </summary>
        public SalesSetup Get()
        {
            return context.SalesSetups.FirstOrDefault();
        }

        public IEnumerable<eDM_sp_GetSaleDocIDsResult> getSalesDocIDs(string comp)
        {
            return context.eDM_sp_GetSaleDocIDs(comp).ToList();
        }
    }
}
