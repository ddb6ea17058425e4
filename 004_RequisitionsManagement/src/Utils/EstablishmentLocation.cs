/*
 * Runs one query on eDM40400 for a user's rows and returns the trimmed address codes as location
 * ids, in a new object that GetData builds.
 */
using System.Collections.Generic;
using System.Linq;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Utils
{
    /// <summary>
    /// The locations set for a user: the user's default site of each company (eDM40400).
    /// </summary>
    public class EstablishmentLocation
    {
        public class SelectedLocation
        {
            /// <summary>
            /// Must match the query's column alias, because ExecuteQuery fills the properties by
            /// column name.
            /// </summary>
            public string locationid { get; set; }
        }

        public List<SelectedLocation> StableLocationsSelected { get; private set; }

        public static EstablishmentLocation GetData(string userID)
        {
            // The {0} placeholder becomes a SQL parameter; a user with no rows gets an empty list,
            // not null.
            return new EstablishmentLocation
            {
                StableLocationsSelected = new eDM_eConnect().ExecuteQuery<SelectedLocation>(
                    "SELECT RTRIM([ADRSCODE]) AS [locationid] FROM [dbo].[eDM40400] WHERE [USERID] = {0}", userID).ToList()
            };
        }
    }
}
