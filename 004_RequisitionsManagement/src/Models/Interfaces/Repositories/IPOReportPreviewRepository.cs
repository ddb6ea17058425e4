/*
 * Declares read access to purchase-order print-preview rows of type eDMPOPrintReportPreview.
 * GetPOReport fetches rows for one PO number and interid value, and generic query, lookup, insert,
 * update, delete, save and First members cover the same type.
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
    public interface IPOReportPreviewRepository
    {

        /// <summary>
        /// Returns a sequence, so one PO number may yield several report rows; the PO number and
        /// interid are passed together to pick them.
        /// </summary>
        IEnumerable<eDMPOPrintReportPreview> GetPOReport(String poNo, String interid);
        IEnumerable<eDMPOPrintReportPreview> Get(Expression<Func<eDMPOPrintReportPreview, bool>> filter = null, Func<IQueryable<eDMPOPrintReportPreview>, IOrderedQueryable<eDMPOPrintReportPreview>> orderBy = null, string includeProperties = "");
        eDMPOPrintReportPreview GetByID(Object id);
        void Insert(eDMPOPrintReportPreview entity);
        void Delete(eDMPOPrintReportPreview entityToDelete);
        void Delete(Object id);
        void Update(eDMPOPrintReportPreview entityToUpdate);
        eDMPOPrintReportPreview CreateInstance();
        void Save();
        /// <summary>
        /// First takes a plain delegate, not an expression tree like Get's filter.
        /// </summary>
        eDMPOPrintReportPreview First(Func<eDMPOPrintReportPreview, bool> exp);
    }
}
