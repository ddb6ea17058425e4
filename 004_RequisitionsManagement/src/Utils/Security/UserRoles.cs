using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;

namespace RequisitionsManagement.Utils.Security
{
    /// <summary>
    /// The signed-in user's roles: the modules the sign-in opened to the user (the session's
    /// "Invoicing", "Requisitioning", "Expenses" and "Sales" flags that are 1).
    /// </summary>
    public class UserRoles
    {
        private static readonly string[] Modules = { "Invoicing", "Requisitioning", "Expenses", "Sales" };

        public List<string> Roles { get; private set; }

        public static UserRoles GetFormattedData()
        {
            var session = HttpContext.Current.Session;
            return new UserRoles { Roles = Modules.Where(m => Convert.ToString(session[m]) == "1").ToList() };
        }
    }
}
