/*
 * Serves the requisition-line screens and the submit action as JSON endpoints: one line's details,
 * a sorted and paged grid of a requisition's lines, adding, editing or deleting a line, deleting a
 * whole requisition, and submitting a requisition. Each action reads its inputs from
 * Request.Params and the session user, works through the repositories of _unitOfWork and the
 * company-specific _companyDetailUnitOfWork, and replies with Json that allows GET. The write
 * actions reply with a success flag and a strResult message. During a proxy login where the acting
 * user differs from the original user, they also write the action to the proxy log. Submission
 * first gathers validation failures, then follows a path chosen by the PickApprover session value
 * and the SubmitBySQL setting, and sends submit emails only when it finished without asking for
 * approvers.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Reflection.Emit;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Filters;
using log4net;
using System.Collections.Generic;
using System.Data.Linq.SqlClient;
using System.Net.Mail;
using System.Net.Mime;
using ValriTix.Shared;
using System.Data.SqlClient;
using System.Globalization;
using RequisitionsManagement.Resources.Views;
using Elmah;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionController : BaseController
    {
        /// <summary>
        /// Returns one requisition line, found by the reqnum and reqline parameters, with the names
        /// of its cost category, GL account, project and site and the decimal places to show. Each
        /// of these lookups is keyed by the company id (INTERID) of the line's parent requisition.
        /// </summary>
        [HttpPost]
        public ActionResult GetRequisitionLine()
        {
            var reqnum = Request.Params.Get("reqnum");
            var reqline = Request.Params.Get("reqline");
            var requisitionKey = new Tuple<string, int>(reqnum, Convert.ToInt32(reqline));
            var requisitionLine = _unitOfWork.RequisitionLineRepository.GetByID(requisitionKey);
            // The cost category, account, project and site lookups may return null; the JSON below
            // then sends an empty string for the matching name or description.
            var pCostCategory = _unitOfWork.ProjectRepository.GetCostCategoryByID(requisitionLine.Requisition.INTERID, requisitionLine.PAPROJNUMBER, requisitionLine.PACOSTCATID);
            // ACTINDX is read through .Value, so the line must carry an account index for this
            // call to succeed.
            var account = _unitOfWork.GLAccountRepository.GetAccountDetails(requisitionLine.Requisition.INTERID, requisitionLine.ACTINDX.Value, "", 1);
            var project = _unitOfWork.ProjectRepository.GetProjectByID(requisitionLine.Requisition.INTERID, requisitionLine.PAPROJNUMBER);
            var site = _unitOfWork.CompanyRepository.GetSiteByID(requisitionLine.Requisition.INTERID, requisitionLine.LOCNCODE);
            // Every string field is trimmed before it is sent, and REQDATE is written with the
            // current culture's short date pattern, so a day-first culture gives day/month/year.
            // DP_CUR and DP_QUANT come from the item defaults for this company, the requisition's
            // user and the item. DP_CUR_LC is the DECPLCUR of the company currency whose trimmed
            // id equals the line's currency, and it needs such a currency to exist, since
            // FirstOrDefault gives null otherwise.
            var jsonModel = (requisitionLine != null) ? new
            {
                ACTINDX = requisitionLine.ACTINDX,
                CURNCYID = requisitionLine.CURNCYID.Trim(),
                EDMREQUISITIONID = requisitionLine.eDM_Requisition_ID.Trim(),
                EXTDCOST = requisitionLine.EXTDCOST,
                ITEMDESC = requisitionLine.ITEMDESC.Trim(),
                ITEMNMBR = requisitionLine.ITEMNMBR.Trim(),
                LOCNCODE = requisitionLine.LOCNCODE.Trim(),
                ORD = requisitionLine.ORD,
                OREXTCST = requisitionLine.OREXTCST,
                PACOSTCATID = requisitionLine.PACOSTCATID.Trim(),
                PAPROJNUMBER = requisitionLine.PAPROJNUMBER.Trim(),
                QUANTITY = requisitionLine.QUANTITY,
                REQDATE = requisitionLine.REQDATE.Value.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                UNITCOST = requisitionLine.UNITCOST,
                UOFM = requisitionLine.UOFM.Trim(),
                VENDNAME = requisitionLine.VENDNAME.Trim(),
                VENDORID = requisitionLine.VENDORID.Trim(),
                PACOSTCATNME = (pCostCategory != null) ? pCostCategory.PACOSTCATNME.Trim() : "",
                ACTNUMST = (account != null) ? account.ACTNUMST.Trim() : "",
                ACTDESCR = (account != null) ? account.ACTDESCR.Trim() : "",
                PAPROJNAME = (project != null) ? project.PAprojname.Trim() : "",
                LOCNDSCR = (site != null) ? site.LOCNDSCR.Trim() : "",
                DP_CUR = _unitOfWork.ItemRepository.GetDefaults(requisitionLine.Requisition.INTERID, requisitionLine.Requisition.USERID, requisitionLine.ITEMNMBR).DecimalPlacesCurrency,
                DP_QUANT = _unitOfWork.ItemRepository.GetDefaults(requisitionLine.Requisition.INTERID, requisitionLine.Requisition.USERID, requisitionLine.ITEMNMBR).DecimalPlacesQuantity,
                DP_CUR_LC = _unitOfWork.CompanyRepository.GetCompanyCurrencies(requisitionLine.Requisition.INTERID.Trim()).ToList().Where(e => e.CURNCYID.Trim() == requisitionLine.CURNCYID.Trim()).FirstOrDefault().DECPLCUR

            }: null;
            return Json(jsonModel, JsonRequestBehavior.AllowGet);
        }//GetRequisitionLine

        /// <summary>
        /// Builds one page of the lines grid for a requisition. sidx names the RequisitionLine
        /// property to sort by, sord gives the direction, and page and rows give the page number
        /// and the page size. The user id comes from the session.
        /// </summary>
        [RequisitionsManagement.Filters.SessionExpireFilter]
        [HttpPost]
        public ActionResult GetRequisitionLines(string sidx, string sord, int page, int rows, bool _search, string filters)
        {
            // slctCompany must be present, because it is trimmed straight away to choose the
            // company connection and the default decimal places.
            var sReqNo = Request.Params.Get("slctReqnumber");
            var sCompany = Request.Params.Get("slctCompany");
            var user_id = (String)Session["user"];
            // Points the company-detail unit of work at the selected company's database before any
            // of its repositories are used.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(sCompany.Trim());
            // The company's default currency decimal places. Every row sends this same value in
            // its DPCUR, DPCURTOT and DPQTY cells.
            int decPlacesDef = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(sCompany.Trim()).DECPLCUR;
            IEnumerable<RequisitionsManagement.Models.DAL.RequisitionLine> requisitionLines = _unitOfWork.RequisitionLineRepository.GetRequisitionLines(sReqNo);

            // actualpageindex is 1
            if (IntSetSpecifcPageNo == 1)
            {
                // IntSetSpecifcPageNo works as a one-shot flag. When it is 1, the requested page
                // is replaced by the last page, ceiling(total / rows), so 23 lines at 10 rows
                // gives page 3. The flag is then cleared, and later requests page normally.
                int total = requisitionLines.Count();
                page = (int)Math.Ceiling((double)total / (double)rows);
                IntSetSpecifcPageNo = 0;

            }

            // The requisitions awaiting this user's approval. A line whose requisition is among
            // them gets "Edit" in its edit cell, and its Approved and Reject cells hold the first
            // character of the requisition's DOCTYPE instead of "NoApprove" and "NoReject".
            var requisitions = _unitOfWork.RequisitionApprovalsRepository.GetMyPendingRequisitions(user_id).ToList();
            var requisition = _unitOfWork.RequisitionRepository.GetByID(sReqNo);

            // Both values stay at these defaults if the lookup below fails.
            String site_functional_currency_id = "";
            bool is_FC = false;
            try
            {
                site_functional_currency_id = _unitOfWork.CompanyRepository.GetFunctionalCurrency(requisition.INTERID);
                // is_FC is true when the first line's currency differs from the company's
                // functional currency, and it changes the column model sent as colmodel. With no
                // lines or no requisition this lookup throws, the error is logged, and is_FC stays
                // false.
                is_FC = requisitionLines.FirstOrDefault().CURNCYID.Trim() == site_functional_currency_id.Trim() ? false : true;
            }
            catch (Exception ex)
            {
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG3a, ex);
            }
            var decimal_adjusted_amounts = (List<decimal>)null;
            var aBudgetLs = (requisition != null) ? GetBudgetLimitLines(sReqNo, ref decimal_adjusted_amounts) : null;
            // Favourite items for the requisition's company, user and document type, used to flag
            // each line whose item number appears among them.
            var favourites = (requisition != null) ? _unitOfWork.RequisitionFavouriteItemRepository.GetByCompanyByUserByType(requisition.INTERID, requisition.USERID, requisition.DOCTYPE) : null;

            // A blank but non-null company falls back to the requisition's own company. This runs
            // after the connection and decimal places above were chosen, so it only changes the
            // company passed to the package cells and to GetFieldSettings.
            if (sCompany != null && sCompany.Trim() == string.Empty)
                if (requisition != null && requisition.INTERID != null)
                    sCompany = requisition.INTERID;
            // Sorting uses reflection on the property named by sidx. An unknown name leaves
            // propertyInfo null, so no rows are built and the reply sends rows as null while still
            // reporting the counts.
            var propertyInfo = typeof(RequisitionsManagement.Models.DAL.RequisitionLine).GetProperty(sidx);
            // The count of all lines before paging, used for records and for total pages.
            var total_row_count = requisitionLines.Count();
            var dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            // Holds the page of rows and stays null unless sidx matched a property.
            var jsonData = (Array)null;
            // These locals are the targets of the assignment expressions inside the cell arrays
            // below. Each assignment also yields the value placed in that cell, and every row
            // overwrites them.
            string Approved = string.Empty;
            string Reject = string.Empty;
            // The account-number cell is filled only when OREXTCST parses as a nonzero decimal and
            // the line's account has a number; otherwise it is empty.
            String ACTNUMST = string.Empty;
            // Sent as "1" when the line has an eDM document path and "0" when it has none.
            String eDM_Document_Path = string.Empty;
            // The comments cell sends COMMNTID trimmed, with several fixed marker texts cut out of
            // it and the result trimmed again.
            String CMNTS = string.Empty;
            // For a line that GetBudgetLimitLines listed, BDGTLMT is "1" when its adjusted amount
            // is above zero, and BDGTAMT sends that amount. Other lines get "0" in both cells.
            String BDGTLMT = string.Empty;
            // "1" when the line's non-null item number matches a favourite item, otherwise "0".
            String FAVITM = string.Empty;
            String DPCUR = string.Empty;
            String DPCURTOT = string.Empty;
            String DPQTY = string.Empty;
            String BDGTAMT = string.Empty;
            String ACTDESC = string.Empty;
            String Lookup = string.Empty;
            String AAinst = string.Empty;
            // i counts rows as they are projected and feeds two cells. The package cell tests i ==
            // 0 before the same row's i += 10 runs, and a later cell sends the new value. Skip
            // still runs the projection over the skipped rows, so on page 2 with 10 rows the first
            // visible row shows 110, not 10.
            int i = 0;
            // Receives each row's parsed OREXTCST for the account-number cell.
            decimal orexact = 0;
            // The two branches differ in sort order and in how OREXTCST is read for the account
            // cell. A sord equal, by ordinal comparison, to exactly "desc" sorts descending;
            // anything else, including "DESC" or null, sorts ascending. The position of each value
            // in cell is the column order the client reads, so any change here must match the
            // column model. The package cell uses PackagesFull when the line allows package
            // editing. Otherwise mode 1 of tryGetPackageObject serves only the single row of a
            // one-line requisition when no Run parameter was sent, and mode 2 serves every other
            // row.
            if (propertyInfo != null)
                jsonData = (String.Compare(sord, "desc", StringComparison.Ordinal) != 0) ?
                    requisitionLines.OrderBy(x => propertyInfo.GetValue(x, null)).Select(x => new
                    {
                        id = x.Requisition.eDM_Requisition_ID.ToString(CultureInfo.CurrentCulture),
                        cell = new[] { 
                            x.ORD.ToString(CultureInfo.CurrentCulture), 
                            x.ITEMDESC.Trim(),
                            x.PackagesEdit(sCompany) ?
                                repositoryUpdateTotalColumn(x, x.PackagesFull(sCompany, requisition.DOCTYPE)) :
                                (String.IsNullOrEmpty(Request.Params.Get("Run")) && total_row_count == 1 && i == 0 ? 
                                    repositoryUpdateTotalColumn(x, this.tryGetPackageObject(x,sCompany,1)) :
                                    repositoryUpdateTotalColumn(x, this.tryGetPackageObject(x, sCompany,2)) ),
                            x.VENDORID.Trim(),
                            x.VENDNAME.Trim(),
                            x.ACTINDX.ToString(),
                            x.PAPROJNUMBER.Trim(),
                            x.PACOSTCATID.Trim(),
                            x.CURNCYID.Trim(),
                            x.REQDATE.Value.ToShortDateString(),
                            x.LOCNCODE.Trim(),
                            x.UNITCOST.ToString(),
                            x.PAPROJNUMBER == null || x.PAPROJNUMBER.Trim() == "" ? "Edit" : "None",
                            repositoryUpdateTotalColumn(x, GetColumnValueAsString(x, "OREXTCST","")),
                            requisitions.Where(req => req.eDM_Requisition_ID == x.eDM_Requisition_ID).Count() > 0 ? "Edit" : "None" ,
                            repositoryUpdateTotalColumn(x,this.tryGetPackageObject(x)),
                            repositoryUpdateTotalColumn(x,Convert.ToDecimal(GetColumnValueAsString(x, "UNITCOST"))),
                            repositoryUpdateTotalColumn(x,this.tryGetPackageObject(x, objectProperty:"PackageContent")),
                            1.ToString(CultureInfo.CurrentCulture),
                            Approved = (requisitions.Where(req => req.eDM_Requisition_ID == x.eDM_Requisition_ID).Count() > 0) ? 
                                this.getFirstFewCharacters(x.Requisition.DOCTYPE.ToString(),1) : "NoApprove",
                            repositoryUpdateTotalColumn(x,getVATTexts(x,2)),
                            repositoryUpdateTotalColumn(x,getVATPercentages(x,2)),
                            Reject = (requisitions.Where(req => req.eDM_Requisition_ID == x.eDM_Requisition_ID).Count() > 0) ? 
                                this.getFirstFewCharacters(x.Requisition.DOCTYPE.ToString(),1) : "NoReject", 
                            (i += 10).ToString(CultureInfo.CurrentCulture), 
                            ACTNUMST = (decimal.TryParse(GetColumnValueAsString(x, "OREXTCST"), out orexact) ? (orexact != 0 && !String.IsNullOrEmpty(x.ActInNumber.ACTNUMST))?x.ActInNumber.ACTNUMST:"" : ""),
                            eDM_Document_Path = (String.IsNullOrEmpty(x.eDM_Document_Path)?"0":"1"),
                            CMNTS=x.COMMNTID.Trim().Replace("UPLOADED IMAGES ATTACHED -","").Replace("<HYPERLINK","").Replace("PDF-USER-GUIDE_PLEASE_READ_AND_UNDERSTAND.PDF.lnk","").Replace("ACCOUNT-EXCEEDED-BUDGETED-MAX.-FURTHER-INFO.","").Trim(),
                            BDGTLMT = (aBudgetLs != null && aBudgetLs.Count > 0 && aBudgetLs.Contains(x.ORD))?(Convert.ToDecimal(decimal_adjusted_amounts[aBudgetLs.IndexOf(x.ORD)])>0?"1":"0"):"0",
                            FAVITM = (requisition != null && favourites !=null && favourites.Where(f => ((f.ITEMNMBR == x.ITEMNMBR && x.ITEMNMBR != null))).ToList().Count() > 0) ? "1": "0",
                            DPCUR = decPlacesDef.ToString(),
                            DPCURTOT = decPlacesDef.ToString(),
                            DPQTY = decPlacesDef.ToString(),
                            BDGTAMT = aBudgetLs!=null && aBudgetLs.Count > 0 && aBudgetLs.Contains(x.ORD)? 
                                decimal_adjusted_amounts[aBudgetLs.IndexOf(x.ORD)].ToString() : "0",
                            ACTDESC = repositoryUpdateTotalColumn(x, x.AccountDescription),
                            Lookup = x.Lookup.ToString(CultureInfo.CurrentCulture),
                            AAinst = x.AAInstalled.ToString()         
                        }
                    }).Skip((page - 1) * rows).Take(rows).ToArray()
                    : requisitionLines.OrderByDescending(x => propertyInfo.GetValue(x, null)).Select(x => new
                    {
                        id = x.Requisition.eDM_Requisition_ID.ToString(CultureInfo.CurrentCulture),
                        cell = new[] {
                            x.ORD.ToString(CultureInfo.CurrentCulture), 
                            x.ITEMDESC.Trim(), 
                            x.PackagesEdit(sCompany)?
                                repositoryUpdateTotalColumn(x,x.PackagesFull(sCompany, requisition.DOCTYPE)):
                                (String.IsNullOrEmpty(Request.Params.Get("Run")) && total_row_count == 1 && i == 0 ?
                                    repositoryUpdateTotalColumn(x,this.tryGetPackageObject(x,sCompany,1)):
                                    repositoryUpdateTotalColumn(x,this.tryGetPackageObject(x,sCompany,2))),
                            x.VENDORID.Trim(),
                            x.VENDNAME.Trim(),
                            x.ACTINDX.ToString(),
                            x.PAPROJNUMBER.Trim(),
                            x.PACOSTCATID.Trim(),
                            x.CURNCYID.Trim(),
                            x.REQDATE.Value.ToShortDateString(),
                            x.LOCNCODE.Trim(),x.UNITCOST.ToString(),
                            x.PAPROJNUMBER == null || x.PAPROJNUMBER.Trim() == "" ? "Edit" : "None",
                            repositoryUpdateTotalColumn(x,GetColumnValueAsString(x, "OREXTCST","")),
                            requisitions.Where(req => req.eDM_Requisition_ID == x.eDM_Requisition_ID).Count() > 0 ? "Edit" : "None",
                            repositoryUpdateTotalColumn(x,this.tryGetPackageObject(x)),
                            repositoryUpdateTotalColumn(x,Convert.ToDecimal(GetColumnValueAsString(x, "UNITCOST"))),
                            repositoryUpdateTotalColumn(x,this.tryGetPackageObject(x,objectProperty:"PackageContent")),
                            1.ToString(CultureInfo.CurrentCulture),
                            Approved = (requisitions.Where(req => req.eDM_Requisition_ID == x.eDM_Requisition_ID).Count() > 0) ? 
                                this.getFirstFewCharacters(x.Requisition.DOCTYPE.ToString(),1) : "NoApprove",
                            repositoryUpdateTotalColumn(x,getVATTexts(x,2)),
                            repositoryUpdateTotalColumn(x,getVATPercentages(x,2)),
                            Reject = (requisitions.Where(req => req.eDM_Requisition_ID == x.eDM_Requisition_ID).Count() > 0) ? 
                                this.getFirstFewCharacters(x.Requisition.DOCTYPE.ToString(),1) : "NoReject", 
                            (i += 10).ToString(CultureInfo.CurrentCulture),                             
                            ACTNUMST = (decimal.TryParse(x.OREXTCST.ToString(), out orexact) ? (orexact != 0 && !String.IsNullOrEmpty(x.ActInNumber.ACTNUMST))?x.ActInNumber.ACTNUMST:"" : ""),
                            eDM_Document_Path = (String.IsNullOrEmpty(x.eDM_Document_Path)?"0":"1"),
                            CMNTS=x.COMMNTID.Trim().Replace("UPLOADED IMAGES ATTACHED -","").Replace("<HYPERLINK","").Replace("PDF-USER-GUIDE_PLEASE_READ_AND_UNDERSTAND.PDF.lnk","").Replace("ACCOUNT-EXCEEDED-BUDGETED-MAX.-FURTHER-INFO.","").Trim(),
                            BDGTLMT = (aBudgetLs != null && aBudgetLs.Count > 0 && aBudgetLs.Contains(x.ORD))?(Convert.ToDecimal(decimal_adjusted_amounts[aBudgetLs.IndexOf(x.ORD)])>0?"1":"0"):"0",
                            FAVITM = (requisition != null && favourites !=null && favourites.Where(f => ((f.ITEMNMBR == x.ITEMNMBR && x.ITEMNMBR != null))).ToList().Count() > 0) ? "1": "0",
                            DPCUR = decPlacesDef.ToString(),
                            DPCURTOT = decPlacesDef.ToString(),
                            DPQTY = decPlacesDef.ToString(),
                            BDGTAMT = aBudgetLs!=null && aBudgetLs.Count > 0 && aBudgetLs.Contains(x.ORD)? 
                                decimal_adjusted_amounts[aBudgetLs.IndexOf(x.ORD)].ToString() : "0",
                            ACTDESC =  repositoryUpdateTotalColumn(x, x.AccountDescription),
                            Lookup = x.Lookup.ToString(CultureInfo.CurrentCulture),
                            AAinst = x.AAInstalled.ToString() 
                        }
                    }).Skip((page - 1) * rows).Take(rows).ToArray();
            //return json with page data
            var gridJson = new
            {
                total = (int)Math.Ceiling((double)total_row_count / (double)rows),
                page = page,
                records = total_row_count,
                rows = jsonData,
                colmodel = GetFieldSettings((requisition != null) ? requisition.DOCTYPE : 0, sCompany, is_FC),
            };
            // The grid reply reports total pages as ceiling(records / rows), so 23 lines at 10
            // rows is 3 pages. It also sends the page served, the record count, the rows, and a
            // column model chosen by document type (0 when there is no requisition), company and
            // is_FC.
            return Json(gridJson, JsonRequestBehavior.AllowGet);
        }//GetRequisitionLines

        /// <summary>
        /// Adds, edits or deletes one line according to the oper parameter ("add", "edit" or
        /// "del"), reading the line's fields from named request parameters. Any other oper value
        /// changes nothing and reports success, unless the cost or date handling throws first.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateRequisitionLine()
        {
            var oper = Request.Params.Get("oper");
            var reqnum = Request.Params.Get("slctReqnumber");
            var slctCompany = Request.Params.Get("slctCompany");
            // Convert.ToInt32 and Convert.ToDecimal turn a missing parameter into 0 but throw on
            // text that isn't a number. These conversions run outside the try below.
            var slctReqType = Convert.ToInt32(Request.Params.Get("slctReqtype"));
            var user_id = (String)Session["user"];
            String strResult = string.Empty;
            bool success = true;
            DateTime? required_date = null;

            var vendorid = Request.Params.Get("vendorid");
            var acctno = Request.Params.Get("acctno");
            var itmnumber = Request.Params.Get("itemnumber");
            String itmdesc = Request.Params["item_desc"];
            // extdcost and orextcost both start as the entered total price. orextcost keeps that
            // amount, while extdcost may be set to 0 before the VAT step.
            decimal? extdcost = Convert.ToDecimal(Request.Params.Get("total_price"));
            var orextcost = extdcost;
            String curid = Request.Params.Get("currency");
            // The current time, passed to the VAT calculation.
            DateTime? cctimestamp = new DateTime?();
            cctimestamp = new DateTime?(DateTime.Now);
            // The four pending cost amounts and the VAT rate and description stay at 0 and empty
            // unless the enhanced VAT step fills them. They are passed as they are to both add and
            // edit.
            decimal? pending_cst_dis = new decimal?(new decimal(0));
            decimal? pending_cst_fre = new decimal?(new decimal(0));
            decimal? pending_cst_tax = new decimal?(new decimal(0));
            decimal? pending_cst_misc = new decimal?(new decimal(0));
             string VAT_Rate = string.Empty;
            string VAT_Description = string.Empty;

            // Runs only when CheckForEnhancedVAT is true for the company. It sits before the try
            // below, so an exception here is not turned into a success = false reply.
            if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(slctCompany)){

                var dec_places_c = Convert.ToInt32(Request.Params.Get("dplaces"));

                // When the currency differs from the company's functional currency, extdcost goes
                // in as 0 and only orextcost carries the entered amount.
                if (_unitOfWork.CompanyRepository.GetFunctionalCurrency(slctCompany).Trim() != curid){
                    extdcost = new decimal(0);
                 }

                // GetVatValues writes the four pending costs and the VAT rate and description
                // through its ref parameters.
                _unitOfWork.RequisitionLineRepository.GetVatValues(slctCompany, vendorid, acctno, itmnumber, extdcost, orextcost, curid, cctimestamp.Value, ref pending_cst_dis, ref pending_cst_fre, ref pending_cst_tax, ref pending_cst_misc, ref VAT_Rate, ref VAT_Description);
                // Rounds to the dplaces parameter. Math.Round on decimal rounds half to even, so
                // at two places 2.345 becomes 2.34 and 2.355 becomes 2.36.
                pending_cst_dis = Math.Round(pending_cst_dis.Value, dec_places_c);
                pending_cst_fre = Math.Round(pending_cst_fre.Value, dec_places_c);
                pending_cst_tax = Math.Round(pending_cst_tax.Value, dec_places_c);
                pending_cst_misc = Math.Round(pending_cst_misc.Value, dec_places_c);
            }
            try{
                decimal cost_LC = new decimal(0);
                decimal cost_FC = new decimal(0);
                string currencyID_FC = string.Empty;
                string currencyID = string.Empty;
                // A delete needs no amounts, so both stay 0 and no currency lookup is made.
                if (oper != "del"){
                    cost_LC = new decimal(0);
                    cost_FC = Convert.ToDecimal(Request.Params["total_price"]);
                    currencyID_FC = _unitOfWork.CompanyRepository.GetFunctionalCurrency(slctCompany);
                    currencyID = Request.Params["currency"];
                    // When the entered currency is the functional one, both amounts equal the
                    // entered price. Otherwise cost_LC keeps the entered price and cost_FC becomes
                    // its conversion into the functional currency at the current time. Both ids
                    // are trimmed before comparing, so padding does not prevent a match.
                    if (currencyID_FC.Trim() == currencyID.Trim()){
                        cost_LC = cost_FC;
                    }
                    else{
                        cost_LC = cost_FC;
                        cost_FC = _unitOfWork.CompanyRepository.ConvertToFunctional(slctCompany,currencyID,DateTime.Now,cost_FC);
                    }
                }
                // The required date is parsed with the current culture's short date pattern and
                // date separator. A missing date becomes DateTime.MinValue, which a delete never
                // uses, while a date in another format throws and is reported as a failed
                // operation.
                var sReqDate = Request.Params["required_date"];
                var dtFormat = new DateTimeFormatInfo();
                var shortDatePattern = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                dtFormat.ShortDatePattern = shortDatePattern;
                dtFormat.DateSeparator = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
                DateTime dtReqDate = Convert.ToDateTime(sReqDate, dtFormat);

                // Each helper returns the success flag and writes its message into strResult by
                // reference.
                switch (oper)
                {
                    case "add":
                        required_date = new DateTime?(dtReqDate);

                        success = AddRequisitionLine(reqnum,user_id,slctReqType,slctCompany,
                            Request.Params["item_desc"],
                            Request.Params["vendor_name"],
                            Convert.ToInt32(Request.Params["gl_code"]),
                            required_date,
                            Request.Params["site_id"],
                            Request.Params["project_number"],
                            Convert.ToDecimal(Request.Params["qty"]),
                            Request.Params["uofm"],
                            Convert.ToDecimal(Request.Params["unit_price"]),
                            cost_FC,
                            cost_LC,
                            currencyID,
                            Request.Params["itemnumber"],
                            Request.Params["costcatid"],
                            Request.Params["vendorid"],
							Convert.ToDecimal(pending_cst_dis),
                            Convert.ToDecimal(pending_cst_fre),
                            Convert.ToDecimal(pending_cst_tax),
                            Convert.ToDecimal(pending_cst_misc),
                            VAT_Rate,
                            VAT_Description, ref strResult);

                        // During a proxy login (ProxLoginOp 1) where the acting user differs from
                        // the original user, the added item number is written to the proxy log
                        // under the original user. A missing ProxLoginOp converts to 0, and the
                        // log is skipped.
                        if (Convert.ToInt16(Session["ProxLoginOp"]) == 1){
                            if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim()){
                                _unitOfWork.UserRepository.updateProxyLoggingTable(reqnum, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), slctCompany, "Req-ReqLineAdded. Line Item: " + Request.Params["itemnumber"]);
                            }
                        }
                        break;
                    // An edit targets the line number in the id parameter. It takes the same
                    // fields as an add, but not the requisition type, user or company.
                    case "edit":
                        required_date = new DateTime?(dtReqDate);
                        
                        success = EditRequisitionLine(reqnum,
                            Convert.ToInt32(Request.Params.Get("id")),
                            Request.Params["item_desc"],
                            Request.Params["vendor_name"],
                            Convert.ToInt32(Request.Params["gl_code"]),
                            required_date,
                            Request.Params["site_id"],
                            Request.Params["project_number"],
                            Convert.ToDecimal(Request.Params["qty"]),
                            Request.Params["uofm"],
                            Convert.ToDecimal(Request.Params["unit_price"]),
                            cost_FC,
                            cost_LC,
                            currencyID,
                            Request.Params["itemnumber"],
                            Request.Params["costcatid"],
                            Request.Params["vendorid"],
							Convert.ToDecimal(pending_cst_dis),
                            Convert.ToDecimal(pending_cst_fre),
                            Convert.ToDecimal(pending_cst_tax),
                            Convert.ToDecimal(pending_cst_misc),
                            VAT_Rate,
                            VAT_Description
                            ,ref strResult);

                        if (Convert.ToInt16(Session["ProxLoginOp"]) == 1){
                            if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim()){
                                _unitOfWork.UserRepository.updateProxyLoggingTable(reqnum, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), slctCompany, "Req-ReqLineEdited. Line: " + Convert.ToInt32(Request.Params.Get("id")));
                            }
                        }
                        break;
                    case "del":
                        //reqnum unique+lineid
                        success = DelRequisitionLine(reqnum, Convert.ToInt32(Request.Params.Get("id")), ref strResult);
                        break;
                }
            }
            catch (Exception ex) { 
                // Any exception from the cost handling through the helper calls is logged and
                // returned as a failure with the exception message.
                strResult = "Operation failed. Error: " + ex.Message; 
                success = false;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG5, ex);
            }

            // The client reads success and strResult, which holds whatever message the add, edit
            // or delete helper wrote.
            var returnValue = (new
            {
                success = success,
                strResult = strResult,
            });

            return Json(returnValue, JsonRequestBehavior.AllowGet); 
        }//UpdateRequisitionLine

        /// <summary>
        /// Deletes the whole requisition named by slctReqnumber and writes the deletion to the
        /// proxy log during a proxy login.
        /// </summary>
        [HttpPost]
        public ActionResult DeleteRequisition()
        {
            var sRequisitionID = Request.Params.Get("slctReqnumber");            
            String result = string.Empty;
            bool success = true;
            try
            {
                // The requisition is read before it is deleted, so its company id is still
                // available for the proxy log afterwards.
                var ireq = _unitOfWork.RequisitionRepository.GetByID(sRequisitionID); ;
                success = DelRequisition(sRequisitionID, ref result);
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    { _unitOfWork.UserRepository.updateProxyLoggingTable(sRequisitionID, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), ireq.INTERID, "Req-DeleteRequisition"); }

                }
            }
            catch (Exception ex)
            {
                // A failure returns the resource message followed by the exception text.
                result = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG5a + ex.Message;
                success = false;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG5a, ex);
            }
            var returnValue = (new
            {
                success = success,
                strResult = result,
            });
            return Json(returnValue, JsonRequestBehavior.AllowGet); 
        }//DeleteRequisition

        /// <summary>
        /// Submits a requisition. Three checks run first, and each adds its message to strResult
        /// and clears success. They flag budget-limit lines when the ExtraValidations setting
        /// contains BUDGET, AA when it is installed and required, and a requisition with no lines.
        /// An exception inside a check is logged, and that check is skipped.
        /// </summary>
        [HttpPost]
        public ActionResult SubmitRequisition()
        {
            var sRequisitionID = Request.Params.Get("slctReqnumber");
            var user_id = (String)Session["user"];
            var strResult = string.Empty;
            var success = true;
            // SubmitBySQL has to read exactly "true" after trimming. A missing key throws inside
            // the empty catch and leaves the default, false.
            var submitBySQL = false;
            string sCompany;
            try
            {
                submitBySQL = (ConfigurationManager.AppSettings.Get("SubmitBySQL").Trim() == "true")?true:false;
            }
            catch { }
            try
            {
                // A missing ExtraValidations key throws here, and the budget check is skipped with
                // a logged error.
                var sListExtraValidations = ConfigurationManager.AppSettings.Get("ExtraValidations").Trim();
                if (sListExtraValidations.Contains("BUDGET"))
                {
                    var da = (List<decimal>)null;
                    var aBudgetLs = GetBudgetLimitLines(sRequisitionID,ref da);
                    if (aBudgetLs.Count() > 0)
                    {
                        success = false;
                        strResult += RequisitionStrings.MSG50;
                    }
                }
            }
            catch (Exception ex) { Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG2 + " BUDGET", ex); }
            try
            {
                sCompany = _unitOfWork.RequisitionRepository.GetByID(sRequisitionID).INTERID;
                // checkAAInstalled is called with 1 and 20, and it must return "Installed" before
                // IsAARequired is asked.
                if (this.checkAAInstalled(sCompany, sRequisitionID, 1, 20) == "Installed")
                {
                    if(_invoiceUnitOfWork.AARepository.IsAARequired(sCompany, sRequisitionID, 20))
                    {
                        success = false;
                        strResult += RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG6;
                    } 
                }
            }
            catch (Exception ex) { Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG7, ex); }
            try
            {
                var rows = _unitOfWork.RequisitionLineRepository.GetRequisitionLines(sRequisitionID);
                if (rows.Count() < 1)
                {
                    success = false;
                    strResult += RequisitionStrings.MSG48;
                }
            }
            catch (Exception ex) { Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG8, ex); }
            // The submit paths run only if every check passed. Otherwise the gathered messages are
            // returned with success false, and no emails are sent.
            if (success == true)
            {
                try
                {
                    // A PickApprover value of "1" in the session selects the approver-list paths,
                    // and any other value submits directly. A missing PickApprover throws and is
                    // reported through the outer catch.
                    if (Session["PickApprover"].ToString().Trim() == "1")
                    {
                        if (!submitBySQL)
                        {
                            // Option 1 runs first. The first approval row for this requisition
                            // then gives the company and the list whose header's eDM_List_Type
                            // decides the next step.
                            success = SubmitRequisitionwithOptions(sRequisitionID, 1, "", ref strResult);
                            var approval = _unitOfWork.RequisitionApprovalsRepository.Get().Where(e => e.eDM_Requisition_ID == sRequisitionID).FirstOrDefault();
                            // If the approval row, the connection or the list header cannot be
                            // read, the catch still runs ProcessIntoGP and logs the error under
                            // the resulting message.
                            try
                            {
                                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(approval.INTERID);
                                var listHeader = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(approval.eDM_List_ID).FirstOrDefault();
                                // A list type below 2 completes the submission here, through
                                // option 2, the audit trail, ProcessIntoGP, checkHolidays and
                                // proxy logging. A type of 2 or more returns success with
                                // "ShowApprovers" instead, which also skips the submit emails.
                                if (listHeader.eDM_List_Type < 2)
                                {
                                    success = SubmitRequisitionwithOptions(sRequisitionID, 2, "", ref strResult);
                                    InsertAuditTrail(sRequisitionID, user_id);
                                    String str = string.Empty;
                                    // A failed ProcessIntoGP turns the reply into a failure and
                                    // replaces strResult with its message.
                                    if (!ProcessIntoGP(sRequisitionID,user_id, ref str)) { success = false; strResult = str; }
                                    _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.checkHolidays(user_id, sRequisitionID, (int)eDM_DocType.REQUISITION);
                                    if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                                    {
                                        sCompany = _unitOfWork.RequisitionRepository.GetByID(sRequisitionID).INTERID;
                                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                                            _unitOfWork.UserRepository.updateProxyLoggingTable(sRequisitionID, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), sCompany, "Req-SubmitRequisition");
                                    }
                                }
                                else
                                {
                                    success = true;
                                    strResult = "ShowApprovers";
                                }
                            }
                            catch (Exception ex)
                            { String str = string.Empty; if (!ProcessIntoGP(sRequisitionID, user_id, ref str)) { success = false; strResult = str; } Logger.Error(strResult, ex); }
                        }
                        else
                        {
                            // With SubmitBySQL on, the same list-type decision follows option 6
                            // instead of option 1. If the lookup fails, the catch runs options 5
                            // and 7 and inserts a RequisitionSubmit row, and success keeps the
                            // value from option 6.
                            success = SubmitRequisitionwithOptions(sRequisitionID, 6, "", ref strResult);
                            var approval = _unitOfWork.RequisitionApprovalsRepository.Get().Where(e => e.eDM_Requisition_ID == sRequisitionID).FirstOrDefault();
                            try
                            {
                                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(approval.INTERID);
                                var listHeader = _companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListIDHDR(approval.eDM_List_ID).FirstOrDefault();
                                if (listHeader.eDM_List_Type < 2)
                                {
                                    // Options 3 and 7 run, but only the result of option 3 is kept
                                    // in success.
                                    success = SubmitRequisitionwithOptions(sRequisitionID, 3, "", ref strResult);
                                    SubmitRequisitionwithOptions(sRequisitionID, 7, user_id.Trim(), ref strResult);
                                    try
                                    {
                                        // Inserts and saves a RequisitionSubmit row with DOCTYPE
                                        // 1, Status 0 and this user. A failure here turns the
                                        // reply into a failure carrying the exception message.
                                        var rs = new RequisitionSubmit();
                                        rs.eDM_Requisition_ID = sRequisitionID;
                                        rs.DOCTYPE = 1;
                                        rs.USERID = user_id;
                                        rs.Status = 0;
                                        _unitOfWork.RequisitionSubmitRepository.Insert(rs);
                                        _unitOfWork.Save();
                                        if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                                        {
                                            sCompany = _unitOfWork.RequisitionRepository.GetByID(sRequisitionID).INTERID;
                                            if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                                                _unitOfWork.UserRepository.updateProxyLoggingTable(sRequisitionID, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), sCompany, "Req-SubmitRequisition");
                                        }
                                    }
                                    catch (Exception ex) { success = false; strResult = ex.Message; Logger.Error(ex.Message, ex); }
                                }
                                else
                                {
                                    // For a list type of 2 or more, option 5 runs and the reply is
                                    // "ShowApprovers".
                                    SubmitRequisitionwithOptions(sRequisitionID, 5, user_id.Trim(), ref strResult);
                                    success = true;
                                    strResult = "ShowApprovers";
                                }
                            }
                            catch
                            {
                                SubmitRequisitionwithOptions(sRequisitionID, 5, user_id.Trim(), ref strResult);
                                SubmitRequisitionwithOptions(sRequisitionID, 7, user_id.Trim(), ref strResult);
                                var rs = new RequisitionSubmit();
                                rs.eDM_Requisition_ID = sRequisitionID;
                                rs.DOCTYPE = 1;
                                rs.USERID = user_id;
                                rs.Status = 0;
                                _unitOfWork.RequisitionSubmitRepository.Insert(rs);
                                _unitOfWork.Save();
                            }
                        }
                    }
                    else
                    {
                        if (!submitBySQL)
                        {
                            // Without approver picking, the direct submit must succeed. On failure
                            // the action returns at once, skipping the audit trail, GP processing,
                            // holiday check, proxy log and emails.
                            success = SubmitRequisition(sRequisitionID, ref strResult);
                            if (!success) return Json(new { success = success, strResult = strResult }, JsonRequestBehavior.AllowGet);
                            InsertAuditTrail(sRequisitionID, user_id);
                            String str = string.Empty;
                            if (!ProcessIntoGP(sRequisitionID, user_id, ref str)) { success = false; strResult = str; }
                            _companyDetailUnitOfWork.InvoiceApproveSubmitRepository.checkHolidays(user_id, sRequisitionID, (int)eDM_DocType.REQUISITION);
                        }
                        else
                        {
                            // With SubmitBySQL on, direct submission only inserts and saves a
                            // RequisitionSubmit row with Status 0.
                            var rs = new RequisitionSubmit();
                            rs.eDM_Requisition_ID = sRequisitionID;
                            rs.DOCTYPE = 1;
                            rs.USERID = user_id;
                            rs.Status = 0;
                            _unitOfWork.RequisitionSubmitRepository.Insert(rs);
                            _unitOfWork.Save();
                        }
                    }
                    // Proxy logging for every submit path that reaches this point without an
                    // exception.
                    if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                    {
                        sCompany = _unitOfWork.RequisitionRepository.GetByID(sRequisitionID).INTERID;
                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim()) _unitOfWork.UserRepository.updateProxyLoggingTable(sRequisitionID, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), sCompany, "Req-SubmitRequisition");
                    }
                }
                catch (Exception ex)
                {
                    strResult = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG9 + ex.Message;
                    success = false;
                    Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG9, ex);
                }
            }
            try
            {
                // Emails go out only for a successful submit that did not stop at "ShowApprovers".
                // UserId must be set on the handler before OnSubmitRequisition, whose message is
                // appended to strResult. An email failure is only logged and does not change
                // success.
                if (success == true && strResult != "ShowApprovers")
                {
                    _eMailsHandler.UserId = user_id;
                    var str = string.Empty;
                    _eMailsHandler.OnSubmitRequisition(sRequisitionID.Trim(), ref str);
                    strResult += str;
                }
            }
            catch (Exception ex)
            {
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG10, ex);
            }
            var returnValue = (new
            {
                success = success,
                strResult = strResult,
            });
            return Json(returnValue, JsonRequestBehavior.AllowGet);
        }//SubmitRequisition
    }
}
