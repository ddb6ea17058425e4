/*
 * Declares access to purchase-order line detail rows typed as
 * eDM_Combined_Approvals_Select_DetailPOPLineResult, along with a few purchase-order helpers: a
 * match value, a print-status setter and a receipt user-defined record lookup. Generic query,
 * lookup, insert, update, delete and save members cover the same row type.
 */
#region SYSTEM

using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

#endregion
#region LIB
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Common;
#endregion

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IPOPDetailsRepository
    {
        /// <summary>
        /// The short type argument selects among line sets for the same id; its values are not
        /// defined here.
        /// </summary>
        IEnumerable<eDM_Combined_Approvals_Select_DetailPOPLineResult> GetPOPLines(string id, short type);

        /// <summary>
        /// Returns a Decimal rather than a bool, so callers compare the value instead of testing a
        /// flag.
        /// </summary>
        Decimal isMatched(string id);

        /// <summary>
        /// Returns nothing, so a caller gets no result telling whether the status was set.
        /// </summary>
        void setPOStatusPrinting(string PONumber);

        POP10306 getPOPUSerDefined(string POPRcptNumber);
        IEnumerable<eDM_Combined_Approvals_Select_DetailPOPLineResult> Get(Expression<Func<eDM_Combined_Approvals_Select_DetailPOPLineResult, bool>> filter = null, Func<IQueryable<eDM_Combined_Approvals_Select_DetailPOPLineResult>, IOrderedQueryable<eDM_Combined_Approvals_Select_DetailPOPLineResult>> orderBy = null, string includeProperties = "");
        eDM_Combined_Approvals_Select_DetailPOPLineResult GetByID(Object id);
        void Insert(eDM_Combined_Approvals_Select_DetailPOPLineResult entity);
        void Delete(eDM_Combined_Approvals_Select_DetailPOPLineResult entityToDelete);
        void Delete(Object id);
        void Update(eDM_Combined_Approvals_Select_DetailPOPLineResult entityToUpdate);
        eDM_Combined_Approvals_Select_DetailPOPLineResult CreateInstance();
        void Save();
    }
}
