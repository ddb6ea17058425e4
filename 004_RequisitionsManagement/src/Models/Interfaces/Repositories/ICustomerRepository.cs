/*
 * Declares the customer repository contract for eDM_sp_GetCustomersResult rows. It covers
 * customers of a company by intercompanyid and one customer by intercompanyid and customer number.
 * The shared filtered Get, CRUD and Save members and a Func-based First complete it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ICustomerRepository
    {
        IEnumerable<eDM_sp_GetCustomersResult> GetCustomers(string intercompanyid);
        eDM_sp_GetCustomersResult GetCustomersByID(string intercompanyid, string custnumber);


        IEnumerable<eDM_sp_GetCustomersResult> Get(
            Expression<Func<eDM_sp_GetCustomersResult, bool>> filter = null,
            Func<IQueryable<eDM_sp_GetCustomersResult>, IOrderedQueryable<eDM_sp_GetCustomersResult>> orderBy = null,
            string includeProperties = "");
        eDM_sp_GetCustomersResult GetByID(object id);
        void Insert(eDM_sp_GetCustomersResult entity);
        void Delete(eDM_sp_GetCustomersResult entityToDelete);
        void Delete(object id);
        void Update(eDM_sp_GetCustomersResult entityToUpdate);
        eDM_sp_GetCustomersResult CreateInstance();
        void Save();
        
        /// <summary>
        /// First takes a compiled Func predicate, not the Expression form that Get's filter uses.
        /// </summary>
        eDM_sp_GetCustomersResult First(Func<eDM_sp_GetCustomersResult, bool> exp);
    }
}
