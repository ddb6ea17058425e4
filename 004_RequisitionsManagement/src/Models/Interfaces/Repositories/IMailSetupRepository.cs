/*
 * Declares access to the mail setup record and a server URL string, plus the standard generic
 * query, insert, update, delete, create and save members.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IMailSetupRepository
    {
        /// <summary>
        /// A call of Get() with no arguments binds here, not to the filtered Get, because C#
        /// prefers the overload that needs no default arguments.
        /// </summary>
        MailSetup Get();
        string GetServerURL();

        #region "GenericMethods"

        IEnumerable<MailSetup> Get(
       Expression<Func<MailSetup, bool>> filter = null,
       Func<IQueryable<MailSetup>, IOrderedQueryable<MailSetup>> orderBy = null,
       string includeProperties = "");
        MailSetup GetByID(object id);
        void Insert(MailSetup entity);
        void Delete(MailSetup entityToDelete);
        void Delete(object id);
        void Update(MailSetup entityToUpdate);

        MailSetup CreateInstance();
        void Save();

        MailSetup First(Func<MailSetup, bool> exp);

        #endregion
    }
}
