using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The documents passed on while their approvers were out of the office.
    /// </summary>
    public class HolidayReportRepository : GenericInvoiceRepository<Holiday_Tracking>, IHolidayReportRepository
    {
        public HolidayReportRepository(InvoiceDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The user's rows (both sides trimmed), oldest approval first.
        /// </summary>
        public IEnumerable<Holiday_Tracking> GetHolidayReport(string user)
        {
            return context.Holiday_Trackings.Where(hol => hol.USERID.Trim() == user.Trim()).OrderBy(hol => hol.eDM_Approval_Date).ToList();
        }
    }
}
