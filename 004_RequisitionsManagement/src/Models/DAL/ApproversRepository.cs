/*
 * Exposes the ApproversALS table from the shared data context, either as the whole list or
 * filtered by user.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;


namespace RequisitionsManagement.Models.DAL
{
    public class ApproversRepository : GenericInvoiceRepository<Invoice>, IApproversRepository
    {
        public ApproversRepository(InvoiceDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<ApproversALS> GetApproversALS()
        {
            return context.ApproversALS.ToList();
        }

        public IEnumerable<ApproversALS> getUserALS(string user)
        {
            // Compares trimmed user IDs. The query is returned unmaterialized, so it runs only
            // when enumerated.
            return context.ApproversALS.Where(apps => apps.USERID.Trim() == user.Trim());
        }
    }
}
