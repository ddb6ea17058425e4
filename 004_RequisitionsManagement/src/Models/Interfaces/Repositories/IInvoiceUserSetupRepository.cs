/*
 * Declares access to InvoiceUserSetup records, one by untyped key or defaults per user and
 * company, plus the standard generic query-and-persist members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IInvoiceUserSetupRepository
    {
        InvoiceUserSetup GetByID(object id);
        /// <summary>
        /// Takes userid before intercompanyid. Both are strings, so a swap still compiles.
        /// </summary>
        InvoiceUserSetup GetDefaults(string userid, string intercompanyid);
        #region "GenericMethods"

        IEnumerable<InvoiceUserSetup> Get(
       Expression<Func<InvoiceUserSetup, bool>> filter = null,
       Func<IQueryable<InvoiceUserSetup>, IOrderedQueryable<InvoiceUserSetup>> orderBy = null,
       string includeProperties = "");
        void Insert(InvoiceUserSetup entity);
        void Delete(InvoiceUserSetup entityToDelete);
        void Delete(object id);
        void Update(InvoiceUserSetup entityToUpdate);

        InvoiceUserSetup CreateInstance();
        void Save();

        InvoiceUserSetup First(Func<InvoiceUserSetup, bool> exp);

        #endregion
    }
}
