/*
 * An MVC authorization filter that lets a request through only when the current user matches the
 * user ID in the first setup record, and otherwise sends it to the home index action. The name
 * comes from LoginProcess.checkAuthentication when that check succeeds, and from the request's
 * identity otherwise. Any exception during the check denies access.
 */
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.Security;
using RequisitionsManagement.Models;
namespace RequisitionsManagement.Controllers
{
    #region CustomAuthorizeAttribute
    public class CustomAuthorizeAttribute : AuthorizeAttribute
    {
        #region Declaration

        public string RequiredRole = string.Empty;

        #endregion

        #region On Authorize

        protected override bool AuthorizeCore(HttpContextBase httpContext)
        {
            if (httpContext == null)
                throw new ArgumentNullException("httpContext");

                try
                {
                    IInvoiceUnitOfWork invoiceUnitOfWork = DependancyContainer.Resolve<IInvoiceUnitOfWork>();
                    string actCustomerName = string.Empty;
                    bool manualUser = true;

                    if (!LoginProcess.checkAuthentication(ref actCustomerName, invoiceUnitOfWork))
                    {
                        actCustomerName = httpContext.User.Identity.Name;
                        manualUser = false;
                    }

                    // Only the first setup row is checked. The comparison ignores case and
                    // surrounding spaces, so " Admin1" matches "admin1". With no setup row, every
                    // user counts as Regular and is denied.
                    SetupMain user = invoiceUnitOfWork.SetupRepository.getsetupMain().FirstOrDefault();
                    string roleName = string.Empty;
                    if (user != null)
                        roleName = (user.USERID.ToLower().Trim() == actCustomerName.ToLower().Trim()) ? "Admin" : "Regular";
                    else
                        roleName = "Regular";

                    if (roleName == "Admin")
                        return true;
                    else
                        return false;
                }
                catch (Exception ex)
                {
                    // Failures such as a resolve or repository error, or a null USERID, deny the
                    // request instead of throwing.
                    return false;
                }
        }

        protected override void HandleUnauthorizedRequest(AuthorizationContext filterContext)
        {

            // Replaces the default unauthorized result with a redirect to home/index.
            filterContext.Result = new RedirectToRouteResult(
                                       new System.Web.Routing.RouteValueDictionary 
                                       {
                                            { "action", "index" },
                                            { "controller", "home" }
                                       });
        }

        #endregion

    }
    #endregion

}
