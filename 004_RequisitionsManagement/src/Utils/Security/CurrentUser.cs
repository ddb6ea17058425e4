using System.Web;

namespace RequisitionsManagement.Utils.Security
{
    /// <summary>
    /// The signed-in user of the request: the user id the sign-in keeps in the session ("user").
    /// </summary>
    public class CurrentUser
    {
        public string FormattedUser { get; private set; }

        public static CurrentUser GetFormattedData()
        {
            return new CurrentUser { FormattedUser = ((string)HttpContext.Current.Session["user"]).Trim() };
        }
    }
}
