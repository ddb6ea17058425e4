using System.Collections.Generic;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    /// <summary>
    /// Read-only contract for the approval statuses a requisition can take.
    /// </summary>
    public interface IApprovalStatusRepository
    {
        IEnumerable<ApprovalStatus> GetApprovalStatuses();
    }
}
