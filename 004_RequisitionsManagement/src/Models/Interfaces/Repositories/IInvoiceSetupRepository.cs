/*
 * Declares access to the single invoice setup record: Get, Update and Insert. It also declares
 * option lookups returning an int, a byte, a sequence of eDM00054 rows and per-user eDM60210 rows,
 * plus a generic block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IInvoiceSetupRepository
    {
        InvoiceSetup GetByID(object id);
        /// <summary>
        /// Get() with no arguments binds here rather than to the filtered Get, because C# prefers
        /// the overload needing no default arguments.
        /// </summary>
        InvoiceSetup Get();
        void Update(InvoiceSetup entity);
        void Insert(InvoiceSetup entity);

        /// <summary>
        /// Returns a plain int, while requisitionOptionFull returns the full eDM00054 rows.
        /// </summary>
        int requisitionOption();
        byte proxyLoginOption();
        IEnumerable<eDM00054> requisitionOptionFull();
        IEnumerable<eDM60210> moduleOptions(string user);

        #region "GenericMethods"

        IEnumerable<InvoiceSetup> Get(
       Expression<Func<InvoiceSetup, bool>> filter = null,
       Func<IQueryable<InvoiceSetup>, IOrderedQueryable<InvoiceSetup>> orderBy = null,
       string includeProperties = "");
        void Delete(InvoiceSetup entityToDelete);
        void Delete(object id);

        InvoiceSetup CreateInstance();
        void Save();

        InvoiceSetup First(Func<InvoiceSetup, bool> exp);

        #endregion
    }
}
