using System.Web.Mvc;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// The page the record search (SearchRecords/ExecuteSearch) leads to when it finds no document.
    /// </summary>
    public class SearchRequestController : BaseController
    {
        public SearchRequestController(ILoggingService logger)
            : base(logger)
        {
        }

        public ActionResult NoRequestsFound(string component)
        {
            ViewBag.component = component;
            return View();
        }
    }
}
