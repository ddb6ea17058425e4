/*
 * Reads and writes the delivery address stored against a requisition, with a fallback to the
 * delivery address kept in a user's requisition setup. Every lookup matches its keys after
 * trimming both sides and takes the first hit. The read methods turn the stored fields into an
 * anonymous object for the caller. When a requisition has no address row, the user-based variants
 * fall back to the user setup. AmendDeliveryAddress updates the existing row through the inherited
 * Update, or creates one through Insert.
 */
using System;
using System.Linq;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Utils;

namespace RequisitionsManagement.Models.DAL
{
    public class DeliveryAddressRepository : GenericRepository<DeliveryAddress>, IDeliveryAddressRepository
    {
        public DeliveryAddressRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            // Stores the data context in the field that every query below reads from.
            this.context = context;
        }

        /// <summary>
        /// Matches on the requisition ID with both sides trimmed, so "R100 " and " R100" find the
        /// same row. FirstOrDefault returns null when nothing matches, and returns one row when
        /// several match.
        /// </summary>
        public DeliveryAddress GetByID(string id)
        {
            return context.DeliveryAddresses.Where(da=>da.eDM_Requisition_ID.Trim()==id.Trim()).FirstOrDefault();
        }

        /// <summary>
        /// Matches on user ID alone, ignoring INTERID, so with rows for one user in several
        /// companies any one of them may come back.
        /// </summary>
        public RequisitionUserSetup GetByUserID(string id)
        {
            return context.RequisitionUserSetups.Where(da => da.USERID.Trim() == id.Trim()).FirstOrDefault();
        }


        /// <summary>
        /// Narrows the user lookup by INTERID as well, with both keys compared after trimming.
        /// </summary>
        public RequisitionUserSetup GetByCompanyID(string id,string sInterid)
        {
            return context.RequisitionUserSetups.Where(da => da.USERID.Trim() == id.Trim() && da.INTERID.Trim()== sInterid.Trim()).FirstOrDefault();
        }
        
        /// <summary>
        /// Returns null when the requisition has no address row. Otherwise every field is passed
        /// through StringHelper.GetSafeJSString, and a null column becomes an empty string.
        /// </summary>
        public dynamic GetDeliveryAddress(string requisition_id)
        {
            DeliveryAddress da = GetByID(requisition_id);
            if (da != null)
                return new
                {
                    LOCNCODE = da.LOCNCODE != null ? StringHelper.GetSafeJSString(da.LOCNCODE) : string.Empty,
                    LOCNDSCR = da.LOCNDSCR != null ? StringHelper.GetSafeJSString(da.LOCNDSCR) : string.Empty,
                    ADDRESS1 = da.ADDRESS1 != null ? StringHelper.GetSafeJSString(da.ADDRESS1) : string.Empty,
                    ADDRESS2 = da.ADDRESS2 != null ? StringHelper.GetSafeJSString(da.ADDRESS2) : string.Empty,
                    ADDRESS3 = da.ADDRESS3 != null ? StringHelper.GetSafeJSString(da.ADDRESS3) : string.Empty,
                    CITY = da.CITY != null ? StringHelper.GetSafeJSString(da.CITY) : string.Empty,
                    STATE = da.STATE != null ? StringHelper.GetSafeJSString(da.STATE) : string.Empty,
                    ZIPCODE = da.ZIPCODE != null ? StringHelper.GetSafeJSString(da.ZIPCODE) : string.Empty,
                    COUNTRY = da.COUNTRY != null ? StringHelper.GetSafeJSString(da.COUNTRY) : string.Empty
                };
            else
                return null;
        }

