/*
 * Turns the request parameters of a sales record search into ViewBag values and a display title,
 * then renders the default view with no model. Each parameter is read through Request.Params,
 * which covers query string, form and other request values, and is normalised where the view needs
 * a non-null or default value. The title comes first from a plural of the search type, then from
 * fixed overrides for known types.
 */
namespace RequisitionsManagement.Controllers
{
    using ImageViewing;
    using log4net;
    using log4net.Appender;
    using log4net.Repository.Hierarchy;
    using Unity;
    using Microsoft.Reporting.WebForms;
    using RequisitionsManagement.Models;
    using RequisitionsManagement.Resources.Views;
    using System;
    using System.Data.SqlClient;
    using System.Web.Mvc;
    using System.Web;
    using System.Data.Entity;
    using System.Xml.Serialization;

    #region Search Controller

    public partial class SearchRecordsController : BaseController
    {
        #region Methods

        #region Sales

        /// <summary>
        /// Index Controller
        /// </summary>
        public ViewResult IndexSales()
        {
            var tempSearchtype = string.Empty;

            // tempSearchtype is never null, because a missing or empty stype becomes "", so the
            // Trim calls further down cannot throw.
            tempSearchtype = !string.IsNullOrEmpty(Request.Params.Get("stype"))
                ? Request.Params.Get("stype")
                : "";
            // Request.Params.Get returns null for an absent key; null passes the != "" test and is
            // stored, and the next line turns it into an empty string. The same two-step pattern
            // is used for company, req_type, user and project.
            ViewBag.item_type = Request.Params.Get("stype") != string.Empty ? Request.Params.Get("stype") : "";
            ViewBag.item_type = ViewBag.item_type == null ? string.Empty : ViewBag.item_type;

            ViewBag.company = Request.Params.Get("scompany") != string.Empty ? Request.Params.Get("scompany") : "";
            ViewBag.company = ViewBag.company == null ? string.Empty : ViewBag.company;
            // An empty company is replaced with "undefined", so the view always gets a non-empty
            // company value.
            if (ViewBag.company == "")
            {
                ViewBag.company = "undefined";
            }

            ViewBag.req_type = Request.Params.Get("ireqtype") != string.Empty ? Request.Params.Get("ireqtype") : "";
            ViewBag.req_type = ViewBag.req_type == null ? string.Empty : ViewBag.req_type;

            ViewBag.user = Request.Params.Get("suser") != string.Empty ? Request.Params.Get("suser") : "";
            ViewBag.user = ViewBag.user == null ? string.Empty : ViewBag.user;

            ViewBag.project = Request.Params.Get("sproject") != string.Empty ? Request.Params.Get("sproject") : "";
            ViewBag.project = ViewBag.project == null ? string.Empty : ViewBag.project;

            ViewBag.id_field = Request.Params.Get("sidfield") != string.Empty ? Request.Params.Get("sidfield") : "";
            ViewBag.desc_field = Request.Params.Get("sdescfield") != string.Empty ? Request.Params.Get("sdescfield") : "";
            ViewBag.custom_fld = Request.Params.Get("scustomfld") != string.Empty ? Request.Params.Get("scustomfld") : "";
            ViewBag.itemnumber = Request.Params.Get("sitem") != string.Empty ? Request.Params.Get("sitem") : "";
            // origin falls back to "1" only when sorigin is sent as an empty string.
            ViewBag.origin = Request.Params.Get("sorigin") != string.Empty ? Request.Params.Get("sorigin") : "1";

            // For AA code searches, sdescfield carries the project and scustomfld carries the item
            // number, so both are moved into those slots and their original fields are cleared.
            if (ViewBag.item_type == "aacode" || ViewBag.item_type == "aacodeD")
            {
                ViewBag.project = ViewBag.desc_field;
                ViewBag.desc_field = "";
                ViewBag.itemnumber = ViewBag.custom_fld;
                ViewBag.custom_fld = "";
            }

            // A default plural is built from item_type, for example "vendor" gives "vendors" and
            // "query" gives "queries". An empty item_type gives just "s".
            ViewBag.item_type_title = ViewBag.item_type == "costcategory"
                ? "cost categories"
                : (ViewBag.item_type == "query" ? "querie" : ViewBag.item_type) + "s";

            // These checks use the trimmed stype and each compares against a different value, so
            // at most one of them replaces the default title.
            if (tempSearchtype.Trim() == "delsite")
            {
                ViewBag.item_type_title = "Addresses";
            }

            if (tempSearchtype.Trim() == "custdelsite")
            {
                ViewBag.item_type_title = "Customer Addresses";
            }
            if (tempSearchtype.Trim() == "reqquery")
            {
                ViewBag.item_type_title = "Records";
            }
            if (tempSearchtype.Trim() == "invquery")
            {
                ViewBag.item_type_title = "Records";
            }
            if (tempSearchtype.Trim() == "query")
            {
                ViewBag.item_type_title = "Enquiry";
            }
            if (tempSearchtype.Trim() == "currency")
            {
                ViewBag.item_type_title = "Currencies";
            }
            if (tempSearchtype.Trim() == "company")
            {
                ViewBag.item_type_title = "Companies";
            }
            if (tempSearchtype.Trim() == "user")
            {
                ViewBag.item_type_title = "Users";
            }
            if (tempSearchtype.Trim() == "exptype")
            {
                ViewBag.item_type_title = "Expense Types";
            }
            if (tempSearchtype.Trim() == "customer")
            {
                ViewBag.item_type_title = "Customers";
            }
            if (tempSearchtype.Trim() == "vendor")
            {
                ViewBag.item_type_title = Resources.Views.SearchRecordsStrings.vendor;
            }

            // The length check keeps Substring from throwing on shorter values. The prefix matches
            // "aacode" and "aacodeD", and since this check runs last, its title wins.
            if (tempSearchtype.Trim().Length >= 4
                && tempSearchtype.Trim().Substring(0, 4) == "aaco")
            {
                ViewBag.item_type_title = "AA Codes";
            }

            // With no name given, View() resolves to the view named after this action.
            return View();
        }
        #endregion
        #endregion
    }

    #endregion
}
