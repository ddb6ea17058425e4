using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// E-mails stored for sending by the database mail.
    /// </summary>
    public class SQLmailRepository : GenericRepository<StoredEmailsSQLmail>, ISQLmailRepository
    {
        public SQLmailRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }
    }
}
