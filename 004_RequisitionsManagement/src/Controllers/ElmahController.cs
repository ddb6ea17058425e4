/*
 * Serves the error-log pages only to the signed-in user whose session id matches the USERID of the
 * first setup record. Anyone else, including a request with no session user, gets the controller's
 * default view instead. The optional type is passed to ElmahResult to pick the page or resource to
 * serve.
 */
using RequisitionsManagement.ActionResults;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;

using ValriTix.Shared.Interfaces;
using ValriTix.Shared;

namespace RequisitionsManagement.Controllers
{
    public class ElmahController : BaseController
    {
        IInvoiceUnitOfWork _invoiceUnitOfWork;

        public ElmahController(IInvoiceUnitOfWork invoiceUnitOfWork,
                                ILoggingService logger) : base(logger)
        {
            if (invoiceUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            _invoiceUnitOfWork = invoiceUnitOfWork;
        }
        public ActionResult Index(string type)
        {
            ActionResult result = View();
            string partnerid = Convert.ToString(Session["user"]);
            if (!String.IsNullOrEmpty(partnerid))
            {
                IEnumerable<SetupMain> setup = _invoiceUnitOfWork.SetupRepository.getsetupMain();
                // Both ids are trimmed, so trailing padding in either value does not stop a match.
                // Only the first setup row is compared.
                if (setup.FirstOrDefault().USERID.Trim() == partnerid.Trim())
                {
                    result = new ElmahResult(type);
                }
            }
            return result;
        }

    }
}
