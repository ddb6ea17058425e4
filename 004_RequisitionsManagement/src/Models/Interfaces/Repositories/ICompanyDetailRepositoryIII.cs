/*
 * Declares a repository contract whose Get and CRUD members work on eDM0002 rows. Its lookups
 * return other row types: eDM0003 rows for a list, eDM40002 currencies, SY01200 internet
 * addresses, approver lists and vendor email tuples. It also declares per-user holiday and
 * replacement members, and one that stores an email with a header and body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.DAL;
using System.Linq.Expressions;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;


namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface ICompanyDetailRepositoryIII  
    {
        
        IEnumerable<eDM0002> getfromListID(string list);
        IEnumerable<eDM0003> getfromListIDHDR(string list);

        IEnumerable<eDM40002> getCurrency();

        IEnumerable<Tuple<string>> GetApproversList(string user);

        string holidayStatus(string user);

        /// <summary>
        /// placeOnHoliday takes the user, a replacement user and an int status, and reports its
        /// outcome only as a bool.
        /// </summary>
        bool placeOnHoliday(string user, string replacement, int status);

        string getReplacement(string user);

        IEnumerable<Tuple<string, string,string>> getVendorEmailAdress(string id, string address);

        /// <summary>
        /// The internet address rows (SY01200) of one vendor ("VEN") or customer ("CUS"), one per
        /// address code.
        /// </summary>
        IEnumerable<SY01200> getInternetAddresses(string masterType, string id);

        bool saveStoredEmail(string user,string eDMuser, string emailAddress, string header, string body);

        IEnumerable<eDM0002> Get(
            Expression<Func<eDM0002, bool>> filter = null,
            Func<IQueryable<eDM0002>, IOrderedQueryable<eDM0002>> orderBy = null,
            string includeProperties = "");

        eDM0002 GetByID(object id);

        void Insert(eDM0002 entity);

        void Delete(eDM0002 entityToDelete);
        void Delete(object id);

        void Update(eDM0002 entityToUpdate);

        eDM0002 CreateInstance();

        void Save();
    }
}
