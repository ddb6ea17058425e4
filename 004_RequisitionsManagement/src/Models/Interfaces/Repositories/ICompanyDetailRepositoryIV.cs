/*
 * Declares the repository contract for eDM_Combined_Approvals_PostedPaidResult rows, looked up by
 * string id together with short doctype and series values. It adds a payment-hold member and
 * members that cancel or hold PO lines by a poN string. Get and the CRUD members follow the same
 * optional filter, order and include pattern as the other repositories.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ICompanyDetailRepositoryIV
    {
        /// <summary>
        /// Gets the paid invoice.
        /// </summary>
        /// <param name="id">The identifier.</param>
        /// <param name="doctype">The doctype.</param>
        /// <param name="series">The series.</param>
        /// <returns></returns>
        IEnumerable<eDM_Combined_Approvals_PostedPaidResult> getPaidInvoice(string id, short doctype, short series);

        /// <summary>
        /// setPaymentHold takes the same id, doctype and series key as getPaidInvoice plus an int
        /// type, and returns a bool.
        /// </summary>
        bool setPaymentHold(string id, short doctype, short series, int type);

        IEnumerable<eDM_Combined_Approvals_PostedPaidResult> Get(
                        Expression<Func<eDM_Combined_Approvals_PostedPaidResult, bool>> filter = null,
                        Func<IQueryable<eDM_Combined_Approvals_PostedPaidResult>, IOrderedQueryable<eDM_Combined_Approvals_PostedPaidResult>> orderBy = null,
                        string includeProperties = "");

        IEnumerable<eDM_sp_CancelPOLinesResult> cancelPOLines(string poN);

        /// <summary>
        /// holdType is a byte here, while setPaymentHold takes its type as an int.
        /// </summary>
        IEnumerable<eDM_sp_POPlaceONHOLDResult> placePOonHold(string poN, byte holdType);

        eDM_Combined_Approvals_PostedPaidResult GetByID(object id);

        void Insert(eDM_Combined_Approvals_PostedPaidResult entity);

        void Delete(eDM_Combined_Approvals_PostedPaidResult entityToDelete);
        void Delete(object id);

        void Update(eDM_Combined_Approvals_PostedPaidResult entityToUpdate);

        eDM_Combined_Approvals_PostedPaidResult CreateInstance();

        void Save();
    }
}
