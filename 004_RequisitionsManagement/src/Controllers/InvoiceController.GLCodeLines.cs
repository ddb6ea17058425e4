/*
 * Serves the invoice GL code tab. One action renders the tab, others return a single distribution
 * line as JSON or supply grid settings, and the rest add, edit, delete or re-account lines. Each
 * action that reads or writes lines first points _companyDetailUnitOfWork at the selected
 * company's database by setting ConnectionString from getConnection(cmp), and that assignment must
 * precede its repository calls. Document type and series usually come from the combined approval
 * record for the invoice and user, with setType deriving the type from document type and series
 * text. Write actions answer with { success, message } JSON, turning caught exceptions into the
 * message.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;

namespace RequisitionsManagement.Controllers
{
    public partial class InvoiceController : BaseController
    {
        #region Invoice GL CODE Region

        /// <summary>
        /// Get Call For GL Code Tab
        /// </summary>
        /// <returns>View</returns>
        public ViewResult UpdateLineGLCode()
        {
            string compId;
            // The view reads these ViewBag values. A missing request parameter becomes an empty
            // string, except series, which falls back to "4".
            ViewBag.user_id = ((Session["user"] as string));

            ViewBag.invoice_id = ((Request.Params.Get("slctInvnumber") != null) ? Request.Params.Get("slctInvnumber").Trim() : string.Empty);

            compId = ((Request.Params.Get("slctCompany") != null) ? Request.Params.Get("slctCompany").Trim() : string.Empty);

            ViewBag.cmpn_id = compId.Trim();

            ViewBag.invoice_gl_line_id = ((Request.Params.Get("slctLine") != null) ? Request.Params.Get("slctLine").Trim() : "");

            // The "4" default matches the default series that GetGLCodesLine starts from.
            ViewBag.series = ((Request.Params.Get("slctSeries") != null) ? Request.Params.Get("slctSeries").Trim() : "4");

            //get inter company list
            var icmp = _unitOfWork.CompanyRepository.getInterCompanies(compId);

            // The inter-company list reaches the view only when more than one company comes back.
            // With one or none, Icompanies is null.
            if (icmp.Count() > 1)
            {
                ViewBag.Icompanies = icmp;
            }
            else
            {
                ViewBag.Icompanies = null;
            }

            return View();
        }

        /// <summary>
        /// Get Called when refresh the GL Codes grid
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetGLCodesLine()
        {
            var user = (Session["user"] as string);

            // Invnum, GLline and cmp are read without trimming, unlike the parameters in
            // UpdateLineGLCode.
            var invoiceNumber = Request.Params.Get("Invnum");

            var glLine = Request.Params.Get("GLline");

            var cmp = Request.Params.Get("cmp");

            // Icmp is tested only for presence. Any value, even an empty one, yields "true" and
            // absence yields "false", and this text is passed on as the inter-company flag.
            var icmp = ((Request.Params.Get("Icmp") == null) ? "false" : "true");

            // The connection must be switched before the lookups below, because they read from the
            // selected company's database.
            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(cmp);

            var combinedApproval = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(invoiceNumber, user);

            //PO default
            Int32 series = 4;
            // Both branches below overwrite these values.
            Int16 type = 1;

            // With no combined approval, the record from CompanyDetailRepositoryII supplies SERIES
            // and DOCTYPE directly. Otherwise the type is derived through setType from the
            // approval's document type and series.
            if (combinedApproval == null)
            {
                //for PO
                var PmPo = _companyDetailUnitOfWork.CompanyDetailRepositoryII.GetByID(invoiceNumber, user);

                series = PmPo.SERIES;
                type = PmPo.DOCTYPE;
            }
            else
            {
                series = combinedApproval.SERIES;
                type = _companyDetailUnitOfWork.CompanyDetailRepository.setType(combinedApproval.DocumentType, combinedApproval.SERIES.ToString().Trim());
            }

            RequisitionsManagement.Models.DAL.eDM_Approval_AccountsResult accountsResult;

            // A GLline of "0" asks for the account of the first purchase line. Any other value is
            // parsed as the line number, so "3" calls getLineAccount with 3. In both cases only
            // the first returned row is used.
            if (glLine.Trim() != "0")
                accountsResult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getLineAccount(invoiceNumber, type, Convert.ToInt16(series), icmp, Convert.ToInt32(glLine))
                                                    .FirstOrDefault();

            else
                accountsResult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getFirstPurchLineAccount(invoiceNumber, type, Convert.ToInt16(series), icmp)
                                                    .FirstOrDefault();

            // When no account row is found the client receives JSON null. Otherwise text fields
            // are trimmed and numbers become trimmed strings, with DSTINDX sent under the name
            // DISTRIB and ICTRX kept as a number.
            var result = (accountsResult != null) ? new
            {
                ACTNUMST = (accountsResult != null) ? accountsResult.ACTNUMST.Trim() : "",
                ACTDESCR = (accountsResult != null) ? accountsResult.ACTDESCR.Trim() : "",
                DEBITAMT = (accountsResult != null) ? accountsResult.DEBITAMT.Trim() : "0.00",
                CRDTAMNT = (accountsResult != null) ? accountsResult.CRDTAMNT.Trim() : "0.00",
                DSTSQNUM = (accountsResult != null) ? accountsResult.DSTSQNUM.ToString().Trim() : "0",
                DISTRIB = (accountsResult != null) ? accountsResult.DSTINDX.ToString().Trim() : "0",
                DEX_ROW_ID = (accountsResult != null) ? accountsResult.DEX_ROW_ID.ToString().Trim() : "0",
                XCHGRATE = (accountsResult != null) ? accountsResult.XCHGRATE.ToString().Trim() : "0.00",
                RTCLCMTD = (accountsResult != null) ? accountsResult.RTCLCMTD.ToString().Trim() : "0",
                DistRef = (accountsResult != null) ? accountsResult.DistRef.Trim() : "",
                DISTTYPE = (accountsResult != null) ? accountsResult.DISTTYPE.ToString().Trim() : "6",
                ORDBTAMT = (accountsResult != null) ? accountsResult.ORDBTAMT.Trim() : "0.00",
                ORCRDAMT = (accountsResult != null) ? accountsResult.ORCRDAMT.Trim() : "0.00",
                INTERID = (accountsResult != null) ? accountsResult.INTERID.Trim() : cmp,
                ICTRX = (accountsResult != null) ? accountsResult.ICTRX : (Int16)0
            } : null;

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// for GL Code Tab
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetGLCodesLinePOP()
        {
            var user = (Session["user"] as string);

            var invoiceNumber = Request.Params.Get("Invnum");

            var glLine = Request.Params.Get("GLline");

            var cmp = Request.Params.Get("cmp");

            // Type starts at 3 and becomes 2 only when a combined approval exists and its
            // DocumentType text is "Invoice". With no combined approval, lines are fetched with
            // type 3.
            Int16 type = 3;

            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(cmp);

            var combinedApproval = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(invoiceNumber, user);

            //for PO
            if (combinedApproval != null && combinedApproval.DocumentType.ToString().Trim() == "Invoice")
                type = 2;

            var POPLines = _companyDetailUnitOfWork.POPDetailsRepository.GetPOPLines(invoiceNumber, type);

            // Picks the first receipt line whose RCPTLNNM equals GLline parsed as an Int32. GLline
            // is converted again for each line compared.
            var POPline = POPLines.Where(x => x.RCPTLNNM == Convert.ToInt32(glLine)).FirstOrDefault<RequisitionsManagement.Models.DAL.eDM_Combined_Approvals_Select_DetailPOPLineResult>();

            // The account description and index are looked up from the line's account string in
            // company cmp, and only when a line was found.
            var glResult = (POPline != null) ? _unitOfWork.GLAccountRepository.GetAccountDetailsfromStr(cmp, POPline.AcctLine, user, 1) : null;

            // Uses the field names of GetGLCodesLine for the fields it sets. The line's extended
            // cost becomes the debit, credit is fixed at "0.00", RCPTLNNM fills both DSTSQNUM and
            // DEX_ROW_ID, and DISTTYPE is "1". Description and DISTRIB fall back to "" and "0"
            // when the account lookup returns null.
            var result = (POPline != null) ? new
            {
                ACTNUMST = (POPline != null) ? POPline.AcctLine.Trim() : "",
                ACTDESCR = (glResult != null) ? glResult.ACTDESCR.Trim() : "",
                DEBITAMT = (POPline != null) ? POPline.EXTDCOST.Trim() : "0.00",
                CRDTAMNT = "0.00",
                DSTSQNUM = (POPline != null) ? POPline.RCPTLNNM.ToString().Trim() : "0",
                DISTRIB = (glResult != null) ? glResult.ACTINDX.ToString().Trim() : "0",
                DEX_ROW_ID = (POPline != null) ? POPline.RCPTLNNM.ToString().Trim() : "0",
                XCHGRATE = (POPline != null) ? POPline.XCHGRATE.ToString().Trim() : "0.00",
                RTCLCMTD = (POPline != null) ? POPline.RTCLCMTD.ToString().Trim() : "0",
                DistRef = "",
                DISTTYPE = "1"
            } : null;

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// jqgrid setting for the GLCode  Tab
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult GetSettings()
        {
            // Wraps whatever GetFieldSettings returns under a settings property for the grid.
            var result = new
            {
                settings = GetFieldSettings()
            };

            return Json(result, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Edit, Add, GL Codes  at Edit Pop up
        /// </summary>
        /// <returns>Result message</returns>
        [HttpPost]
        public ActionResult UpdateGLLinePOPUP()
        {
            // The switch below handles "add" and "edit". For "del" the amount parsing is skipped,
            // and no case matches it.
            var operation = Request.Params.Get("oper");

            var invoiceNumber = Request.Params.Get("slctInvnumber");

            var cmp = Request.Params.Get("slctCompany");

            var user = (Session["user"] as string);

            // Only the first ALS row for the user is checked. Either the PM or the PO add-account
            // flag allows the change. Otherwise the action returns a failure before the connection
            // is switched or any line is touched.
            var userALS = _invoiceUnitOfWork.ApproversRepository.getUserALS(user.Trim()).FirstOrDefault();
            if (userALS == null || !(Convert.ToBoolean(userALS.eDM_Enable_Add_AccountPM) || Convert.ToBoolean(userALS.eDM_Enable_Add_AccountPO)))
                return Json(new { success = false, message = "You are not allowed to change account lines." }, JsonRequestBehavior.AllowGet);

            var intercmpy = Request.Params.Get("intercmp");

            var message = string.Empty;

            var status = true;

            var result = 0;

            DateTime? date = null;

            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(cmp);

            // The combined approval supplies type, series and currency for add and edit, and the
            // currency for the VAT update. Unlike GetGLCodesLine, there is no fallback record
            // here.
            var combinedApproval = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(invoiceNumber, user);

            try
            {
                decimal newdbtAmount = new Decimal(0);
                decimal newcrdAmount = new Decimal(0);
                decimal newexchrate = new Decimal(0);
                string currentApprover = string.Empty;
                string userApprover = string.Empty;

                // Amounts and the exchange rate are parsed for every operation except "del".
                if (operation != "del")
                {
                    newexchrate = Convert.ToDecimal(Request.Params["exchrate"]);

                    // decimal(0,0,0,false,2) is 0.00 and decimal(100,0,0,false,2) is 100 scaled by
                    // two places, i.e. 1.00, so a zero rate is treated as 1.00.
                    if (newexchrate == (new decimal(0, 0, 0, false, 2)))
                        newexchrate = new decimal(100, 0, 0, false, 2);

                    // Decimal equality ignores scale, so "1", "1.0" and "1.00" all take this
                    // branch and use the functional dbtamt and crdtamt. Any other rate, such as
                    // "1.25", uses the originating amounts origdbtamt and origcrdtamt instead.
                    if (newexchrate == (new decimal(100, 0, 0, false, 2)))
                    {
                        newdbtAmount = Convert.ToDecimal(Request.Params["dbtamt"]);
                        newcrdAmount = Convert.ToDecimal(Request.Params["crdtamt"]);
                    }
                    else
                    {
                        newdbtAmount = Convert.ToDecimal(Request.Params["origdbtamt"]);
                        newcrdAmount = Convert.ToDecimal(Request.Params["origcrdtamt"]);
                    }
                }

                switch (operation)
                {
                    case "add":
                        // The credit amount is passed before the debit amount. The currency index
                        // comes from the first currency detail row for the approval's CURNCYID.
                        result = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.insertAccountsTmpTbl(invoiceNumber,
                                                                                                                _companyDetailUnitOfWork.CompanyDetailRepository.setType(combinedApproval.DocumentType, combinedApproval.SERIES.ToString().Trim()),
                                                                                                                 (Int16)combinedApproval.SERIES,
                                                                                                                Request.Params["GLnum"],
                                                                                                                _invoiceUnitOfWork.InvoiceRepository.getCurrencyDetail(combinedApproval.CURNCYID).FirstOrDefault().CURRNIDX,
                                                                                                                newcrdAmount,
                                                                                                                newdbtAmount,
                                                                                                                newexchrate,
                                                                                                                Convert.ToByte(Request.Params["rcm"]),
                                                                                                                intercmpy,
                                                                                                                Request.Params["distref"],
                                                                                                                Convert.ToInt16(Request.Params["disttype"]));
                        break;

                    case "edit":
                        // An edit is done as a delete followed by an insert. The existing row
                        // identified by dexrowid is first removed through mode 2, and then a new
                        // row is inserted with the edited values. The insert arguments are
                        // resolved before the delete, so a missing currency or unparsable field
                        // leaves the old row in place.
                        var editType = _companyDetailUnitOfWork.CompanyDetailRepository.setType(combinedApproval.DocumentType, combinedApproval.SERIES.ToString().Trim());
                        var editCurrency = _invoiceUnitOfWork.InvoiceRepository.getCurrencyDetail(combinedApproval.CURNCYID).FirstOrDefault().CURRNIDX;
                        var editRcm = Convert.ToByte(Request.Params["rcm"]);
                        var editDistType = Convert.ToInt16(Request.Params["disttype"]);

                        // The removal uses zero debit and credit of scale one and a rate of
                        // decimal(10,0,0,false,1), which is 1.0. The row id comes from dexrowid.
                        result = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateAccounts(2, new decimal(0, 0, 0, false, 1), new decimal(0, 0, 0, false, 1), new decimal(10, 0, 0, false, 1), 0, 0, invoiceNumber, Convert.ToInt32(Request.Params["dexrowid"]), user, "", "false", "");

                        result = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.insertAccountsTmpTbl(invoiceNumber,
                                                                                                                editType,
                                                                                                                 (Int16)combinedApproval.SERIES,
                                                                                                                Request.Params["GLnum"],
                                                                                                                editCurrency,
                                                                                                                newcrdAmount,
                                                                                                                newdbtAmount,
                                                                                                                newexchrate,
                                                                                                                editRcm,
                                                                                                                intercmpy,
                                                                                                                Request.Params["distref"],
                                                                                                                editDistType);
                        break;

                }

                //Update PMDistribution table the ORVATAMT and VATAMNT for Invoice
                if (intGetEnhancedVatStatus() == "Installed")
                {
                    // The VAT update runs after "add", "edit" and "del" whenever enhanced VAT
                    // reports "Installed". For "edit" the row id sent is 0 rather than the id of
                    // the row that was replaced.
                    int Dex_row_id = Convert.ToInt32(Request.Params["dexrowid"]);
                    if (operation == "edit")
                    {
                        Dex_row_id = 0;
                    }
                    // The net amount is dbtamt minus crdtamt, passed twice, and vatamt is passed
                    // twice as well. These are always the functional fields, whatever the rate
                    // branch chose. For "del" the missing fields convert from null to 0, so the
                    // amounts are 0, and dbtamt "100" with crdtamt "0" gives 100.
                    _invoiceUnitOfWork.InvoiceRepository.updatePMDistributions(cmp, invoiceNumber, Dex_row_id, Request.Params["GLnum"], Convert.ToDecimal(Request.Params["dbtamt"]) - Convert.ToDecimal(Request.Params["crdtamt"]), Convert.ToDecimal(Request.Params["dbtamt"]) - Convert.ToDecimal(Request.Params["crdtamt"]), combinedApproval.CURNCYID, Convert.ToDecimal(Request.Params["vatamt"]), Convert.ToDecimal(Request.Params["vatamt"]));

                }
            }
            catch (Exception ex)
            {
                // The failure message is the MSG37a text followed by the exception message, and
                // the same text is logged with the exception.
                message = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG37a + ex.Message;

                status = false;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG37a, ex);
            }


            // status reflects only whether an exception was thrown. The integer results of the
            // repository calls do not affect it.
            var data = new { success = status, message };

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Invoice Grid GL delete Operation
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public ActionResult deleteGLLine()
        {
            var user = (Session["user"] as string);

            // Missing parameters become empty strings. An empty slctLine then fails
            // Convert.ToInt32 inside the try block and is reported with the MSG37b prefix.
            var invoiceNumber = (Request.Params.Get("slctInvnumber") != null) ? Request.Params.Get("slctInvnumber").Trim() : string.Empty;

            var cmp = (Request.Params.Get("slctCompany") != null) ? Request.Params.Get("slctCompany").Trim() : string.Empty;

            var dex_row = (Request.Params.Get("slctLine") != null) ? Request.Params.Get("slctLine").Trim() : "";

            var message = string.Empty;

            var status = true;

            var result = 0;

            DateTime? date = null;

            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(cmp);

            try
            {
                // This is the same removal call that "edit" makes in UpdateGLLinePOPUP, with
                // slctLine as the row id.
                result = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateAccounts(2, new decimal(0, 0, 0, false, 1), new decimal(0, 0, 0, false, 1), new decimal(10, 0, 0, false, 1), 0, 0, invoiceNumber, Convert.ToInt32(dex_row), user, "", "false", "");
                // Proxy logging happens only when ProxLoginOp converts to 1 and the acting user
                // differs from orginalUser. A missing ProxLoginOp converts to 0 and skips it. The
                // entry records both names and the action tag.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(invoiceNumber, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), cmp, "Inv-DeleteGLLine");
                    }
                }
            }
            catch (Exception ex)
            {
                message = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG37b + ex.Message;

                status = false;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG37b, ex);
            }

            var data = new { success = status, message };

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Moves one existing distribution line to the account GLnum. It finds the line by GLline,
        /// rewrites its account in mode 6, reapplies the invoice's first exchange rate and method
        /// in mode 3, and then refreshes smartlists. The steps depend on each other's outcome as
        /// described below.
        /// </summary>
        [HttpPost]
        public ActionResult UpdateGLLinePOP()
        {
            var operation = Request.Params.Get("oper");

            var user = (Session["user"] as string);

            var invoiceNumber = Request.Params.Get("slctInvnumber");

            var glLine = Request.Params.Get("GLline");

            var cmp = Request.Params.Get("slctCompany");

            var message = string.Empty;

            var status = true;

            var result = 0;

            // These starting values are replaced by the rate and method read from the accounts
            // list.
            decimal exchangeRate = new decimal(0, 0, 0, false, 2);

            byte exhangeMethod = 0;

            DateTime? date = null;

            _companyDetailUnitOfWork.ConnectionString = _invoiceUnitOfWork.InvoiceRepository.getConnection(cmp);

            var combinedApproval = _companyDetailUnitOfWork.CompanyDetailRepository.GetByID(invoiceNumber, user);

            int series = 4;
            Int16 type = 1;
            // The series and type both come from the combined approval, so the defaults above are
            // replaced here.
            series = combinedApproval.SERIES;

            type = _companyDetailUnitOfWork.CompanyDetailRepository.setType(combinedApproval.DocumentType, combinedApproval.SERIES.ToString().Trim());

            // The line is selected by GLline, with cmp passed in the inter-company position, and
            // only the first row is used. Its DEX_ROW_ID and its amounts from before the update
            // drive every later step.
            var selecedAccount = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getLineAccountforGLUpdate(invoiceNumber, type, Convert.ToInt16(series), cmp, Convert.ToInt32(glLine)).FirstOrDefault();

            try
            {
                // Mode 6 receives the new account string GLnum, zero amounts, a rate of 1.00 and
                // the selected row id.
                result = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateAccounts(6, new decimal(0, 0, 0, false, 2), new decimal(0, 0, 0, false, 2), new decimal(100, 0, 0, false, 2), 0, 0, invoiceNumber.Trim(), selecedAccount.DEX_ROW_ID, user.Trim(), Request.Params["GLnum"].Trim(), "false", "");


                // The accounts list is read again after the mode 6 call. The rate and calculation
                // method of its first row are used for the whole invoice line.
                var accountsResult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(invoiceNumber, _companyDetailUnitOfWork.CompanyDetailRepository.setType(combinedApproval.DocumentType, combinedApproval.SERIES.ToString().Trim()), Convert.ToInt16(combinedApproval.SERIES), "false");

                exchangeRate = accountsResult.FirstOrDefault().XCHGRATE;

                // As in UpdateGLLinePOPUP, a stored rate of 0.00 is treated as 1.00.
                if (exchangeRate == (new decimal(0, 0, 0, false, 2)))
                    exchangeRate = new decimal(100, 0, 0, false, 2);

                exhangeMethod = (byte)accountsResult.FirstOrDefault().RTCLCMTD;

                result = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateAccounts(3, new decimal(0, 0, 0, false, 2), new decimal(0, 0, 0, false, 2), exchangeRate, exhangeMethod, 2, invoiceNumber.Trim(), selecedAccount.DEX_ROW_ID, user.Trim(), "", "false", "");

                // Mode 3 counts as successful only when it returns exactly 3. Any other result
                // sets MSG31 and skips the smartlist refresh.
                if (result != 3)
                {
                    status = false;

                    message = RequisitionsManagement.Resources.Views.InvoiceStrings.MSG31;
                }

                if (status)
                {
                    // Smartlists are refreshed only after both account updates succeed, and a
                    // false result reports MSG32.
                    var updateResult = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.updateSmartlists(invoiceNumber.Trim(), type, Convert.ToInt16(series));

                    if (!updateResult)
                    {
                        status = false;

                        message = RequisitionsManagement.Resources.Views.InvoiceStrings.MSG32;
                    }
                }

                //Update POPDistributions.ORVATAMT and POPDistributions.ALTVATAMT for all
                if (intGetEnhancedVatStatus() == "Installed")
                {
                    int Dex_row_id = selecedAccount.DEX_ROW_ID;
                    // This VAT update runs whether or not status is still true. Its amount is the
                    // line's debit minus credit as read before the update, so DEBITAMT "250.00"
                    // with CRDTAMNT "0.00" gives 250.00.
                    _invoiceUnitOfWork.InvoiceRepository.updatePOPDistributions(cmp, invoiceNumber, Dex_row_id, Request.Params["GLnum"], Convert.ToDecimal(selecedAccount.DEBITAMT) - Convert.ToDecimal(selecedAccount.CRDTAMNT), Convert.ToDecimal(selecedAccount.DEBITAMT) - Convert.ToDecimal(selecedAccount.CRDTAMNT), combinedApproval.CURNCYID, Convert.ToDecimal(Request.Params["vatamt"]), Convert.ToDecimal(Request.Params["vatamt"]));

                }

                // The proxy-logging rule matches deleteGLLine, with this action tagged
                // "Inv-UpdateGLLinePOP".
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(invoiceNumber, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), cmp, "Inv-UpdateGLLinePOP");
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, including a missing selected account or an empty accounts list,
                // ends here with the MSG37a prefix and is logged.
                message = RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG37a + ex.Message;

                status = false;
                Logger.Error(RequisitionsManagement.Resources.Views.Logger.LoggerStrings.MSG37a, ex);
            }




            // The message may hold MSG31 or MSG32 while no exception occurred, and in those cases
            // success is false.
            var data = new { success = status, message };

            return Json(data, JsonRequestBehavior.AllowGet);
        }

        #endregion
    }
}
