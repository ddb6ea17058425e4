/*
 * Reads and writes delivery address rows keyed by a sales ID, through the sales data context
 * passed to the generic base repository. GetByID finds a row by comparing trimmed IDs, and the two
 * other methods build on it. GetDeliveryAddress turns a found row into an anonymous object of
 * strings. AmendDeliveryAddress either updates the found row or inserts a new one, and reports
 * failure through its return value and err_msg instead of throwing.
 */
using System;
using System.Linq;
using System.Linq.Expressions;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Utils;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    public class DeliveryAddressSalesRepository : GenericSalesRepository<DeliveryAddressSale>, IDeliveryAddressSalesRepository
    {
        public DeliveryAddressSalesRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        /// <summary>
        /// Both the stored ID and the argument are trimmed before comparing, so "S100 " matches
        /// "S100". Returns null when no row matches, or the first match when several do.
        /// </summary>
        public DeliveryAddressSale GetByID(string id)
        {
            var address =
                context.DeliveryAddressSales.Where(
                    da => da.eDM_Sales_ID.Trim() == id.Trim())
                    .FirstOrDefault();
            return address;
        }

        /// <summary>
        /// Returns null when no row exists for the sales ID. Otherwise each column that is null
        /// becomes an empty string, and every other column is passed through
        /// StringHelper.GetSafeJSString, so the caller never receives a null property.
        /// </summary>
        public object GetDeliveryAddress(string sales_id)
        {
            var da = GetByID(sales_id);

            if (da != null)
            {
                return new
                        {
                            SiteID = da.LOCNCODE != null ? StringHelper.GetSafeJSString(da.LOCNCODE) : string.Empty,
                            LocnDescr = da.LOCNDSCR != null ? StringHelper.GetSafeJSString(da.LOCNDSCR) : string.Empty,
                            Address1 = da.ADDRESS1 != null ? StringHelper.GetSafeJSString(da.ADDRESS1) : string.Empty,
                            Address2 = da.ADDRESS2 != null ? StringHelper.GetSafeJSString(da.ADDRESS2) : string.Empty,
                            Address3 = da.ADDRESS3 != null ? StringHelper.GetSafeJSString(da.ADDRESS3) : string.Empty,
                            City = da.CITY != null ? StringHelper.GetSafeJSString(da.CITY) : string.Empty,
                            State = da.STATE != null ? StringHelper.GetSafeJSString(da.STATE) : string.Empty,
                            ZipCode = da.ZIPCODE != null ? StringHelper.GetSafeJSString(da.ZIPCODE) : string.Empty,
                            Country = da.COUNTRY != null ? StringHelper.GetSafeJSString(da.COUNTRY) : string.Empty
                        };

            }
            return null;
        }

        /// <summary>
        /// Acts as an upsert on the sales ID. Null arguments are stored as null, not as empty
        /// strings, and other values are trimmed. The customer number is written only when a new
        /// row is inserted, so an existing row keeps its CUSTNMBR.
        /// </summary>
        public bool AmendDeliveryAddress(string sales_id, string cust, string site_id, string site_desc, string addr1, string addr2, string addr3, string city, string state, string zipcode, string country, ref string err_msg)
        {
            try
            {
                var da = GetByID(sales_id);

                if (da != null)
                {
                    da.LOCNCODE = site_id != null ? site_id.Trim() : null;
                    da.LOCNDSCR = site_desc != null ? site_desc.Trim() : null;
                    da.ADDRESS1 = addr1 != null ? addr1.Trim() : null;
                    da.ADDRESS1 = addr1 != null ? addr1.Trim() : null;
                    da.ADDRESS2 = addr2 != null ? addr2.Trim() : null;
                    da.ADDRESS3 = addr3 != null ? addr3.Trim() : null;
                    da.CITY = city != null ? city.Trim() : null;
                    da.STATE = state != null ? state.Trim() : null;
                    da.ZIPCODE = zipcode != null ? zipcode.Trim() : null;
                    da.COUNTRY = country != null ? country.Trim() : null;

                    Update(da);
                }
                else
                {
                    // This branch calls Trim on sales_id and cust directly, so both must be
                    // non-null here. A null value throws, and the catch below turns that into a
                    // false result.
                    da = new DeliveryAddressSale();
                    da.eDM_Sales_ID = sales_id.Trim();
                    da.CUSTNMBR = cust.Trim();
                    da.LOCNCODE = site_id != null ? site_id.Trim() : null;
                    da.LOCNDSCR = site_desc != null ? site_desc.Trim() : null;
                    da.ADDRESS1 = addr1 != null ? addr1.Trim() : null;
                    da.ADDRESS2 = addr2 != null ? addr2.Trim() : null;
                    da.ADDRESS3 = addr3 != null ? addr3.Trim() : null;
                    da.CITY = city != null ? city.Trim() : null;
                    da.STATE = state != null ? state.Trim() : null;
                    da.ZIPCODE = zipcode != null ? zipcode.Trim() : null;
                    da.COUNTRY = country != null ? country.Trim() : null;

                    Insert(da);
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
                err_msg = ex.Message;

                return false;
            }

            return true;
        }

    }
}
