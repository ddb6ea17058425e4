/*
 * Declares the sales counterpart of the delivery address contract for DeliveryAddressSale rows,
 * keyed by a sales id. It has a lookup by string id, an untyped delivery address result and an
 * amend member. The shared Get, CRUD, Save and First members complete it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.DAL;


namespace RequisitionsManagement.Models.Interfaces.Repositories
{
    public interface IDeliveryAddressSalesRepository
    {
        DeliveryAddressSale GetByID(string id);

        object GetDeliveryAddress(string sales_id);

        /// <summary>
        /// Unlike the requisition version, this amend takes a cust argument after sales_id; it
        /// returns a bool and reports a message through ref err_msg.
        /// </summary>
        bool AmendDeliveryAddress(string sales_id,
            string cust,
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


        IEnumerable<DeliveryAddressSale> Get(
            Expression<Func<DeliveryAddressSale, bool>> filter = null,
            Func<IQueryable<DeliveryAddressSale>, IOrderedQueryable<DeliveryAddressSale>> orderBy = null,
            string includeProperties = "");
        DeliveryAddressSale GetByID(object id);
        void Insert(DeliveryAddressSale entity);
        void Delete(DeliveryAddressSale entityToDelete);
        void Delete(object id);
        void Update(DeliveryAddressSale entityToUpdate);
        DeliveryAddressSale CreateInstance();
        void Save();
        DeliveryAddressSale First(Func<DeliveryAddressSale, bool> exp);

    }
}
