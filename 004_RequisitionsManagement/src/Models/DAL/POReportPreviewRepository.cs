using System;
using System.Collections.Generic;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Rows of the purchase order print preview.
    /// </summary>
    public class POReportPreviewRepository : GenericRepository<eDMPOPrintReportPreview>, IPOReportPreviewRepository
    {
        public POReportPreviewRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The rows of one purchase order of one company.
        /// </summary>
        public IEnumerable<eDMPOPrintReportPreview> GetPOReport(String poNo, String interid)
        {
            return context.eDMPOPrintReportPreviews.Where(rpt => rpt.PONUMBER.Trim() == poNo.Trim() && rpt.InterID.Trim() == interid.Trim()).ToList();
        }
    }
}
