/*
 * Declares the data-access contract for SOP print data. A report is fetched by SOP number,
 * intercompany ID and integer document type. The generic query, insert, update, delete and Save
 * members all work on eDMSOPPrintReport.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ISOPReportRepository
    {
        /// <summary>
        /// All three arguments together select the report rows. The docType is an int, not a
        /// string.
        /// </summary>
        IEnumerable<eDMSOPPrintReport> GetSOPReport(string sopNo, string interid, int docType);
        /// <summary>
        /// Returns eDMSOPPrint, a different type from the eDMSOPPrintReport rows that every other
        /// member handles. Results from this call cannot be passed to Insert or Update.
        /// </summary>
        IEnumerable<eDMSOPPrint> GetAllSOPReports();
        IEnumerable<eDMSOPPrintReport> Get(
                Expression<Func<eDMSOPPrintReport, bool>> filter = null,
                Func<IQueryable<eDMSOPPrintReport>, IOrderedQueryable<eDMSOPPrintReport>> orderBy = null,
                string includeProperties = ""
            );
         eDMSOPPrintReport GetByID(object id);
         void Insert(eDMSOPPrintReport entity);
         void Delete(eDMSOPPrintReport entityToDelete);
         void Delete(object id);
         void Update(eDMSOPPrintReport entityToUpdate);
         eDMSOPPrintReport CreateInstance();
         void Save();
         eDMSOPPrintReport First(Func<eDMSOPPrintReport, bool> exp);
    }
}
