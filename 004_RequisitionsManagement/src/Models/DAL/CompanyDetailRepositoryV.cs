/*
 * Reads analytical accounting setup: codes come from the eDM_AA_GetAAG00401 procedure, and an
 * enable flag comes from the first eDME0001 row.
 */
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Collections.Generic;
using System.Linq;

namespace RequisitionsManagement.Models.DAL
{
    public class CompanyDetailRepositoryV : GenericCompanyDetailRepository<eDM_AA_GetAAG00401Result>, ICompanyDetailRepositoryV
    {
        public CompanyDetailRepositoryV(CompanyDetailDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<eDM_AA_GetAAG00401Result> getAACodes(string code)
        {
            // ToList runs the procedure before returning.
            return context.eDM_AA_GetAAG00401(code).ToList();
        }
        public int aaSetupExists()
        {
            int aaSetup = 0;
            // Counts the rows the procedure returns for an empty code. The result is a count, not
            // a bool, so callers compare it with zero.
            aaSetup = (from aaG in context.eDM_AA_GetAAG00401(string.Empty).ToList()
                       select aaG).Count();
            return aaSetup;
        }
        public bool aaEnabled()
        {
            // Only the first row is read; any further rows in eDME0001 have no effect.
            var aaEnabled  = context.eDME0001s.FirstOrDefault();
            // No row in eDME0001 means not enabled. Only a value of exactly 1 means enabled.
            if(aaEnabled != null && aaEnabled.eDM_Analytical_Accountin == 1) return true;
            return false;
        }
        
    }
}
