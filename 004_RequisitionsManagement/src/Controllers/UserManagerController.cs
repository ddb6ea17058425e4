/*
 * Lets a signed-in user choose which user the session acts as. GetUsers lists the candidates for
 * the session's "orginalUser", ChangeToUser checks a posted id against that same list before
 * storing it in Session["User"], and GetCurrentUser reads that value back. ChangeToUser never
 * writes "orginalUser", so later lists and checks still key on the original sign-in.
 */
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ImageViewing;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Filters;
using RequisitionsManagement.Models;

namespace RequisitionsManagement.Controllers
{
    public class UserManagerController : BaseController
    {
        private readonly IUnitOfWork _unitOfWork;

        public UserManagerController(IUnitOfWork unitOfWork, ILoggingService logger)
            : base(logger)
        {
            _unitOfWork = unitOfWork;
        }

        [HttpPost]
        public ActionResult GetUsers()
        {
            var userName = Session["orginalUser"] as string;

            var result = new { Users = _unitOfWork.UserRepository.GetUsersToImpersonate(userName) };
            return Json(result, JsonRequestBehavior.AllowGet);

        }

        [HttpPost]
        public ActionResult ChangeToUser()
        {
            var userId = Request.Params["userId"];
            // Only a user of the "Work as" list that GetUsers offers (the signed-in user himself or
            // one he may stand in for) can be taken.
            if (!_unitOfWork.UserRepository.GetUsersToImpersonate(Session["orginalUser"] as string).Any(u => u.Id == userId))
            {
                // The session is left unchanged on refusal, so the current identity stays as it
                // was.
                return new HttpStatusCodeResult(403);
            }
            Session["User"] = userId;
            // The id itself is returned as UserName, matching what GetCurrentUser will report.
            var result = new { UserName = userId };
            return Json(result, JsonRequestBehavior.AllowGet);

        }

        [HttpPost]
        public ActionResult GetCurrentUser()
        {
            // If the session holds no string under "User", UserName comes back as null.
            var userName = Session["User"] as string;

            var result = new { UserName = userName };
            return Json(result, JsonRequestBehavior.AllowGet);
        }
    }
}
