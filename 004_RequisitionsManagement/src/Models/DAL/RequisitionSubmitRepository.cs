/*
 * Lets callers check whether a requisition has a submit row of document type 3. Rows are found
 * through the generic base repository's Get, with trimmed ID comparison.
 */
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;
using System.Linq;

namespace RequisitionsManagement.Models.DAL
{
    public class RequisitionSubmitRepository : GenericRepository<RequisitionSubmit>, IRequisitionSubmitRepository
    {
        public RequisitionSubmitRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public bool notExistsInTable(string reqID)
        {
            var requi = base.Get(r => r.eDM_Requisition_ID.Trim() == reqID.Trim()).FirstOrDefault();

            // Returns true when no row matches, or when the first match has a DOCTYPE other than
            // 3. For example, a row with DOCTYPE 2 still counts as not existing.
            if (requi == null || requi.DOCTYPE != 3)
            {
                return true;//not exists in the submit table
            }

            return false;
        }
    }
}
