/*
 * Declares how users are looked up, which companies they belong to and whom they may impersonate.
 * It also covers how a marketplace user id maps to a GP user id, alongside the same generic query
 * and CRUD members the other repositories declare. The main unit of work exposes it as
 * UserRepository.
 */
namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    using RequisitionsManagement.Models.DAL;
    using System.Collections.Generic;
    using System.Linq;
    using System.Linq.Expressions;
    using System;

    public interface IUserRepository
    {
        IEnumerable<User> GetUsers();
        User GetUserByID(string id);

        IList<IdName> GetUsersToImpersonate(string user);

        /// <summary>
        /// The bool result reports success, while GP_UserID and errorMessage are passed by ref so
        /// the implementation can write back the mapped id or an error text.
        /// </summary>
        bool GetMarketPlaceUser(string MP_UserId, ref string GP_UserID, ref string errorMessage);

        string GetUserDefaultCompany(string userid);

        /// <summary>
        /// Two overloads accept either a User object or a plain user id string and both yield
        /// company identifiers as strings.
        /// </summary>
        IEnumerable<string> GetCompaniesForUser(User user);
        IEnumerable<string> GetCompaniesForUser(string userid);

        IEnumerable<string> GetCompanyNamesForUser(string userid);

        bool updateProxyLoggingTable(string vchr,string user, string prxyU, string comp, string cmmt);

        IEnumerable<User> Get(
            Expression<Func<User, bool>> filter = null,
            Func<IQueryable<User>, IOrderedQueryable<User>> orderBy = null,
            string includeProperties = "");

        User GetByID(object id);
        void Insert(User entity);
        void Delete(User entityToDelete);
        void Delete(object id);
        void Update(User entityToUpdate);
        User CreateInstance();
        void Save();
        User First(System.Func<User, bool> exp);
    }
}
