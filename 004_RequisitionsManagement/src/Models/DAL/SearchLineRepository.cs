using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The lines (field, operation, values) of the searches a user has saved.
    /// </summary>
    public class SearchLineRepository : GenericInvoiceRepository<SearchLine>, ISearchLineRepository
    {
        public SearchLineRepository(InvoiceDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The lines of the user's search of that name (both sides trimmed).
        /// </summary>
        public IEnumerable<SearchLine> GetSearchLines(string id, string user)
        {
            return context.SearchLines.Where(line => line.QueryName.Trim() == id.Trim() && line.USERID.Trim() == user.Trim()).ToList();
        }
    }
}
