using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.Utils.Security
{
    /// <summary>
    /// Positions (eDM_Positions: a position at each of its locations): whether the alternate
    /// position the session holds ("posID") is active, and the locations of a position.
    /// </summary>
    public class UserManagement
    {
        public static bool IsPosAltActive()
        {
            return new eDM_eConnect().ExecuteQuery<int>("SELECT COUNT(*) FROM [dbo].[eDM_Positions] WHERE [PositionID] = {0} AND [ACTIVE] = 1",
                Convert.ToInt32(HttpContext.Current.Session["posID"])).Single() > 0;
        }

        public List<string> GetLocationsByposIDasstring(string positionID)
        {
            return new eDM_eConnect().ExecuteQuery<string>("SELECT RTRIM([LOCNCODE]) FROM [dbo].[eDM_Positions] WHERE [PositionID] = {0} ORDER BY [LOCNCODE]",
                Convert.ToInt32(positionID)).ToList();
        }
    }
}
