/*
 * Serves a page and JSON endpoints for editing the AA entries attached to one line of a
 * transaction, identified by company, document ID, a numeric type and a line order (ORD). Index
 * reads query parameters into ViewBag, resolving the GL account index and, for type 2,
 * initialising entries first. The grid endpoints page and sort AARepository results for a client
 * that sends sidx, sord, page and rows. The remaining actions initialise, add, save, delete,
 * validate or submit entries and answer with an isOk/Error JSON object. Every action takes the
 * user alias from Session["user"], and most failures are logged with AAStrings messages and
 * reported in that JSON rather than rethrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Web.Mvc;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views.AA;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// MVC controller whose actions all go through the injected units of work. None of them commit
    /// changes here; each repository call is expected to persist on its own.
    /// </summary>
    public class AAController : BaseController
    {
        private readonly IUnitOfWork _unitOfWork;
        private readonly IInvoiceUnitOfWork _invoiceUnitOfWork;
        private readonly IConfigurationManager _configurationManager;
        /// <summary>
        /// Shared by SaveAALineRow, SubmitAAs and ValidateValue. Each one sets its ConnectionString
        /// to the selected company's connection before using its repositories, so that assignment
        /// must always come first.
        /// </summary>
        private readonly ICompanyDetailUnitOfWork _companyDetailUnitOfWork;

        public AAController(IUnitOfWork unitOfWork,
                                    IInvoiceUnitOfWork invoiceUnitOfWork,
                                    ICompanyDetailUnitOfWork companyDetailUnitOfWork,
                                    IConfigurationManager configurationManager,
                                    ILoggingService logger)
            : base(logger)
        {
            // Only the two unit-of-work arguments are checked. The company-detail unit of work,
            // configuration manager and logger are stored or passed on as given.
            if (unitOfWork == null)
                throw new ArgumentException("UnitOfWork Not configured");

            if (invoiceUnitOfWork == null)
                throw new ArgumentException("InvoiceUnitOfWork Not configured");

            _unitOfWork = unitOfWork;
            _invoiceUnitOfWork = invoiceUnitOfWork;
            _configurationManager = configurationManager;
            _companyDetailUnitOfWork = companyDetailUnitOfWork;
        }

        /// <summary>
        /// Builds the AA editing page from the slct* request parameters. Missing parameters fall
        /// back to defaults: type "1", line "16384", and empty strings elsewhere.
        /// </summary>
        public ActionResult Index()
        {
            string alias = (string)Session["user"];
            ViewBag.type = Request.Params.Get("slctType") != null ? Request.Params.Get("slctType").Trim() : "1";
            ViewBag.ID = Request.Params.Get("slctNo") != null ? Request.Params.Get("slctNo").Trim() : "";
            string comp = Request.Params.Get("slctComp") != null ? Request.Params.Get("slctComp").Trim() : "";
            ViewBag.comp = comp;
            ViewBag.Amnt = Request.Params.Get("slctAmnt") != null ? Request.Params.Get("slctAmnt").Trim() : "";
            ViewBag.line = Request.Params.Get("slctLine") != null ? Request.Params.Get("slctLine").Trim() : "16384";
            string acctNo = Request.Params.Get("slctActNo") != null ? Request.Params.Get("slctActNo").Trim() : "";
            int actidx = 0;
            // Resolves the account number from slctActNo to its ACTINDX in the company's GL
            // accounts. If no account matches, FirstOrDefault returns null and the dereference
            // throws. The catch logs it, and actidx stays 0.
            try
            {
                    actidx =
                        _unitOfWork.GLAccountRepository.GetGLAccounts(comp, "", 1).Where(acct => acct.ACTNUMST.Trim() == acctNo.Trim()).FirstOrDefault().ACTINDX;
            }
            catch (Exception ex)
            {
                Logger.Error(AAStrings.MSG1, ex);
            }

            try
            {
                if (ViewBag.type == "2" && ViewBag.line == "0")
                {
                    string Vchrnumber = ViewBag.ID;
                    _invoiceUnitOfWork.AARepository.initializeAACodes(comp, Vchrnumber.Trim(), Convert.ToInt32(ViewBag.line), actidx, Convert.ToInt32(ViewBag.type), alias);
                    ViewBag.line =
                        _invoiceUnitOfWork.AARepository.getAALines(comp,
                                                                   Vchrnumber.Trim(),
                                                                   2,
                                                                   alias).Select(
                                                                       aa => aa).FirstOrDefault().ORD.ToString();
                }
            }
            catch (Exception ex)
            {
                Logger.Error(AAStrings.MSG2, ex);
            }

            ViewBag.typlabel = "";
            // Chooses the heading label from the type code: 1 or 2 use the Invoice string, 3 the
            // requisition string, 4 the expenses string. Any other value leaves the label empty.
            if (ViewBag.type == "1" || ViewBag.type == "2")
            {
                ViewBag.typlabel = AAStrings.Invoice;
            }
            if (ViewBag.type == "3")
            {
                ViewBag.typlabel = AAStrings.Requisitons;
                string reqNumber = ViewBag.ID;
                // Starts from the same 16384 default as the request parameter. A non-numeric
                // slctLine is swallowed by the empty catch and keeps that value.
                int iline = 16384;
                try
                {
                    iline =
                        Convert.ToInt32(ViewBag.line);
                }
                catch { }
                // For type 3, the amount shown is not taken from slctAmnt. It is the EXTDCOST of
                // the requisition line whose ORD equals the parsed line number.
                var reqln = (_unitOfWork.RequisitionLineRepository.GetRequisitionLines(reqNumber)).Where(a => a.ORD == iline).FirstOrDefault();
                ViewBag.Amnt = reqln.EXTDCOST;
            }
            if (ViewBag.type == "4")
            {
                ViewBag.typlabel = AAStrings.Expenses;
            }
            ViewBag.acctNo = acctNo;
            ViewBag.actidx = actidx;

            // Reads the IISVersion app setting and passes it to the view. The setting must exist,
            // because Trim is called on it directly.
            ViewBag.IISVersion = _configurationManager.AppSettings.Get("IISVersion").Trim();

            return View();
        }

        [HttpPostAttribute]
        public ActionResult InitialiseAACodes(string Vchrnumber, string Company, string typ, string line, int actidx)
        {
            string alias = (string)Session["user"];
            Boolean isOk = true;
            string strReturn = string.Empty;
            try
            {
                _invoiceUnitOfWork.AARepository.initializeAACodes(Company.Trim(), Vchrnumber.Trim(), Convert.ToInt32(line), actidx, Convert.ToInt32(typ), alias);
            }
            catch (Exception ex)
            {
                isOk = false;
                strReturn += ex.Message;
                Logger.Error(AAStrings.MSG3, ex);
            }
            var jsonData = new
            {
                isOk,
                Error = strReturn
            };
            return Json(jsonData, JsonRequestBehavior.AllowGet);        
        }

        [HttpPostAttribute]
        public ActionResult getAALines(string sidx, string sord, Int32 page, Int32 rows)
        {
            string alias = Session["user"].ToString().Trim();
            string ID = Request.Params.Get("slctID");
            string Company = Request.Params.Get("slctCompany");
            int type = Convert.ToInt32(Request.Params.Get("slcttype"));
            Int32 ord = Convert.ToInt32(Request.Params.Get("ord"));
            // Deferred query. It is enumerated again by FirstOrDefault, by Count and by the paging
            // below, so the repository is called on each enumeration.
            var AAaccts = _invoiceUnitOfWork.AARepository.getAALines(Company, ID, type, alias).Where(aa => aa.ORD == ord);
            string acctN = "";
            try
            {
                // The account number label is looked up once, from the ACTINDX of the first
                // matching line. That same label fills the third cell of every row. If nothing
                // matches, the exception is logged and the label stays empty.
                acctN =
                    this._unitOfWork.GLAccountRepository.GetGLAccounts(Company, alias, 1).Where(
                        acct => acct.ACTINDX == AAaccts.FirstOrDefault().ACTINDX).FirstOrDefault().ACTNUMST;
            }
            catch (Exception ex)
            {
                Logger.Error(AAStrings.MSG1, ex);
            }
            
            // sidx must match a public property name of eDM_AA_GetTRXLinesResult exactly.
            // Otherwise propertyInfo is null, no sorting or paging happens, and rows is returned
            // as null.
            var propertyInfo = typeof(eDM_AA_GetTRXLinesResult).GetProperty(sidx);
            Int32 totalRecords = AAaccts.Count();
            // Rounds up so a partial last page counts. For example, 25 records with rows = 10
            // gives ceiling(2.5) = 3 pages.
            Int32 totalPages = (Int32)Math.Ceiling((double)totalRecords / (double)rows);
            Array rowss = null;

            // Row ids come from this captured counter, which increments each time the projection
            // runs for an element.
            var i = 0;
            string acclabel = "";
            string ID2 = "";
            if (propertyInfo != null)
                rowss = string.Compare(sord, "desc", StringComparison.Ordinal) == 0
                            ? AAaccts.OrderByDescending(myAA => propertyInfo.GetValue(myAA, null)).Select(
                                myAA =>
                                {
                                    return new
                                               {
                                                   id = i++,
                                                   cell =
                                                       new[]
                                                           {
                                                               ID2 = (myAA.aaSubLedgerAssignID).ToString(),
                                                               (myAA.ACTINDX).ToString(),
                                                               acclabel = acctN.Trim(),
                                                               myAA.INTERID,
                                                               myAA.ID,
                                                               myAA.AMOUNT.ToString(),
                                                               myAA.PERCENTAGE.ToString()
                                                           }
                                               };
                                }).Skip((page - 1) * rows)
                                .Take(rows).ToArray()
                            : AAaccts.OrderBy(myAA => propertyInfo.GetValue(myAA, null)).Select(
                                myAA =>
                                {
                                    return new
                                               {
                                                   id = i++,
                                                   cell =
                                                       new[]
                                                           {
                                                               ID2 = (myAA.aaSubLedgerAssignID).ToString(),
                                                               (myAA.ACTINDX).ToString(),
                                                               acclabel = acctN.Trim(),
                                                               myAA.INTERID,
                                                               myAA.ID,
                                                               myAA.AMOUNT.ToString(),
                                                               myAA.PERCENTAGE.ToString()
                                                           }
                                               };
                                }).Skip((page - 1) * rows)
                                .Take(rows).ToArray();

            var jsonData = new
                               {
                                   total = totalPages,
                                   page,
                                   records = totalRecords,
                                   rows = rowss
                               };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
        
        [HttpPostAttribute]
        public ActionResult getAALineRow(string sidx, string sord, Int32 page, Int32 rows)
        {
            string alias = Session["user"].ToString().Trim();
            string ID = Request.Params.Get("slctID");
            string Company = Request.Params.Get("slctCompany");
            int type = Convert.ToInt32(Request.Params.Get("slcttype"));
            Int32 ord = Convert.ToInt32(Request.Params.Get("ord"));
            Int32 rowid = Convert.ToInt32(Request.Params.Get("rowid"));
            var AAaccts = _invoiceUnitOfWork.AARepository.getAALineRow(Company, ID, type, alias, rowid).Where(aa => aa.ORD == ord);
            
            // The sort property is resolved on eDM_AA_GetTRXLineRowResult. An unknown sidx again
            // leaves rows null.
            var propertyInfo = typeof(eDM_AA_GetTRXLineRowResult).GetProperty(sidx);
            Int32 totalRecords = AAaccts.Count();
            Int32 totalPages = (Int32)Math.Ceiling((double)totalRecords / (double)rows);
            Array rowss = null;

            var i = 0;
            string acclabel = "";
            string ID2 = "";
            if (propertyInfo != null)
                rowss = string.Compare(sord, "desc", StringComparison.Ordinal) == 0
                            ? AAaccts.OrderByDescending(myAA => propertyInfo.GetValue(myAA, null)).Select(
                                myAA =>
                                {
                                    return new
                                               {
                                                   id = i++,
                                                   cell =
                                                       new[]
                                                           {
                                                               ID2 = (myAA.aaSubLedgerAssignID).ToString(),
                                                               myAA.aaTrxDim,
                                                               myAA.aaTrxDimCode
                                                           }
                                               };
                                }).Skip((page - 1) * rows)
                                .Take(rows).ToArray()
                            : AAaccts.OrderBy(myAA => propertyInfo.GetValue(myAA, null)).Select(
                                myAA =>
                                {
                                    return new
                                               {
                                                   id = i++,
                                                   cell =
                                                       new[]
                                                           {
                                                               ID2 = (myAA.aaSubLedgerAssignID).ToString(),
                                                               myAA.aaTrxDim,
                                                               myAA.aaTrxDimCode
                                                           }
                                               };
                                }).Skip((page - 1) * rows)
                                .Take(rows).ToArray();

            var jsonData = new
            {
                total = totalPages,
                page,
                records = totalRecords,
                rows = rowss
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPostAttribute]
        public ActionResult SaveAALine(string ID, string slctID, string slctCompany, string slcttype, int ord)
        {
            string alias = (string)Session["user"];
            
            Boolean isOk = true;
            string strReturn = "";
            int aaSubLedgerAssignID = Convert.ToInt32(ID);
            decimal AMOUNT = Convert.ToDecimal(Request.Params.Get("AMOUNT"));
            try
            {
                _invoiceUnitOfWork.AARepository.SaveAALine(slctCompany.Trim(), slctID.Trim(), Convert.ToInt32(slcttype), alias, ord, aaSubLedgerAssignID, AMOUNT);
                
            }
            catch (Exception ex)
            {
                isOk = false;
                strReturn += ex.Message;
                Logger.Error(AAStrings.MSG4, ex);
            }
            var jsonData = new
            {
                isOk,
                Error = strReturn
            };
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPostAttribute]
        public ActionResult SaveAALineRow(string ID, string slctID, string slctCompany, string slcttype, int ord, int rowid)
        {
            string alias = (string)Session["user"];

            bool isOk = true;
            string strReturn = "";
            string conString = "";
            string aaSubLedgerAssignID = ID;
            string aaTrxDimCode = Request.Params.Get("aaTrxDimCode").ToString();
           
            try
            {
                // Do validation
                conString = _invoiceUnitOfWork.InvoiceRepository.getConnection(slctCompany);
                _companyDetailUnitOfWork.ConnectionString = conString;
                var aacodes = _companyDetailUnitOfWork.CompanyDetailRepositoryV.getAACodes(aaTrxDimCode).ToList();
                // A code with no matches is rejected without saving. MSG5 is reported with its
                // XXXX placeholder replaced by the trimmed code.
                if (aacodes.Count() > 0)
                {
                    _invoiceUnitOfWork.AARepository.SaveAALineRow(slctCompany.Trim(), slctID.Trim(), Convert.ToInt32(slcttype), alias, ord, rowid, aaSubLedgerAssignID, aaTrxDimCode);
                }
                else
                {
                    isOk = false;
                    strReturn += AAStrings.MSG5.Replace("XXXX",aaTrxDimCode.Trim());
                }
            }
            catch (Exception ex)
            {
                isOk = false;
                strReturn += ex.Message;
                Logger.Error(AAStrings.MSG4 , ex);
            }
            var jsonData = new
            {
                isOk,
                Error = strReturn
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPostAttribute]
        public ActionResult SaveAALineRowfromLookup(string ID, string slctID, string slctCompany, string slcttype, int ord, int rowid, string slctDim)
        {
            string alias = (string)Session["user"];

            Boolean isOk = true;
            string strReturn = "";
            string aaSubLedgerAssignID = ID;
            string aaTrxDimCode = slctDim;
            try
            {
                _invoiceUnitOfWork.AARepository.SaveAALineRow(slctCompany.Trim(), slctID.Trim(), Convert.ToInt32(slcttype), alias, ord, rowid, aaSubLedgerAssignID, aaTrxDimCode);
            }
            catch (Exception ex)
            {
                isOk = false;
                strReturn += ex.Message;
                Logger.Error(AAStrings.MSG4, ex);
            }
            var jsonData = new
            {
                isOk,
                Error = strReturn
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPostAttribute]
        public ActionResult AddAALine(string slctID, string slctCompany, string slcttype, int ord)
        {
            
            string alias = (string)Session["user"];
            
            Boolean isOk = true;
            string strReturn = "";
            try
            {
                _invoiceUnitOfWork.AARepository.AddAALine(slctCompany .Trim(), slctID.Trim(), Convert.ToInt32(slcttype), alias, ord);
                // Proxy logging applies only when ProxLoginOp is 1 and the acting user differs
                // from orginalUser. It runs after the repository call, so a failed add is never
                // logged as a proxy action.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(slctID.Trim(), Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), slctCompany.Trim(), "AA-AddAALine");
                    }
                }
            }
            catch (Exception ex)
            {
                isOk = false;
                strReturn += ex.Message;
                Logger.Error(AAStrings.MSG6, ex);
            }
            var jsonData = new
            {
                isOk,
                Error = strReturn
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPostAttribute]
        public ActionResult DeleteAALine(string slctID, string slctCompany, string slcttype, int rowid, int ord)
        {
            
            string alias = (string)Session["user"];
            
            Boolean isOk = true;
            string strReturn = "";
            try
            {
                _invoiceUnitOfWork.AARepository.deleteAALineRow(slctCompany.Trim(), slctID.Trim(), Convert.ToInt32(slcttype), alias, rowid, ord);
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(slctID.Trim(), Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), slctCompany.Trim(), "AA-DeleteAALine");
                    }
                }
               
            }
            catch (Exception ex)
            {
                isOk = false;
                strReturn += ex.Message;
                Logger.Error(AAStrings.MSG7, ex);
            }
            var jsonData = new
            {
                isOk,
                Error = strReturn
            };

            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }

        [HttpPostAttribute]
        public ActionResult SubmitAAs()
        {
            string alias = Session["user"].ToString().Trim();
            string ID = Request.Params.Get("slctID");
            string Company = Request.Params.Get("slctCompany");
            int type = Convert.ToInt32(Request.Params.Get("slcttype"));
            Int32 ord = Convert.ToInt32(Request.Params.Get("ord"));
            decimal amnt = Convert.ToDecimal(Request.Params.Get("totamt"));

            string errMessage = string.Empty;
            Boolean isOk = true;

            string strReturn = "";

            try
            {
                // Sums AMOUNT over the entries of the selected ORD. Each value goes through
                // Convert.ToDecimal so the comparison with totamt is exact decimal equality.
                var lines =
                    _invoiceUnitOfWork.AARepository.getAALines(Company, ID, type, alias).Where(
                        aa => aa.ORD == ord).Select(aa => aa.AMOUNT).Sum(v => Convert.ToDecimal(v));
                if (lines != amnt)
                {
                    // For type 2 a mismatch is not final. When the document has more than one
                    // PURCH distribution, the total is recomputed from the distribution that
                    // matches the line's account.
                    if (type == 2)
                    {
                        string conString = "";
                        conString = _invoiceUnitOfWork.InvoiceRepository.getConnection(Company);
                        _companyDetailUnitOfWork.ConnectionString = conString;
                        // This check only counts the PURCH distributions. With one or none, the
                        // mismatch stands and MSG8 is returned.
                        var dists = _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(ID, 3, 12, "false").Where(aa => aa.DistTypeN.Trim() == "PURCH").ToList();
                        if (dists.Count() > 1)
                        {
                            var q =
                                _invoiceUnitOfWork.AARepository.getAALines(Company, ID, type, alias).Where(
                                    aa => aa.ORD == ord).FirstOrDefault().ACTINDX;
                            // Replaces the entry sum with debit minus credit over PURCH
                            // distributions whose DSTINDX equals the first entry's ACTINDX. For
                            // example, entries summing to 100 with totamt 60 pass if the matching
                            // distribution has debit 70 and credit 10.
                            lines =
                                _companyDetailUnitOfWork.InvoiceApprovalsGLCodesRepository.getAccounts(ID, 3, 12, "false").Where(aa => aa.DistTypeN.Trim() == "PURCH" && aa.DSTINDX == q).Select(
                                   aa => (Convert.ToDecimal(aa.DEBITAMT) - Convert.ToDecimal(aa.CRDTAMNT))).Sum(v => Convert.ToDecimal(v));
                            if (lines != amnt)
                            {
                                errMessage = AAStrings.MSG8;
                                Logger.Warn(errMessage);
                                isOk = false;
                            }
                        }
                        else
                        {
                            errMessage = AAStrings.MSG8;
                            Logger.Warn(errMessage);
                            isOk = false;
                        }
                    }
                    else
                    {
                        errMessage = AAStrings.MSG8;
                        Logger.Warn(errMessage);
                        isOk = false;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception during the total check blocks processing and is logged, but
                // errMessage stays as it was, so the client may receive isOk false with an empty
                // Error.
                isOk = false;
                Logger.Error(AAStrings.MSG9, ex);
            }
            if (isOk && (type == 1 || type == 2))
            {
                try
                {
                    strReturn = "";
                    // Processing runs only if the total check passed. The result list is inspected
                    // only through its first item's ErrorDesc.
                    List<eDM_sp_InsertAATransactionResult> apps = this._invoiceUnitOfWork.AARepository.processAATrx(ID,
                                                                                                                     Company,
                                                                                                                     type,
                                                                                                                     alias,
                                                                                                                     ord).
                        Select(result => result).ToList();
                    var rtnVal = apps.FirstOrDefault();
                    if (apps.Count() != 0)
                    {
                        // When the first result carries an error, MSG10 is followed by every
                        // non-empty trimmed ErrorDesc, each ending with ". ". For example, two
                        // errors "A" and "B" produce MSG10 + "A. B. ".
                        if (rtnVal.ErrorDesc != "")
                        {
                            errMessage = AAStrings.MSG10;
                            foreach (var app in apps)
                            {
                                errMessage += (app != null && app.ErrorDesc !=null && app.ErrorDesc.Trim() != string.Empty) ? app.ErrorDesc.Trim() + ". " : string.Empty;
                            }
                            isOk = false;
                        }
                    }
                }
                catch (Exception ex)
                {
                    errMessage += ex.Message;
                    isOk = false;
                    Logger.Error(AAStrings.MSG9, ex);
                }
            }
            var jsonData = new
            {
                isOk,
                Error = errMessage
            };
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
        [HttpPostAttribute]
        public ActionResult ValidateValue()
        {
            string alias = Session["user"].ToString().Trim();
            string Company = Request.Params.Get("slctCompany");
            string dim = Request.Params.Get("slctDim");
            string errMessage = string.Empty;
            Boolean isOk = true;
            string conString = "";
            try
            {
                conString = _invoiceUnitOfWork.InvoiceRepository.getConnection(Company);
                _companyDetailUnitOfWork.ConnectionString = conString;
                var aacodes = _companyDetailUnitOfWork.CompanyDetailRepositoryV.getAACodes(dim).ToList();
                // No matching codes means the value is rejected. Any number of matches above zero
                // is accepted.
                if (aacodes.Count() == 0)
                {
                    isOk = false;
                    errMessage += AAStrings.MSG5.Replace("XXXX", dim.Trim());
                }
            }
            catch (Exception ex)
            {
                errMessage += ex.Message;
                isOk = false;
                Logger.Error(AAStrings.MSG11, ex);
            }
            var jsonData = new
            {
                isOk,
                Error = errMessage
            };
            return Json(jsonData, JsonRequestBehavior.AllowGet);
        }
    }
}
