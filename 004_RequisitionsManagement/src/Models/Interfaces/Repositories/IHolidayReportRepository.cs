/*
 * Declares a per-user holiday report returning Holiday_Tracking rows, plus generic query, insert,
 * update, delete, create and save members for that type.
 */
using RequisitionsManagement.Models.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IHolidayReportRepository
    {
        /// <summary>
        /// Takes only the user string. Any narrower filtering goes through the generic Get.
        /// </summary>
        IEnumerable<Holiday_Tracking> GetHolidayReport(string user);

        #region "GenericMethods"

        IEnumerable<Holiday_Tracking> Get(
        Expression<Func<Holiday_Tracking, bool>> filter = null,
        Func<IQueryable<Holiday_Tracking>, IOrderedQueryable<Holiday_Tracking>> orderBy = null,
        string includeProperties = "");
        Holiday_Tracking GetByID(object id);
        void Insert(Holiday_Tracking entity);
        void Delete(Holiday_Tracking entityToDelete);
        void Delete(object id);
        void Update(Holiday_Tracking entityToUpdate);

        Holiday_Tracking CreateInstance();
        void Save();

        Holiday_Tracking First(Func<Holiday_Tracking, bool> exp);

        #endregion
    }
}
