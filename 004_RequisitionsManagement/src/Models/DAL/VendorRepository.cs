/*
 * Fetches vendor lists and vendor addresses through the data context's stored procedures and
 * copies each result into a list. The company ID is trimmed before the call, while GetAllVendors
 * passes its user argument through unchanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Linq.Expressions;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL {

    public class VendorRepository : GenericReadOnlyRepository<eDM_sp_GetVendorsResult>, IVendorRepository {

        public VendorRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger) {
            this.context = context;
        }

        #region IVendorRepository interface methods

        public IEnumerable<eDM_sp_GetVendorsResult> GetVendors(string intercompanyid) {

            return context.eDM_sp_GetVendors(intercompanyid.Trim()).ToList();

        }

        /// <summary>
        /// Unlike the other two lookups, this one is keyed by a user value rather than a company
        /// ID, and that value is not trimmed.
        /// </summary>
        public IEnumerable<eDM_sp_GetAllVendorsResult> GetAllVendors(string user) {

            return context.eDM_sp_GetAllVendors(user).ToList();

        }

        public IEnumerable<eDM_sp_GetVendorAddressesResult> GetVendorsAddresses(string intercompanyid) {

            return context.eDM_sp_GetVendorAddresses(intercompanyid.Trim()).ToList();

        }

        #endregion

    }

}
