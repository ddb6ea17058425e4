/*
 * Declares the data-access contract for SalesSetup. It has a parameterless Get that returns one
 * setup record, sales document IDs per company, and the shared query, lookup, insert, update,
 * delete and Save members.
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
    public interface ISalesSetupRepository
    {
        SalesSetup GetByID(object id);
        /// <summary>
        /// Overload resolution prefers a method with no omitted optional parameters. Get()
        /// therefore binds here and returns a single SalesSetup, and at least one argument is
        /// needed to reach the sequence-returning Get below.
        /// </summary>
        SalesSetup Get(); 
        void Update(SalesSetup entity);
        void Insert(SalesSetup entity);
        /// <summary>
        /// Keyed by company, so document IDs are listed separately for each company.
        /// </summary>
        IEnumerable<eDM_sp_GetSaleDocIDsResult> getSalesDocIDs(string comp);
        IEnumerable<SalesSetup> Get(
                Expression<Func<SalesSetup, bool>> filter = null,
                Func<IQueryable<SalesSetup>, IOrderedQueryable<SalesSetup>> orderBy = null,
                string includeProperties = ""
            );
         void Delete(SalesSetup entityToDelete);
         void Delete(object id);
         SalesSetup CreateInstance();
         void Save();
         SalesSetup First(Func<SalesSetup, bool> exp);
    }
}
