/*
 * Declares the setup data contract. It covers main setup records, extra setup rows, users matched
 * by a user string, a Windows-authentication flag and additions, plus generic query and CRUD
 * members typed to SetupMain. The invoice unit of work exposes it through its SetupRepository
 * property.
 */
namespace RequisitionsManagement.Models.Interfaces.Repositories
{

    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System;

    using RequisitionsManagement.Models.DAL;
    using System.Data.SqlClient;

    public interface ISetupRepository
    {
        IEnumerable<SetupMain> getsetupMain();

        IEnumerable<SetupDM> getsetupExtras();
        IEnumerable<eDM0001> getusers(string user);

        bool getwindowsAuthSetup();

        IEnumerable<setupAdditions> getadditions();


        /// <summary>
        /// All three parameters are optional: filter and orderBy default to null and
        /// includeProperties to an empty string, so a bare Get() call compiles.
        /// </summary>
        IEnumerable<SetupMain> Get(
            Expression<Func<SetupMain, bool>> filter = null,
            Func<IQueryable<SetupMain>, IOrderedQueryable<SetupMain>> orderBy = null,
            string includeProperties = "");

        SetupMain GetByID(object id);
        void Insert(SetupMain entity);
        void Delete(SetupMain entityToDelete);
        void Delete(object id);
        void Update(SetupMain entityToUpdate);
        SetupMain CreateInstance();
        void Save();
        /// <summary>
        /// Unlike Get, this takes a Func delegate rather than an Expression, so the predicate
        /// arrives as compiled code, not an expression tree.
        /// </summary>
        SetupMain First(System.Func<SetupMain, bool> exp);
    }
}
