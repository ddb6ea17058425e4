/*
 * Serves the sales document pages. It has two views filled from request parameters, a saved item
 * query for the sale's item search, and JSON endpoints that return one sale header or one sale
 * line. ExecuteQuery adds a user filter on the Requisitioner field, but only when the named query
 * exists. The header and line endpoints compare the record's USERID with the session "user" and
 * answer 403 when they differ. The line endpoint then adds descriptions for the line's cost
 * category, GL account, project and site, along with decimal-place defaults from the company and
 * item lookups.
 */
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using Elmah;
using mproveAnalytics;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Controllers
{
    public partial class SalesController : BaseController
    {
        /// <summary>
        /// The request keys sal, cmp, stp and scust are each trimmed into the ViewBag, and an
        /// absent key becomes "".
        /// </summary>
        public ViewResult Favourites()
        {
            ViewBag.user_id = (string)Session["user"];
            string sal = Request.Params.Get("sal") != null ? Request.Params.Get("sal").Trim() : string.Empty;
            ViewBag.sales_id = sal.Trim();
            ViewBag.usercmpn_id = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            ViewBag.saltype_id = Request.Params.Get("stp") != null ? Request.Params.Get("stp").Trim() : string.Empty;
            ViewBag.cust = Request.Params.Get("scust") != null ? Request.Params.Get("scust").Trim() : string.Empty;

            
            string currencyid = "";
            // The sale's currency comes from the sale whose id equals sal, with both sides
            // trimmed; when no sale matches, currencyid stays "".
            var salesList = _salesUnitOfWork.SalesRepository.Get().Where(x=> x.eDM_Sales_ID.Trim() == sal.Trim()).FirstOrDefault();            
            if (salesList != null)
            {
                // A found sale must have CURNCYID set, since Trim is called on it directly.
                currencyid = salesList.CURNCYID.Trim();
            }
            ViewBag.currencyid = currencyid;

            return View();
        }


        /// <summary>
        /// Takes the same keys as Favourites but stores sal as requisition_id and stp as
        /// rectype_id, and looks up no currency.
        /// </summary>
        public ViewResult SearchItem()
        {
            ViewBag.user_id = (string)Session["user"];
            ViewBag.requisition_id = Request.Params.Get("sal") != null ? Request.Params.Get("sal").Trim() : string.Empty;
            ViewBag.usercmpn_id = Request.Params.Get("cmp") != null ? Request.Params.Get("cmp").Trim() : string.Empty;
            ViewBag.rectype_id = Request.Params.Get("stp") != null ? Request.Params.Get("stp").Trim() : string.Empty;
            ViewBag.cust = Request.Params.Get("scust") != null ? Request.Params.Get("scust").Trim() : string.Empty;

            return View();
        }



        private List<eDM_QuerySalItem> ExecuteQuery(string user_id, string queryname, ref string error)
        {
            List<eDMQueryDetails> queryDetails;
            eDMQuery requisitionQuery;
            eDMQueryDetails queryDetail;

            List<eDM_QuerySalItem> entityList;


            queryDetails = _queriesUnitOfWork.QueryDetailsRepository.Get().Where(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim()).ToList();

            requisitionQuery = _queriesUnitOfWork.QueryRepository.Get()
                .Where(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim())
                .Select(q => q).FirstOrDefault();

            // The Requisitioner condition is added only when the query header exists. Without a
            // header, any saved details are sent on their own.
            if (requisitionQuery != null)
            {

                queryDetail = new eDMQueryDetails();


                queryDetail.USERID = user_id.Trim();
                queryDetail.FieldName = "Requisitioner";
                queryDetail.FromString = user_id.Trim();
                queryDetail.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                queryDetail.QueryType = mProveQuery.QueryTypeShort("String");
                queryDetail.LinkOperation = mProveQuery.LinkOperationShort("AND");
                queryDetails.Add(queryDetail);
            }

            entityList = _queriesUnitOfWork.Analytics.GetQueryItemSalResults(queryDetails, ref error);
            return entityList;
        }


        [HttpPost]
        public ActionResult GetSalesHdr()
        {
            string docid = Request.Params.Get("slctSalnumber");


            // Dates below use the current culture's short date pattern, such as "M/d/yyyy" under
            // en-US.
            String dtFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;


            //Sale Header
            Sale sale = _salesUnitOfWork.SalesRepository.GetByID(docid);
            string user_id = (string)Session["user"];
            // A sale that exists is refused with 403 in three cases: the session has no user, the
            // sale has no owner, or the trimmed owners differ. A missing sale passes through to
            // the defaults below.
            if (sale != null && (user_id == null || sale.USERID == null || sale.USERID.Trim() != user_id.Trim()))
            {
                return new HttpStatusCodeResult(403);
            }


            // The defaults for a missing sale are DOCTYPE "1", today's date for all three dates
            // and blanks elsewhere. CustName is looked up only when the customer number is not
            // blank.
            Object SaleArray = new
            {
                eDM_Sales_ID = sale != null ? sale.eDM_Sales_ID.ToString() : "",
                DOCTYPE = sale != null ? sale.DOCTYPE.ToString() : "1",
                DOCDATE = sale != null ? sale.DOCDATE.ToString(dtFormat) : System.DateTime.Now.ToString(dtFormat),
                SUBTOTAL = sale != null ? sale.SUBTOTAL.ToString() : "",
                ORSUBTOT = sale != null ? sale.ORSUBTOT.ToString() : "",
                CURNCYID = sale != null && sale.CURNCYID != null ? sale.CURNCYID.ToString() : "",
                Status = sale != null ? sale.Status.ToString() : "",
                USERID = sale != null ? sale.USERID.ToString() : "",
                INTERID = sale != null ? sale.INTERID.ToString() : "",
                SaleLines = sale != null && sale.SaleLines != null ? sale.SaleLines.Count.ToString() : "0",
                CUSTNMBR = sale != null ? sale.CUSTNMBR.ToString() : "",
                CSTPONBR = sale != null ? sale.CSTPONBR.ToString() : "",
                CustName = sale != null && sale.CUSTNMBR.Trim() != "" ? _expenseUnitOfWork.CustomerRepository.GetCustomersByID(sale.INTERID, sale.CUSTNMBR).CUSTNAME : "",
                DUEDATE = sale != null ? sale.DUEDATE.ToString(dtFormat) : System.DateTime.Now.ToString(dtFormat),
                GLPOSTDT = sale != null ? sale.GLPOSTDT.ToString(dtFormat) : System.DateTime.Now.ToString(dtFormat)
            };

            return Json(SaleArray, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetSalesLine()
        {
            string slctSalnum = Request.Params.Get("salnum");
            string slctSalLnum = Request.Params.Get("salline");
            // The line key pairs the sales id with the line number. Convert.ToInt32 turns a
            // missing salline into 0 and throws FormatException on non-numeric text.
            Tuple<string, int> key = new Tuple<string, int>(slctSalnum, Convert.ToInt32(slctSalLnum));


            SaleLine saleLine = _salesUnitOfWork.SalesLineRepository.GetByID(key);

            if (saleLine == null)
            {
                // An unknown line yields a JSON null, not an error status.
                return Json(null, JsonRequestBehavior.AllowGet);
            }
            // A missing session user is compared as an empty string; this check needs the line's
            // Sale to be loaded.
            if (saleLine.Sale.USERID == null || saleLine.Sale.USERID.Trim() != ((string)Session["user"] ?? string.Empty).Trim())
            {
                return new HttpStatusCodeResult(403);
            }


            // All four lookups are scoped to the sale's company (INTERID). Any of them may return
            // null, and its description then becomes "".
            eDM_sp_GetCostCategoriesbyProjectResult costcat = _unitOfWork.ProjectRepository.GetCostCategoryByID(saleLine.Sale.INTERID, saleLine.PAPROJNUMBER, saleLine.PACOSTCATID);
            eDM_sp_GetGLAccountsResult glaccount = _unitOfWork.GLAccountRepository.GetAccountDetails(saleLine.Sale.INTERID, (int)saleLine.ACTINDX, "", 2);
            eDM_sp_GetProjectsResult projects = _unitOfWork.ProjectRepository.GetProjectByID(saleLine.Sale.INTERID, saleLine.PAPROJNUMBER);
            eDM_sp_GetCompanySitesResult site = _unitOfWork.CompanyRepository.GetSiteByID(saleLine.Sale.INTERID, saleLine.LOCNCODE);

            //Line
            Object SaleLineArray = saleLine != null ? new
            {
                ACTINDX = saleLine.ACTINDX,
                CURNCYID = saleLine.CURNCYID.Trim(),
                eDM_Sales_ID = saleLine.eDM_Sales_ID.Trim(),
                EXTDCOST = saleLine.EXTDCOST,
                ITEMDESC = saleLine.ITEMDESC.Trim(),
                ITEMNMBR = saleLine.ITEMNMBR.Trim(),
                ITEMCMMT = saleLine.ITEMCMMT.Trim(),
                LOCNCODE = saleLine.LOCNCODE.Trim(),
                ORD = saleLine.ORD,
                OREXTCST = saleLine.OREXTCST,
                PACOSTCATID = saleLine.PACOSTCATID.Trim(),
                PAPROJNUMBER = saleLine.PAPROJNUMBER.Trim(),
                QUANTITY = saleLine.QUANTITY,
                UNITCOST = saleLine.UNITCOST,
                UOFM = saleLine.UOFM.Trim(),

                COSTCATDESC = (costcat != null ? costcat.PACOSTCATNME : "").Trim(),
                ACTNUMST = (glaccount != null ? glaccount.ACTNUMST : "").Trim(),
                ACTDESCR = (glaccount != null ? glaccount.ACTDESCR : "").Trim(),
                PaprojNAME = (projects != null ? projects.PAprojname : "").Trim(),
                Site = (site != null ? site.LOCNDSCR : "").Trim(),
                defaultcurrencydecimplaces = _unitOfWork.ItemRepository.GetDefaults(saleLine.Sale.INTERID, saleLine.Sale.USERID, saleLine.ITEMNMBR).DecimalPlacesCurrency,
                defaultquantitydecimplaces = _unitOfWork.ItemRepository.GetDefaults(saleLine.Sale.INTERID, saleLine.Sale.USERID, saleLine.ITEMNMBR).DecimalPlacesQuantity,
                iDECPLCUR = _unitOfWork.CompanyRepository.GetCompanyCurrencies(saleLine.Sale.INTERID.Trim()).ToList().Where(x => x.CURNCYID.Trim() == saleLine.CURNCYID.Trim()).FirstOrDefault().DECPLCUR,
                TAXDTLID = saleLine.TaxDetail
            } : null;

            // SaleLineArray cannot be null here because saleLine was checked above. Its currency
            // decimals come from the company currency matching the line's CURNCYID.
            return Json(SaleLineArray, JsonRequestBehavior.AllowGet);
        }
    }
}
