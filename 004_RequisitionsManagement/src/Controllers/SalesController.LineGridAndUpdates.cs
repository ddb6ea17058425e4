/*
 * Controller actions behind a sales document screen: they load, page and sort a sale's lines for a
 * grid, total them, and add, edit or delete lines. They also save the sale header, list currencies
 * and units of measure, and read or amend the delivery address. Each action takes its inputs from
 * Request.Params and the session "user", works through the unit-of-work repositories, and returns
 * a JSON object. Failures are caught and turned into a status flag and message rather than thrown,
 * apart from the few reads done outside a try. When session "ProxLoginOp" is 1 and "user" differs
 * from "orginalUser", line additions, line edits and delivery address changes are also written to
 * a proxy log.
 */
#region Using
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using System.Reflection;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Filters;
#endregion

namespace RequisitionsManagement.Controllers
{
    public partial class SalesController : BaseController
    {
        /// <summary>
        /// Returns one page of a sale's lines as rows of an id and a positional cell array, plus
        /// paging totals and field settings for the document type. The request asks for a sort
        /// column (sidx), a direction (sord), a 1-based page and a page size (rows).
        /// </summary>
        [SessionExpireFilter]
        [HttpPost]
        public ActionResult GetSalesLines(string sidx, string sord, int page, int rows, bool _search, string filters)
        {
            var sSalNo = Request.Params["slctSalnumber"];
            var sCmpny = Request.Params["slctCompany"];
            var user_id = (string)HttpContext.Session["user"];
            // sCmpny is trimmed here and on the next line, so the request must carry slctCompany
            // before anything else runs.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(sCmpny.Trim());
            decimal decPlacesDef = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(sCmpny.Trim()).DECPLCUR;
            
            var salLines = _salesUnitOfWork.SalesLineRepository.GetSalesLines(sSalNo);

            List<SalesApprovalsHeader_TEMP> sales = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(user_id).ToList();

            var sale = _salesUnitOfWork.SalesRepository.GetByID(sSalNo);
            // If the sale exists, it may only be read by its owner: a missing session user, a
            // missing USERID or a mismatch after trimming gives 403. If no sale is found, the
            // lines are still returned, and field settings are built for document type 0.
            if (sale != null && (user_id == null || sale.USERID == null || sale.USERID.Trim() != user_id.Trim()))
            {
                return new HttpStatusCodeResult(403);
            }
            IEnumerable<SalesFavouriteItem> favourites = sale != null ? _salesUnitOfWork.SalesFavouriteItemRepository.GetByCompanyByUserByType(sale.INTERID, sale.USERID, sale.DOCTYPE) : null;
           
            // A blank company is replaced with the sale's INTERID. This happens after the
            // connection string and decimal places were looked up with the blank value.
            if (sCmpny != null)
            { 
                if (sCmpny.Trim() == string.Empty)
                { 
                    if (sale != null)
                    {
                        if (sale.INTERID != null)
                            sCmpny = sale.INTERID;
                    }
                }
            }

            // screnscl stays empty when the sale's currency equals the functional currency after
            // trimming. Otherwise it holds the symbol of the matching company currency. With no
            // sale, or no matching currency row, the resulting exception is logged and the symbol
            // stays empty.
            string screnscl = string.Empty;
            try
            {
                var def = _unitOfWork.ItemRepository.GetDefaults(sale.INTERID, sale.USERID,"");
                string saleCrncy = sale.CURNCYID.Trim();
                string FuncCurr = def.FunctionalCurrency.Trim();
                if (saleCrncy != FuncCurr)
                {
                    List<eDM_sp_GetCurrenciesResult> allCurr = _unitOfWork.CompanyRepository.GetCompanyCurrencies(sale.INTERID).ToList();
                    screnscl = allCurr.Where(x => x.CURNCYID.Trim() == saleCrncy).FirstOrDefault().CRNCYSYM;
                }   
            }
            catch (Exception ex)
            {
                Logger.Error("Continuing", ex);
            }      

            // The sort column is found by exact, case-sensitive public property name on SaleLine.
            // An unknown name leaves propertyInfo null, so pagedItems and the JSON rows stay null.
            // A null sidx makes GetProperty throw.
            var propertyInfo = typeof(SaleLine).GetProperty(sidx);
            var totalRecords = salLines.Count();

            // Integer page count rounded up, e.g. 23 records with rows 10 gives 3 pages; no
            // records gives 0.
            var totalPages = (int)Math.Ceiling((double)totalRecords / (double)rows);

            Array pagedItems = null;
            string ACTNUMSTj = string.Empty;
            string approved = string.Empty;
            String reject = string.Empty;
            String eDM_Document_Pathj = string.Empty;
            String CMNTSj = String.Empty;
            string favitm = string.Empty;
            string dpcur = string.Empty;
            string dpqty = string.Empty;
            string ACTDESCj = string.Empty;
            int i = 0;

            if (propertyInfo != null)
            {
                // do sorting 
                if (string.Equals(sord, "desc", StringComparison.Ordinal))
                {
                    // Sorting compares the reflected property values as objects, so that
                    // property's type must be comparable. Skip pulls the skipped rows through
                    // Select too, so the shared counter i counts them as well. The id, the first
                    // cell and the second-to-last cell all equal the row's zero-based sorted
                    // position: page 2 with rows 10 gives ids 10 to 19. The cell positions are the
                    // grid's column order, and the two sort branches must keep the same order.
                    pagedItems = salLines.OrderByDescending(x => propertyInfo.GetValue(x, null)).Select(x => new
                        {
                            id = i,
                            cell = new[]
                            {
                                (i).ToString(),
                                ACTNUMSTj = x.ACTNUMST,
                                approved = x.APPROVED.ToString(),
                                reject = x.REJECT.ToString(),
                                eDM_Document_Pathj = x.eDM_Document_Path,
                                CMNTSj = x.CMNTS,
                                x.ACTNUMST_1,
                                x.INEEDED,
                                favitm = x.FAVITM,
                                dpcur = x.DPCUR,
                                x.LOTNUMBR,
                                x.LOTEXP,
                                dpqty = x.DPQTY,
                                x.NO_TAX_ALL != null ? Convert.ToString(x.NO_TAX_ALL): "False",
                                Convert.ToString(x.tax_amnt),
                                Convert.ToString(x.base_qty),
                                x.base_uofm,
                                x.host_curncy,
                                x.crnt_curncy,
                                Convert.ToString(x.convert_rate),
                                Convert.ToString(x.conv_fctr),
                                Convert.ToString(x.base_tax_amnt),
                                x.line_tax_code,
                                x.JITEMUNDES,
                                x.IS_NS,
                                ACTDESCj = x.ACTDESC,
                                x.HAS_NON_STOCK,
                                x.HAS_NON_SERIALIZED,
                                x.HAS_LOT_NUMBERED,
                                x.HAS_SERIALIZED,
                                (i++).ToString(),
                                Convert.ToString(x.line_no)
                            }
                        }).Skip((page - 1) * rows).Take(rows).ToArray();
                    
                }
                else
                {
                    // Any sord other than exactly "desc" (ordinal, case-sensitive) sorts
                    // ascending, so "DESC" sorts ascending.
                    pagedItems = salLines.OrderBy(x => propertyInfo.GetValue(x, null)).Select(x => new
                    {
                        id = i,
                        cell = new[]
                        {
                            (i).ToString(),
                            ACTNUMSTj = x.ACTNUMST,
                            approved = x.APPROVED.ToString(),
                            reject = x.REJECT.ToString(),
                            eDM_Document_Pathj = x.eDM_Document_Path,
                            CMNTSj = x.CMNTS,
                            x.ACTNUMST_1,
                            x.INEEDED,
                            favitm = x.FAVITM,
                            dpcur = x.DPCUR,
                            x.LOTNUMBR,
                            x.LOTEXP,
                            dpqty = x.DPQTY,
                            x.NO_TAX_ALL != null ? Convert.ToString(x.NO_TAX_ALL) : "False",
                            Convert.ToString(x.tax_amnt),
                            Convert.ToString(x.base_qty),
                            x.base_uofm,
                            x.host_curncy,
                            x.crnt_curncy,
                            Convert.ToString(x.convert_rate),
                            Convert.ToString(x.conv_fctr),
                            Convert.ToString(x.base_tax_amnt),
                            x.line_tax_code,
                            x.JITEMUNDES,
                            x.IS_NS,
                            ACTDESCj = x.ACTDESC,
                            x.HAS_NON_STOCK,
                            x.HAS_NON_SERIALIZED,
                            x.HAS_LOT_NUMBERED,
                            x.HAS_SERIALIZED,
                            (i++).ToString(),
                            Convert.ToString(x.line_no)
                        }
                    }).Skip((page - 1) * rows).Take(rows).ToArray();
                }
            }

            //Get specific caption string fo doctype
            var jsonData = new
            {
                total = totalPages,
                page,
                records = totalRecords,
                rows = pagedItems,
                fieldSettings = GetFieldSettings(sale != null ? sale.DOCTYPE : 0, screnscl)
            };

            // The response carries total pages, the requested page, the record count, the page
            // rows and the field settings, which get the currency symbol found above.
            return Json(jsonData, JsonRequestBehavior.AllowGet);

        }

