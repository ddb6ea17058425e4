/*
 * Builds the search-records page from query-string or form values. Index reads each value through
 * Request.Params and turns most missing values into empty strings. It stores the results in
 * ViewBag for the view and picks a heading for the kind of record being searched. The expense ID
 * is also kept in StrExpenseID on the controller. No records are loaded here, so the view renders
 * with only these ViewBag values.
 */
using System;
using System.Web;
using System.Web.Mvc;

using Unity;
using RequisitionsManagement.Common;

using System.Dynamic;
using MailSend;
using ImageViewing;


namespace RequisitionsManagement.Controllers
{
    public partial class SearchRecordsController : BaseController
    {

        public ViewResult Index()
        {
            string stype = string.Empty;
            // Request.Params.Get returns null for a missing key, and the ternary passes that null
            // through unchanged, so only the null check below turns a missing stype into an empty
            // string.
            stype = Request.Params.Get("stype") != string.Empty ? Request.Params.Get("stype") : "";
            if (stype == null)
            {
                stype = string.Empty;
            }

            ViewBag.item_type = Request.Params.Get("stype") != string.Empty ? Request.Params.Get("stype") : "";
            ViewBag.item_type = ((ViewBag.item_type == null) ? string.Empty : ViewBag.item_type); ;
            // A missing or empty company ends up as the literal "undefined", unlike user and
            // project, which stay empty.
            ViewBag.company = Request.Params.Get("scompany") != string.Empty ? Request.Params.Get("scompany") : "";
            if ((ViewBag.company == null) || (ViewBag.company == string.Empty))
            {
                ViewBag.company = string.Empty;
            }
            if (ViewBag.company == string.Empty)
            {
                ViewBag.company = "undefined";
            }                       
            ViewBag.req_type = Request.Params.Get("ireqtype") != string.Empty ? Request.Params.Get("ireqtype") : "";
            ViewBag.req_type = ((ViewBag.req_type == null) ? string.Empty : ViewBag.req_type); ;

            ViewBag.user = Request.Params.Get("suser") != string.Empty ? Request.Params.Get("suser") : "";
            if ((ViewBag.user == null) || (ViewBag.user == string.Empty))
            {
                ViewBag.user = string.Empty;
            }
           ViewBag.project  = Request.Params.Get("sproject") != string.Empty ? Request.Params.Get("sproject") : "";
            if ((ViewBag.project == null) || (ViewBag.project == string.Empty))
            {
                ViewBag.project = string.Empty;
            } 
            // These values stay null when the parameter is absent, and only an empty value becomes
            // "".
            ViewBag.id_field = Request.Params.Get("sidfield") != string.Empty ? Request.Params.Get("sidfield") : "";
            ViewBag.ExpenseID = Request.Params.Get("sExpenseID") != string.Empty ? Request.Params.Get("sExpenseID") : "";
            ViewBag.desc_field = Request.Params.Get("sdescfield") != string.Empty ? Request.Params.Get("sdescfield") : "";
            StrExpenseID = Request.Params.Get("sExpenseID") != string.Empty ? Request.Params.Get("sExpenseID") : "";
            ViewBag.custom_fld = Request.Params.Get("scustomfld") != string.Empty ? Request.Params.Get("scustomfld") : "";
            ViewBag.itemnumber = Request.Params.Get("sitem") != string.Empty ? Request.Params.Get("sitem") : "";
            // The "1" default applies only when sorigin is sent but empty; a missing sorigin
            // leaves origin null.
            ViewBag.origin = Request.Params.Get("sorigin") != string.Empty ? Request.Params.Get("sorigin") : "1";
            // For both AA code types, the description and custom parameters carry the project and
            // item number, so their values are moved into those slots and then cleared.
            if (ViewBag.item_type == "aacode" || ViewBag.item_type == "aacodeD")
            {
                ViewBag.project = ViewBag.desc_field;
                ViewBag.desc_field = "";
                ViewBag.itemnumber = ViewBag.custom_fld;
                ViewBag.custom_fld = "";
            }

            // The default heading appends "s" to the raw type, so "exptype" gives "exptypes", and
            // the checks below then replace it for known types, here with "Expense Types".
            ViewBag.item_type_title = (ViewBag.item_type == "costcategory")
                ? "cost categories"
                : ((ViewBag.item_type == "query") ? "querie" : ViewBag.item_type) + "s";

            // Each check compares the trimmed type on its own, and the last match wins. "query"
            // gets "queries" above and is replaced by "Enquiry" here, and " user " with spaces
            // first gets " user s" and then "Users".
            if (stype.Trim() == "delsite")
            {
                ViewBag.item_type_title = "Addresses";
            }
            if (stype.Trim() == "custdelsite")
            {
                ViewBag.item_type_title = "Customer Addresses";
            }
            if (stype.Trim() == "TaxDetails")
            {
                ViewBag.item_type_title = "Addresses";
            }
            if (stype.Trim() == "reqquery")
            {
                ViewBag.item_type_title = "Records";
            }
            if (stype.Trim() == "expquery")
            {
                ViewBag.item_type_title = "Records";
            }
            if (stype.Trim() == "invquery")
            {
                ViewBag.item_type_title = "Records";
            }
            if (stype.Trim() == "query")
            {
                ViewBag.item_type_title = "Enquiry";
            }
            if (stype.Trim() == "currency")
            {
                ViewBag.item_type_title = "Currencies";
            }
            if (stype.Trim() == "company")
            {
                ViewBag.item_type_title = "Companies";
            }
            if (stype.Trim() == "user")
            {
                ViewBag.item_type_title = "Users";
            }
            if (stype.Trim() == "exptype")
            {
                ViewBag.item_type_title = "Expense Types";
            }
            if (stype.Trim() == "customer")
            {
                ViewBag.item_type_title = "Customers";
            }
            if (stype.Trim() == "vendor")
            {
                ViewBag.item_type_title = RequisitionsManagement.Resources.Views.SearchRecordsStrings.vendor;
            }
            // The ordinal prefix match covers both "aacode" and "aacodeD".
            if (stype.Trim().StartsWith("aaco", StringComparison.Ordinal))
            {
                ViewBag.item_type_title = "AA Codes";
            }
            if (stype.Trim() == "udfs")
            {
                ViewBag.item_type_title = "User Defined";
            }

            // Renders the default Index view, which reads only the ViewBag values set above.
            return View();
        }

    }
}
