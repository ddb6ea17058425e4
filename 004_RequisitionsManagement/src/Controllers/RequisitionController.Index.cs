/*
 * Builds the requisition start page by reading the session user and loading that user's saved
 * requisitions, companies, requisition types, next ID, default company settings and decimal places
 * into ViewBag before rendering the default view.
 */
using RequisitionsManagement.Filters;
using RequisitionsManagement.Models.DAL;
using System.Web.Mvc;
using System.Configuration;
using System.Linq;
using System.Globalization;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionController : BaseController
    {
        // GET: /Requisition/
        [SessionExpireFilter]
        public ViewResult Index()
        {
            var user = (string)Session["user"];
            ViewBag.user_id = (string)Session["user"];
            ViewBag.IISVersion = ConfigurationManager.AppSettings.Get("IISVersion").Trim();
            ViewBag.requisitions = _unitOfWork.RequisitionRepository.GetSavedRequisitions(ViewBag.user_id);
            ViewBag.companies = _unitOfWork.CompanyRepository.GetCompanies(user).ToList();
            ViewBag.reqtypes = _unitOfWork.RequisitionTypesRepository.GetRequisitionTypesForUser(ViewBag.user_id);
            ViewBag.next_requisition_id = (string)_unitOfWork.RequisitionRepository.GetNextID(ViewBag.user_id).Trim();
            // A trimmed "req" parameter selects an existing requisition; without it the page opens
            // on the freshly fetched next ID.
            ViewBag.requisition_id = Request.Params.Get("req") != null ? Request.Params.Get("req").Trim() : ViewBag.next_requisition_id;
            ViewBag.usercmpn_id = _unitOfWork.UserRepository.GetUserDefaultCompany(ViewBag.user_id).Trim();
            RequisitionUserSetup setup = _unitOfWork.RequisitionUserSetupRepository.GetDefaults(ViewBag.user_id, ViewBag.usercmpn_id);
            // Users with no setup row for their default company fall back to type 1.
            ViewBag.rectype_id = setup != null ? setup.DOCTYPE : 1;
            string cmpn = _unitOfWork.UserRepository.GetUserDefaultCompany(ViewBag.user_id).Trim();
            var dplaces = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(cmpn.Trim());
            // If the company has no decimal-place record, both defaults stay unset in ViewBag, so
            // the view must tolerate them missing.
            if (dplaces != null)
            {
                ViewBag.dpqty_default = dplaces.DECPLQTY;
                ViewBag.dpcurr_default = dplaces.DECPLCUR;
            }
            ViewBag.lang = System.Globalization.CultureInfo.CurrentCulture.Name;
            return View();
        }
    }
}