        /// <summary>
        /// Formats the sale total with the requested number of decimals, e.g. dplaces "2" and a
        /// total of 1234.5 give "N2" and "1,234.50" in a culture using commas. A missing dplaces
        /// converts to 0, giving "N0". A fractional value such as "2.0" makes the format string
        /// "N2.0".
        /// </summary>
        [HttpPost]
        public ActionResult GetSalesTotal()
        {
            var sSalNo = Request.Params["slctSalnumber"];
            var dplaces = Convert.ToDecimal(Request.Params["dplaces"]);

            var total = _salesUnitOfWork.SalesLineRepository.getSalesTotal(sSalNo);
            //format total
            string decPlaces = "N" + dplaces.ToString().Trim();
            var displayTotal = total.ToString(decPlaces);

            var returnObj = new ValueType<string>(displayTotal);

            return Json(returnObj, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Adds, edits or deletes one sale line, as chosen by "oper", and returns a StatusMessage.
        /// The helper methods report through ref msg and their bool result.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateSalesLine()
        {
            var oper = Request.Params["oper"];
            var sSalNo = Request.Params["slctSalnumber"];
            var sCmpny = Request.Params["slctCompany"];
            var doctype = Convert.ToInt32(Request.Params["slctSaltype"]);
            var user_id = (string)HttpContext.Session["user"];
            var msg = string.Empty;
            bool flag = true;

            var acctno = Request.Params["acctno"];
            var itemnumber = Request.Params["itemnumber"];
            var item_desc = Request.Params["item_desc"];
            var itemcomment = Request.Params["itemcomment"];//do not trim -because of '\n'
            var custno = Request.Params["custno"];
            var custpono = Request.Params["custpono"];
            decimal? new_unit_cost = 0;
            decimal? new_ext_cost = 0;
            var new_uofm = String.Empty;

            // The tax choice is only replaced when notax is exactly "true". It then takes
            // TaxDetail, or "false" when TaxDetail is absent; any other notax value is passed on
            // unchanged.
            var notax = Request.Params["notax"]; //if no tax is allowed for the line true
            try
            {
                if (notax == "true")
                    notax = Request.Params["TaxDetail"] != null ? Request.Params["TaxDetail"] : "false";
            }
            catch
            {
                notax = "false";//for lines without taxes, the data comes null or undefined and it breaks the code.
            }
            

            DateTime docudate;
            try 
            {
                decimal unit_ext_amt_ccy = 0;
                decimal unit_ext_amt_fccy = 0;
                var fcrnc = string.Empty;
                var hcrnc = string.Empty;
                // For add and edit, total_price is kept as the amount in the line's currency
                // (unit_ext_amt_ccy). When that currency equals the company's functional currency
                // after trimming, the functional amount is the same value. Otherwise it is
                // converted at the current date, e.g. 100 in a foreign currency stays 100 in ccy
                // and becomes the converted figure in fccy. A missing currency parameter throws on
                // Trim and is caught below. For "del" both amounts stay 0.
                if (oper != "del")
                {
                //Get and set unit base price and extended base price
                    unit_ext_amt_ccy = 0;
                    unit_ext_amt_fccy = Convert.ToDecimal(Request.Params["total_price"]);
                    fcrnc = _unitOfWork.CompanyRepository.GetFunctionalCurrency(sCmpny);
                    hcrnc = Request.Params["currency"] ;

                    if (fcrnc.Trim() == hcrnc.Trim())
                    {
                        unit_ext_amt_ccy = unit_ext_amt_fccy;
                    }
                    else
                    {
                        unit_ext_amt_ccy = unit_ext_amt_fccy;
                        unit_ext_amt_fccy = _salesUnitOfWork.SalesLineRepository.ConvertToFunctional(sCmpny, hcrnc, DateTime.Now, unit_ext_amt_fccy);
                    }
                }
              // An unrecognised oper falls to default and changes nothing, yet reports success
              // with an empty message.
              switch (oper)
                    {
                case "add":
                     // An empty docdate means now. A missing docdate throws on ToString, which the
                     // outer catch turns into a failure status.
                     docudate = Request.Params["docdate"].ToString() != "" ? Convert.ToDateTime(Request.Params["docdate"]) : DateTime.Now;

                        // The cost fields are always passed as 0 and the unit of measure as an
                        // empty string here; the quantity, price and GL code come straight from
                        // the request.
                        flag = AddSalesLine(
                            sSalNo,
                          user_id,
                          doctype,
                          sCmpny,
                          item_desc,
                          itemcomment,
                          custno,
                          custpono,
                          Convert.ToInt32(Request.Params["gl_code"]),
                          Request.Params["site_id"],
                          Request.Params["project_number"],
                          Convert.ToDecimal(Request.Params["qty"]), 
                          Request.Params["uofm"],
                          Convert.ToDecimal(Request.Params["unit_price"]),
                          unit_ext_amt_fccy,
                          unit_ext_amt_ccy,
                          hcrnc,
                          Request.Params["itemnumber"],
                          Request.Params["costcatid"],
                          Convert.ToDecimal(new_ext_cost),
                          Convert.ToDecimal(new_unit_cost),
                          new_uofm,
                          notax,
                          docudate,
                            ref msg);

                        // Only proxy sessions, where the acting user differs from the original
                        // login, get the line addition logged with the item number.
                        if (Convert.ToInt16(HttpContext.Session["ProxLoginOp"]) == 1)
                        {
                            if (HttpContext.Session["user"].ToString().Trim() != HttpContext.Session["orginalUser"].ToString().Trim())
                            { 
                                _unitOfWork.UserRepository.updateProxyLoggingTable(sSalNo, HttpContext.Session["orginalUser"].ToString(),
                                    HttpContext.Session["user"].ToString().Trim(), sCmpny, "Sal-SalesLineAdded. Line Item: " + Request.Params["itemnumber"]);
                            }
                        }
                        break;

                case "edit":
                        docudate = Request.Params["docdate"].ToString() != "" ? Convert.ToDateTime(Request.Params["docdate"]) : DateTime.Now;
                        // "id" identifies the line being edited; the other values mirror the add
                        // path apart from the customer fields and the user.
                        flag = EditSalesLine(
                          sSalNo,
                          Convert.ToInt32(Request.Params.Get("id")),
                          item_desc,
                          itemcomment,
                          Convert.ToInt32(Request.Params["gl_code"]),
                          Request.Params["site_id"],
                          Request.Params["project_number"],
                          Convert.ToDecimal(Request.Params["qty"]),
                          Request.Params["uofm"],
                          Convert.ToDecimal(Request.Params["unit_price"]),
                          unit_ext_amt_fccy,
                          unit_ext_amt_ccy,
                          hcrnc,
                          Request.Params["itemnumber"],
                          Request.Params["costcatid"],
                          Convert.ToDecimal(new_ext_cost),
                          Convert.ToDecimal(new_unit_cost),
                          new_uofm,
                          notax,
                          docudate,
                          ref msg);

                        // Same proxy logging as the add path, with an edited-line message.
                        if (Convert.ToInt16(HttpContext.Session["ProxLoginOp"]) == 1)
                        {
                            if (HttpContext.Session["user"].ToString().Trim() != HttpContext.Session["orginalUser"].ToString().Trim())
                            {
                                _unitOfWork.UserRepository.updateProxyLoggingTable(sSalNo, HttpContext.Session["orginalUser"].ToString(),
                                    HttpContext.Session["user"].ToString().Trim(), sCmpny, "Sal-SalesLineEdited. Line Item: " + Request.Params["itemnumber"]);
                            }
                        }
                        break;

                case "del":
                    // Deletion needs only the sale number and line id. It takes no amounts, no tax
                    // flag and no proxy log entry.
                    flag = DelSalesLine(
                        sSalNo,
                        Convert.ToInt32(Request.Params.Get("id")),
                        ref msg);
                    break;

                default:
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any conversion, repository or helper exception becomes flag false with the
                // exception text.
                msg = "Operation failed. Error: " + ex.Message;
                flag = false;
                Logger.Error(ex);
            }

            // The StatusMessage carries the helper's result and any message it set.
            var returnObj = new StatusMessage(flag, msg);
            return Json(returnObj, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Creates the sale header when no sale has this number, otherwise updates it, then
        /// recalculates taxes. Missing date parameters throw on ToString and are reported as a
        /// failure. Empty dates default to now for document and GL posting, and to now plus 30 days
        /// for the due date.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateSalesHdr()
        {
            var sSalNo = Request.Params["slctSalnumber"];
            var sCmpny = Request.Params["scompany"];
            var sSaltype = Convert.ToInt32(Request.Params["isaltype"]);
            var user_id = (string)HttpContext.Session["user"];
            var msg = string.Empty;
            bool flag = true;
            DateTime? sDate;
            DateTime? sdueDate;
            DateTime? sglDate;
            string scurr;
            string scust;
            string scustPO;
            Sale sl;

            try
            {
                sDate = null;
                sDate = Request.Params["sDate"].ToString() != string.Empty ? Convert.ToDateTime(Request.Params["sDate"]) : DateTime.Now;
                sdueDate = null;
                sdueDate = Request.Params["sdueDate"].ToString() != string.Empty ? Convert.ToDateTime(Request.Params["sdueDate"]) : DateTime.Now.AddDays(30);
                sglDate = null;
                sglDate = Request.Params["sglDate"].ToString() != string.Empty ? Convert.ToDateTime(Request.Params["sglDate"]) : DateTime.Now;
                scurr = Request.Params["scurr"];
                scust = Request.Params["scust"];
                scustPO = Request.Params["scustPO"];

                sl = _salesUnitOfWork.SalesRepository.GetByID(sSalNo);
                if (sl == null)
                {
                    // A new header takes the session user as owner. This is the USERID that
                    // GetSalesLines later checks, and the update branch leaves it unchanged.
                    sl = new Sale();
                    sl.eDM_Sales_ID = sSalNo;
                    sl.DOCDATE = sDate.Value;
                    sl.DUEDATE = sdueDate.Value;
                    sl.GLPOSTDT = sglDate.Value;
                    sl.USERID = user_id;
                    sl.DOCTYPE = sSaltype;
                    sl.INTERID = sCmpny;
                    sl.CURNCYID = scurr;
                    sl.CUSTNMBR = scust;
                    sl.CSTPONBR = scustPO;
                    // Both subtotals are reset to zero on insert and on update, so neither keeps a
                    // previous total.
                    sl.SUBTOTAL = 0.00M;
                    sl.ORSUBTOT = 0.00M;    
                    _salesUnitOfWork.SalesRepository.Insert(sl);
                }
                else
                {
                    sl.DOCDATE = sDate.Value;
                    sl.DUEDATE = sdueDate.Value;
                    sl.GLPOSTDT = sglDate.Value;
                    sl.DOCTYPE = sSaltype;
                    sl.INTERID = sCmpny;
                    sl.CURNCYID = scurr;
                    sl.CUSTNMBR = scust;
                    sl.CSTPONBR = scustPO;
                    sl.SUBTOTAL = 0.00M;
                    sl.ORSUBTOT = 0.00M;   
                    _salesUnitOfWork.SalesRepository.Update(sl);
                }
                // The header is saved before CalculateTaxes, which is given only the sale number;
                // a second Save follows the tax calculation.
                _salesUnitOfWork.Save();
                _salesUnitOfWork.SalesRepository.CalculateTaxes(sSalNo);
                _salesUnitOfWork.Save();
            }
            catch (Exception ex)
            {
                // The error is logged together with the message returned to the client.
                msg = "Operation failed. Error: " + ex.Message;
                flag = false;
                Logger.Error(msg, ex);
            }

            var returnObj = new StatusMessage(flag, msg);
            return Json(returnObj, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists a company's currencies as id, description and decimal places. The repository call
        /// sits outside the try, so only the mapping step is reported through msg; a null field
        /// leaves items null with the error text.
        /// </summary>
        [HttpPost]
        public ActionResult GetCurrencies()
        {
            var sCmpny = Request.Params["slctCompany"];
            List<eDM_sp_GetCurrenciesResult> objs = _unitOfWork.CompanyRepository.GetCompanyCurrencies(sCmpny).ToList();

            Array items = null;
            var msg = "";
            try
            {
                items = (from mylist in objs select new keyValue3(mylist.CURNCYID.ToString(), mylist.CRNCYDSC.ToString(), mylist.DECPLCUR.ToString())).ToArray();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                Logger.Error(ex);
            }

            var model = new dataResults<string, Array>(msg, items);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists a company's units of measure, narrowed to the single "UofM" app setting when that
        /// setting is non-blank.
        /// </summary>
        [HttpPost]
        public ActionResult GetUofms()
        {
            var sCmpny = Request.Params["slctCompany"];
            var objs = _unitOfWork.CompanyRepository.GetCompanyUofM(sCmpny);

            Array items = null;
            var msg = "";
            //get the restricted uofm limit from web.config.
            var restUofM = string.Empty;
            try
            {
                // A missing setting makes Get return null, so Trim throws. The error is logged and
                // the list stays unrestricted.
                if (_configurationManager.AppSettings.Get("UofM").Trim() != string.Empty)
                    restUofM = _configurationManager.AppSettings.Get("UofM").Trim();
            }
            catch(Exception ex)
            { Logger.Error("Continuing unable to read setting 'UofM'",ex); }

            try
            {
                // The match is exact and case-sensitive against the untrimmed UOFM, e.g. a setting
                // of " Each " keeps only rows whose UOFM is exactly "Each".
                if (restUofM != "") 
                    items = (from mylist in objs where mylist.UOFM == restUofM select new keyValue1(mylist.UOFM.ToString())).ToArray();
                else 
                    items = (from mylist in objs select new keyValue1(mylist.UOFM.ToString())).ToArray();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
                Logger.Error(ex);
            }

            var model = new dataResults<string, Array>(msg, items);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Lists the units of measure of one item in a company. Mapping errors go into msg and,
        /// unlike GetUofms, are not logged.
        /// </summary>
        [HttpPost]
        public ActionResult GetItemUofms()
        {
            var sCmpny = Request.Params["slctCompany"];
            var sitem = Request.Params["sitem"];
            var objs = _unitOfWork.ItemRepository.GetUnitsOfMeasure(sCmpny, sitem);
            
            Array items = null;
            var msg = "";
            try
            {
                items = (from mylist in objs select new keyValue1(mylist.UOFM.ToString())).ToArray();
            }
            catch (Exception ex)
            {
                msg = ex.Message;
            }
   
            var model = new dataResults<string, Array>( msg, items);

            return Json(model, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Saves a delivery address for a sale, first making sure the sale exists through
        /// InitializeSale. The sale number comes from "sal" and the customer from "icust".
        /// </summary>
        [HttpPost]
        public ActionResult AmendDeliveryAddress()
        {
            var sSalNo = Request.Params.Get("sal");
            var sCmpny = Request.Params["scompany"];
            var sSaltype = Convert.ToInt32(Request.Params["isaltype"]);
            var user_id = (string)HttpContext.Session["user"];
            var loginMsg = string.Empty;
            var oppId = Request.Params.Get("icust");
            var opprtpo = Request.Params.Get("custpo");
            // docdate is read before the try, so a missing docdate throws out of the action
            // instead of returning a status.
            var docudate = Request.Params["docdate"].ToString() != "" ? Convert.ToDateTime(Request.Params["docdate"]) : DateTime.Now;
            var curr = Request.Params.Get("curr");
            var msg = string.Empty;
            bool success = true;
            Sale sl;

            try
            {
                sl = _salesUnitOfWork.SalesRepository.GetByID(sSalNo);
                //if this line items do not exist, add them.
                InitializeSale(sSalNo, ref loginMsg, ref sl, sCmpny, sSaltype, user_id, oppId, opprtpo, docudate, curr);
                // The sale number and customer are trimmed, so either being missing throws and is
                // reported as a failure. The repository's bool result becomes the returned success
                // flag.
                success = _salesUnitOfWork.DeliveryAddressSalesRepository.AmendDeliveryAddress(sSalNo.Trim(), oppId.Trim(),
                    Request.Params.Get("txtDeliveryAddressSiteId"), Request.Params.Get("txtDeliveryAddressSiteDesc"),
                    Request.Params.Get("txtDeliveryAddress_1"), Request.Params.Get("txtDeliveryAddress_2"), Request.Params.Get("txtDeliveryAddress_3"),
                    Request.Params.Get("txtCity"), Request.Params.Get("txtState"), Request.Params.Get("txtZipCode"), Request.Params.Get("txtCountry"), ref msg);

                // Save runs whether or not the amendment reported success.
                _salesUnitOfWork.Save();

                // Proxy sessions log the new delivery site id.
                if (Convert.ToInt16(HttpContext.Session["ProxLoginOp"]) == 1)
                {
                    if (HttpContext.Session["user"].ToString().Trim() != HttpContext.Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(sSalNo, HttpContext.Session["orginalUser"].ToString(),
                            HttpContext.Session["user"].ToString().Trim(), sCmpny, "Sal-AmmendDeliveryAddress. Changed To: "
                            + Request.Params.Get("txtDeliveryAddressSiteId"));
                    }
                }

            }
            catch (Exception ex)
            {
                // Unlike the line and header actions, this failure is returned but not logged.
                msg = "Operation failed. Error: " + ex.Message;
                success = false;
            }



            var returnObj = new StatusMessage(success, msg);
            return Json(returnObj, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns the stored delivery address of sale "sal" as success, message and data. A
        /// missing "sal" throws on Trim and is returned as a failure with null data.
        /// </summary>
        [HttpPost]
        public ActionResult GetDeliveryAddress()
        {
            var sSalNo = Request.Params.Get("sal");
            var msg = string.Empty;
            bool success = true;
            object obj = null;
            try
            {
               obj = _salesUnitOfWork.DeliveryAddressSalesRepository.GetDeliveryAddress(sSalNo.Trim());
            }
            catch (Exception ex)
            {
                msg = "Operation failed. Error: " + ex.Message;
                success = false;
            }

            var returnObj = new dataValue<bool, string, object>(success, msg, obj);
            return Json(returnObj, JsonRequestBehavior.AllowGet);
        }        
    }
}
