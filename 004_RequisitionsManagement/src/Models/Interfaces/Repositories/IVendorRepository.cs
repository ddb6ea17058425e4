/*
 * Declares vendor lookups that return stored-procedure result rows: vendors and vendor addresses
 * keyed by an intercompany id, and all vendors for a user. Its only generic members are Get,
 * GetByID and First, with no Insert, Update, Delete or Save.
 */
namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    using RequisitionsManagement.Models.DAL;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System;

    public interface IVendorRepository
    {
        IEnumerable<eDM_sp_GetVendorsResult> GetVendors(string intercompanyid);

        IEnumerable<eDM_sp_GetAllVendorsResult> GetAllVendors(string user);


        IEnumerable<eDM_sp_GetVendorAddressesResult> GetVendorsAddresses(string intercompanyid);


        /// <summary>
        /// Takes the same optional filter, ordering and include parameters as the other
        /// repositories, typed to the vendor result row.
        /// </summary>
        IEnumerable<eDM_sp_GetVendorsResult> Get(
            Expression<Func<eDM_sp_GetVendorsResult, bool>> filter = null,
            Func<IQueryable<eDM_sp_GetVendorsResult>, IOrderedQueryable<eDM_sp_GetVendorsResult>> orderBy = null,
            string includeProperties = "");

        eDM_sp_GetVendorsResult GetByID(object id);

        eDM_sp_GetVendorsResult First(System.Func<eDM_sp_GetVendorsResult, bool> exp);

    }
}
