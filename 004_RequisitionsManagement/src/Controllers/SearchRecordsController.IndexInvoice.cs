/*
 * Copies the search settings from the request's stype, scompany, suser, sidfield, sdescfield and
 * scustomfld parameters into ViewBag, builds a plural title for the item type, sets project and
 * request type to fixed values, and returns the action's default view.
 */
using System;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Filters;
using RequisitionsManagement.Models;
using System.Data.SqlClient;
using RequisitionsManagement.Common;
using System.Resources;
using System.Web.UI.WebControls;
using MailSend;
using System.Net.Mail;
using Unity;
using System.Security.Principal;
using Microsoft.Reporting.WebForms;
using log4net.Util;

namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {
        public ViewResult IndexInvoice()
        {
            // A parameter absent from the request reads as null, which is not string.Empty, so
            // null is passed on; only a present but empty value becomes "".
            ViewBag.item_type = Request.Params["stype"] != string.Empty ? Request.Params["stype"] : "";
            ViewBag.company = Request.Params["scompany"] != string.Empty ? Request.Params["scompany"] : "";
            ViewBag.user = Request.Params["suser"] != string.Empty ? Request.Params["suser"] : "".Trim();
            ViewBag.id_field = Request.Params["sidfield"] != string.Empty ? Request.Params["sidfield"] : "";
            ViewBag.desc_field = Request.Params["sdescfield"] != string.Empty ? Request.Params["sdescfield"] : "";
            ViewBag.custom_fld = Request.Params["scustomfld"] != string.Empty ? Request.Params["scustomfld"] : "";
            // The plural is made by appending "s": "query" gives "queries", "costcategory" is
            // replaced outright by "cost categories", and "supplier" gives "suppliers".
            ViewBag.item_type_title = ViewBag.item_type == "costcategory" ? "cost categories" : (ViewBag.item_type == "query" ? "querie" : ViewBag.item_type) + "s";
            ViewBag.project = "";
            ViewBag.req_type = "1";
            return View();
        }
    }
}
