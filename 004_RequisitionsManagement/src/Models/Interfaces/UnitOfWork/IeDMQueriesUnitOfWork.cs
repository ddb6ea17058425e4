/*
 * Pairs the query and query-details repositories with an ImProveAnalytics instance and declares a
 * single Save.
 */
using mproveAnalytics;

namespace RequisitionsManagement.Models.Interfaces.UnitOfWork
{
    public interface IeDMQueriesUnitOfWork
    {
        ImProveAnalytics Analytics { get; }
        IeDMQueryDetailsRepository QueryDetailsRepository { get; }
        IeDMQueryRepository QueryRepository { get; }
        void Save();
    }
}
