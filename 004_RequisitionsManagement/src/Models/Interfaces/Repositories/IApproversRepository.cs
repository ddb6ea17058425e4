using System.Collections.Generic;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    /// <summary>
    /// The approver rights (which accounts an approver may add) of a user.
    /// </summary>
    public interface IApproversRepository
    {
        IEnumerable<ApproversALS> getUserALS(string user);
    }
}
