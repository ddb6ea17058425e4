using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// The names of the searches a user has saved.
    /// </summary>
    public class SearchHeaderRepository : GenericInvoiceRepository<SearchHeader>, ISearchHeaderRepository
    {
        public SearchHeaderRepository(InvoiceDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// The user's search of that name (both sides trimmed), or null.
        /// </summary>
        public SearchHeader GetByID(object id, object user)
        {
            return context.SearchHeaders.Where(hdr => hdr.QueryName.Trim() == id.ToString().Trim() && hdr.USERID.Trim() == user.ToString().Trim()).FirstOrDefault();
        }
    }
}
