/*
 * Declares read access to FormOptions: all options, options by int ID or by user, and a form name
 * for an ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IFormOptionsRepository
    {
        IEnumerable<FormOptions> GetFormOptions();
        FormOptions GetFormOptionsByID(int id);
        IEnumerable<FormOptions> GetFormOptionsForUser(string userid);
        string GetFormNameFromID(int id);
        #region "GenericMethods"

        /// <summary>
        /// The generic block declares only Get, GetByID and First. No Insert, Update, Delete or
        /// Save exists, so FormOptions cannot be changed through this interface.
        /// </summary>
        IEnumerable<FormOptions> Get(
       Expression<Func<FormOptions, bool>> filter = null,
       Func<IQueryable<FormOptions>, IOrderedQueryable<FormOptions>> orderBy = null,
       string includeProperties = "");
        FormOptions GetByID(object id);

        FormOptions First(Func<FormOptions, bool> exp);

        #endregion
    }
}
