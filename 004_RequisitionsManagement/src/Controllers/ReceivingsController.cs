/*
 * Serves the purchase-order receiving screens. Most actions read the session's user ID and touch
 * only that user's Receivings rows, through the injected unit-of-work repositories. Index and
 * UpdateLine set view flags. The POST actions return JSON: either paged grid rows or a { done,
 * errMsg } pair, where any exception becomes done = false plus its message. The user edits or
 * toggles lines (UpdateReceipt, SelectPOLine, ReceiveAll, UnmarkAll) and checks the selected total
 * (GetTotals). SubmitReceivings then posts the selected lines, and each row its procedure returns
 * is an error. VoidPurchaseOrder and AmendPurchaseOrder look for unmatched receipts before
 * voiding, holding or copying a purchase order.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models;
using mproveAnalytics;
using System.Reflection;
using System.Linq.Expressions;
using RequisitionsManagement.ViewModel;
using System.Data.Linq;
using System.Globalization;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// NoStore with a zero duration keeps browsers and proxies from reusing a response, so every
    /// grid refresh and JSON call reaches the server and sees the current selection state.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class ReceivingsController : BaseController
    {
        /// <summary>
        /// Main data access for Receivings, requisitions, companies, setup and users; every Save in
        /// this controller commits through it, except DeleteSearch, which commits through
        /// _queriesUnitOfWork.
        /// </summary>
        private IUnitOfWork _unitOfWork;
        /// <summary>
        /// Saved-search storage (query headers and their detail clauses) plus the analytics call
        /// that turns those clauses into matching receipt rows.
        /// </summary>
        private IeDMQueriesUnitOfWork _queriesUnitOfWork;
        /// <summary>
        /// Used here for invoice setup options and to look up a company's connection string by its
        /// INTERID.
        /// </summary>
        private IInvoiceUnitOfWork _invoiceUnitOfWork;
        /// <summary>
        /// Per-company database access; its ConnectionString must be assigned from
        /// _invoiceUnitOfWork before each use, because the value persists on this instance between
        /// calls.
        /// </summary>
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;

        /// <summary>
        /// Sends error notifications when a stored procedure reports failures; its UserId is set
        /// just before each notification.
        /// </summary>
        private readonly IEMailsHandler _eMailsHandler;

        /// <summary>
        /// All five units of work and the mail handler are required; the logger is passed to the
        /// base class without a check here.
        /// </summary>
        public ReceivingsController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, IEMailsHandler eMailsHandler, ILoggingService logger)
            : base (logger)
        {
            // Each null argument is reported as an ArgumentNullException wrapped in the
            // application's own exception type, naming the parameter.
            if ( unitOfWork == null )
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (invoiceUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (queriesUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            if (companyDetailUnitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));
            if (eMailsHandler == null)
                throw new ValriTixException(new ArgumentNullException("eMailsHandler"));

            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;

            _eMailsHandler = eMailsHandler;
        }

        //
        // GET: /Receptions/

        public ViewResult Index ()
        {
            // Session["user"] is the key that scopes every receiving query in this controller;
            // Index converts it with ToString, so it expects the value to be present.
            string user_id = Session["user"].ToString();

            // Default decimal places for quantity and currency shown on the page; rows carry their
            // own DPQuantity and DPCurrency for the grid.
            ViewBag.dpqty_default = 2;
            ViewBag.dpcurr_default = 2;

            // The requisition setup row decides whether the Receive All / Unmark All buttons
            // appear; with no setup row they are shown.
            var setup = _unitOfWork.RequisitionSetupRepository.Get();

            if (setup != null)
            {
                if (setup.ReceiveAllActive)
                    ViewBag.ShowMarkAllButtons = 1;
                else
                    ViewBag.ShowMarkAllButtons = 0;
            }
            else
                ViewBag.ShowMarkAllButtons = 1;

            // Session flags arrive as strings; only an exact "1" after trimming enables cancelling
            // POs or showing receipts, and anything else gives 0.
            if (Session["POsCancel"].ToString().Trim() == "1")
            {
                ViewBag.POsCancel = 1;
            }
            else
            {
                ViewBag.POsCancel = 0;
            }

            if (Session["RecptsShow"].ToString().Trim() == "1")
            {
                ViewBag.RecptsShow = 1;
            }
            else
            {
                ViewBag.RecptsShow = 0;
            }

            // The per-user default search name is an underscore plus the trimmed user ID, the same
            // name DeleteSearch falls back to.
            ViewBag.queryname = "_" + user_id.Trim();
            ViewBag.IISVersion = ConfigurationManager.AppSettings.Get("IISVersion").Trim();

            // Deleting the user's default search when the page opens means the grid's first load
            // returns every receipt, unfiltered by a search left from an earlier visit.
            DeleteSearch(ViewBag.queryname);
            ViewBag.search_id = "";

            return View();
        }

        /// <summary>
        /// Prepares the edit-line view. Cost-override permission starts from the general setup and
        /// is then replaced by the company's receivings setup when one exists.
        /// </summary>
        public ViewResult UpdateLine()
        {

            var user_id = (string)Session["user"];
            var lineid = Request.Params.Get("lineid");

            ViewBag.lineid = lineid;
            ViewBag.user_id = user_id;

            ViewBag.dpqty_default = 2;
            ViewBag.dpcurr_default = 2;

            var setup = _unitOfWork.RequisitionSetupRepository.Get();
            // The line is found by its ID compared as text and by owner, so a user cannot load
            // another user's line; its INTERID picks the company-specific receivings setup.
            Receivings rec = _unitOfWork.ReceivingsRepository.Get(r => r.USERID.Trim() == user_id.Trim() && r.ID.ToString() == lineid.Trim()).FirstOrDefault();
            eDM_sp_GetReceivingsSetupResult invoiceSetup = _unitOfWork.RequisitionSetupRepository.GetReceivingsSetup(rec.INTERID.Trim());

            // Only an AllowCostOverride value of exactly 1 counts as allowed; a missing company
            // setup also yields false here, though that value is only used when the setup exists.
            bool allowCostOverride = invoiceSetup != null && invoiceSetup.AllowCostOverride == 1 ? true : false;

            // Without a general setup row, standard cost is off and cost override is on by
            // default.
            if (setup != null)
            {
                ViewBag.useItemStandardCost = setup.UseItemStandardCost;
                ViewBag.allowCostOverride = setup.AllowCostOverride;
            }
            else
            {
                ViewBag.useItemStandardCost = false;
                ViewBag.allowCostOverride = true;
            }
            

            // The company setting wins over the general one: a general AllowCostOverride of true
            // with a company value of 0 ends as false.
            if (invoiceSetup != null)
            {
                ViewBag.allowCostOverride = allowCostOverride;
            }

            return View();
        }

        /// <summary>
        /// Returns the editable fields of one receiving line as JSON, or null when the ID is not
        /// found among the session user's lines.
        /// </summary>
        [HttpPost]
        public ActionResult GetReceivingLineData()
        {

            var user_id = (string)Session["user"];

            string lineid = Request.Params.Get("lineid");

            // Lookup is restricted to the current user and matches the numeric ID through its
            // string form against the trimmed lineid.
            var receiving = _unitOfWork.ReceivingsRepository.Get(r => r.USERID.Trim() == user_id.Trim() && r.ID.ToString() == lineid.Trim()).FirstOrDefault();

            string myCompanyName = string.Empty;
            string myReceivingDate = string.Empty;

            if (receiving != null)
            {
                Company c = _unitOfWork.CompanyRepository.Get(c1 => c1.INTERID.Trim() == receiving.INTERID.Trim()).FirstOrDefault();
                myCompanyName = c.CMPNYNAM.Trim();
                // A receipt date in year 1900 is the placeholder UpdateReceipt stores for "no
                // date", so it is turned into an empty string here.
                myReceivingDate = (receiving.ReceiptDate.Year != 1900) ? receiving.ReceiptDate.Date.ToString() : string.Empty;
            }

            // Quantities and prices are sent as strings in the server's culture format, and the
            // receipt date uses the current culture's short date pattern.
            var receivingfetch = receiving != null ?
                                 new
                                 {
                                     VendorDocName = receiving.VendorDocNumber.Trim(),
                                     Quantity = receiving.QUANTITY.ToString(),
                                     POReceivedDate = receiving.ReceiptDate.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                                     UnitPrice = receiving.UnitPrice.ToString(),
                                     PONumber = receiving.PONUMBER,
                                     Company = myCompanyName,
                                     VendorId = receiving.VENDORID,
                                     VendorName = receiving.VENDNAME,
                                     QuantityOrdered = receiving.QTYOrdered.ToString(),
                                     QuantityReceivedPrev = receiving.QTYReceived.ToString(),
                                     DPCurrency = receiving.DPCurrency.ToString(),
                                     DPQuantity = receiving.DPQuantity.ToString(),
                                     Currencyid = receiving.CurrencyID.Trim()
                                 } : null;

            return Json(receivingfetch , JsonRequestBehavior.AllowGet);
        }

        #region Grid Methods

        /// <summary>
        /// Builds one page of the receipts grid. It loads the user's receipts, optionally narrows
        /// them by a saved search, joins in company names, sorts by the requested column, and
        /// slices the page out of the sorted list.
        /// </summary>
        [HttpPost]
        public ActionResult GetReceivings(string sidx, string sord, int page, int rows)
        {

            var user_id = ( string )Session[ "user" ];

            // The "query" parameter names a saved search; an empty value means no filtering.
            var queryname = Request.Params.Get("query");

            List<eDM_QueryReceipt> queryResults = null;
            IEnumerable<eDM_sp_GetReceivingsSelectionResult> receipts = _unitOfWork.ReceivingsRepository.GetMyReceivings(user_id);

            if (queryname.Trim() != "")
            {
                string errstr = string.Empty;
                // Detail clauses are fetched for the user, then filtered again in memory to the
                // named query.
                List<eDMQueryDetails> qds = _queriesUnitOfWork.QueryDetailsRepository.Get(
                                               q => q.USERID.Trim() == user_id.Trim()
                                           ).Where( qd => qd.QueryName.Trim() == queryname.Trim() && qd.USERID.Trim() == user_id.Trim() ).ToList();
                eDMQuery query = _queriesUnitOfWork.QueryRepository.Get(
                                               q => q.USERID.Trim() == user_id.Trim() &&
                                               q.QueryName.Trim() == queryname.Trim()
                                           ).Select(q => q).FirstOrDefault();

                // An extra clause, Approver equals the current user and joined with AND, is
                // appended so the saved search only returns receipts this user approves, whatever
                // clauses it already holds.
                eDMQueryDetails qdAppr = new eDMQueryDetails();
                qdAppr.USERID = user_id.Trim();
                qdAppr.FieldName = "Approver";
                qdAppr.FromString = user_id.Trim();
                qdAppr.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                qdAppr.QueryType = mProveQuery.QueryTypeShort("String");
                qdAppr.LinkOperation = mProveQuery.LinkOperationShort("AND");
                qds.Add(qdAppr);

                // Errors from the analytics call go into errstr, which this action does not
                // inspect; queryResults stays null when no search is named, which
                // CreateReceiptModel reads as "no filter".
                queryResults = _queriesUnitOfWork.Analytics.GetReceiptsQueryResults(qds, ref errstr);
            }

            List<ReceiptViewModel> rcptstoshow = new List<ReceiptViewModel>();
            CreateReceiptModel(user_id, queryResults, receipts, out rcptstoshow);

            // Grid column names are translated to ReceiptViewModel property names, e.g.
            // "QUANTITYOR" becomes "QTYOrdered". Other names pass through unchanged and must
            // already match a property.
            switch ( sidx )
            {
                case "LineID":
                    sidx = "ID";
                    break;
                case "QUANTITYOR":
                    sidx = "QTYOrdered";
                    break;
                case "QUANTITYRE":
                    sidx = "QTYReceived";
                    break;
                case "UNITPRICE":
                    sidx = "UnitPrice";
                    break;
                case "TOTALPRICE":
                    sidx = "TotalPrice";
                    break;
            }

            // The sort key is read through reflection; if the name matches no property, type is
            // null and the rows field of the response is null.
            PropertyInfo type = typeof(RequisitionsManagement.ViewModel.ReceiptViewModel).GetProperty(sidx);
            int totalRecords = rcptstoshow.Count();

            // Counter captured by the projection; it becomes each row's grid id, separate from the
            // record ID sent as the first cell.
            int i = 0;

            // Only an exact, case-sensitive "desc" sorts descending; any other sord sorts
            // ascending. The page is sliced after sorting: page 3 with 10 rows skips 20 and takes
            // 10. Cell order must match the grid's column order, and text fields go through
            // GetSafeJSString before being sent.
            var items = type == null ? null : string.Compare(sord, "desc", StringComparison.Ordinal) != 0
                            ? rcptstoshow.OrderBy(myRecs => type.GetValue(myRecs, null)).Select(myRecs => new { id = i++, cell = new[]{
                                                myRecs.ID.ToString(),
                                                StringHelper.GetSafeJSString(myRecs.PONUMBER),
                                                myRecs.PO_ORD.ToString(),
                                                myRecs.DOCDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                                                myRecs.REQDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                                                myRecs.eDM_Requisition_ID.Trim(),
                                                myRecs.Requisition_ORD.ToString(),
                                                StringHelper.GetSafeJSString(myRecs.CMPNYNAM),
                                                StringHelper.GetSafeJSString(myRecs.VENDORID),
                                                StringHelper.GetSafeJSString(myRecs.VENDNAME),
                                                StringHelper.GetSafeJSString(myRecs.ITEMNMBR),
                                                StringHelper.GetSafeJSString(myRecs.ITEMDESC),
                                                StringHelper.GetSafeJSString(myRecs.UOFM),
                                                myRecs.QTYOrdered.ToString(),
                                                myRecs.QTYReceived.ToString(),
                                                myRecs.QUANTITY.ToString(),
                                                myRecs.UnitPrice.ToString(),
                                                myRecs.TotalPrice.ToString(),
                                                myRecs.DPCurrency.ToString(),
                                                myRecs.DPQuantity.ToString(),
                                                myRecs.Selected.ToString()
                                                    }}).Skip(( page - 1 ) * rows).Take(rows).ToArray()
                            : rcptstoshow.OrderByDescending(myRecs => type.GetValue(myRecs, null)).Select(myRecs => new { id = i++, cell = new[]{     
                                                myRecs.ID.ToString(),
                                                StringHelper.GetSafeJSString(myRecs.PONUMBER),
                                                myRecs.PO_ORD.ToString(),
                                                myRecs.DOCDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                                                myRecs.REQDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern),
                                                myRecs.eDM_Requisition_ID.Trim(),
                                                myRecs.Requisition_ORD.ToString(),
                                                StringHelper.GetSafeJSString(myRecs.CMPNYNAM),
                                                StringHelper.GetSafeJSString(myRecs.VENDORID),
                                                StringHelper.GetSafeJSString(myRecs.VENDNAME),
                                                StringHelper.GetSafeJSString(myRecs.ITEMNMBR),
                                                StringHelper.GetSafeJSString(myRecs.ITEMDESC),
                                                StringHelper.GetSafeJSString(myRecs.UOFM),
                                                myRecs.QTYOrdered.ToString(),
                                                myRecs.QTYReceived.ToString(),
                                                myRecs.QUANTITY.ToString(),
                                                myRecs.UnitPrice.ToString(),
                                                myRecs.TotalPrice.ToString(),
                                                myRecs.DPCurrency.ToString(),
                                                myRecs.DPQuantity.ToString(),
                                                myRecs.Selected.ToString()
                                                    }}).Skip(( page - 1 ) * rows).Take(rows).ToArray();


            // Total pages is rounded up: 25 records at 10 rows gives ceiling(2.5) = 3. records
            // carries the count before paging.
            var jsonData = new
            {
                total = ( int )Math.Ceiling((double)totalRecords / (double) rows),
                page,
                records = totalRecords,
                rows = items
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Turns raw receipt rows into grid view models and returns them through the out parameter.
        /// </summary>
        private void CreateReceiptModel(string user_id, List<eDM_QueryReceipt> queryResults, IEnumerable<eDM_sp_GetReceivingsSelectionResult> receipts, out List<ReceiptViewModel> rcptstoshow)
        {
            // With a search result, a receipt is kept only when its trimmed PO number appears
            // among the result PO numbers, so every line of a matching PO is kept. ToList fixes
            // the set before the join.
            IEnumerable<eDM_sp_GetReceivingsSelectionResult> rcpts = (queryResults == null ? receipts : receipts.Where(c => queryResults.Select(c1 => c1.PO_Number.Trim()).Contains(c.PONUMBER.Trim()))).ToList();

            IEnumerable<Company> companies = _unitOfWork.CompanyRepository.GetCompanies();

            // The cross join filtered on equal trimmed INTERID acts as an inner join: receipts
            // without a matching company are dropped, and a company ID listed twice would produce
            // duplicate rows. DPCurrency, DPQuantity and REQDATE are read through .Value, so each
            // row needs them non-null or an InvalidOperationException is thrown.
            rcptstoshow = rcpts
                            .SelectMany(invs => companies, (invs, comp) => new { invs, comp })
                            .Where(a => a.comp.INTERID.Trim() == a.invs.INTERID.Trim())
                            .Select(a => new ReceiptViewModel
                            {
                                ID = a.invs.ID.ToString(),
                                PONUMBER = a.invs.PONUMBER,
                                PO_ORD = a.invs.PO_ORD,
                                eDM_Requisition_ID = a.invs.eDM_Requisition_ID,
                                Requisition_ORD = a.invs.Requisition_ORD,
                                CMPNYNAM = a.comp.CMPNYNAM,
                                VENDORID = a.invs.VENDORID,
                                VENDNAME = a.invs.VENDNAME,
                                ITEMNMBR = a.invs.ITEMNMBR,
                                ITEMDESC = a.invs.ITEMDESC,
                                UOFM = a.invs.UOFM,
                                QTYOrdered = a.invs.QTYOrdered,
                                QTYReceived = a.invs.QTYReceived,
                                QUANTITY = a.invs.QUANTITY,
                                UnitPrice = a.invs.UnitPrice,
                                TotalPrice = a.invs.TotalPrice,
                                DPCurrency = a.invs.DPCurrency.Value,
                                DPQuantity = a.invs.DPQuantity.Value,
                                Selected = a.invs.Selected,
                                DOCDATE = a.invs.DOCDATE,                                
                                REQDATE = a.invs.REQDATE.Value,
                                INTERID = a.invs.INTERID                                
                            }).ToList();
        }

        /// <summary>
        /// Removes a user's saved search, detail clauses first and then the header, and commits
        /// both with one Save.
        /// </summary>
        private void DeleteSearch(string queryname)
        {

            IEnumerable<eDMQueryDetails> qds;
            eDMQuery query;

            var user_id = (string)Session["user"];

            // A null or empty name falls back to the user's default search "_" + user ID.
            if (queryname == null || queryname == String.Empty)
                queryname = "_" + user_id.Trim();

            qds = _queriesUnitOfWork.QueryDetailsRepository.Get(
                                           q => q.USERID.Trim() == user_id.Trim() &&
                                           q.QueryName.Trim() == queryname.Trim()).Select(q => q).ToList();

            // ToList never returns null, so this block always runs, and Save is called even when
            // nothing matched.
            if (qds != null)
            {
                foreach (eDMQueryDetails qd in qds)
                {
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(qd);
                }

                query = _queriesUnitOfWork.QueryRepository.Get(
                                               q => q.USERID.Trim() == user_id.Trim() &&
                                               q.QueryName.Trim() == queryname.Trim()).Select(q => q).FirstOrDefault();

                if (query != null)
                {
                    _queriesUnitOfWork.QueryRepository.Delete(query);
                }

                _queriesUnitOfWork.Save();

            }
        }

        /// <summary>
        /// Saves the user's edits to one receiving line, marks it selected, and copies its vendor
        /// document number and receipt date to related lines before one commit.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateReceipt()
        {
            string userid = (string)Session["user"];

            string lineid = Request.Params.Get("lineid");
            string vendocname = Request.Params.Get("vendocname");
            string receipt_date = Request.Params.Get("recdate");

            bool done = true;
            string errMsg = string.Empty;

            try
            {
                var receiving = _unitOfWork.ReceivingsRepository.Get( r => r.USERID.Trim() == userid.Trim() && r.ID.ToString() == lineid.Trim()).FirstOrDefault();

                if (receiving != null)
                {
                    // Quantity and unit cost are parsed with the server's culture; a bad number
                    // throws and is returned as an "Operation failed" message.
                    decimal qty = Convert.ToDecimal(Request.Params.Get("qty"));
                    decimal uc = Convert.ToDecimal(Request.Params.Get("uc"));

                    receiving.QUANTITY = qty;
                    receiving.UnitPrice = uc;
                    // The line total is recomputed from the new values, e.g. quantity 4 at 12.50
                    // gives 50.00.
                    receiving.TotalPrice = receiving.QUANTITY * receiving.UnitPrice;
                    // A missing vendor document number is stored as an empty string, not null.
                    receiving.VendorDocNumber = vendocname == null ? "" : vendocname;
                    receiving.Selected = true;
                    
                    try
                    {
                        // The date must be exactly dd/MM/yyyy. An empty string gives DateTime's
                        // minimum value, and the next line lifts that to 1 January 1900, the "no
                        // date" placeholder GetReceivingLineData recognises.
                        var c = receipt_date.ToString() != "" ? DateTime.ParseExact(receipt_date, "dd/MM/yyyy", null) : new DateTime();
                        c = c.Year < 1900 ? new DateTime(1900, 1, 1) : c;
                        receiving.ReceiptDate = c;
                    }
                    catch (Exception)
                    {
                        // Any date that fails to parse is replaced by today's date without the
                        // time part, so a malformed date never fails the whole update.
                        var c = DateTime.Now;
                        receiving.ReceiptDate = c.Date;
                    }

                }

                _unitOfWork.ReceivingsRepository.Update(receiving);

                // Other lines of this user for the same vendor and company, but with a different
                // PO number and a different PO_ORD, receive the same document number and date.
                // Lines on the same PO are not included.
                IEnumerable<Receivings> receivings = _unitOfWork.ReceivingsRepository.Get(r => r.USERID.Trim() == userid.Trim() &&
                                                                                                r.VENDORID.Trim() == receiving.VENDORID.Trim() &&
                                                                                                r.PONUMBER.Trim() != receiving.PONUMBER.Trim() &&
                                                                                                r.PO_ORD != receiving.PO_ORD &&
                                                                                                r.INTERID.Trim() == receiving.INTERID.Trim()).ToList();

                foreach (Receivings recs in receivings)
                {
                    recs.VendorDocNumber = receiving.VendorDocNumber;
                    recs.ReceiptDate = receiving.ReceiptDate;
                    _unitOfWork.ReceivingsRepository.Update(recs);
                }

                // One Save commits the edited line and all propagated lines together.
                _unitOfWork.Save();
            }
            catch (Exception ex)
            {
                errMsg = "Operation failed. Error: " + ex.Message;
                done = false;
            }

            var receivingfetch = new { done, errMsg };

            return Json(receivingfetch, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Reports "Installed" or "Not Installed", or the text of any exception in their place, for
        /// the PURCH accounts of a document in the given company.
        /// </summary>
        public string checkAAInstalled(string company, string id, short doctype, short series)
        {
            string aa = "Not Installed";
            try
            {
                // Points the per-company unit of work at this company's database before anything
                // is queried.
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(company);
                if (_companyDetailUnitOfWork.CompanyDetailRepositoryV.aaEnabled())
                {
                    series = (short)(series + 0);
                    // Only accounts whose trimmed DistTypeN is "PURCH" count, and the first one's
                    // AAinst value of 1 decides the result.
                    var alGLAccts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(id, doctype, series, "false").Where(aa1 => aa1.DistTypeN.Trim() == "PURCH").ToList();
                    if (alGLAccts.FirstOrDefault().AAinst == 1)
                    {
                        aa = "Installed";
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are returned as the result string, so callers get a message instead of
                // an exception.
                aa = ex.Message;
            }

            return aa;
        }
        #endregion

        /// <summary>
        /// Flips the Selected flag of one of the user's lines and saves; an unknown ID or another
        /// user's line changes nothing and still reports done.
        /// </summary>
        [HttpPost]
        public ActionResult SelectPOLine()
        {
            var user_id = (string)Session["user"];

            bool done = true;
            string errMsg = string.Empty;

            try
            {
                // A non-numeric lineid throws FormatException, which comes back as errMsg with
                // done = false.
                int line = Convert.ToInt32(Request.Params.Get("lineid"));

                Receivings rec = _unitOfWork.ReceivingsRepository.Get(r => r.ID == line && r.USERID.Trim() == user_id.Trim()).FirstOrDefault();

                if (rec != null)
                {
                    rec.Selected = !rec.Selected;
                    _unitOfWork.ReceivingsRepository.Update(rec);
                    _unitOfWork.Save();
                }
            }
            catch (Exception ex)
            {
                done = false;
                errMsg = ex.Message;
            }

            var data = new { done, errMsg };

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Marks all of the user's lines as selected and stamps each with the current date and
        /// time, then commits once.
        /// </summary>
        [HttpPost]
        public ActionResult ReceiveAll()
        {
            var user_id = (string)Session["user"];

            bool done = true;
            string errMsg = string.Empty;

            try
            {
                // ToList loads the lines before they are changed, so the updates do not run while
                // the query is still being read.
                IEnumerable<Receivings> recs = _unitOfWork.ReceivingsRepository.Get(rec => rec.USERID.Trim() == user_id.Trim()).ToList();

                foreach ( Receivings r in recs )
                {
                    if (r != null)
                    {
                        r.Selected = true;
                        r.ReceiptDate = DateTime.Now;
                        _unitOfWork.ReceivingsRepository.Update(r);
                    }
                }

                _unitOfWork.Save();
            }
            catch (Exception ex)
            {
                done = false;
                errMsg = ex.Message;
            }

            var data = new { done, errMsg };

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Clears the selection on all of the user's lines; receipt dates and edited values are
        /// left as they are.
        /// </summary>
        [HttpPost]
        public ActionResult UnmarkAll()
        {
            var user_id = (string)Session["user"];

            bool done = true;
            string errMsg = string.Empty;

            try
            {
                IEnumerable<Receivings> recs = _unitOfWork.ReceivingsRepository.Get(rec => rec.USERID.Trim() == user_id.Trim()).ToList();

                foreach (Receivings r in recs)
                {
                    if (r != null)
                    {
                        r.Selected = false;
                        _unitOfWork.ReceivingsRepository.Update(r);
                    }
                }

                _unitOfWork.Save();
            }
            catch (Exception ex)
            {
                done = false;
                errMsg = ex.Message;
            }

            var data = new { done, errMsg };

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Posts the user's selected receipts through a repository call whose returned rows each
        /// describe an error, so an empty result means success.
        /// </summary>
        [HttpPost]
        public ActionResult SubmitReceivings()
        {
            var user_id = (string)Session["user"];

            bool done = true;
            string errMsg = string.Empty;

            try
            {
                IEnumerable<eDM_sp_ReceivePOPTransactionResult> errStrs = _unitOfWork.ReceivingsRepository.SubmitReceivings(user_id);

                var errOp = errStrs.FirstOrDefault();

                // Any returned row counts as failure. The message is a fixed notice followed by
                // each non-blank ErrorDesc and ". ", e.g. two rows "A" and "B" add "A. B. ".
                if (errStrs.Count() > 0)
                {
                    errMsg = "There was an error processing purchase orders. The Administrator has already been notified. Please wait for instructions. ";

                    foreach (eDM_sp_ReceivePOPTransactionResult res in errStrs)
                    {
                        errMsg += res != null && res.ErrorDesc != null && res.ErrorDesc.Trim() != string.Empty ? res.ErrorDesc.Trim() + ". " : string.Empty;
                    }

                    done = false;

                    // Mail failures are swallowed so they neither replace the user's error message
                    // nor undo the submission.
                    try
                    {
                        _eMailsHandler.UserId = user_id;
                        // A first result row with a null ErrorDesc is notified with an empty text.
                        _eMailsHandler.OnNotifyError(user_id, errOp != null && errOp.ErrorDesc != null ? errOp.ErrorDesc.Trim() : string.Empty, EmailSetupType.Approval);
                    }
                    catch (Exception)
                    {

                    }
                }

                // When proxy login is on (session value 1) and the acting user differs from the
                // original login, the action is logged. This runs whether or not the submission
                // reported errors.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable("Unknown", Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), "N/A", "Req-SubmitReceiving");
                    }
                }
            }
            catch (Exception ex)
            {
                done = false;
                errMsg = ex.Message;
            }

            var data = new { done, errMsg };

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Sums UnitPrice × QUANTITY over the user's selected lines and returns it as a string;
        /// with nothing selected the total is "0".
        /// </summary>
        [HttpPost]
        public ActionResult GetTotals()
        {
            var user_id = (string)Session["user"];

            bool done = true;
            string errMsg = string.Empty;
            decimal totalData = 0;
            try
            {
                IEnumerable<Receivings> recs = _unitOfWork.ReceivingsRepository.Get(rec => rec.USERID.Trim() == user_id.Trim() && rec.Selected == true).ToList();

                if (recs.Count() > 0)
                {
                    // Example: selected lines of 3 at 10.00 and 1 at 5.00 give 35.00.
                    totalData = recs.Select(recs1 => recs1.UnitPrice * recs1.QUANTITY).Sum();
                }
            }
            catch (Exception ex)
            {
                done = false;
                errMsg = ex.Message;
            }

            var data = new { done, errMsg, totalData = totalData.ToString() };

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Voids the PO of one of the user's lines, but only when validatetoMatch finds no
        /// outstanding receipts for that PO and company.
        /// </summary>
        [HttpPost]
        public ActionResult VoidPurchaseOrder()
        {
            string errMsg = string.Empty;
            bool done = true;

            string userid = Session["user"].ToString().Trim();
            // A missing lineid becomes an empty string, so no line matches instead of Trim
            // failing.
            string lineid = (Request.Params.Get("lineid") != null ? Request.Params.Get("lineid").Trim() : "");

            Receivings r = null;

            try
            {
                r = _unitOfWork.ReceivingsRepository.Get(r1 => r1.USERID.Trim() == userid.Trim() && r1.ID.ToString() == lineid.Trim()).FirstOrDefault();

                // Any row from validatetoMatch means unposted or unmatched receipts exist, and the
                // else branch refuses the void.
                if (_unitOfWork.ReceivingsRepository.validatetoMatch(r.PONUMBER, r.INTERID).Any() == false)
                {
                    IEnumerable<eDM_sp_VoidPOPTransactionResult> errMsgs = _unitOfWork.ReceivingsRepository.voidOrder(userid.Trim(), r.PONUMBER.Trim());
                    var errOp = errMsgs.FirstOrDefault();
                    
                    // As in SubmitReceivings, rows returned by the void call are errors; their
                    // descriptions are appended to the notice and the first one is mailed.
                    if (errMsgs.Count() > 0)
                    {
                        errMsg = "There was an error processing purchase orders. The Administrator has already been notified. Please wait for instructions. ";

                        foreach (eDM_sp_VoidPOPTransactionResult res in errMsgs)
                        {
                            errMsg += res != null && res.ErrorDesc != null && res.ErrorDesc.Trim() != string.Empty ? res.ErrorDesc.Trim() + ". " : string.Empty;
                        }

                        done = false;

                        try
                        {
                            _eMailsHandler.UserId = userid;
                            _eMailsHandler.OnNotifyError(userid.Trim(), errOp != null && errOp.ErrorDesc != null ? errOp.ErrorDesc.Trim() : string.Empty, EmailSetupType.Approval);
                        }
                        catch (Exception)
                        {

                        }

                    }
                    else
                    {
                       // Proxy use is logged only when the void succeeded, with the PO number and
                       // company ID.
                       if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                        {
                            if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                            {
                                _unitOfWork.UserRepository.updateProxyLoggingTable(r.PONUMBER, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), r.INTERID, "Req-VoidPO.");
                            }
                        }
                    }
                }
                else
                {
                    done = false;
                    errMsg = "You have unposted and unmatched receipts still to process. Please process these first before voiding.";
                }

            }
            catch (Exception ex)
            {
                done = false;
                errMsg = ex.Message;
            }

            var data = new { done, errMsg };

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Starts an amendment of the PO behind one receiving line by copying its requisition. On
        /// success errMsg carries the new requisition ID instead of an error. Which of three paths
        /// runs depends on the requisition options and on whether receipts are outstanding.
        /// </summary>
        [HttpPost]
        public ActionResult AmendPurchaseOrder()
        {
            string errMsg = string.Empty;
            bool done = true;
            string newReqId = string.Empty;
            IEnumerable<eDM_sp_CheckReceivingsResult> po_receiving = null;

            string userid = Session["user"].ToString().Trim();
            string lineid = (Request.Params.Get("lineid") != null ? Request.Params.Get("lineid").Trim() : "");

            Receivings r = null;

            try
            {
                r = _unitOfWork.ReceivingsRepository.Get(r1 => r1.USERID.Trim() == userid.Trim() && r1.ID.ToString() == lineid.Trim()).FirstOrDefault();

                // The first row of the full requisition options holds the two cancel-incomplete
                // flags that pick the path.
                eDM00054 setupdet = _invoiceUnitOfWork.InvoiceSetupRepository.requisitionOptionFull().FirstOrDefault();

                // With both flags set to 1, the PO is placed on hold in the company database,
                // whether or not receipts exist, instead of being voided.
                if (setupdet.eDM_Cancel_Incomplete == 1 && setupdet.eDM_Cancel_Incomplete_Op == 1)
                {

                    // The connection string must be set from the line's company before the hold
                    // call, because the per-company unit of work keeps whatever database it last
                    // pointed at.
                    _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(r.INTERID.Trim());
                    IEnumerable<eDM_sp_POPlaceONHOLDResult> errMsgs = _companyDetailUnitOfWork.CompanyDetailRepositoryIV.placePOonHold(r.PONUMBER, 1);

                    if (errMsgs.Count() > 0)
                    {
                        errMsg = "There was an error processing purchase orders. The Administrator has already been notified. Please wait for instructions. ";

                        foreach (eDM_sp_POPlaceONHOLDResult res in errMsgs)
                        {
                            errMsg += res != null && res.ErrorDesc != null && res.ErrorDesc.Trim() != string.Empty ? res.ErrorDesc.Trim() + ". " : string.Empty;
                        }

                        done = false;

                        try
                        {
                            _eMailsHandler.UserId = userid;
                            // Unlike the void paths, this notification sends the whole assembled
                            // message, not just the first error.
                            _eMailsHandler.OnNotifyError(userid.Trim(), errMsg, EmailSetupType.Approval);
                        }
                        catch (Exception)
                        {

                        }

                    }
                    else
                    {
                        // After a successful hold the requisition is copied, and the new ID goes
                        // back in errMsg for the client.
                        newReqId = _unitOfWork.ReceivingsRepository.AmendCopyRequisition(r.eDM_Requisition_ID.Trim(), r.PONUMBER.Trim(), userid.Trim());
                        errMsg = newReqId.Trim();
                    }

                    if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                    {
                        if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                        {
                            _unitOfWork.UserRepository.updateProxyLoggingTable(r.PONUMBER, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), r.INTERID, "Req-EditPO. New Req ID: " + newReqId);
                        }
                    }

                }
                else
                {
                    // Without the hold option, outstanding receipts for the PO decide between
                    // voiding and cancelling lines.
                    po_receiving = _unitOfWork.ReceivingsRepository.validatetoMatch(r.PONUMBER, r.INTERID);

                    if (po_receiving.Count() == 0)
                    {
                        // The copy is made before the void, so a failed void must remove it again,
                        // as done below.
                        newReqId = _unitOfWork.ReceivingsRepository.AmendCopyRequisition(r.eDM_Requisition_ID.Trim(), r.PONUMBER.Trim(), userid.Trim());

                        if (newReqId.Trim() != null && newReqId.Trim() != "")
                        {
                            // The original PO is voided only after a non-empty new requisition ID
                            // came back from the copy.
                            IEnumerable<eDM_sp_VoidPOPTransactionResult> errMsgs = _unitOfWork.ReceivingsRepository.voidOrder(userid.Trim(), r.PONUMBER.Trim());
                            var errOp = errMsgs.FirstOrDefault();

                            if (errMsgs.Count() > 0)
                            {
                                errMsg = "There was an error processing purchase orders. The Administrator has already been notified. Please wait for instructions. ";

                                foreach (eDM_sp_VoidPOPTransactionResult res in errMsgs)
                                {
                                    errMsg += res != null && res.ErrorDesc != null && res.ErrorDesc.Trim() != string.Empty ? res.ErrorDesc.Trim() + ". " : string.Empty;
                                }

                                done = false;

                                try
                                {
                                    _eMailsHandler.UserId = userid;
                                    _eMailsHandler.OnNotifyError(userid.Trim(), errOp != null && errOp.ErrorDesc != null ? errOp.ErrorDesc.Trim() : string.Empty, EmailSetupType.Approval);
                                }
                                catch (Exception)
                                {

                                }

                                try
                                {
                                    // The copied requisition is deleted by its new ID; any failure
                                    // here is ignored, so the error message already built is what
                                    // the user sees.
                                    Models.DAL.Requisition scrapReq = _unitOfWork.RequisitionRepository.GetByID(newReqId);
                                    _unitOfWork.RequisitionRepository.Delete(scrapReq); //scrap requisition when void PO fails
                                    _unitOfWork.Save();
                                }
                                catch
                                {
                                    //to keep it quiet....
                                }

                            }
                            else
                            {
                                errMsg = newReqId.Trim();
                            }

                            //recalculate taxes 
                            IEnumerable<RequisitionLine> _reqLines = _unitOfWork.RequisitionLineRepository.GetRequisitionLines(r.eDM_Requisition_ID.Trim()).ToList();
                            // Taxes are recalculated for the original requisition, whether or not
                            // the void succeeded. Each line's taxes and then the requisition
                            // totals are recalculated and saved once per line, so the requisition
                            // total is refreshed after every line.
                            foreach (RequisitionLine rline in _reqLines)
                            {
                                _unitOfWork.RequisitionLineRepository.CalculateTaxes(rline);
                                _unitOfWork.Save();
                                //recalculate the requisition taxes
                                _unitOfWork.RequisitionRepository.CalculateTaxes(r.eDM_Requisition_ID);
                                _unitOfWork.Save();
                            }
                            //end recalculate
                            if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                            {
                                if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                                {
                                    _unitOfWork.UserRepository.updateProxyLoggingTable(r.PONUMBER, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), r.INTERID, "Req-EditPO. New Req ID: " + newReqId);
                                }
                            }
                        }
                    }
                    else
                    {
                        // With receipts outstanding, the cancel-incomplete flag allows the PO to
                        // be amended by cancelling its remaining lines instead of voiding it.
                        if (setupdet.eDM_Cancel_Incomplete == 1)
                        {
                            foreach (eDM_sp_CheckReceivingsResult rc in po_receiving)
                            {
                                // A cancel link is saved for each receipt line only when no link
                                // with the same PO line, receipt number and receipt line exists,
                                // so repeating the amendment adds no duplicates.
                                eDM_Cancel_PO_Link dup = _unitOfWork.ReceivingsRepository.getCancelPOLink(r.PONUMBER, r.INTERID).Where(a => a.PO_ORD == rc.POLNENUM && a.POPRCTNM == rc.POPRCTNM && a.RCPTLNNM == rc.RCPTLNNM).FirstOrDefault();

                                if (dup == null)
                                {
                                  _unitOfWork.ReceivingsRepository.saveCancelPO(r.PONUMBER, rc.POLNENUM, rc.POPRCTNM, rc.RCPTLNNM, r.INTERID);
                                }
                            }

                            // The requisition is copied before the remaining PO lines are
                            // cancelled in the company database, whose connection is set just
                            // before the call.
                            newReqId = _unitOfWork.ReceivingsRepository.AmendCopyRequisition(r.eDM_Requisition_ID.Trim(), r.PONUMBER.Trim(), userid.Trim());
                            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(r.INTERID.Trim());

                            _companyDetailUnitOfWork.CompanyDetailRepositoryIV.cancelPOLines(r.PONUMBER.Trim());

                            errMsg = newReqId.Trim();

                            if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                            {
                                if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                                {
                                    _unitOfWork.UserRepository.updateProxyLoggingTable(r.PONUMBER, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), r.INTERID, "Req-EditPO. New Req ID: " + newReqId);
                                }
                            }
                        }
                        else
                        {
                            done = false;
                            errMsg = "You have unposted and unmatched receipts still to process. Please process these first before amending.";

                            // When the PickApprover session flag is "1", the refusal is reworded
                            // to point at unapproved invoices on this PO.
                            if ( Session["PickApprover"].ToString().Trim() == "1" )
                                errMsg = "You have unapproved invoices outstanding against this PO. Please approve and post invoice before amending the PO";
                        }
                    }
                }

            }
            catch (Exception ex)
            {
                // Any exception on any path, including a line not found for this user, ends as
                // done = false with the exception's message.
                done = false;
                errMsg = ex.Message;
            }

            var data = new { done, errMsg };

            return Json(data, JsonRequestBehavior.AllowGet);
        }
    }
}
