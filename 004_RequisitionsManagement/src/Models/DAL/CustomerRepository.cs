/*
 * Reads customer rows for one company by calling the data context's customer stored-procedure
 * method, and inherits the generic table operations from GenericExpenseRepository.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;
using System.Linq.Expressions;

namespace RequisitionsManagement.Models.DAL
{
    public class CustomerRepository : GenericExpenseRepository<eDM_sp_GetCustomersResult>, ICustomerRepository
    {
        public CustomerRepository(ExpenseDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<eDM_sp_GetCustomersResult> GetCustomers(string intercompanyid)
        {
            // Trim removes padding from the company id, and a null id throws here; ToList reads
            // every row before returning.
            return context.eDM_sp_GetCustomers(intercompanyid.Trim()).ToList();
        }

        public eDM_sp_GetCustomersResult GetCustomersByID(string intercompanyid, string custnumber)
        {
            // Both sides are trimmed, so "C100  " matches "C100"; FirstOrDefault returns null when
            // no customer matches.
            return context.eDM_sp_GetCustomers(intercompanyid.Trim()).Where(custs => custs.CUSTNMBR.Trim() == custnumber.Trim()).FirstOrDefault();
        }
    }

    
       
}
