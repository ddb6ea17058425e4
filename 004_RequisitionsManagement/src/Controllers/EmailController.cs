/*
 * Renders the e-mail page's default view with no model. The controller only passes the logger to
 * BaseController and keeps no other state.
 */
using RequisitionsManagement.ViewModel;
using System;
using System.Web.Mvc;




using RequisitionsManagement.Utils;
using RequisitionsManagement.Models;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Controllers
{
    public class EmailController : BaseController
    {

        public EmailController(ILoggingService logger)
            : base(logger)
        {
        }
        public ActionResult Index()
        {
            return View();
        }

    }
}
