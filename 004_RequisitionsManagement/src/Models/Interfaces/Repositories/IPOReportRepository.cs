/*
 * Declares read access to purchase-order print rows of type eDMPOPrintReport. GetPOReport fetches
 * them by PO number and interid, and generic members cover the same type. Its members match
 * IPOReportPreviewRepository one for one, apart from the row type.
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
    public interface IPOReportRepository
    {

        /// <summary>
        /// Yields a sequence of rows for the given PO number and interid rather than a single row.
        /// </summary>
        IEnumerable<eDMPOPrintReport> GetPOReport(String poNo, String interid);
        IEnumerable<eDMPOPrintReport> Get(Expression<Func<eDMPOPrintReport, bool>> filter = null, Func<IQueryable<eDMPOPrintReport>, IOrderedQueryable<eDMPOPrintReport>> orderBy = null, string includeProperties = "");
        eDMPOPrintReport GetByID(Object id);
        void Insert(eDMPOPrintReport entity);
        void Delete(eDMPOPrintReport entityToDelete);
        void Delete(Object id);
        void Update(eDMPOPrintReport entityToUpdate);
        eDMPOPrintReport CreateInstance();
        void Save();
        eDMPOPrintReport First(Func<eDMPOPrintReport, bool> exp);
    }
}
