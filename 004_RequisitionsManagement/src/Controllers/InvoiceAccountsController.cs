/*
 * Serves the pages and JSON endpoints used to view and change the general-ledger distribution
 * lines of one invoice in a chosen company. Before any repository read, an action that touches
 * invoice data points the company-detail unit of work at that company by setting its
 * ConnectionString from the invoice repository's getConnection, so that assignment has to come
 * first. The two view actions copy request values into ViewBag, and the grid and single-line
 * endpoints read accounts for display. The two update endpoints change lines and report success or
 * an error message as JSON instead of throwing. The user identity comes from Session["user"] and
 * not from request parameters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Utils;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Output caching is disabled with no store and zero duration, so every grid, line and update
    /// request reaches the action and is answered from a fresh database read. VaryByParam "*" keeps
    /// any cached variant distinct per parameter set.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class InvoiceAccountsController : BaseController
    {

        /// <summary>
        /// Provides the approver access-level records, the invoice setup, currency details and the
        /// lookup that turns a company id into a connection string.
        /// </summary>
        private IInvoiceUnitOfWork _invoiceUnitOfWork;
        /// <summary>
        /// Shared by all actions. Each request reassigns its ConnectionString to the selected
        /// company, and its repositories (CompanyDetailRepository, CompanyDetailRepositoryII,
        /// InvoiceApprovalsGLCodesRepository) then read from whichever company was set last.
        /// </summary>
        private ICompanyDetailUnitOfWork _companyDetailUnitOfWork;

        /// <summary>
        /// A missing unit of work is rejected at construction, with the ArgumentNullException
        /// wrapped in ValriTixException. The logger is handed to BaseController, which exposes it
        /// as Logger for the update actions below.
        /// </summary>
        public InvoiceAccountsController(IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, ILoggingService logger)
            : base(logger)
        {
            if (invoiceUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("invoiceUnitOfWork"));
            if (companyDetailUnitOfWork == null) throw new ValriTixException(new ArgumentNullException("companyDetailUnitOfWork"));
            
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
        }


        /// <summary>
        /// Prepares the account-lines view for invoice Vchrnumber in Company. With Type "1", the
        /// user's access-level flags decide whether PM and POP lines may be added. Any other Type
        /// turns both off. Type is trimmed, so a null value throws before anything is loaded.
        /// </summary>
        public ViewResult Index(string Vchrnumber, string Company, string Type)
        {
            // Transfer the parameters to the ViewBag, so this can be kept at each repeated call of the controller using the navigation bar at the bottom
            ViewBag.user_id = Session["user"].ToString().Trim();
            ViewBag.invoice_id = Vchrnumber;
            ViewBag.inter_id = Company;
            ViewBag.Purchview = true;
            
            if(Type.Trim() =="1"){

                // Only the user's first access-level record is used. If there is none, both flags
                // stay false. Otherwise each flag is converted with Convert.ToBoolean.
                IEnumerable<ApproversALS> getUserALS = _invoiceUnitOfWork.ApproversRepository.getUserALS(ViewBag.user_id);
                ApproversALS firstALS = getUserALS.FirstOrDefault();
                ViewBag.PMaccess = firstALS != null && Convert.ToBoolean(firstALS.eDM_Enable_Add_AccountPM);
                ViewBag.POPaccess = firstALS != null && Convert.ToBoolean(firstALS.eDM_Enable_Add_AccountPO);

            }else{
                ViewBag.PMaccess = false;
                ViewBag.POPaccess = false;
            }


            // Set the current connection string to the selected company
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(@Company);

            // Determine the document type (PM / POP)
            eDM_Combined_Approval inv;
            eDM30004 poinv;
            // The invoice is first read from the combined-approval source. If that lookup throws,
            // or returns null so that reading SERIES throws, the catch block retries against
            // CompanyDetailRepositoryII, which yields an eDM30004 record instead.
            try{
                inv = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(Vchrnumber, ViewBag.user_id);            
                ViewBag.series = inv.SERIES;

                // Series 12 is the only series handled further. PM adding is switched off, and
                // setType maps DocumentType and the trimmed series to a document type, where a
                // result of 2 hides the purchase section. For any other series, PMaccess keeps the
                // value set above and no line id is placed in ViewBag.
                if (inv.SERIES == 12)
                {
                    // This is PM line account 
                    ViewBag.PMaccess = false;
                    if (_companyDetailUnitOfWork.CompanyDetailRepository.setType(inv.DocumentType, inv.SERIES.ToString().Trim()) == 2)
                    {
                        // Hide the PO part
                        ViewBag.Purchview = false;
                    }

                    // Chooses the line the view starts on via getsingleLineAccountforPOP. It
                    // passes the same setType result that the check above tested.
                    ViewBag.invoice_gl_line_id = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getsingleLineAccountforPOP(Vchrnumber, _companyDetailUnitOfWork.CompanyDetailRepository.setType(inv.DocumentType, inv.SERIES.ToString().Trim()), Company);
                }
            }catch{
                // Fallback record with the same series-12 handling, except that the document type
                // is taken directly from DOCTYPE instead of being computed with setType.
                poinv = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(Vchrnumber, ViewBag.user_id);
                ViewBag.series = poinv.SERIES;

                if (poinv.SERIES == 12)
                {
                    // This is PM line account 
                    ViewBag.PMaccess = false;
                    if (poinv.DOCTYPE == 2)
                    {
                        // Hide the PO part
                        ViewBag.Purchview = false;
                    }

                    ViewBag.invoice_gl_line_id = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getsingleLineAccountforPOP(Vchrnumber, poinv.DOCTYPE, Company);
                }
            }

            return View();
        }


        /// <summary>
        /// Grid data endpoint. sidx names the sort column as a property of
        /// eDM_Approval_AccountsResult, sord gives the direction, page is 1-based and rows is the
        /// page size. Invoice number and company arrive as additional request parameters, not as
        /// action arguments.
        /// </summary>
        [HttpPost]
        public ActionResult getGLCodes(string sidx, string sord, int page, int rows)
        {

            // Load current user ID
            var usr = Session["user"].ToString().Trim();

            ViewBag.invoice_id = Request.Params.Get("Vchrnumber");
            ViewBag.inter_id = Request.Params.Get("Company");

            // Load range of paging from the web page
            int loc = Convert.ToInt32(Request.Params.Get("loc"));

            // Set the current connection string to the selected company
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(ViewBag.inter_id);

            // Get the counter information
            eDM_Combined_Approval counter = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(ViewBag.invoice_id, usr);
            // Without a combined-approval record, the invoice is read from
            // CompanyDetailRepositoryII. Its DOCTYPE is used as-is, and the approval name is fixed
            // to "Approved", which then fills the last cell of every grid row.
            if(counter == null)
            {
                eDM30004 countView = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(ViewBag.invoice_id, usr);
                var useSeries = countView.SERIES;
                var useDoctype = countView.DOCTYPE;

                ViewBag.series = useSeries;
                ViewBag.doctype = useDoctype;
                ViewBag.appName = "Approved";
            }else{
                // Otherwise the document type is derived with setType from DocumentType and the
                // trimmed series, and the approval name is taken from the record.
                ViewBag.series = counter.SERIES;
                ViewBag.doctype = _companyDetailUnitOfWork.CompanyDetailRepository.setType(counter.DocumentType, counter.SERIES.ToString().Trim());
                ViewBag.appName = counter.eDM_AppName;
            }


            // Load all accounts of the current invoice
            IEnumerable<eDM_Approval_AccountsResult> Allaccounts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccountsforDisplay(ViewBag.invoice_id, ViewBag.doctype, (short)ViewBag.series, "false");

            // Display grid
            var propertyInfo = typeof(eDM_Approval_AccountsResult).GetProperty(sidx);
            // Counted over all accounts before paging, so records and total describe the whole
            // invoice rather than the returned page.
            var totalRecords = Allaccounts.Count();

            // Stays null when sidx matches no property. In that case the response still carries
            // page, total and records but no data.
            object myResult = null;
            int i = 0;
            if (propertyInfo != null)
            {
                // Sorts by reading the property named by sidx through reflection on each row. Only
                // an exact, case-sensitive "desc" sorts descending, and anything else, including
                // null, sorts ascending. Each row becomes an id plus a string array in the grid's
                // column order: row id, company, account number, description, distribution type
                // name, debit, credit, reference, sequence number, approval name.
                myResult = ((string.Compare(sord, "desc", StringComparison.Ordinal) == 0) ? (from myacts in Allaccounts                          
                                                                                                   orderby propertyInfo.GetValue(myacts, null)
                                                                                              descending
                                                                                              select new
                                                                                              {
                                                                                                  // i is a local captured by the projection and
                                                                                                  // incremented as each row is projected, giving rows
                                                                                                  // sequential ids starting at 0.
                                                                                                  id = i++,
                                                                                                  cell = new string[]
                                                                                                  {
                                                                                                      myacts.DEX_ROW_ID.ToString(),  // Modified to Dex-Row-ID, we don't need DSTIndex                                                      
                                                                                                      myacts.INTERID,
                                                                                                      myacts.ACTNUMST,
                                                                                                      myacts.ACTDESCR,
                                                                                                      myacts.DistTypeN,
                                                                                                      myacts.DEBITAMT.ToString(),
                                                                                                      myacts.CRDTAMNT.ToString(),
                                                                                                      myacts.DistRef,
                                                                                                      myacts.DSTSQNUM.ToString(), // Modified because of Smartlist to DSTSQNUM                                                                        
                                                                                                      ViewBag.appName
                                                                                                  }
                                                                                              }) : (from myacts in Allaccounts                                                                  
                                                                                                    orderby propertyInfo.GetValue(myacts, null) ascending
                                                                                                    select new
                                                                                                    {
                                                                                                        id = i++,
                                                                                                        cell = new string[]
                                                                                                        {
                                                                                                            myacts.DEX_ROW_ID.ToString(),  // Modified to Dex-Row-ID, we don't need DSTIndex                                                      
                                                                                                            myacts.INTERID,
                                                                                                            myacts.ACTNUMST,
                                                                                                            myacts.ACTDESCR,
                                                                                                            myacts.DistTypeN,
                                                                                                            myacts.DEBITAMT.ToString(),
                                                                                                            myacts.CRDTAMNT.ToString(),
                                                                                                            myacts.DistRef,
                                                                                                            myacts.DSTSQNUM.ToString(), // Modified because of Smartlist to DSTSQNUM                                                                        
                                                                                                            ViewBag.appName
                                                                                                        }
                                                                                                    })).Skip((page - 1) * rows).Take(rows).ToArray();

            
            }

            // total is the page count rounded up. With 25 records and rows 10, the division gives
            // 2.5 and the ceiling gives 3, and 0 records gives 0. Dividing as doubles is what
            // keeps the fractional page from being dropped.
            var jsonData =
                new
                {
                    total = (int)Math.Ceiling((double) totalRecords/(double) rows),
                    page,
                    records = totalRecords,
                    data = myResult
                };
            return Json(jsonData, JsonRequestBehavior.AllowGet);

        }



        /// <summary>
        /// Renders the line-edit view for an invoice, company and line taken from the request. Each
        /// value is trimmed, and a missing one becomes an empty string.
        /// </summary>
        public ViewResult UpdateLineGLCode()
        {
            ViewBag.user_id = (string)Session["user"];
            ViewBag.invoice_id = (Request.Params.Get("slctInvnumber") != null ? Request.Params.Get("slctInvnumber").Trim() : string.Empty);
            ViewBag.cmpn_id = (Request.Params.Get("slctCompany") != null ? Request.Params.Get("slctCompany").Trim() : string.Empty);
            ViewBag.invoice_gl_line_id = (Request.Params.Get("slctLine") != null ? Request.Params.Get("slctLine").Trim() : "");

            return View();
        }

        /// <summary>
        /// Returns one distribution line of an invoice as trimmed text for the edit form. GLline
        /// "0" asks for the first purchase line account. Any other value is parsed as an integer
        /// line number, so a non-numeric value throws. When no line is found, the response is JSON
        /// null.
        /// </summary>
        [HttpPost]
        public ActionResult GetGLCodesLine()
        {

            var usr = (string)Session["user"];
            String invoiceidentity = Request.Params.Get("Invnum");
            String glline = Request.Params.Get("GLline");
            String inter = Request.Params.Get("cmp");

            //Get the VendorID
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(inter);
            // Only the combined-approval source is consulted here. Its DocumentType and SERIES
            // feed setType for both lookups below, and the series is also cast to short.
            var invoice = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(invoiceidentity, usr);

            // Load all accounts of the current invoice
            eDM_Approval_AccountsResult accounts;

            if(glline.Trim() != "0")
                accounts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getLineAccount(invoiceidentity, _companyDetailUnitOfWork.CompanyDetailRepository.setType(invoice.DocumentType, invoice.SERIES.ToString().Trim()), (short)invoice.SERIES, "false", Convert.ToInt32(glline)).FirstOrDefault();
            else
                accounts = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getFirstPurchLineAccount(invoiceidentity, _companyDetailUnitOfWork.CompanyDetailRepository.setType(invoice.DocumentType, invoice.SERIES.ToString().Trim()), (short)invoice.SERIES, "false").FirstOrDefault();

            // Every value is sent as trimmed text, including the numeric sequence number,
            // distribution index, row id, exchange rate, rate calculation method and distribution
            // type.
            if (accounts != null)
                return Json(new
                    {
                        acctnumber = (accounts != null ? accounts.ACTNUMST : string.Empty).Trim(),
                        acctdescription = (accounts != null ? accounts.ACTDESCR : string.Empty).Trim(),
                        debetamount = (accounts != null ? accounts.DEBITAMT : "0.00").Trim(),
                        creditamount = (accounts != null ? accounts.CRDTAMNT : "0.00").Trim(),
                        seqnumber = (accounts != null ? accounts.DSTSQNUM : 0).ToString().Trim(),
                        indexnumber = (accounts != null ? accounts.DSTINDX : 0).ToString().Trim(),
                        dex_row_id = (accounts != null ? accounts.DEX_ROW_ID : 0).ToString().Trim(),
                        exchangerate = (accounts != null ? accounts.XCHGRATE : 0.00m).ToString().Trim(),
                        rcalclmtd = (accounts != null ? accounts.RTCLCMTD : (byte)0).ToString().Trim(),
                        disbtref = (accounts != null ? accounts.DistRef : "").Trim(),
                        dsttype = (accounts != null ? accounts.DISTTYPE : (short)6).ToString().Trim()
                    }, JsonRequestBehavior.AllowGet);

            return Json(null, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Returns the register display settings wrapped in returnObj.
        /// </summary>
        [HttpPost]
        public ActionResult GetSettings()
        {
            returnObj r = new returnObj(GetFieldSettings());

            return Json(r, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Builds display flags and column labels from the invoice setup. When no setup row exists,
        /// defaults apply: document amount, document number, vendor name and company are shown, the
        /// rest are hidden, and the fixed labels below are used. Labels read from the setup pass
        /// through StringHelper.GetSafeJSString before being returned.
        /// </summary>
        protected object GetFieldSettings()
        {
            // Get the settings options for the webpage
            var Setup = _invoiceUnitOfWork.InvoiceSetupRepository.Get();
            // Return the result to the invoice Register
            return new
            {
                // Display line items of grid
                eDM_Display_Currency = (Setup != null ? Setup.eDM_Display_Currency : false),                
                eDM_Display_Description = (Setup != null ? Setup.eDM_Display_Description : false),
                eDM_Display_DocAmnt = (Setup != null ? Setup.eDM_Display_DocAmnt : true),
                eDM_Display_DocDate = (Setup != null ? Setup.eDM_Display_DocDate : false),
                eDM_Display_DocNo = (Setup != null ? Setup.eDM_Display_DocNo : true),
                eDM_Display_DocType = (Setup != null ? Setup.eDM_Display_DocType : false),
                eDM_Display_DueDate = (Setup != null ? Setup.eDM_Display_DueDate : false),
                eDM_Display_GLCode = (Setup != null ? Setup.eDM_Display_GLCode : false),
                eDM_Display_PO_No = (Setup != null ? Setup.eDM_Display_PO_No : false),
                eDM_Display_VchrNo = (Setup != null ? Setup.eDM_Display_VchrNo : false),
                eDM_Display_Vendor_ID = (Setup != null ? Setup.eDM_Display_Vendor_ID : false),
                eDM_Display_Vendor_Name = (Setup != null ? Setup.eDM_Display_Vendor_Name : true),
                eDM_Display_Company = (Setup != null ? Setup.eDM_Display_Company : true),
                // Label settings
                eDM_Label_Currency = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_Currency) : "Curr."),
                eDM_Label_Description = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_Description) : "Desc."),
                eDM_Label_DocAmnt = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_DocAmnt) : "Doc. Amnt."),
                eDM_Label_DocDate = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_DocDate) : "Doc. Date"),
                eDM_Label_DocNo = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_DocNo) : "Doc. No."),
                eDM_Label_DocType = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_DocType) : "Doc. Type"),
                eDM_Label_DueDate = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_DueDate) : "Due Date."),
                eDM_Label_GLCode = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_GLCode) : "GL Code"),
                eDM_Label_PO_No = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_PO_No) : "PO No."),
                eDM_Label_VchrNo = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_VchrNo) : "Vchr. No."),
                eDM_Label_Vendor_ID = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_Vendor_ID) : "Vendor ID"),
                eDM_Label_Vendor_Name = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_Vendor_Name) : "Vendor Name"),
                eDM_Label_Company = (Setup != null ? StringHelper.GetSafeJSString(Setup.eDM_Label_Company) : "Company")
            };
        }

        /// <summary>
        /// Adds, edits or deletes a distribution line according to oper ("add", "edit" or "del").
        /// The caller needs the PM or PO add-account flag on their first access-level record.
        /// Without it, or with no record at all, a refusal is returned before any company
        /// connection is chosen. An exception during the operation is returned as the message with
        /// result false.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateGLLinePOPUP()
        {
            var oper = Request.Params.Get("oper");
            var invoiceidentity = Request.Params.Get("slctInvnumber");
            var inter = Request.Params.Get("slctCompany");

            var usr = (string)Session["user"];

            String errorResult = String.Empty;
            bool domainop = true;
            int operresult = 0;

            var userALS = _invoiceUnitOfWork.ApproversRepository.getUserALS(usr.Trim()).FirstOrDefault();
            if (userALS == null || !(Convert.ToBoolean(userALS.eDM_Enable_Add_AccountPM) || Convert.ToBoolean(userALS.eDM_Enable_Add_AccountPO)))
            {
                return Json(new
                {
                    result = false,
                    errorMsg = "You are not allowed to change account lines."
                }, JsonRequestBehavior.AllowGet);
            }

            // The invoice supplies document type, series and currency for add and edit. Delete
            // uses only the row id from the form.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(inter);
            var invoice = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(invoiceidentity, usr);

            try {
                decimal exchrate = 0.00m;

                // Delete needs no exchange rate. For add and edit, a missing or zero hidExchRate
                // becomes 1, since Convert.ToDecimal of a null string yields 0.
                if (oper != "del")
                {
                    exchrate = Convert.ToDecimal(Request.Params["hidExchRate"]);
                    if (exchrate == 0.00m) exchrate = 1.00m;
                }
                // An oper value other than the three cases matches nothing, changes nothing, and
                // the response still reports success.
                switch(oper)
                {
                    case "add":
                        // The currency index is looked up from the invoice's CURNCYID. Credit,
                        // debit, rate calculation method and distribution type are converted
                        // straight from the form, so a malformed value lands in the catch.
                        operresult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.insertAccountsTmpTbl(invoiceidentity, _companyDetailUnitOfWork.CompanyDetailRepository.setType(invoice.DocumentType, invoice.SERIES.ToString().Trim()), (short)invoice.SERIES, Request.Params["GLnum"], _invoiceUnitOfWork.InvoiceRepository.getCurrencyDetail(invoice.CURNCYID).FirstOrDefault().CURRNIDX, Convert.ToDecimal(Request.Params["crdtamt"]), Convert.ToDecimal(Request.Params["dbtamt"]), exchrate, Convert.ToByte(Request.Params["rcm"]), inter, Request.Params["distref"], Convert.ToInt16(Request.Params["disttype"]));
                        break;
                    case "edit":                        
                        // Edit runs the same mode-2 updateAccounts call as delete on dexrowid,
                        // then inserts the line again with the new values. Every form value is
                        // converted before that call, so a malformed amount throws before the
                        // existing row is touched.
                        var editType = _companyDetailUnitOfWork.CompanyDetailRepository.setType(invoice.DocumentType, invoice.SERIES.ToString().Trim());
                        var editCurrency = _invoiceUnitOfWork.InvoiceRepository.getCurrencyDetail(invoice.CURNCYID).FirstOrDefault().CURRNIDX;
                        var editCredit = Convert.ToDecimal(Request.Params["crdtamt"]);
                        var editDebit = Convert.ToDecimal(Request.Params["dbtamt"]);
                        var editRcm = Convert.ToByte(Request.Params["rcm"]);
                        var editDistType = Convert.ToInt16(Request.Params["disttype"]);
                        operresult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateAccounts(2, 0.0m, 0.0m, 1.0m, 0, 0, invoiceidentity, Convert.ToInt32(Request.Params["dexrowid"]), usr, string.Empty, "false", string.Empty);
                        // Add content from field                                               
                        operresult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.insertAccountsTmpTbl(invoiceidentity, editType, (short)invoice.SERIES, Request.Params["GLnum"], editCurrency, editCredit, editDebit, exchrate, editRcm, inter, Request.Params["distref"], editDistType);
                        break;
                    case "del":
                        // Delete identifies the line only by dexrowid, with mode 2, zero amounts
                        // and a rate of 1.
                        operresult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateAccounts(2, 0.0m, 0.0m, 1.0m, 0, 0, invoiceidentity, Convert.ToInt32(Request.Params["dexrowid"]), usr, string.Empty, "false", string.Empty);
                        break;
                }

            }catch(Exception ex)
            {
                // The exception text is passed back to the client instead of being rethrown, so
                // the page can show it.
                errorResult = "Operation failed. Error: " + ex.Message;
                domainop = false;
            }

            // Return the result to the purchase order Entry
            return Json(new
            {
                result = domainop,
                errorMsg = errorResult
            }, JsonRequestBehavior.AllowGet);
        }      
        
        /// <summary>
        /// Remaps the single distribution line identified by dexrowid to account GLnum, checks the
        /// amounts, then updates the Smartlist table. A failing step sets result to false with a
        /// message and writes it to Logger. Exceptions are caught, logged together with the
        /// exception object and returned the same way.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateGLLinePOP()
        {

            var invoiceidentity = Request.Params.Get("slctInvnumber");
            var inter = Request.Params.Get("slctCompany");            

            // Load the current user from session
            var usr = (string)Session["user"];

            String errorResult = String.Empty;
            bool domainop = true;
            int operresult = 0;

            try
            {
                // Get the invoice data for the current invoice
                _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(inter);
                // The invoice fixes document type and series for the re-read below. The mode-6
                // updateAccounts call that follows passes GLnum with zero amounts and a rate of
                // 100.
                var invoice = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(invoiceidentity, usr);            

                // Only one line exists in the table, so this must be updated
                operresult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateAccounts(6, 0.00m, 0.00m, 100.00m, 0, 0, invoiceidentity.Trim(), 
                    Convert.ToInt32(Request.Params["dexrowid"]), usr.Trim(), Request.Params["GLnum"].Trim(), "false", "");

                // This is a single to single mapping. We don't need to check a value from the table with +/- loops

                // Get just only one line
                var returnValue = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(invoiceidentity, _companyDetailUnitOfWork.CompanyDetailRepository.setType(invoice.DocumentType, invoice.SERIES.ToString().Trim()), (short)invoice.SERIES, 
                    "false").AsEnumerable();

                // Save between data
                decimal myExchangeRate;
                byte myCLCMTD;

                // Set the amounts - only one line for this table exists, so we'll take only the first iteration of the past sql statement
                myExchangeRate = returnValue.FirstOrDefault().XCHGRATE;
                // A zero stored rate becomes 100 here, matching the rate passed to the mode-6
                // call; the popup path falls back to 1 instead. If no line is returned,
                // FirstOrDefault gives null, reading XCHGRATE throws, and the catch reports it.
                if (myExchangeRate == 0.00m) myExchangeRate = 100.00m;
                myCLCMTD = (byte)returnValue.FirstOrDefault().RTCLCMTD;

                    // (Caution) All these Values are possibily 0.00
                var upd = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateAccounts(3, 0.00m, 0.00m, 
                    myExchangeRate, myCLCMTD, 2, invoiceidentity.Trim(), Convert.ToInt32(Request.Params["dexrowid"]), usr.Trim(), string.Empty, "false", string.Empty);
                    
                // The mode-3 call, carrying the stored rate, calculation method and the value 2,
                // is expected to return 3. Any other value is reported as amounts not tying up
                // with the original distribution, and the Smartlist step is skipped.
                if(upd != 3) {
                    domainop = false;
                    errorResult = "The submitted amounts do not tie up with the original distribution amounts!";
                    Logger.Error(errorResult, new object[0]);
                }
          
                // Update Smartlist table
                if (domainop) {

                    // Reached only after both updateAccounts calls succeeded. setType here
                    // receives the series without trimming. A false result from updateSmartlists
                    // is reported and logged as a failure.
                    var series = _companyDetailUnitOfWork.CompanyDetailRepository.setType(invoice.DocumentType, invoice.SERIES.ToString());
                    var resultII = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateSmartlists(invoiceidentity.Trim(), series, (short)invoice.SERIES);
                    if (!resultII) {
                        domainop = false;
                        errorResult = "Failed to update Smartlist table!";
                        Logger.Error(errorResult, new object[0]);
                    }
                }

            }
            catch (Exception ex)
            {
                errorResult = "Operation failed. Error: " + ex.Message;
                domainop = false;
                Logger.Error(errorResult, ex, new object[0]);
            }

            // Return the result to the purchase order Entry
            return Json(new
            {
                result = domainop,
                errorMsg = errorResult
            }, JsonRequestBehavior.AllowGet);
        }
    }
}
