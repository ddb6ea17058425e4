/*
 * Reads search settings from the request's query and form values into ViewBag and renders the
 * default view with them. Each value is copied, with missing values replaced by defaults. For AA
 * code types, two fields are moved to other slots, and a plural display title is built from the
 * record type.
 */
using System;
using System.Data.SqlClient;
using System.Web.Mvc;
using RequisitionsManagement.Controllers;
using RequisitionsManagement.Models;

namespace RequisitionsManagement.Controllers
{

    public partial class SearchRecordsController : BaseController
    {
        #region Index
        
        //
        //GET: SearchRecords/IndexApproval
        public ViewResult IndexApproval()
        {
            
            string stype = string.Empty;
            // Request.Params.Get returns null for an absent key, and null is not equal to
            // string.Empty, so null passes through this test unchanged.
            stype = (Request.Params.Get("stype") != string.Empty) ? Request.Params.Get("stype") : "";
            ViewBag.item_type = (Request.Params.Get("stype") != string.Empty) ? Request.Params.Get("stype") : "";
            // Turns the null from an absent parameter into an empty string, so later comparisons
            // see "" rather than null.
            ViewBag.item_type = (ViewBag.item_type == null) ? string.Empty : ViewBag.item_type;

            ViewBag.company = (Request.Params.Get("scompany") != string.Empty) ? Request.Params.Get("scompany") : "";
            ViewBag.company = (ViewBag.company == null) ? string.Empty : ViewBag.company;
            // A missing or empty company both end up as the literal text "undefined".
            if (ViewBag.company == "") ViewBag.company = "undefined";
            
            ViewBag.req_type = (Request.Params.Get("ireqtype") != string.Empty) ? Request.Params.Get("ireqtype") : "";
            ViewBag.req_type = (ViewBag.req_type == null) ? string.Empty : ViewBag.req_type;

            ViewBag.user = (Request.Params.Get("suser") != string.Empty) ? Request.Params.Get("suser") : "";
            ViewBag.user = (ViewBag.user == null) ? string.Empty : ViewBag.user;
            
            ViewBag.project = (Request.Params.Get("sproject") != string.Empty) ? Request.Params.Get("sproject") : "";
            ViewBag.project = (ViewBag.project == null) ? string.Empty : ViewBag.project;

            // These four are not null-checked, so they stay null when the parameter is absent.
            ViewBag.id_field = (Request.Params.Get("sidfield") != string.Empty) ? Request.Params.Get("sidfield") : "";
            ViewBag.desc_field = (Request.Params.Get("sdescfield") != string.Empty) ? Request.Params.Get("sdescfield") : "";
            ViewBag.custom_fld = (Request.Params.Get("scustomfld") != string.Empty) ? Request.Params.Get("scustomfld") : "";
            ViewBag.itemnumber = (Request.Params.Get("sitem") != string.Empty) ? Request.Params.Get("sitem") : "";
            // The "1" default applies only when sorigin is present but empty; an absent sorigin
            // leaves null.
            ViewBag.origin = (Request.Params.Get("sorigin") != string.Empty) ? Request.Params.Get("sorigin") : "1";
            // For example, with stype=aacode, sdescfield=P1 and scustomfld=X9, project becomes
            // "P1", itemnumber becomes "X9", and both source fields are cleared.
            if (ViewBag.item_type == "aacode" || ViewBag.item_type == "aacodeD")
            {
                ViewBag.project = ViewBag.desc_field;
                ViewBag.desc_field = "";
                ViewBag.itemnumber = ViewBag.custom_fld;
                ViewBag.custom_fld = "";
            }
            // Because + binds tighter than ?:, "query" gives "queries" and other types get "s"
            // appended, so "vendor" gives "vendors" and an empty type gives "s"; the checks below
            // may replace this.
            ViewBag.item_type_title = (ViewBag.item_type == "costcategory") ? "cost categories" : ((ViewBag.item_type == "query") ? "querie" : ViewBag.item_type) + "s";
            // The checks below compare the trimmed stype. When more than one matches, the later
            // assignment wins, and "query" ends as "Enquiry".
            if (stype.Trim() == "delsite") ViewBag.item_type_title = "Addresses";
            if (stype.Trim() == "custdelsite") ViewBag.item_type_title = "Customer Addresses";
            if (stype.Trim() == "reqquery") ViewBag.item_type_title = "Records";
            if (stype.Trim() == "invquery") ViewBag.item_type_title = "Records";
            if (stype.Trim() == "query") ViewBag.item_type_title = "Enquiry";
            if (stype.Trim() == "currency") ViewBag.item_type_title = "Currencies";
            if (stype.Trim() == "company") ViewBag.item_type_title = "Companies";
            if (stype.Trim() == "user") ViewBag.item_type_title = "Users";
            if (stype.Trim() == "exptype") ViewBag.item_type_title = "Expense Types";
            if (stype.Trim() == "customer") ViewBag.item_type_title = "Customers";
            if (stype.Trim() == "vendor") ViewBag.item_type_title = RequisitionsManagement.Resources.Views.SearchRecordsStrings.vendor;
            // The prefix covers both "aacode" and "aacodeD".
            if (stype.Trim().StartsWith("aaco", StringComparison.Ordinal)) ViewBag.item_type_title = "AA Codes";
            if (stype.Trim() == "salesdocid") ViewBag.item_type_title = "Sales Document ID";
            if (stype.Trim() == "udfs") ViewBag.item_type_title = "User Defined";

            return View();
        }

        
        #endregion
    }
}
