/*
 * Plain holder for one email's details: voucher, address, list type, vendor, amount kept as text,
 * rejection type and InterId.
 */
using System.Web;

namespace RequisitionsManagement.Models
{
    public class EmailDetail
    {
        #region Properties
        public string Voucher { get; set; }
        public string Email { get; set; }
        public int ListType { get; set; }
        public string VendorId { get; set; }
        public string Amount { get; set; }
        public string RejType { get; set; }
        public string InterId { get; set; }
        #endregion
    }
}
