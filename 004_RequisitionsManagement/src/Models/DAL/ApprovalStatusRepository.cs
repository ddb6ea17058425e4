/*
 * Reads approval status rows through the shared requisitions data context, either all of them as a
 * list or the single row whose RequisitionApprovalStatusID matches the given id.
 */
using System.Collections.Generic;
using System.Data.Entity;
using System.Data.SqlClient;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Data;
using RequisitionsManagement.Models.DAL;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    public class ApprovalStatusRepository : GenericReadOnlyRepository<ApprovalStatus>, IApprovalStatusRepository
    {
        public ApprovalStatusRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<ApprovalStatus> GetApprovalStatuses()
        {
            return context.ApprovalStatus.ToList();
        }

        public ApprovalStatus GetStatusByID(int id)
        {
            // First throws when no row has this ID, so callers must pass an ID that exists.
            var status = context.ApprovalStatus.Where(rt => rt.RequisitionApprovalStatusID == id).First();

            return status;
        }
    }
}
