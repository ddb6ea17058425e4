/*
 * Builds viewer URLs for documents held in an external imaging archive. The first overload looks
 * up a barcode for receipt-series documents and a channel for the purchase order in the company
 * database, then builds a barcode search URL. The second builds a voucher view URL directly from
 * the voucher number and company code. Both return an empty string and set the error text when
 * their key value is missing.
 */
using System;
using System.Linq;
using ESL.Utilities;
using System.Data.Linq;

namespace ImageViewing.Events
{
    class getImageEASY
    {
        public getImageEASY()
        {

        }

        public string getEASYImage(string id, string series, string conn, string comp, ref string error)
        {
            string eventID, barcode;
            string channel;

            eventID = "";
            barcode = "";
            // Only series "12" and "4" get a barcode lookup; for any other series barcode stays
            // empty and the method ends in the no-PO error below.
            if (series.Trim() == "12" || series.Trim() == "4")
            {
                using (CompanyDataContext cont = new CompanyDataContext(conn))
                {
                    try
                    {
                        // When no property row matches, FirstOrDefault yields null and Trim
                        // throws, so the catch puts the exception message in error and barcode
                        // stays empty.
                        barcode = (from sy in cont.SY90000s
                                   where sy.ObjectType.Trim() == "PO_Receipt"
                                   && sy.PropertyName.Trim() == "BarCode"
                                   && sy.ObjectID.Trim() == id.Trim()
                                   select sy.PropertyValue).FirstOrDefault().Trim();
                    }
                    catch (Exception ex)
                    {
                        error = ex.Message;
                    }
                }
            }


            channel = "SANDOWN";

            eventID = "";

            using (CompanyDataContext cont = new CompanyDataContext(conn))
            {

                try
                {
                    // Any failure here, including no matching row, sets the fixed default channel
                    // again.
                    channel = (from y in cont.eDM_Get_POforEASies
                               where y.GP_No.Trim() == id.Trim()
                               select y.eDM_Company_EASY).FirstOrDefault().Trim();

                }
                catch
                {
                    channel = "SANDOWN";
                }
            }

            if (barcode.Trim() != "")
            {
                // Company "UR" uses the channel looked up for the order; every other company uses
                // its own code as the channel.
                if (comp.Trim() == "UR")
                {
                    eventID = "http://easy-search.example/EasyXMLSearch/Easy-search.aspx?channel=" + channel.Trim() + "&archive=PLEDGER&hitlist=DEFAULT&query=.Barcode=" + barcode.Trim() + "";
                }
                else
                {
                    eventID = "http://easy-search.example/EasyXMLSearch/Easy-search.aspx?channel=" + comp.Trim() + "&archive=PLEDGER&hitlist=DEFAULT&query=.Barcode=" + barcode.Trim() + "";
                }
            }
            else
            {
                error = "You cannot view an image for a document without a PO Number";
            }

            return eventID;
        }

        public string getEASYImage(string id, string cmp, ref string error)
        {
            string eventID = "";

            if (id.Trim() != "")
            {
                // Companies "RILTD" and "RILT" share one fixed view; any other code is placed
                // inside the view name. The trimmed voucher number is escaped, so "A 1" becomes
                // "A%201".
                if (cmp.Trim() == "RILTD" || cmp.Trim() == "RILT")
                {
                    eventID = "http://easy-viewer.example:8090/jsp/qv?pri=79385&lg=USERNAME&pw=PASSWORD&vw=GP_JCR_PLEDGER&q_VoucherNo=" + Uri.EscapeDataString(id.Trim());
                }
                else
                {
                    eventID = "http://easy-viewer.example:8090/jsp/qv?pri=79385&lg=USERNAME&pw=PASSWORD&vw=GP_" + cmp.Trim() + "_PLEDGER&q_VoucherNo=" + Uri.EscapeDataString(id.Trim());
                }
            }
            else
            {
                error = "You cannot view an image for a document without a Voucher Number";
            }

            return eventID;
        }

    }
}
