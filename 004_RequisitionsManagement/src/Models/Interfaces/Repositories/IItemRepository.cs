/*
 * Declares read-only item lookups by company: items per requisition type, optionally per user, a
 * user's item defaults, a default vendor per location, units of measure and cost. No member
 * changes data.
 */
using RequisitionsManagement.Models.DAL;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IItemRepository
    {
        /// <summary>
        /// Takes a company and an int requisition type, while GetUserItems adds the user between
        /// them.
        /// </summary>
        IEnumerable<eDM_sp_GetCompanyItemsResult> GetItems(string intercompanyid, int requisitiontypeid);
        IEnumerable<eDM_sp_GetCompanyItemsForUserResult> GetUserItems(string intercompany, string userid, int requisitiontype);
        eDM_sp_GetItemUserDefaultsResult GetDefaults(string intercompanyid, string userid, string itemnumber);     
        /// <summary>
        /// Needs company, item number and location, and returns a single row rather than a
        /// sequence.
        /// </summary>
        eDM_sp_GetVendorByLocationResult GetDefaultVendor(string intercompanyid, string itemnumber, string location);
        IEnumerable<eDM_sp_GetItemUofMsResult> GetUnitsOfMeasure(string intercompanyid, string itemnumber);
        /// <summary>
        /// Returns a decimal for a company, item, currency and vendor given as four strings, so
        /// argument order is not checked by the compiler.
        /// </summary>
        decimal GetItemCost(string company, string item, string currency, string vendor);
        #region "GenericMethods"
                
        IEnumerable<eDM_sp_GetCompanyItemsResult> Get(
        Expression<Func<eDM_sp_GetCompanyItemsResult, bool>> filter = null,
        Func<IQueryable<eDM_sp_GetCompanyItemsResult>, IOrderedQueryable<eDM_sp_GetCompanyItemsResult>> orderBy = null,
        string includeProperties = "");
        eDM_sp_GetCompanyItemsResult GetByID(object id);
        
        eDM_sp_GetCompanyItemsResult First(Func<eDM_sp_GetCompanyItemsResult, bool> exp);

        #endregion
    }
}
