using System;
using System.Collections.Generic;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Rows of the purchase order printout.
    /// </summary>
    public class POReportRepository : GenericRepository<eDMPOPrintReport>, IPOReportRepository
    {
        public POReportRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The rows of one purchase order of one company.
        /// </summary>
        public IEnumerable<eDMPOPrintReport> GetPOReport(String poNo, String interid)
        {
            return context.eDMPOPrintReports.Where(rpt => rpt.PONUMBER.Trim() == poNo.Trim() && rpt.InterID.Trim() == interid.Trim()).ToList();
        }
    }
}
