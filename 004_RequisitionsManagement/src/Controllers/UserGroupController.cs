/*
 * Serves the user-group index page. Index looks up the signed-in user's record through
 * CompanyUnitOfWork.UserRepository, then returns the default view with no model.
 */
using System;
using System.Web.Mvc;
using System.Security.Principal;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models;
using RequisitionsManagement.ViewModels;
using RequisitionsManagement.Models.DAL;
using System.Web.ApplicationServices;
using System.Linq;
using System.Web.Routing;
using RequisitionsManagement.RequisitionsManagementService;
using RevertRequisitionResult = RequisitionsManagement.FormViewModels.RevertRequisitionResult;

namespace RequisitionsManagement.Controllers
{
    public class UserGroupController : BaseController
    {
        public ActionResult Index()
        {
            var user = CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).FirstOrDefault();
            return View();
        }

        
    }

}
