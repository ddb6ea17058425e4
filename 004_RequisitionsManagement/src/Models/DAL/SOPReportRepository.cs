using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The print rows of sales order processing documents.
    /// </summary>
    public class SOPReportRepository : GenericSalesRepository<eDMSOPPrintReport>, ISOPReportRepository
    {
        public SOPReportRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// docType is the sale's document type, which is the document's SOPTYPE less 2 (the
        /// callers pass a printed document's SOPTYPE - 2).
        /// </summary>
        public IEnumerable<eDMSOPPrintReport> GetSOPReport(string sopNo, string interid, int docType)
        {
            return context.eDMSOPPrintReports.Where(rep => rep.SOPNUMBE.Trim() == sopNo.Trim() && rep.InterID.Trim() == interid.Trim() && rep.SOPTYPE == docType + 2).ToList();
        }

        public IEnumerable<eDMSOPPrint> GetAllSOPReports()
        {
            return context.eDMSOPPrints.ToList();
        }
    }
}
