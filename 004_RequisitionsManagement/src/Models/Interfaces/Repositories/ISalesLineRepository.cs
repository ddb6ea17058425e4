/*
 * Declares the data-access contract for SaleLine records. Beyond the shared query and change
 * members, it provides tax calculation for a line, a decimal total per sale, currency conversion
 * to a functional amount, and comment insert and delete for lines. Comments can therefore be
 * managed through this interface as well as through ISalesLineCommentsRepository.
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
    public interface ISalesLineRepository
    {
        IEnumerable<SaleLine> GetSalesLines(string saleid);
        SaleLine GetByID(object id);
        void Insert(SaleLine entity);
        /// <summary>
        /// Returns void and takes the line itself, so any tax result must show up on the passed
        /// SaleLine or in stored data.
        /// </summary>
        void CalculateTaxes(SaleLine slline);
        /// <summary>
        /// Amounts are decimal, not double, which avoids binary rounding in money sums.
        /// </summary>
        decimal getSalesTotal(string id);
        /// <summary>
        /// The conversion depends on company, currency and the date passed, so the same amount on
        /// two different dates can give different results.
        /// </summary>
        decimal ConvertToFunctional(string intercompanyid, string currencyid, DateTime today, decimal amount);
        void Delete(SaleLine entityToDelete);
        void Update(SaleLine entityToUpdate);
        void InsertComment(SalesLineComments comment);
        void DeleteComment(SalesLineComments comment);
        IEnumerable<SaleLine> Get(
                Expression<Func<SaleLine, bool>> filter = null,
                Func<IQueryable<SaleLine>, IOrderedQueryable<SaleLine>> orderBy = null,
                string includeProperties = ""
            );
         void Delete(object id);
         SaleLine CreateInstance();
         void Save();
         SaleLine First(Func<SaleLine, bool> exp);
    }
}
