namespace RequisitionsManagement.Models.DAL
{
    using System.Globalization;

    public partial class RequisitionFavouriteItem
    {
        /// <summary>
        /// The favourite as a row of the favourites grid: its id (what AddFromFavourites and
        /// DelFromFavourites take), item, vendor, quantity, unit, unit cost, currency, site and
        /// account index.
        /// </summary>
        public string[] ToList()
        {
            return new[]
            {
                FavouriteID.ToString(CultureInfo.InvariantCulture),
                (ITEMNMBR ?? string.Empty).Trim(),
                (ITEMDESC ?? string.Empty).Trim(),
                (VENDORID ?? string.Empty).Trim(),
                (VENDNAME ?? string.Empty).Trim(),
                QUANTITY.ToString(CultureInfo.CurrentCulture),
                (UOFM ?? string.Empty).Trim(),
                UNITCOST.ToString(CultureInfo.CurrentCulture),
                (CURNCYID ?? string.Empty).Trim(),
                (LOCNCODE ?? string.Empty).Trim(),
                ACTINDX.ToString()
            };
        }
    }
}
