/*
 * Reads and updates user data in the requisitions context: user records, the companies linked to a
 * user, impersonation choices, a marketplace-to-GP user lookup and a proxy log insert, the last
 * two through stored procedures. Company queries are returned unmaterialized, while the user list
 * is loaded with ToList.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Web;
using System.Web.Configuration;

using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;
using ValriTix.Shared;

namespace RequisitionsManagement.Models.DAL
{
    public class UserRepository : GenericRepository<User>, IUserRepository
    {
        public UserRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<User> GetUsers()
        {
            return context.Users.ToList();
        }        

        public IList<IdName> GetUsersToImpersonate(string user)
        {
            // Ids are trimmed but names keep the raw stored value; matching on the trimmed USERID
            // lets padded database values still match the given user.
            var usersTo = context.eDM_UserImpersonations.Where(u => u.USERID.Trim() == user).Select(u => new IdName { Id = u.ImpersonatedUserId.Trim(), Name = u.ImpersonatedUserId }).ToList();
            // The caller is always first in the list, labelled with the localized You string; for
            // example, user U1 gives Id U1 and Name "U1 <You>", followed by the users U1 may
            // impersonate.
            usersTo.Insert(0, new IdName { Id = user, Name = string.Format("{0} {1}", user, Resources.Views.SharedStrings.You) });
            return usersTo;
        }

        public User GetUserByID(string id)
        {
            return this.context.Users.Where(u => u.USERID == id).First();
        }
        
        public bool GetMarketPlaceUser(string MP_UserId, ref string GP_UserID, ref string errorMessage)
        {

            int? ErrorFlag = 0;
            context.eDM_sp_GetMarketPlaceUser(MP_UserId.Trim(), ref GP_UserID, ref ErrorFlag, ref errorMessage);

            // The procedure fills GP_UserID and errorMessage through ref; a flag of 0 returns
            // false, while any other value, null included, returns true.
            if(ErrorFlag == 0)
                return false;

            return true;
        }

        public string GetUserDefaultCompany(string userid)
        {
            try
            {
                // A missing user (First throws) or a null DefaultCompanyID (Trim throws) both end
                // in the catch below and become the same exception.
                return GetUserByID(userid).DefaultCompanyID.Trim();
            }
            catch (Exception)
            {
                throw new ValriTixException("The user does not have a default company selected. Process fails.");
            }
        }

        public IEnumerable<string> GetCompaniesForUser(User user)
        {
            // The query is deferred, so it runs against the database each time the result is
            // enumerated.
            var compsForUser = from compuser in this.context.CompanyByUsers
                                      where compuser.USERID == user.USERID
                                      select compuser.INTERID.Trim();
            return compsForUser;
        }
                
        public IEnumerable<string> GetCompaniesForUser(string userid)
        {
            var compsForUser = from compuser in this.context.CompanyByUsers
                               where compuser.USERID == userid
                                      select compuser.INTERID.Trim();
            return compsForUser;
        }

        public IEnumerable<string> GetCompanyNamesForUser(string userid)
        {
            var compsForUser = from compuser in this.context.CompanyByUsers
                               where compuser.USERID == userid
                               select compuser.CMPNYNAM.Trim();
            return compsForUser;
        }

        public bool updateProxyLoggingTable(string vchr, string user, string prxyU, string comp, string cmmt)
        {
            try
            {
                    context.eDM_Insert_Proxy_TRX(vchr, user, prxyU, comp, cmmt);

                    return true;

            }
            catch {
                // Any exception from the insert procedure is swallowed and reported only as false.
                return false;
            }
        }
    }
}
