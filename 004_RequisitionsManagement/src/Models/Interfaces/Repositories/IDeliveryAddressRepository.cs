/*
 * Declares the delivery address repository contract. It covers DeliveryAddress rows by string id,
 * RequisitionUserSetup rows by user or by user and company, and untyped delivery address results
 * for a requisition id, optionally narrowed by user and company. An amend member takes a full
 * address. The shared Get, CRUD, Save and First members work on DeliveryAddress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;


namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IDeliveryAddressRepository
    {
        
        DeliveryAddress GetByID(string id);
        
        RequisitionUserSetup GetByUserID(string id);

        RequisitionUserSetup GetByCompanyID(string id, string sInterid);

        /// <summary>
        /// These three lookups return object, so callers must cast or bind the result themselves.
        /// </summary>
        object GetDeliveryAddress(string requisition_id);
        object GetDeliveryAddressByUserID(string requisition_id,string StrUserID);
        object GetDeliveryAddressByUserID(string requisition_id, string StrUserID, string sInterid);

        /// <summary>
        /// AmendDeliveryAddress returns a bool and hands back a message through ref err_msg, so
        /// callers pass an assigned string variable.
        /// </summary>
        bool AmendDeliveryAddress(string requisition_id,
            string site_id,
            string site_desc,
            string addr1,
            string addr2,
            string addr3,
            string city,
            string state,
            string zipcode,
            string country,
            ref string err_msg);

        IEnumerable<DeliveryAddress> Get(
            Expression<Func<DeliveryAddress, bool>> filter = null,
            Func<IQueryable<DeliveryAddress>, IOrderedQueryable<DeliveryAddress>> orderBy = null,
            string includeProperties = "");

        
        DeliveryAddress GetByID(object id);

        void Insert(DeliveryAddress entity);
        
        void Delete(DeliveryAddress entityToDelete);
        void Delete(object id);
        void Update(DeliveryAddress entityToUpdate);

        DeliveryAddress CreateInstance();

        void Save();

        
        DeliveryAddress First(Func<DeliveryAddress, bool> exp);
    }
}
