/*
 * Declares login support: setup additions, user lookup, recording a login in a logging table and
 * checking attempts. The generic block is typed on LoginRepository itself.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ILoginRepository
    {
        IEnumerable<setupAdditions> getSetupAdditions();
        /// <summary>
        /// The bool byName chooses how user is matched. Either way it returns a sequence of eDM0001
        /// rows.
        /// </summary>
        IEnumerable<eDM0001> windowsUser(string user, bool byName);
        /// <summary>
        /// Takes the user and a byte pass and returns bool.
        /// </summary>
        bool updateLoggingTable(string user, byte pass);
        bool checkAttempts(string user);
        #region "GenericMethods"

        IEnumerable<LoginRepository> Get(
       Expression<Func<LoginRepository, bool>> filter = null,
       Func<IQueryable<LoginRepository>, IOrderedQueryable<LoginRepository>> orderBy = null,
       string includeProperties = "");
        LoginRepository GetByID(object id);
        void Insert(LoginRepository entity);
        void Delete(LoginRepository entityToDelete);
        void Delete(object id);
        void Update(LoginRepository entityToUpdate);

        LoginRepository CreateInstance();
        void Save();

        LoginRepository First(Func<LoginRepository, bool> exp);

        #endregion
    }
}
