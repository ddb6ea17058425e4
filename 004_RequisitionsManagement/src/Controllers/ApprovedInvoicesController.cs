/*
 * Serves a signed-in user's approved and posted invoices to a paging grid client, plus the detail
 * pages and sub-grids opened from a row. getInvoices builds the list from the user's invoice
 * history. When a saved query name is posted, it narrows that history through the analytics layer,
 * after appending approver and status conditions to the saved conditions. Detail actions split a
 * "voucher_company" key and point the shared company-detail unit of work at that company's
 * connection before reading, so that step must come first in every such action. Grid actions use
 * one pattern: reflective sort on sidx, page slicing, and a total/page/records/rows/userdata JSON
 * payload.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Web.Mvc;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using mproveAnalytics;
using RequisitionsManagement.Filters;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Utils;
using RequisitionsManagement.ViewModel;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Duration 0 with NoStore and VaryByParam "*" keeps every response, including the per-user
    /// JSON grid data, out of the output cache.
    /// </summary>
    [OutputCache(Duration = 0, VaryByParam = "*", NoStore = true)]
    public class ApprovedInvoicesController : BaseController
    {
        /// <summary>
        /// General unit of work: supplies the company list for the invoice join and the requisition
        /// and PO-link lookups in GetReqNo.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        /// <summary>
        /// Holds the saved queries and their detail rows, and also exposes the analytics call that
        /// turns a detail list into matching invoices.
        /// </summary>
        private readonly IeDMQueriesUnitOfWork _queriesUnitOfWork;
        /// <summary>
        /// Shared by every detail action and re-targeted per request by assigning ConnectionString,
        /// so its repositories read from whichever company was set last.
        /// </summary>
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;
        /// <summary>
        /// Read for the Customer and KeepColNames settings. Index and getURL read their settings
        /// from the static System.Configuration.ConfigurationManager instead.
        /// </summary>
        private readonly IConfigurationManager _configurationManager;

        public ApprovedInvoicesController(IUnitOfWork unitOfWork, IInvoiceUnitOfWork invoiceUnitOfWork, IeDMQueriesUnitOfWork queriesUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, IConfigurationManager configurationManager, ILoggingService logger)
            : base(logger)
        {
            // Only these three dependencies are checked. A null company-detail unit of work or
            // configuration manager is accepted here and fails only when an action first
            // dereferences it.
            if (unitOfWork == null) throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            if (invoiceUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (queriesUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("queriesUnitOfWork"));
            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _queriesUnitOfWork = queriesUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
            _configurationManager = configurationManager;
        }

        /// <summary>
        /// Index and ViewLine carry this filter, but every action here dereferences Session["user"]
        /// without a null check, so a missing entry throws.
        /// </summary>
        [SessionExpireFilter]
        public ViewResult Index()
        {
            string user_id = Session["user"].ToString();
            // The per-user scratch query name is an underscore plus the trimmed user id; user "u1
            // " gives "_u1". The same rule is the fallback in DeleteSearch.
            ViewBag.queryname = "_" + user_id.Trim();
            // A missing IISVersion setting makes Get return null and Trim throw.
            ViewBag.IISVersion = System.Configuration.ConfigurationManager.AppSettings.Get("IISVersion").Trim() ;
            // Removes any saved search under the scratch name, so each visit to the list starts
            // unfiltered.
            DeleteSearch(ViewBag.queryname);
            ViewBag.search_id = "";
            return View();
        }

        /// <summary>
        /// Deletes every detail row and the header row stored for this user under queryname, then
        /// commits them together with a single Save.
        /// </summary>
        private void DeleteSearch(string queryname)
        {
            string user_id = (string)Session["user"];
            // A null or empty name falls back to the scratch name, so callers can pass either.
            if (queryname == null || queryname == string.Empty) queryname = "_" + user_id.Trim();

            // Both sides are trimmed, so padding in stored USERID or QueryName values does not
            // prevent a match.
            var qdetails = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(), null).ToList();

            if (qdetails != null)
            {
                foreach (var q in qdetails)
                {
                    // Detail rows are removed before the header, and nothing is persisted until
                    // the Save below.
                    _queriesUnitOfWork.QueryDetailsRepository.Delete(q);
                }
                var query = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(), null).FirstOrDefault();
                if (query != null)
                {
                    _queriesUnitOfWork.QueryRepository.Delete(query);
                }

                // Runs even when nothing matched, in which case it commits an empty change set.
                _queriesUnitOfWork.Save();
            }

        }

        /// <summary>
        /// Grid data source for the approved list. sidx names an ApprovedInvoiceViewModel property,
        /// sord picks the direction, and page and rows select the slice.
        /// </summary>
        [HttpPost]
        public ActionResult getInvoices(string sidx, string sord, int page, int rows)
        {
            // Stays null when no query name is posted, which tells CreateApprovedModel to return
            // the whole history unfiltered.
            List<eDM_QueryInvoice> queryResults = null;

            string user_id = Session["user"].ToString().Trim();

            // The posted "query" value. If the parameter is absent, Get returns null and the Trim
            // below throws.
            string queryname = Request.Params.Get("query");

            if (queryname.Trim() != "")
            {
                string Savesql = string.Empty;
                // Rows are fetched by user in the repository, then filtered by trimmed query name
                // in memory, so the list holds only this user's saved conditions for that name.
                var milist = _queriesUnitOfWork.QueryDetailsRepository.Get(q => q.USERID.Trim() == user_id.Trim(), null)
                    .Where(qd => qd.QueryName.Trim() == queryname.Trim() && qd.USERID.Trim() == user_id.Trim()).ToList();
                var query = _queriesUnitOfWork.QueryRepository.Get(q => q.USERID.Trim() == user_id.Trim() && q.QueryName.Trim() == queryname.Trim(), null).FirstOrDefault();

                // Extra conditions are appended after the saved ones, so whatever the saved query
                // says, results are further limited to invoices whose Approver equals this user.
                var q4 = new eDMQueryDetails();
                q4.USERID = user_id.Trim();
                q4.FieldName = "Approver";
                q4.FromString = user_id.Trim();
                q4.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                q4.QueryType = mProveQuery.QueryTypeShort("String");
                q4.LinkOperation = mProveQuery.LinkOperationShort("AND");
                milist.Add(q4);

                // An entry with only a "(" query type and no field opens a group. Its closing ")"
                // entry is added last, so the two status conditions sit between the markers.
                var q5 = new eDMQueryDetails();
                q5.USERID = user_id.Trim();
                q5.QueryType = mProveQuery.QueryTypeShort("(");

                // The two status conditions, "Approved" linked with OR and "Posted" linked with
                // AND, let a document in either status pass inside the bracket.
                var q3 = new eDMQueryDetails();
                q3.USERID = user_id.Trim();
                q3.FieldName = "Document_Status";
                q3.FromString = "Approved";
                q3.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                q3.QueryType = mProveQuery.QueryTypeShort("String");
                q3.LinkOperation = mProveQuery.LinkOperationShort("OR");

                var q6 = new eDMQueryDetails();
                q6.USERID = user_id.Trim();
                q6.FieldName = "Document_Status";
                q6.FromString = "Posted";
                q6.QueryOperation = mProveQuery.QueryOperationShort("Equals");
                q6.QueryType = mProveQuery.QueryTypeShort("String");
                q6.LinkOperation = mProveQuery.LinkOperationShort("AND");

                var q7 = new eDMQueryDetails();
                q7.USERID = user_id.Trim();
                q7.QueryType = mProveQuery.QueryTypeShort(")");
                q7.QueryOperation = mProveQuery.QueryOperationShort("AND");

                // Append order matters because the markers are positional: "(", Approved, Posted,
                // ")". Reordering these adds would move the grouping.
                milist.Add(q5);
                milist.Add(q3);
                milist.Add(q6);
                milist.Add(q7);

                // The matched rows are used later only for their Voucher_Number values, which
                // select history rows by voucher.
                queryResults = _queriesUnitOfWork.Analytics.GetInvoicedQueryResults(milist, ref Savesql);
            }

            IEnumerable<InvoiceHistory> invoiceHist;
            List<ApprovedInvoiceViewModel> invstoshow;
            CreateApprovedModel(user_id, queryResults, out invoiceHist,out invstoshow);

            // Resolved by reflection from the client's sidx. An unknown name leaves propertyInfo
            // null, so rows is sent as null while records and total still count the full list.
            var propertyInfo = typeof(ApprovedInvoiceViewModel).GetProperty(sidx);
            int countlines = invstoshow.Count();
            // Dates in the cells use the server's current culture short date pattern, so the text
            // changes with the request culture.
            var dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
            Array rowsReturn = null;

            int i = 0;
            if (propertyInfo != null)
            {
                // Any sord other than exactly "desc" (ordinal and case-sensitive) sorts ascending,
                // so "DESC" ascends. Both branches build the same 22 cells, whose order must match
                // the client's column order; change both together.
                rowsReturn = string.Compare(sord, "desc", StringComparison.Ordinal) != 0
                    ? invstoshow.OrderBy(p => propertyInfo.GetValue(p, null)).Select(myInvs => new
                    {
                        id = i++,
                        cell = new[]
                        {
                            StringHelper.GetSafeJSStringINV(myInvs.ID),
                            StringHelper.GetSafeJSString(myInvs.VCHRNMBR),
                            StringHelper.GetSafeJSString(myInvs.VENDORID),
                            StringHelper.GetSafeJSString(myInvs.VENDNAME),
                            StringHelper.GetSafeJSString(myInvs.DOCNUMBR),
                            myInvs.DOCAMNT.ToString(),
                            myInvs.ORIGDOCAMT.ToString(),
                            myInvs.DocumentType,
                            myInvs.GL_Code,
                            myInvs.GL_Desc,
                            myInvs.DOCDATE.ToString(dtFormat),
                            myInvs.DUEDATE.ToString(dtFormat),
                            myInvs.CURNCYID,
                            myInvs.TRXDSCRN,
                            myInvs.PORDNMBR,
                            myInvs.MtchPO,
                            myInvs.Company,
                            myInvs.eDM_Image_Exists.ToString(),
                            myInvs.CommentAdded.ToString(),
                            myInvs.POSTED,
                            myInvs.paid.ToString(),
                            myInvs.list_order.ToString()
                        }
                    }).Distinct().Skip((page - 1) * rows).Take(rows).ToArray()
                    : invstoshow.OrderByDescending(p => propertyInfo.GetValue(p, null)).Select(myInvs => new
                    {
                        id = i++,
                        cell = new[]
                        {
                            StringHelper.GetSafeJSStringINV(myInvs.ID),
                            StringHelper.GetSafeJSString(myInvs.VCHRNMBR),
                            StringHelper.GetSafeJSString(myInvs.VENDORID),
                            StringHelper.GetSafeJSString(myInvs.VENDNAME),
                            StringHelper.GetSafeJSString(myInvs.DOCNUMBR),
                            myInvs.DOCAMNT.ToString(),
                            myInvs.ORIGDOCAMT.ToString(),
                            myInvs.DocumentType,
                            myInvs.GL_Code,
                            myInvs.GL_Desc,
                            myInvs.DOCDATE.ToString(dtFormat),
                            myInvs.DUEDATE.ToString(dtFormat),
                            myInvs.CURNCYID,
                            myInvs.TRXDSCRN,
                            myInvs.PORDNMBR,
                            myInvs.MtchPO,
                            myInvs.Company,
                            myInvs.eDM_Image_Exists.ToString(),
                            myInvs.CommentAdded.ToString(),
                            myInvs.POSTED,
                            myInvs.paid.ToString(),
                            myInvs.list_order.ToString()
                        }
                    }).Distinct().Skip((page - 1) * rows).Take(rows).ToArray();
            }

            // Pages are the ceiling of records over rows: 21 records with rows 10 give 3. rows
            // also sets the slice size, so it is expected to be positive.
            var jsonData = new
            {
                total = (int)Math.Ceiling((double)countlines / (double)rows),
                page = page,
                records = countlines,
                rows = rowsReturn,
                userdata = GetFieldSettings()
            };

            return Json(jsonData);
        }

        /// <summary>
        /// Fills invstoshow with view models for the user's history joined to their company.
        /// invoiceHist receives the history rows before the join.
        /// </summary>
        private void CreateApprovedModel(string user_id, List<eDM_QueryInvoice> queryResults,out IEnumerable<InvoiceHistory> invoiceHist, out List<ApprovedInvoiceViewModel> invstoshow)
        {
            // With query results, a history row is kept only when its trimmed VCHRNMBR equals some
            // trimmed Voucher_Number in the results. Without them, all of the user's history is
            // kept.
            invoiceHist = queryResults == null ? _invoiceUnitOfWork.InvoiceHistoryRepository.GetMyHistoryInvoices(user_id).ToList() : _invoiceUnitOfWork.InvoiceHistoryRepository.GetMyHistoryInvoices(user_id).Where(c => queryResults.Select(c1 => c1.Voucher_Number.Trim()).Contains(c.VCHRNMBR.Trim())).ToList();

            var companies = _unitOfWork.CompanyRepository.GetCompanies();

            // Pairs every history row with every company. The where clause below keeps only pairs
            // whose trimmed INTERID values are equal, so this acts as an inner join.
            var invhistComp = from invhists in invoiceHist
                              from comp in companies
                              select new
                              {
                                  invhists,
                                  comp
                              };
            // A history row with no matching company is dropped, and one whose INTERID matches two
            // company rows appears twice. GL_Code and GL_Desc are trimmed before formatting, so a
            // null value there throws.
            invstoshow = (from a in invhistComp
                              where a.comp.INTERID.Trim() == a.invhists.INTERID.Trim()
                              select new ApprovedInvoiceViewModel()
                              {
                                  // POSTED is computed from PTDUSRID and POSTEDDT by setPosted
                                  // rather than copied, and list_order comes from eDM_List_Order.
                                  ID = a.invhists.ID,
                                  VCHRNMBR = a.invhists.VCHRNMBR,
                                  VENDORID = a.invhists.VENDORID,
                                  VENDNAME = a.invhists.VENDNAME,
                                  DOCNUMBR = a.invhists.DOCNUMBR,
                                  DOCAMNT = a.invhists.DOCAMNT,
                                  ORIGDOCAMT = a.invhists.ORDOCAMT,
                                  DocumentType = a.invhists.DocumentType,
                                  GL_Code = setGLCodeStr(a.invhists.GL_Code.Trim(),a.invhists.SERIES),
                                  GL_Desc = setGLCodeStr(a.invhists.GL_Desc.Trim(), a.invhists.SERIES),
                                  DOCDATE = a.invhists.DOCDATE,
                                  DUEDATE = a.invhists.DUEDATE,
                                  CURNCYID = a.invhists.CURNCYID,
                                  TRXDSCRN = a.invhists.TRXDSCRN,
                                  PORDNMBR = a.invhists.PORDNMBR,
                                  MtchPO = a.invhists.MtchPO,
                                  Company = a.invhists.Company,
                                  eDM_Image_Exists = a.invhists.eDM_Image_Exists,
                                  CommentAdded = a.invhists.CommentAdded,
                                  POSTED = setPosted(a.invhists.PTDUSRID, a.invhists.POSTEDDT),
                                  paid = a.invhists.paid,
                                  list_order = a.invhists.eDM_List_Order
                              }).ToList();


        }

        public string setGLCodeStr(string glcode, int series)
        {
            // Formatting by series is entirely in StringHelper.setGLCodeStr, and
            // CreateApprovedModel applies it to both the code and the description.
            return StringHelper.setGLCodeStr(glcode, series);
        }
        /// <summary>
        /// Yields the localised "Approved" label for a blank posting user with an empty-date
        /// posting date, and the "Posted" label for anything else.
        /// </summary>
        public string setPosted(string user, DateTime posteddate)
        {
            string rt = Resources.Views.ApprovedInvoicesStrings.Posted;
            // The date is compared as yyyyMMdd text against 19000101, that is 1 January 1900.
            // Blank user with that date gives Approved, while user "u1" with the same date gives
            // Posted.
            if (user.Trim() == "" && posteddate.ToString("yyyyMMdd").Trim() == "19000101")
                rt = Resources.Views.ApprovedInvoicesStrings.Approved;
            return rt;
        }

        /// <summary>
        /// Renders the detail page for one invoice, identified by the slctInvnumber parameter in
        /// "voucher_company" form.
        /// </summary>
        [SessionExpireFilter]
        public ViewResult ViewLine()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();
            string key, Vchrnumber, Company;

                // A missing parameter becomes an empty key instead of null.
                key = ((Request.Params.Get("slctInvnumber") != null) ? Request.Params.Get("slctInvnumber").Trim() : "");
                Vchrnumber = "";
                Company = "";

                try
                {
                    // The split is at the last underscore, so a voucher may itself contain
                    // underscores: "V_01_C2" gives voucher "V_01" and company "C2". With no
                    // underscore, Substring(0, -1) throws, the error is logged, and both values
                    // stay empty.
                    Vchrnumber = key.Substring(0, key.LastIndexOf("_"));
                    Company = key.Substring(key.LastIndexOf("_") + 1);
                }
                catch (Exception ex)
                {
                    Logger.Error(Resources.Views.Logger.LoggerStrings.MSG35, ex);

                }

                ViewBag.invoice_id = Vchrnumber;
                ViewBag.inter_id = Company;

                // Points the shared company-detail unit of work at this company's database before
                // any lookup. Every later repository call in the request reads from it.
                string connection = _invoiceUnitOfWork.InvoiceRepository.getConnection(Company);
                _companyDetailUnitOfWork.ConnectionString = connection;

                // The result is dereferenced with no null check, so an unknown voucher or empty
                // key fails on the next line.
                eDM30004 myinvsLine1 = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(Vchrnumber, ViewBag.user_id);

                ViewBag.DocDate = myinvsLine1.DOCDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                ViewBag.DueDate = myinvsLine1.DUEDATE.ToString(CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern);
                // Only series 12 keeps its value; every other series is presented as 4.
                if (myinvsLine1.SERIES.ToString() == "12")
                    ViewBag.series = 12;
                else
                    ViewBag.series = 4;
                ViewBag.Culture = CultureInfo.CurrentCulture.Name;
                ViewBag.ShowUDFs = false;
                // UDF panels are enabled only when the Customer setting, trimmed, equals this
                // literal. GetUDFs applies the same test.
                if (_configurationManager.AppSettings.Get("Customer").Trim() == "ValreVia")
                    ViewBag.ShowUDFs = true;

                return View(myinvsLine1);
        }

        /// <summary>
        /// Returns approvers for a voucher, trying the first detail repository and falling back to
        /// the second only when the first yields none.
        /// </summary>
        [HttpPost]
        public ActionResult GetApproversList(string Vchrnumber, string Company)
        {
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(Company);
            IEnumerable<Tuple<int, string, bool>> approvers = _companyDetailUnitOfWork.CompanyDetailRepository.GetApprovers(Vchrnumber);
            if (approvers.Count() == 0)
            {
                approvers = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetApprovers(Vchrnumber);
            }
            // Each tuple is serialised with its Item1 to Item3 properties, which is the shape the
            // client reads.
            return Json(new { rows = approvers.ToArray() });
        }

        /// <summary>
        /// Grid of purchase-order lines for one voucher. The document type worked out here both
        /// selects the lines and decides whether the match-receipt column is shown.
        /// </summary>
        [HttpPost]
        public ActionResult getPOPDetails(string sidx, string sord, int page, int rows)
        {
            string user_id = Session["user"].ToString().Trim();
            string key_Vchrnumber = Request.Params.Get("slctVchrnumber");
            string sInterID = Request.Params.Get("slctCompany");
            // Defaults to 3 and becomes 2 only on the invoice paths below.
            short docType = 3;

            string connection = _invoiceUnitOfWork.InvoiceRepository.getConnection(sInterID);
            _companyDetailUnitOfWork.ConnectionString = connection;

            // If the first repository lookup throws, including when it returns null and
            // DocumentType is dereferenced, the second repository is used instead. An exception
            // there is not caught.
            try
            {
                var myInv = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(key_Vchrnumber, user_id);
                // Only a trimmed DocumentType text of exactly "Invoice" selects type 2.
                if (myInv.DocumentType.ToString().Trim() == "Invoice") docType = 2;
            }
            catch (Exception ex)
            {
                var myInv1 = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(key_Vchrnumber, user_id);
                if (myInv1.DOCTYPE == 2) docType = 2;
                Logger.Info(Resources.Views.Logger.LoggerStrings.MSG8, ex);
            }

            var popLines = _companyDetailUnitOfWork.POPDetailsRepository.GetPOPLines(key_Vchrnumber, docType);

            var propertyInfo = typeof(eDM_Combined_Approvals_Select_DetailPOPLineResult).GetProperty(sidx);
            int countlines = popLines.Count();
            Array rowsReturn = null;

            int i = 0;
            string IsProject = string.Empty;
            string Inter = string.Empty;
            string eDM_Requisition_ID = string.Empty;
            if (propertyInfo != null)
            {
                // The first cell joins the trimmed voucher and the receipt line number, as in
                // "V001_16384". The project cell is blank unless ProjNum has text, in which case
                // it reads "Project:<num> - <name> Cost Cat ID:<id> - <name>".
                rowsReturn = string.Compare(sord, "desc", StringComparison.Ordinal) != 0
                    ? popLines.OrderBy(p => propertyInfo.GetValue(p, null)).Select(myInvs => new
                    {
                        id = i++,
                        cell = new[]
                        {
                            myInvs.VCHRNMBR.Trim() + "_" + myInvs.RCPTLNNM.ToString(),
                            (Inter = sInterID.Trim()),
                            myInvs.ITEMNMBR,
                            myInvs.ITEMDESC,
                            myInvs.PONUMBER,
                            myInvs.QTYSHPPD.ToString(),
                            myInvs.UNITCOST.ToString(),
                            myInvs.EXTDCOST.ToString(),
                            myInvs.MQ,
                            myInvs.Match,
                            myInvs.MatchRcpt,
                            myInvs.AcctLine.Trim(),
                            (IsProject = myInvs.ProjNum.Trim() != string.Empty
                                ? "Project:" + myInvs.ProjNum.Trim() + " - " + myInvs.PAprojname.Trim() + " Cost Cat ID:" + myInvs.CostCatID.Trim() + " - " + myInvs.PACOSTCATNME.Trim()
                                : ""),
                            (eDM_Requisition_ID = GetReqNo(myInvs.PONUMBER, sInterID))
                        }
                    }).Skip((page - 1) * rows).Take(rows).ToArray()
                    : popLines.OrderByDescending(p => propertyInfo.GetValue(p, null)).Select(myInvs => new
                    {
                        id = i++,
                        cell = new[]
                        {
                            myInvs.VCHRNMBR.Trim() + "_" + myInvs.RCPTLNNM.ToString(),
                            (Inter = sInterID.Trim()),
                            myInvs.ITEMNMBR,
                            myInvs.ITEMDESC,
                            myInvs.PONUMBER,
                            myInvs.QTYSHPPD.ToString(),
                            myInvs.UNITCOST.ToString(),
                            myInvs.EXTDCOST.ToString(),
                            myInvs.MQ,
                            myInvs.Match,
                            myInvs.MatchRcpt,
                            myInvs.AcctLine.Trim(),
                            (IsProject = myInvs.ProjNum.Trim() != string.Empty
                                ? "Project:" + myInvs.ProjNum.Trim() + " - " + myInvs.PAprojname.Trim() + " Cost Cat ID:" + myInvs.CostCatID.Trim() + " - " + myInvs.PACOSTCATNME.Trim()
                                : ""),
                            (eDM_Requisition_ID = GetReqNo(myInvs.PONUMBER, sInterID))
                        }
                    }).Skip((page - 1) * rows).Take(rows).ToArray();
            }

            // userdata carries column visibility keyed to the resolved docType, so type 2 also
            // shows MatchRcpt.
            var jsonData = new
            {
                total = (int)Math.Ceiling((double)countlines / (double)rows),
                page = page,
                records = countlines,
                rows = rowsReturn,
                userdata = GetFieldLineSettings(docType)
            };
            return Json(jsonData);
        }

        /// <summary>
        /// Builds the column visibility flags and header labels sent as userdata with the
        /// approved-invoice grid.
        /// </summary>
        public object GetFieldSettings()
        {
            InvoiceSetup invSetup = null;
            // A missing setup row is turned into a logged error, and the method carries on with
            // invSetup null. The ternaries below then use fixed defaults, where document number,
            // amount, vendor name and company show and the rest hide.
            try
            {
                invSetup = _invoiceUnitOfWork.InvoiceSetupRepository.Get();
                if (invSetup == null) throw new ValriTixException(Resources.Views.Logger.LoggerStrings.MSG29);
            }
            catch (ValriTixException ex)
            {
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG29, ex);
            }

            string culture = CultureInfo.CurrentCulture.Name;
            bool keepColNames = false;
            // A missing KeepColNames setting (null Trim) or a value Convert.ToBoolean cannot
            // parse, such as "yes", is logged and treated as false.
            try
            {
                keepColNames = Convert.ToBoolean(_configurationManager.AppSettings.Get("KeepColNames").Trim());
            }
            catch (Exception ex)
            {
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG2 + " KeepColNames", ex);
            }

            // Setup-defined labels are used when showLang is "false", the culture is en-GB, or
            // KeepColNames is true; otherwise resource-localised labels are used. A missing
            // showLang session entry throws here.
            if (Session["showLang"].ToString().Trim() == "false" || culture.Trim() == "en-GB" || keepColNames)
            {
                // The original-amount flag is read from eDM_Display_DocAmnt, so both amount
                // columns show or hide together. Its label is a fixed English string in this
                // branch.
                return new
                {
                    eDM_Display_Currency = invSetup != null ? invSetup.eDM_Display_Currency : false,
                    eDM_Display_Description = invSetup != null ? invSetup.eDM_Display_Description : false,
                    eDM_Display_DocAmnt = invSetup != null ? invSetup.eDM_Display_DocAmnt : true,
                    eDM_Display_OrigDocAmnt = invSetup != null ? invSetup.eDM_Display_DocAmnt : true,
                    eDM_Display_DocDate = invSetup != null ? invSetup.eDM_Display_DocDate : false,
                    eDM_Display_DocNo = invSetup != null ? invSetup.eDM_Display_DocNo : true,
                    eDM_Display_DocType = invSetup != null ? invSetup.eDM_Display_DocType : false,
                    eDM_Display_DueDate = invSetup != null ? invSetup.eDM_Display_DueDate : false,
                    eDM_Display_GLCode = invSetup != null ? invSetup.eDM_Display_GLCode : false,
                    eDM_Display_GLDesc = invSetup != null ? invSetup.eDM_Display_GLDesc : false,
                    eDM_Display_PO_No = invSetup != null ? invSetup.eDM_Display_PO_No : false,
                    eDM_Display_VchrNo = invSetup != null ? invSetup.eDM_Display_VchrNo : false,
                    eDM_Display_Vendor_ID = invSetup != null ? invSetup.eDM_Display_Vendor_ID : false,
                    eDM_Display_Vendor_Name = invSetup != null ? invSetup.eDM_Display_Vendor_Name : true,
                    eDM_Display_Company = invSetup != null ? invSetup.eDM_Display_Company : true,
                    eDM_Label_Currency = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_Currency) : "Curr.",
                    eDM_Label_Description = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_Description) : "Desc.",
                    eDM_Label_DocAmnt = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_DocAmnt) : "Doc. Amnt.",
                    eDM_Label_OrigDocAmnt = "Orig. Doc. Amnt.",
                    eDM_Label_DocDate = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_DocDate) : "Doc. Date",
                    eDM_Label_DocNo = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_DocNo) : "Doc. No.",
                    eDM_Label_DocType = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_DocType) : "Doc. Type",
                    eDM_Label_DueDate = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_DueDate) : "Due Date.",
                    eDM_Label_GLCode = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_GLCode) : "GL Code",
                    eDM_Label_GLDesc = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_GLDesc) : "GL Desc.",
                    eDM_Label_PO_No = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_PO_No) : "PO No.",
                    eDM_Label_VchrNo = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_VchrNo) : "Vchr. No.",
                    eDM_Label_Vendor_ID = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_Vendor_ID) : "Vendor ID",
                    eDM_Label_Vendor_Name = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_Vendor_Name) : "Vendor Name",
                    eDM_Label_Company = invSetup != null ? StringHelper.GetSafeJSString(invSetup.eDM_Label_Company) : "Company"
                };
            }
            else
            {
                // Visibility flags are the same as in the other branch; only the label source
                // differs.
                return new
                {
                    eDM_Display_Currency = invSetup != null ? invSetup.eDM_Display_Currency : false,
                    eDM_Display_Description = invSetup != null ? invSetup.eDM_Display_Description : false,
                    eDM_Display_DocAmnt = invSetup != null ? invSetup.eDM_Display_DocAmnt : true,
                    eDM_Display_OrigDocAmnt = invSetup != null ? invSetup.eDM_Display_DocAmnt : true,
                    eDM_Display_DocDate = invSetup != null ? invSetup.eDM_Display_DocDate : false,
                    eDM_Display_DocNo = invSetup != null ? invSetup.eDM_Display_DocNo : true,
                    eDM_Display_DocType = invSetup != null ? invSetup.eDM_Display_DocType : false,
                    eDM_Display_DueDate = invSetup != null ? invSetup.eDM_Display_DueDate : false,
                    eDM_Display_GLCode = invSetup != null ? invSetup.eDM_Display_GLCode : false,
                    eDM_Display_GLDesc = invSetup != null ? invSetup.eDM_Display_GLDesc : false,
                    eDM_Display_PO_No = invSetup != null ? invSetup.eDM_Display_PO_No : false,
                    eDM_Display_VchrNo = invSetup != null ? invSetup.eDM_Display_VchrNo : false,
                    eDM_Display_Vendor_ID = invSetup != null ? invSetup.eDM_Display_Vendor_ID : false,
                    eDM_Display_Vendor_Name = invSetup != null ? invSetup.eDM_Display_Vendor_Name : true,
                    eDM_Display_Company = invSetup != null ? invSetup.eDM_Display_Company : true,
                    eDM_Label_Currency = Resources.Views.ApprovedInvoicesStrings.Currency,
                    eDM_Label_Description = Resources.Views.ApprovedInvoicesStrings.Description,
                    eDM_Label_DocAmnt = Resources.Views.ApprovedInvoicesStrings.DocumentAmount,
                    eDM_Label_OrigDocAmnt = Resources.Views.InvoiceStrings.OriginalAmount,
                    eDM_Label_DocDate = Resources.Views.ApprovedInvoicesStrings.DocumentDate,
                    eDM_Label_DocNo = Resources.Views.ApprovedInvoicesStrings.DocumentNumber,
                    eDM_Label_DocType = Resources.Views.ApprovedInvoicesStrings.DocumentType,
                    eDM_Label_DueDate = Resources.Views.ApprovedInvoicesStrings.DueDate,
                    eDM_Label_GLCode = Resources.Views.ApprovedInvoicesStrings.GLCode,
                    eDM_Label_GLDesc = Resources.Views.ApprovedInvoicesStrings.GLDesc,
                    eDM_Label_PO_No = Resources.Views.ApprovedInvoicesStrings.PONumber,
                    eDM_Label_VchrNo = Resources.Views.ApprovedInvoicesStrings.VoucherNumber,
                    eDM_Label_Vendor_ID = Resources.Views.ApprovedInvoicesStrings.VendorID,
                    eDM_Label_Vendor_Name = Resources.Views.ApprovedInvoicesStrings.VendorName,
                    eDM_Label_Company = Resources.Views.ApprovedInvoicesStrings.Company
                };
            }
        }

        /// <summary>
        /// Column visibility for the PO-line grid. Every column is shown except MatchRcpt, which
        /// appears only for type 2.
        /// </summary>
        protected object GetFieldLineSettings(int type)
        {
            bool showMatchRcpt = false;
            if (type == 2) showMatchRcpt = true;
            var settings = new
            {
                eDM_Display_LineNo = true,
                eDM_Display_Company = true,
                eDM_Display_ItemNo = true,
                eDM_Display_ItemDesc = true,
                eDM_Display_PONumber = true,
                eDM_Display_Qty = true,
                eDM_Display_UnitCost = true,
                eDM_Display_ExtCost = true,
                eDM_Display_MQ = true,
                eDM_Display_MatchRcpt = showMatchRcpt,
                eDM_Display_AcctLine = true
            };
            return settings;
        }

        /// <summary>
        /// Finds the requisition linked to a PO number within one company, returning an empty
        /// string when there is none.
        /// </summary>
        public string GetReqNo(string ponumber, string sInterID)
        {
            string reqNo = string.Empty;
            try
            {
                // All PO links are loaded and then filtered in memory on trimmed PONUMBER. A null
                // ponumber throws and lands in the catch.
                var poLinks = _unitOfWork.RequisitionRepository.GetPOLinks().Where(links => links.PONUMBER.Trim() == ponumber.Trim()).ToList();
                foreach (var link in poLinks)
                {
                    var requisition = _unitOfWork.RequisitionRepository.GetByID(link.eDM_Requisition_ID);
                    // INTERID is compared untrimmed and case-sensitively. When several linked
                    // requisitions match, the last one in the loop wins.
                    if (requisition.INTERID == sInterID)
                    {
                        reqNo = link.eDM_Requisition_ID.Trim();
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG36, ex);
                // Any failure, such as a link whose requisition is not found, yields an empty
                // number, even if a match was already found earlier in the loop.
                reqNo = "";
            }
            return reqNo;
        }

        /// <summary>
        /// Prepares GL account data for a voucher before the GL grid reads it, reporting success
        /// and any error message as JSON instead of throwing.
        /// </summary>
        [HttpPost]
        public ActionResult InitialiseGLCodes(string Vchrnumber, string Company)
        {
            string user_id = (string)Session["user"];
            bool success = true;
            string message = string.Empty;
            try
            {
                string connection = _invoiceUnitOfWork.InvoiceRepository.getConnection(Company);
                _companyDetailUnitOfWork.ConnectionString = connection;
                // A null result here switches to the second repository, whose row supplies SERIES
                // and DOCTYPE directly. The first repository's type is instead derived by setType
                // from DocumentType and the series text.
                var myinvsLine = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(Vchrnumber, user_id);
                if (myinvsLine == null)
                {
                    var myinvsLine1 = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(Vchrnumber, user_id);
                    IntervalView.series = myinvsLine1.SERIES;
                    IntervalView.doctype = myinvsLine1.DOCTYPE;
                }
                else
                {
                    IntervalView.series = myinvsLine.SERIES;
                    IntervalView.doctype = _companyDetailUnitOfWork.CompanyDetailRepository.setType(myinvsLine.DocumentType, myinvsLine.SERIES.ToString().Trim());
                }
                // Uses the series and document type just stored on IntervalView, with the series
                // narrowed to short.
                _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.initAccountB4View(Vchrnumber, IntervalView.doctype, (short)IntervalView.series);
            }
            catch (Exception ex)
            {
                success = false;
                // Only the exception's message reaches the client; the full exception goes to the
                // log.
                message += ex.Message;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG37, ex);
            }
            return Json(new { success = success, message = message });
        }

        /// <summary>
        /// Splits sInv at its last underscore like ViewLine. There is no try block here, so a value
        /// without an underscore throws ArgumentOutOfRangeException.
        /// </summary>
        [HttpPost]
        public ActionResult getURL(string sInv)
        {
            string user_id = (string)Session["user"];
            string Vchrnumber = sInv.Substring(0, sInv.LastIndexOf("_"));
            string Company = sInv.Substring(sInv.LastIndexOf("_") + 1);

            bool requery = true;
            string image_url = "";
            string message = string.Empty;
            if (requery)
            {
                // requery is reported false only when the "Debug Messages" setting trims to
                // exactly "true". A missing setting makes Trim throw.
                if (System.Configuration.ConfigurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
                {
                    requery = false;
                    message = image_url;
                }
            }
            // The image path sent back is the image_url value, which this method sets to an empty
            // string.
            var result = new { requery = requery, ValriTixMessage = message, ImageVConnectionPath = image_url };
            ViewBag.Path = image_url;
            return Json(result);
        }


        /// <summary>
        /// Grid of GL distribution accounts for one voucher, with series, document type and an
        /// application name chosen by the same two-repository fallback as InitialiseGLCodes.
        /// </summary>
        [HttpPost]
        public ActionResult getGLCodes(string sidx, string sord, int page, int rows)
        {
            string user_id = Session["user"].ToString().Trim();

            ViewBag.invoice_id = Request.Params.Get("Vchrnumber");
            ViewBag.inter_id = Request.Params.Get("Company");
            int loc = Convert.ToInt32(Request.Params.Get("loc"));
            // ViewBag values are dynamic, so these reads and the (short) cast below are resolved
            // at run time.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(ViewBag.inter_id);
            eDM_Combined_Approval myinvsLine = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(ViewBag.invoice_id, user_id);
            if (myinvsLine == null)
            {
                eDM30004 myinvsLine1 = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(ViewBag.invoice_id, user_id);
                ViewBag.series = myinvsLine1.SERIES;
                ViewBag.doctype = myinvsLine1.DOCTYPE;
                // The fallback path labels rows "Approved"; otherwise the application name stored
                // on the first repository's row is used.
                ViewBag.appName = "Approved";
            }
            else
            {
                ViewBag.series = myinvsLine.SERIES;
                ViewBag.doctype = _companyDetailUnitOfWork.CompanyDetailRepository.setType(myinvsLine.DocumentType, myinvsLine.SERIES.ToString().Trim());
                ViewBag.appName = myinvsLine.eDM_AppName;
            }
            // The final "false" is passed as text, not as a bool.
            IEnumerable<eDM_Approval_AccountsResult> accounts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccountsforDisplay(
             ViewBag.invoice_id, ViewBag.doctype, (short)ViewBag.series, "false");

            var propertyInfo = typeof(eDM_Approval_AccountsResult).GetProperty(sidx);
            int countlines = accounts.Count();
            Array rowsReturn = null;

            int i = 0;
            if (propertyInfo != null)
            {
                // Same ascending/descending and paging rules as getInvoices. The last cell repeats
                // the application name on every row so the client can read it per row.
                rowsReturn = string.Compare(sord, "desc", StringComparison.Ordinal) != 0
                    ? accounts.OrderBy(p => propertyInfo.GetValue(p, null)).Select(myacts => new
                    {
                        id = i++,
                        cell = new[]
                        {
                            myacts.DEX_ROW_ID.ToString(),
                            myacts.INTERID,
                            myacts.ACTNUMST,
                            myacts.ACTDESCR,
                            myacts.DistTypeN,
                            myacts.DEBITAMT.ToString(),
                            myacts.CRDTAMNT.ToString(),
                            myacts.DistRef,
                            myacts.DSTSQNUM.ToString(),
                            (string)ViewBag.appName
                        }
                    }).Skip((page - 1) * rows).Take(rows).ToArray()
                    : accounts.OrderByDescending(p => propertyInfo.GetValue(p, null)).Select(myacts => new
                    {
                        id = i++,
                        cell = new[]
                        {
                            myacts.DEX_ROW_ID.ToString(),
                            myacts.INTERID,
                            myacts.ACTNUMST,
                            myacts.ACTDESCR,
                            myacts.DistTypeN,
                            myacts.DEBITAMT.ToString(),
                            myacts.CRDTAMNT.ToString(),
                            myacts.DistRef,
                            myacts.DSTSQNUM.ToString(),
                            (string)ViewBag.appName
                        }
                    }).Skip((page - 1) * rows).Take(rows).ToArray();
            }

            // This payload carries no userdata, unlike the other grids.
            var jsonData1 = new
            {
                total = (int)Math.Ceiling((double)countlines / (double)rows),
                page = page,
                records = countlines,
                rows = rowsReturn
            };

            return Json(jsonData1);
        }



        /// <summary>
        /// Renders the paid-details page. The voucher and company are split from slctInvnumber as
        /// in ViewLine, but a failed split is swallowed silently and both values stay empty.
        /// </summary>
        public ViewResult ViewPaid()
        {
            ViewBag.user_id = Session["user"].ToString().Trim();
            string key, Vchrnumber = "", Company = "";


            key = ((Request.Params.Get("slctInvnumber") != null) ? Request.Params.Get("slctInvnumber").Trim() : "");

            try
            {
                Vchrnumber = key.Substring(0, key.LastIndexOf("_"));
                Company = key.Substring(key.LastIndexOf("_") + 1);
            }catch{}

            ViewBag.invoice_id = Vchrnumber;
            ViewBag.inter_id = Company;

            return View();
        }

        /// <summary>
        /// Grid of payment applications for one voucher, using the series and document type
        /// resolved with the usual two-repository fallback.
        /// </summary>
        [HttpPost]
        public ActionResult getPaidDetails(string sidx, string sord, int page, int rows)
        {
            string user_id = Session["user"].ToString().Trim();
            string key_Vchrnumber = Request.Params.Get("slctVchrnumber");
            string key_Company = Request.Params.Get("slctCompany");
            short docType = 3;
            short Series = 4;

            // The voucher key is passed through StringHelper.ResetForwardSlash before any lookup,
            // so every later call sees the adjusted value.
            key_Vchrnumber = StringHelper.ResetForwardSlash(key_Vchrnumber);

            string connection = _invoiceUnitOfWork.InvoiceRepository.getConnection(key_Company);
            _companyDetailUnitOfWork.ConnectionString = connection;

            try
            {
                var myInv = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(key_Vchrnumber, user_id);
                // Series defaults to 4 and docType to 3, and both are overwritten by whichever
                // repository succeeds. An exception in the fallback lookup is not caught.
                Series = (short)myInv.SERIES;
                docType = _companyDetailUnitOfWork.CompanyDetailRepository.setType(myInv.DocumentType, myInv.SERIES.ToString().Trim());
            }
            catch (Exception ex)
            {
                var myInv1 = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(key_Vchrnumber, user_id);
                Series = myInv1.SERIES;
                docType = myInv1.DOCTYPE;
                Logger.Info(Resources.Views.Logger.LoggerStrings.MSG8, ex);
            }
            // Series 4 is passed on as 0 and any other series unchanged, so 12 stays 12.
            if (Series == 4) Series = 0;
            var showDistLines = _companyDetailUnitOfWork.CompanyDetailRepositoryIV.getPaidInvoice(key_Vchrnumber, docType, Series);


            var propertyInfo = typeof(eDM_Combined_Approvals_PostedPaidResult).GetProperty(sidx);

            int countlines = showDistLines.Count();
            Array rowsReturn = null;
            var dtFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            int i = 0;
            if (propertyInfo != null)
            {
                // APPLDAMT and DOCAMNT go into the string cells as they are, without formatting,
                // while the date uses the culture's short pattern.
                rowsReturn = string.Compare(sord, "desc", StringComparison.Ordinal) != 0
                    ? showDistLines.OrderBy(p => propertyInfo.GetValue(p, null)).Select(myInvs =>
                                                                                        new
                                                                                        {
                                                                                            id = i++,
                                                                                            cell = new[]
                                {
                                                                                             myInvs.VCHRNMBR.Trim() 
                                                                                           , myInvs.DOCDATE.ToString(dtFormat)  
                                                                                           , myInvs.APFRDCNM
                                                                                           , myInvs.APPLDAMT
                                                                                           , myInvs.DOCAMNT   
                                                                                        }})
                    .Skip((page - 1) * rows).Take(rows).ToArray()
                    : showDistLines.OrderByDescending(p => propertyInfo.GetValue(p, null)).Select(myInvs =>
                                                                                                  new
                                                                                                  {
                                                                                                      id = i++,
                                                                                                      cell = new[]
                                {
                                                                                             myInvs.VCHRNMBR.Trim() 
                                                                                           , myInvs.DOCDATE.ToString(dtFormat)  
                                                                                           , myInvs.APFRDCNM
                                                                                           , myInvs.APPLDAMT
                                                                                           , myInvs.DOCAMNT   
                                                                                        }})
                        .Skip((page - 1) * rows).Take(rows).ToArray();
            }
            // Same page arithmetic as the other grids; userdata shows all five paid columns.
            var jsonData = new
            {
                total = (int)Math.Ceiling((double)countlines / (double)rows),
                page = page,
                records = countlines,
                rows = rowsReturn,
                userdata = GetPaidFieldSettings()
            };
            return Json(jsonData);


        }




        protected object GetPaidFieldSettings()
        {
            var settings = new
            {
                eDM_Display_VchrNo = true,
                eDM_Display_DocDate = true,
                eDM_Display_APFRDCNM = true,
                eDM_Display_APPLDAMT = true,
                eDM_Display_DocAmnt = true
            };
            return settings;
        }



        /// <summary>
        /// Returns user-defined PO fields for the detail page. All three returns have the same
        /// property names, so the client always gets the same shape.
        /// </summary>
        [HttpPost]
        public ActionResult GetUDFs()
        {
            try
            {
                string user_id = Session["user"].ToString().Trim();
                string key_Vchrnumber = Request.Params.Get("slctNo");
                string key_Company = Request.Params.Get("slctComp");

                // Only when the trimmed Customer setting equals this literal are real values read;
                // any other customer gets the all-blank object below.
                if (_configurationManager.AppSettings.Get("Customer").Trim() == "ValreVia")
                {
                    var dateFormat = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;
                    string connection = _invoiceUnitOfWork.InvoiceRepository.getConnection(key_Company);
                    _companyDetailUnitOfWork.ConnectionString = connection;
                    var poUdfdata = _companyDetailUnitOfWork.POPDetailsRepository.getPOPUSerDefined(key_Vchrnumber);
                    // Each text field's title is blanked when its value is blank, so "  " in
                    // Text01 gives an empty title and value. The date range and Covers titles are
                    // always set, and the dates use the culture's short pattern joined by " / ".
                    return Json(new
                    {
                        User_Defined_ID_Venue_Title = poUdfdata.User_Defined_Text01.Trim() == string.Empty ? "" : "Racecourse",
                        User_Defined_ID_Venue = poUdfdata.User_Defined_Text01.Trim(),
                        User_Defined_ID_Func_Class_Title = poUdfdata.User_Defined_Text02.Trim() == string.Empty ? "" : "Function Class",
                        User_Defined_ID_Func_Class = poUdfdata.User_Defined_Text02.Trim(),
                        User_Defined_Date_Start_End_Title = "Function Start/End Date",
                        User_Defined_Date_Start_End = poUdfdata.User_Defined_Date01.ToString(dateFormat) + " / " + poUdfdata.User_Defined_Date02.ToString(dateFormat),
                        User_Defined_ID_Room_code_Title = poUdfdata.User_Defined_Text03.Trim() == string.Empty ? "" : "Function Room Code",
                        User_Defined_ID_Room_code = poUdfdata.User_Defined_Text03.Trim(),
                        User_Defined_ID_Cust_Name_Title = poUdfdata.User_Defined_Text04.Trim() == string.Empty ? "" : "Customer Name",
                        User_Defined_ID_Cust_Name = poUdfdata.User_Defined_Text04.Trim(),
                        User_Defined_ID_Covers_Title = "Covers",
                        User_Defined_ID_Covers = poUdfdata.User_Defined_List01.ToString()
                    });

                }
                return Json(new
                {
                    User_Defined_ID_Venue_Title = "",
                    User_Defined_ID_Venue = "",
                    User_Defined_ID_Func_Class_Title = "",
                    User_Defined_ID_Func_Class = "",
                    User_Defined_Date_Start_End_Title = "",
                    User_Defined_Date_Start_End = "",
                    User_Defined_ID_Room_code_Title = "",
                    User_Defined_ID_Room_code = "",
                    User_Defined_ID_Cust_Name_Title = "",
                    User_Defined_ID_Cust_Name = "",
                    User_Defined_ID_Covers_Title = "",
                    User_Defined_ID_Covers = ""
                });
            }
            catch (Exception ex)
            {
                // Any failure, including a missing session user or a null UDF record, is logged at
                // info level and answered with the all-blank object instead of an error.
                Logger.Info(Resources.Views.Logger.LoggerStrings.MSG38, ex);
                return Json(new
                {
                    User_Defined_ID_Venue_Title = "",
                    User_Defined_ID_Venue = "",
                    User_Defined_ID_Func_Class_Title = "",
                    User_Defined_ID_Func_Class = "",
                    User_Defined_Date_Start_End_Title = "",
                    User_Defined_Date_Start_End = "",
                    User_Defined_ID_Room_code_Title = "",
                    User_Defined_ID_Room_code = "",
                    User_Defined_ID_Cust_Name_Title = "",
                    User_Defined_ID_Cust_Name = "",
                    User_Defined_ID_Covers_Title = "",
                    User_Defined_ID_Covers = ""
                });
            }
        }

    }
}
