/*
 * Three MVC actions each render a page of the requisition workflow. Each copies the session user
 * and the trimmed "req", "cmp" and "rtp" request parameters into ViewBag, so the views receive the
 * same identifiers. DeliveryAddress also reads the ExtraOptions app setting to set an itemExct
 * flag. Favourites looks up the requisition through the shared unit of work to pass its currency
 * on. None of these actions writes data.
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
using System.Web.UI.WebControls;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views.Logger;
using log4net;
using System.Web.Security;
using System.Net.Mail;
using System.Data.SqlClient;
using Microsoft.Win32;
using System.Data.Linq;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionController : BaseController
    {
        public ViewResult DeliveryAddress()
        {

            ViewBag.user_id = (string)Session["user"];

            // A missing parameter becomes an empty string rather than null, so the view always
            // gets a string.
            ViewBag.requisition_id = (Request.Params.Get("req") != null ? Request.Params.Get("req").Trim() : string.Empty);

            ViewBag.usercmpn_id = (Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty);

            ViewBag.rectype_id = (Request.Params.Get("rtp") != null ? Request.Params.Get("rtp").Trim() : string.Empty);

            // Set to false first, so a missing setting or a failed read leaves the flag off.
            ViewBag.itemExct = false;

            string strExtraOptions;

            try
            {
                // If the ExtraOptions key is absent, Get returns null and Trim throws; the catch
                // logs it and itemExct stays false. Contains is a substring test, so any setting
                // text containing ItemExact turns the flag on.
                strExtraOptions = ConfigurationManager.AppSettings.Get("ExtraOptions").Trim();
                if (strExtraOptions.Contains("ItemExact"))
                {
                    ViewBag.itemExct = true;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(LoggerStrings.MSG2 + " ItemExact", ex);
            }

            return View();
        }

        public ViewResult Favourites()
        {
           
            ViewBag.user_id = Session["user"];

             var ids = new
            {
                requisitionID = (Request.Params.Get("req") != null ? Request.Params.Get("req").Trim() : string.Empty)
            };

            ViewBag.requisition_id = ids.requisitionID.Trim();

            ViewBag.usercmpn_id = (Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty);

            ViewBag.rectype_id = (Request.Params.Get("rtp") != null ? Request.Params.Get("rtp").Trim() : string.Empty);

            string currencyID = string.Empty;

            // Both sides are trimmed before comparing. With no match, currencyid stays an empty
            // string.
            RequisitionsManagement.Models.DAL.Requisition requisition = _unitOfWork.RequisitionRepository.Get(x => x.eDM_Requisition_ID.Trim() == ids.requisitionID.Trim()).FirstOrDefault();

            if (requisition != null)
            {
                currencyID = requisition.CURNCYID.Trim();
            }

            ViewBag.currencyid = currencyID;

            return View();
        }

        public ViewResult SearchItem()
        {

            // The cast throws if the session value is not a string, whereas Favourites passes the
            // raw object through.
            ViewBag.user_id = (string)Session["user"];

            ViewBag.requisition_id = (Request.Params.Get("req") != null ? Request.Params.Get("req").Trim() : string.Empty);

            ViewBag.usercmpn_id = (Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty);

            ViewBag.rectype_id = (Request.Params.Get("rtp") != null ? Request.Params.Get("rtp").Trim() : string.Empty);

            return View();
        }

        
    }
}
