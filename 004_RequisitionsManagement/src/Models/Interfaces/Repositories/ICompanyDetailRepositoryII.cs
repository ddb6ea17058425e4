/*
 * Declares the repository contract for eDM30004 rows. It covers invoice and approver queries by
 * user, status or string id, and a Get with optional filter, ordering and include list. CRUD
 * members end in Save.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ICompanyDetailRepositoryII
    {
        IEnumerable<eDM30004> GetInvoices();
        IEnumerable<eDM30004> GetMyPendingInvoices(string user, int status);
        eDM30004 GetByID(string id, string user);
        IEnumerable<eDM30004> GetMyApproversForInvoices(string id);

        /// <summary>
        /// Approvers use the same unnamed int, string, bool tuple shape as
        /// ICompanyDetailRepository.GetApprovers.
        /// </summary>
        IEnumerable<Tuple<int, string, bool>> GetApprovers(string id);

        IEnumerable<eDM30004> Get(
            Expression<Func<eDM30004, bool>> filter = null,
            Func<IQueryable<eDM30004>, IOrderedQueryable<eDM30004>> orderBy = null,
            string includeProperties = "");

        eDM30004 GetByID(object id);

        void Insert(eDM30004 entity);

        void Delete(eDM30004 entityToDelete);
        void Delete(object id);

        void Update(eDM30004 entityToUpdate);

        eDM30004 CreateInstance();

        void Save();
    }
}