        /// <summary>
        /// Both lookups run up front, but the user setup is used only when the requisition has no
        /// address row of its own.
        /// </summary>
        public dynamic GetDeliveryAddressByUserID(string requisition_id,string StrUserID)
        {
            DeliveryAddress da = GetByID(requisition_id);
            RequisitionUserSetup USR = GetByUserID(StrUserID);
            
            // OTHERROW tells the caller where the data came from: 0 means the requisition's full
            // stored address.
            if (da != null)
                return new
                {
                    LOCNCODE = da.LOCNCODE != null ? StringHelper.GetSafeJSString(da.LOCNCODE) : string.Empty,
                    LOCNDSCR = da.LOCNDSCR != null ? StringHelper.GetSafeJSString(da.LOCNDSCR) : string.Empty,
                    ADDRESS1 = da.ADDRESS1 != null ? StringHelper.GetSafeJSString(da.ADDRESS1) : string.Empty,
                    ADDRESS2 = da.ADDRESS2 != null ? StringHelper.GetSafeJSString(da.ADDRESS2) : string.Empty,
                    ADDRESS3 = da.ADDRESS3 != null ? StringHelper.GetSafeJSString(da.ADDRESS3) : string.Empty,
                    CITY = da.CITY != null ? StringHelper.GetSafeJSString(da.CITY) : string.Empty,
                    STATE = da.STATE != null ? StringHelper.GetSafeJSString(da.STATE) : string.Empty,
                    ZIPCODE = da.ZIPCODE != null ? StringHelper.GetSafeJSString(da.ZIPCODE) : string.Empty,
                    COUNTRY = da.COUNTRY != null ? StringHelper.GetSafeJSString(da.COUNTRY) : string.Empty,
                    OTHERROW=0
                };
            else
            {
                // Null and "" are both treated as no user address. A whitespace-only value passes
                // this check.
                if(USR != null && (USR.DeliveryAddress != null && USR.DeliveryAddress != ""))
                {
                    // The fallback object carries only LOCNCODE, taken from the user setup without
                    // the safe-string step, plus OTHERROW 1. Callers must not expect the other
                    // address fields in this shape.
                    return new
                    {
                        LOCNCODE = USR.DeliveryAddress,
                        OTHERROW = 1
                    };
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Works like the two-argument overload, except the fallback setup must match both the user
        /// ID and the company's INTERID.
        /// </summary>
        public dynamic GetDeliveryAddressByUserID(string requisition_id, string StrUserID,string sInterid)
        {
            DeliveryAddress da = GetByID(requisition_id);
            RequisitionUserSetup USR = GetByCompanyID(StrUserID, sInterid);

            if (da != null)
                return new
                {
                    LOCNCODE = da.LOCNCODE != null ? StringHelper.GetSafeJSString(da.LOCNCODE) : string.Empty,
                    LOCNDSCR = da.LOCNDSCR != null ? StringHelper.GetSafeJSString(da.LOCNDSCR) : string.Empty,
                    ADDRESS1 = da.ADDRESS1 != null ? StringHelper.GetSafeJSString(da.ADDRESS1) : string.Empty,
                    ADDRESS2 = da.ADDRESS2 != null ? StringHelper.GetSafeJSString(da.ADDRESS2) : string.Empty,
                    ADDRESS3 = da.ADDRESS3 != null ? StringHelper.GetSafeJSString(da.ADDRESS3) : string.Empty,
                    CITY = da.CITY != null ? StringHelper.GetSafeJSString(da.CITY) : string.Empty,
                    STATE = da.STATE != null ? StringHelper.GetSafeJSString(da.STATE) : string.Empty,
                    ZIPCODE = da.ZIPCODE != null ? StringHelper.GetSafeJSString(da.ZIPCODE) : string.Empty,
                    COUNTRY = da.COUNTRY != null ? StringHelper.GetSafeJSString(da.COUNTRY) : string.Empty,
                    OTHERROW = 0
                };
            else
            {
                // The same rule as the other overload: a null or empty setup address leads to
                // null.
                if (USR != null && (USR.DeliveryAddress != null && USR.DeliveryAddress != ""))
                {
                    return new
                    {
                        LOCNCODE = USR.DeliveryAddress,
                        OTHERROW = 1
                    };
                }
                else
                {
                    return null;
                }
            }
        }


        /// <summary>
        /// Saves an address for a requisition, updating the existing row or inserting a new one. It
        /// returns true on success and leaves err_msg unchanged. On any exception it puts the
        /// message in err_msg and returns false.
        /// </summary>
        public bool AmendDeliveryAddress(string requisition_id, string site_id, string site_desc, string addr1, string addr2,
            string addr3, string city, string state, string zipcode, string country, ref string err_msg)
        {
            // The lookup sits inside the try, so a failure while reading is reported the same way
            // as a failure while saving.
            try
            {
                DeliveryAddress da = GetByID(requisition_id);

                // Each input is trimmed before storing, and a null input clears that column to
                // null rather than keeping the old value.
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
                    // Update is inherited from GenericRepository, and this call persists the
                    // changed fields.
                    Update(da);
                }
                else
                {
                    // A new row is keyed by the trimmed requisition ID, which matches the trimmed
                    // comparison GetByID uses, so a later lookup finds it.
                    da = new DeliveryAddress();
                    da.eDM_Requisition_ID = requisition_id.Trim();
                    da.LOCNCODE = site_id != null ? site_id.Trim() : null;
                    da.LOCNDSCR = site_desc != null ? site_desc.Trim() : null; ;
                    da.ADDRESS1 = addr1 != null ? addr1.Trim() : null; ;
                    da.ADDRESS2 = addr2 != null ? addr2.Trim() : null; ;
                    da.ADDRESS3 = addr3 != null ? addr3.Trim() : null; ;
                    da.CITY = city != null ? city.Trim() : null; ;
                    da.STATE = state != null ? state.Trim() : null; ;
                    da.ZIPCODE = zipcode != null ? zipcode.Trim() : null; ;
                    da.COUNTRY = country != null ? country.Trim() : null; ;
                    // Insert is inherited from GenericRepository. If it throws, the catch below
                    // reports the error.
                    Insert(da);
                }
            }
            catch (Exception ex)
            {
                err_msg = ex.Message;
                return false;
            }
            return true;
        }

    }
}
