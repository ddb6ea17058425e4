/*
 * Handles the working side of a sales requisition: deleting a sale or one of its lines, adding and
 * editing lines, submitting, printing, and small JSON lookups that the page calls while a line is
 * being entered. All of these methods share the sales unit of work, the general unit of work and
 * the session keys "user", "orginalUser" and "ProxLoginOp". Data changes reach the database only
 * when Save is called on the sales unit of work. Submission runs as a chain: SubmitSales calls
 * SubmitSale, then InsertAuditTrail, then ProcessIntoGP, and then sends the submit e-mail.
 * AddSalesLine and EditSalesLine both run IsLineValid before they change a line, and both
 * recalculate taxes after saving.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Mvc;


using System.Web.Security;
using System.Web.Configuration;

using System.IO;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;

using ValriTix.Shared;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Controllers
{
    public partial class SalesController : BaseController
    {
        /// <summary>
        /// Removes the sale header, its attachment records and files, and its delivery address.
        /// Every delete is only queued until the single Save at the end, so they are committed
        /// together. Returns false and fills err_message if anything outside the inner catches
        /// throws.
        /// </summary>
        protected bool DelSale(string sal_id, ref string err_message)
        {
            try
            {
                // The header delete is queued before the attachments are read. The attachment
                // query filters on the raw sal_id without trimming.
                Sale sale = _salesUnitOfWork.SalesRepository.GetByID(sal_id);
                _salesUnitOfWork.SalesRepository.Delete(sale);
                var attachs = _salesUnitOfWork.SalesAttachmentRepository.Get().Where(a => a.eDM_Sales_ID == sal_id);
                foreach (SalesAttachment att in attachs)
                {
                    if (att.Path.Trim() != string.Empty)
                    {
                        try { System.IO.File.Delete(Server.MapPath(Url.Content(att.Path))); }
                        catch { }
                    }

                    _salesUnitOfWork.SalesAttachmentRepository.Delete(att);
                }
                // A sale may have no delivery address record, so a failed lookup or delete here is
                // swallowed rather than aborting the whole deletion.
                try
                {
                    DeliveryAddressSale deliveryAddressSale = _salesUnitOfWork.DeliveryAddressSalesRepository.GetByID(sal_id);
                    _salesUnitOfWork.DeliveryAddressSalesRepository.Delete(deliveryAddressSale);
                }
                catch { }

                _salesUnitOfWork.Save();
                
            }
            catch (Exception e)
            {
                err_message = "Failed to delete requisition. Error: " + e.Message;
                return false;
            }

            return true;
        }


        /// <summary>
        /// Deletes one line, identified by the composite key of sale id and line id. When a user is
        /// acting through a proxy login, it then records the action in the proxy log.
        /// </summary>
        protected bool DelSalesLine(string sal_id, int line_id, ref string err_message)
        {
            try
            {
                SaleLine salesLine = _salesUnitOfWork.SalesLineRepository.GetByID(new Tuple<string, int>(sal_id, line_id));
                // The header is fetched only so its INTERID can be written to the proxy log below.
                Sale sale = _salesUnitOfWork.SalesRepository.GetByID(sal_id);
                _salesUnitOfWork.SalesLineRepository.Delete(salesLine);
                // Save runs before the logging, so an exception thrown by the logging still
                // returns false even though the line has already been deleted.
                _salesUnitOfWork.Save();

                //Logging
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    // Proxy logging happens only when proxy login is on (ProxLoginOp is 1) and the
                    // acting user differs from the one who originally logged in. Both names are
                    // trimmed before they are compared.
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(sal_id, Session["orginalUser"].ToString(),
                            (Session["user"].ToString().Trim()), sale.INTERID,
                            "Sal-SalesLineDeleted. Line Number: " + line_id);
                    }
                }
            }
            catch (Exception e)
            {
                err_message = "Failed to delete sales line. Error: " + e.Message;
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the printable report for a sale and returns its path as JSON. Success is false if
        /// the report call throws or returns a blank path.
        /// </summary>
        [HttpPost]
        public ActionResult PrintSale()
        {
            string doc_num = Request.Params.Get("slctSalnumber");
            string comp_id = Request.Params.Get("slctCmp");            
            // Convert.ToInt32 turns a missing sSalesType value (null) into 0, not an error.
            int doc_type = Convert.ToInt32(Request.Params.Get("sSalesType"));
            string user_id = (string)Session["user"];
            bool result = true;
            string path = "";
            string header = "";
            string message = string.Empty;

            try
            {
                // The header argument is filled through ref but is not included in the JSON
                // response.
                path = RequisitionsManagement.Reports.SOPReportCall.PrintReportLogic(doc_num, comp_id, doc_type, 
                    user_id, true, _companyDetailUnitOfWork, _invoiceUnitOfWork, _salesUnitOfWork, ref header);
            }
            catch (Exception e)
            {
                result = false;
                message = message + e.Message + " " + path;
            }

            // With the "Debug Messages" setting set to "true", message is replaced by the path,
            // which discards any error text gathered above.
            if (_configurationManager.AppSettings.Get("Debug Messages").Trim() == "true")
            {
                message = path;
            }

            if (path.Trim() == string.Empty)
            {
                result = false;
                message = message + "Empty path";
            }


            var returnData = new
            {
                Success = result,
                Message = message,
                Path = path
            };

            ViewBag.Path = path;
            

            return Json(returnData, JsonRequestBehavior.AllowGet);            
        }

        /// <summary>
        /// Submits the sale named by slctSalnumber and then tries to push it on through
        /// ProcessIntoGP. If the result is still true, it sends the submit e-mail. It returns
        /// Success and Message as JSON.
        /// </summary>
        [HttpPost]
        public ActionResult SubmitSales()
        {
            string doc_num = Request.Params.Get("slctSalnumber");
            string user_id = (string)Session["user"];
            string message = string.Empty;
            bool result = true;
            bool IsTransacted = false;
            

            try
            {
                // When SalesOption is 3, the user-defined fields USRDAT01, USERDEF2 and USRDEF05
                // must all be saved before submission. Any exception in this check, such as a
                // missing session value, is swallowed, so the check is skipped and submission goes
                // ahead.
                if (Convert.ToInt32(Session["SalesOption"].ToString()) == 3)
                {
                    var sal_udfs = _salesUnitOfWork.SalesUDFRespository.GetByID(doc_num);
                    if (sal_udfs == null || sal_udfs.USRDAT01.ToString() == "" ||
                        sal_udfs.USERDEF2.Trim() == "" || sal_udfs.USRDEF05.Trim() == "")
                    {
                        message = "Please ensure you save all the extra user defined fields before submitting.";
                        result = false;
                    }
                }
            }
            catch { }

            if (result)
            {
                try
                {
                    // The header is read before submission only to supply INTERID to the proxy log
                    // on the success path.
                    var sLine = _salesUnitOfWork.SalesRepository.GetByID(doc_num);
                    result = SubmitSale(doc_num, ref message);
                    // A failed submit returns straight away, with no audit entry, no processing
                    // and no e-mail.
                    if (!result) return Json(new { Success = result, Message = message }, JsonRequestBehavior.AllowGet);


                    InsertAuditTrail(doc_num, user_id);

                    string processMessage = string.Empty;
                    // When processing fails, the sale stays submitted and the "Sale submitted."
                    // audit entry stays in place. ProcessIntoGP has already reset the status and
                    // written its own audit entry. On success, processMessage is not copied into
                    // message.
                    if (!ProcessIntoGP(doc_num, user_id, ref processMessage))
                    {
                        result = false;
                        message = processMessage;
                    }
                    else
                    {
                        //Logging...

                        if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                        {
                            if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                            {
                                _unitOfWork.UserRepository.updateProxyLoggingTable(doc_num, Session["orginalUser"].ToString(),
                                    (Session["user"].ToString().Trim()), sLine.INTERID, "Sal-SubmitSales");
                            }
                        }
                    }

                }
                catch (Exception e)
                {
                    message = "Operation failed. Error: " + e.Message;
                    result = false;
                }
            }
            try
            {
                // The e-mail is sent only when everything above succeeded. Its status text is
                // appended to message, and any exception it throws is ignored, so an e-mail
                // failure never turns a success into a failure.
                if (result)
                {
                    _eMailsHandler.UserId = user_id;
                    string sendMessage = string.Empty;
                    _eMailsHandler.OnSubmitSale(doc_num.Trim(), ref sendMessage);
                    message += sendMessage;
                }
            }
            catch (Exception)
            {
            }
            var returnData = new
            {
                Success = result,
                Message = message
            };

            return Json(returnData, JsonRequestBehavior.AllowGet);

        }

        #region ProcessIntoGP

        /// <summary>
        /// Returns true without pushing when the sale has approval rows, so it waits for approval.
        /// With no approval rows, it pushes the sale through PushSaleToGP and reads the process
        /// errors logged under type "Sale". It returns false only when at least one of those errors
        /// has non-blank text.
        /// </summary>
        private bool ProcessIntoGP(string sSalesID, string sUserId, ref string message)
        {

            string emailErrorMsg = "";

            //Check whether sales requires approval
        
            var lines = (_salesUnitOfWork.SalesApprovalsRepository.Get().Where(s => s.eDM_Sales_ID.Trim() == sSalesID.Trim())).ToList();
            // An empty approval list means no approval is required, so the sale is processed
            // automatically.
            if (lines.Count() == 0)
            {
                //Logic for atomated processing

                _salesUnitOfWork.SalesApprovalsRepository.PushSaleToGP(sSalesID.Trim()).ToList();
                // ToList enumerates the push result, whose rows are then discarded. Errors are
                // then read back from the process errors table, keyed by the trimmed sale id and
                // the type "Sale".
                var errors = _unitOfWork.ProcessErrorsRepository.getErrors(sSalesID.Trim(), "Sale").ToList();

                if (errors.Count() == 0)
                {
                    _salesUnitOfWork.SalesInternalCommentsRepository.InsertAuditTrail(sSalesID, "Sale processed.", sUserId);
                    _eMailsHandler.UserId = sUserId;
                    string sendMessage = string.Empty;
                    _eMailsHandler.OnProcessSale(sSalesID.Trim(), ref sendMessage);
                    message = message + sendMessage;
                }
                else
                {
                    var firstError = errors.FirstOrDefault();
                    // The generic notice is added to message as soon as any error row exists, even
                    // if the error texts later prove to be blank.
                    message = message + "There was an error processing a Requisition. The Administrator has already been notified. Please wait for instructions. ";
                    emailErrorMsg = "";


                    // Joins the non-blank error texts (Item2), each followed by ". ". Example:
                    // texts "A", " " and "B" give "A. B. ".
                    foreach (var error in errors)
                    {
                        emailErrorMsg += error != null && error.Item2 != null && error.Item2.Trim() != string.Empty ? error.Item2.Trim() + ". " : string.Empty;
                    }

                    if (emailErrorMsg.Trim() == string.Empty)
                    {
                        _salesUnitOfWork.SalesInternalCommentsRepository.InsertAuditTrail(sSalesID, "Sale processed.", sUserId);
                        _eMailsHandler.UserId = sUserId;
                        string sendMessage = string.Empty;
                        _eMailsHandler.OnProcessSale(sSalesID.Trim(), ref sendMessage);
                        message = message + sendMessage;
                    }
                    else
                    {
                        try
                        {
                            _eMailsHandler.UserId = sUserId;
                            // Only the first error's text goes into the notification. A failure
                            // while notifying is logged and does not stop the status reset below.
                            _eMailsHandler.OnNotifyError(sSalesID.Trim(), firstError != null ? firstError.Item2.Trim() : string.Empty, EmailSetupType.SalesApprovalRequired);
                        }
                        catch (Exception inex)
                        {
                            Logger.Error(inex, null);
                        }

                        // The audit entry stores the user-facing message, which includes the
                        // generic notice.
                        _salesUnitOfWork.SalesInternalCommentsRepository.InsertAuditTrail(sSalesID.Trim(), message, sUserId.Trim());
                        //Change status to Open
                        Sale sale = _salesUnitOfWork.SalesRepository.Get().Where(a => a.eDM_Sales_ID.Trim() == sSalesID.Trim()).FirstOrDefault();
                        if (sale != null)
                        {
                            // Status is set back to 0 so the sale can be edited and submitted
                            // again. Save persists it before false is returned.
                            sale.Status = 0;
                        }

                        _salesUnitOfWork.Save();
                        return false;
                    }
                }

            }

            return true;
        }

        /// <summary>
        /// Writes the fixed "Sale submitted." comment to the sale's internal comments. SubmitSales
        /// calls it after SubmitSale succeeds and before ProcessIntoGP.
        /// </summary>
        private void InsertAuditTrail(string sRequisitionID, string sUserId)
        {
            _salesUnitOfWork.SalesInternalCommentsRepository.InsertAuditTrail(sRequisitionID, "Sale submitted.", sUserId);
        }

        #endregion

        /// <summary>
        /// Checks that a line's item agrees with its cost category. The check runs only when both a
        /// project number and a cost category id are given; otherwise the line passes. An item that
        /// is not in the company's item list for doc_type must not use an inventory cost category
        /// (IsInventory 1). An item that is in the list must not use a non-inventory category
        /// (IsInventory 0). If no cost category is found, the line passes.
        /// </summary>
        protected bool IsLineValid(string project_number, string costcatid, string company, int doc_type, string itemnum, ref string err_message)
        {
            if (project_number != string.Empty && costcatid != string.Empty)
            {
                eDM_sp_GetCostCategoriesbyProjectResult costCategory =
                    _unitOfWork.ProjectRepository.GetCostCategoryByID(company.Trim(), project_number, costcatid);

                // The item number is compared exactly, without trimming, against the company's
                // items for this document type.
                eDM_sp_GetCompanyItemsResult item = 
                    _unitOfWork.ItemRepository.GetItems(company.Trim(), doc_type).Where(a => a.ITEMNMBR == itemnum).FirstOrDefault();

                if (item == null)
                {
                    if (costCategory != null)
                    {
                        if (costCategory.IsInventory.ToString() == "1")
                        {
                            err_message = "Invalid Cost Category / Item Combination";
                            return false;
                        }
                    }
                }
                else
                {
                    if (costCategory != null)
                    {
                        if (costCategory.IsInventory.ToString() == "0")
                        {
                            err_message = "Invalid Cost Category / Item Combination";
                            return false;
                        }
                    }
                }
            }


            return true;
        }

        /// <summary>
        /// Marks the sale submitted through the repository and saves. Any exception becomes a false
        /// return with the error text in err_message.
        /// </summary>
        protected bool SubmitSale(string sal_id, ref string err_message)
        {
            try
            {
                _salesUnitOfWork.SalesRepository.Submit(sal_id);
                _salesUnitOfWork.Save();
            }
            catch (Exception e)
            {
                err_message = "Failed to submit the sale. Error: " + e.Message;
                return false;
            }

            return true;
        }


        /// <summary>
        /// Adds a line to the sale, creating the sale header first if it does not exist yet. It
        /// then validates the line, numbers it, sets its decimal places, and saves. Finally, it
        /// recalculates the line and header taxes. Returns false with err_message on any failure.
        /// </summary>
        protected bool AddSalesLine(string sal_id, string user_id, int doc_type, string cmp_id, string item_desc, string item_cmmt, string sCust, string sCustPo,
            int gl_code, string site_id, string project_number, decimal qty, string uofm, decimal unit_price, decimal total_price, decimal ext_ori_total, string currency, string itemnum, 
            string costcatid, decimal vat_amount, decimal orig_vat_amount, string taxsched, string taxdetail, DateTime sDocdate, ref string err_message)
        {
            try
            {
                Sale Sale = _salesUnitOfWork.SalesRepository.GetByID(sal_id);

                if (Sale == null)
                {
                    // A new header takes its dates, customer, company, currency and first subtotal
                    // from this line. DUEDATE is set 30 days after the document date, so a
                    // document date of 1 March gives a due date of 31 March.
                    Sale = new Sale();
                    Sale.eDM_Sales_ID = sal_id;
                    Sale.DOCDATE = sDocdate;
                    Sale.DUEDATE = sDocdate.AddDays(30);
                    Sale.GLPOSTDT = sDocdate;
                    Sale.USERID = user_id;
                    Sale.DOCTYPE = doc_type;
                    Sale.INTERID = cmp_id;
                    Sale.CURNCYID = currency;
                    Sale.CUSTNMBR = sCust;
                    Sale.CSTPONBR = sCustPo;
                    Sale.SUBTOTAL =  total_price;
                    Sale.ORSUBTOT = ext_ori_total;
                    _salesUnitOfWork.SalesRepository.Insert(Sale);
                }
                else
                {
                    // For an existing header, the customer, the customer PO and the document date
                    // are overwritten. The currency is filled in only when the header has none.
                    Sale.CUSTNMBR = sCust;
                    Sale.CSTPONBR = sCustPo;
                    Sale.DOCDATE = sDocdate;
                    if (Sale.CURNCYID.Trim() == string.Empty) Sale.CURNCYID = currency;
                }
                foreach (var lall in _salesUnitOfWork.SalesApprovalsRepository.Get(
                    sal => sal.eDM_Sales_ID.Trim() == sal_id.Trim()).ToList())
                {
                    // The approval total is the sum of the existing lines' EXTDCOST plus the new
                    // line's total, because the new line has not been added yet. Example: existing
                    // lines of 100 and 50 plus a new total of 25 give 175.
                    lall.TotalPrice = Sale.SaleLines.Sum(l => l.EXTDCOST) + total_price;
                }

                int ord;

                try
                {
                    // The new line's ORD is one above the highest existing ORD. On a sale with no
                    // lines, Max throws and the catch gives ORD 1.
                    ord = Sale.SaleLines.Max(salLines => salLines.ORD) + 1;
                }
                catch (Exception)
                {
                    ord = 1;
                }



                eDM_sp_GetDefaultDecimalPlacesResult decplData = _unitOfWork.CompanyRepository.
                                                                    GetDefaultDecimalPlaces(Sale.INTERID.Trim());
  

                // Document type 1 drops the project and cost category, so IsLineValid skips its
                // check for these lines.
                if (doc_type == 1)
                {
                    costcatid = string.Empty;
                    project_number = string.Empty;
                }


                // Returning here skips every Save in this method, so a header or approval total
                // changed above is left unsaved in the unit of work.
                if (!IsLineValid(project_number, costcatid, Sale.INTERID, doc_type, itemnum, ref err_message))
                    return false;

                //Sale Line

                var pcur = _unitOfWork.CompanyRepository.GetCompanyCurrencies(Sale.INTERID.Trim()).Where(c => c.CURNCYID.Trim() == currency.Trim()).FirstOrDefault();
                // If the company has no currency matching this one, pcur is null. The exception
                // that follows fails the whole insert; in EditSalesLine the same lookup falls back
                // to 2 places instead.
                int dpcurrency = (int)pcur.DECPLCUR;

                SaleLine saleLine = new SaleLine();
                saleLine.eDM_Sales_ID = sal_id;
                saleLine.ORD = ord;
                saleLine.ITEMDESC = item_desc;
                saleLine.ITEMCMMT = item_cmmt;
                saleLine.ACTINDX = gl_code;
                saleLine.LOCNCODE = site_id;

                saleLine.PAPROJNUMBER = project_number;
                saleLine.UOFM = uofm;
                saleLine.QUANTITY = qty;
                saleLine.UNITCOST = unit_price;
                saleLine.EXTDCOST = total_price;
                saleLine.CURNCYID = currency;
                saleLine.ITEMNMBR = itemnum;
                saleLine.OREXTCST = ext_ori_total;
                saleLine.PACOSTCATID = costcatid;

                saleLine.DPCurrency = dpcurrency;
                saleLine.DPCurrency = saleLine.DPCurrency == null ? decplData.DECPLCUR : saleLine.DPCurrency;

                // The item defaults are looked up for this company, user and item. When the item
                // has no setting, the company default decimal places are used.
                saleLine.DPCurrencyOriginating = _unitOfWork.ItemRepository.GetDefaults(cmp_id, user_id, itemnum).DecimalPlacesCurrency; 
                saleLine.DPCurrencyOriginating = saleLine.DPCurrencyOriginating == null ? decplData.DECPLCUR : saleLine.DPCurrencyOriginating;

                saleLine.DPQuantity = _unitOfWork.ItemRepository.GetDefaults(cmp_id, user_id, itemnum).DecimalPlacesQuantity;
                saleLine.DPQuantity = saleLine.DPQuantity == null ? decplData.DECPLQTY : saleLine.DPQuantity;

                saleLine.TaxAmount = vat_amount;
                saleLine.OriginatingTaxAmount = orig_vat_amount;
                saleLine.ItemTaxScheduleID = taxsched;
                // The one tax schedule passed in is stored as both the item and the site tax
                // schedule.
                saleLine.SiteTaxScheduleID = taxsched;
                saleLine.TaxDetail = taxdetail;

                // The line is added to the header's collection and also inserted through its
                // repository before the header update and Save.
                Sale.SaleLines.Add(saleLine);
                _salesUnitOfWork.SalesLineRepository.Insert(saleLine);
                
                _salesUnitOfWork.SalesRepository.Update(Sale);
                _salesUnitOfWork.Save();

                // Line taxes are recalculated only when taxdetail is the literal text "false"
                // after trimming. The header's taxes are recalculated afterwards in every case,
                // and each step is followed by its own Save.
                if (taxdetail.Trim() == "false")
                {
                    _salesUnitOfWork.SalesLineRepository.CalculateTaxes(saleLine);
                    _salesUnitOfWork.Save();
                }

                _salesUnitOfWork.SalesRepository.CalculateTaxes(Sale.eDM_Sales_ID);
                _salesUnitOfWork.Save();
            }
            catch (Exception e)
            {
                err_message = "Failed to insert sales line. Error: " + e.Message;
                return false;
            }
            return true;
        }



        /// <summary>
        /// Updates the line found by sale id and line id with the given values, validating it
        /// against the header's company and DOCTYPE. It keeps the header currency in step when the
        /// sale has only this line, then refreshes the approval totals and taxes. Returns false
        /// with err_message on any failure.
        /// </summary>
        protected bool EditSalesLine(string sal_id, int line_id, string item_desc, string item_cmmt, int gl_code, string site_id, string project_number, decimal qty, string uofm,
            decimal unit_price, decimal total_price, decimal ext_ori_total,string currency, string itemnum, 
            string costcatid, decimal vat_amount, decimal orig_vat_amount, string taxsched, string taxdetail, DateTime sDocdate, ref string err_message)
        {
            try
            {
                var salesLine = _salesUnitOfWork.SalesLineRepository.GetByID(new Tuple<string, int>(sal_id, line_id));
                
                eDM_sp_GetDefaultDecimalPlacesResult decplData = _unitOfWork.CompanyRepository.
                                                                    GetDefaultDecimalPlaces(salesLine.Sale.INTERID.Trim());

                if (!IsLineValid(project_number, costcatid, salesLine.Sale.INTERID, salesLine.Sale.DOCTYPE, itemnum, ref err_message))
                    return false;

                // The currency decimal places default to 2 and stay at 2 if the sale or currency
                // lookup below throws.
                int dp_currency = 2;

                try
                {
                    Sale _Sale = _salesUnitOfWork.SalesRepository.GetByID(sal_id);
                    var pcur = _unitOfWork.CompanyRepository.GetCompanyCurrencies(_Sale.INTERID.Trim()).Where(c => c.CURNCYID.Trim() == currency.Trim()).FirstOrDefault();
                    dp_currency = (int)pcur.DECPLCUR;
                }
                catch { }


                salesLine.ITEMDESC = item_desc;
                salesLine.ITEMCMMT = item_cmmt;
                salesLine.ACTINDX = gl_code;
                salesLine.LOCNCODE = site_id;
                salesLine.PAPROJNUMBER = project_number;
                salesLine.QUANTITY = qty;
                salesLine.UOFM = uofm;
                salesLine.UNITCOST = unit_price;
                salesLine.EXTDCOST = total_price;
                salesLine.CURNCYID = currency;
                salesLine.ITEMNMBR = itemnum;
                salesLine.OREXTCST = ext_ori_total;
                salesLine.PACOSTCATID = costcatid;

                salesLine.DPCurrency = dp_currency;
                salesLine.DPCurrency = salesLine.DPCurrency == null ? decplData.DECPLCUR : salesLine.DPCurrency;

                // The item defaults are looked up with the header's company and its USERID, not
                // with the current session user.
                salesLine.DPCurrencyOriginating = _unitOfWork.ItemRepository.GetDefaults(salesLine.Sale.INTERID, salesLine.Sale.USERID, itemnum).DecimalPlacesCurrency; 
                salesLine.DPCurrencyOriginating = salesLine.DPCurrencyOriginating == null ? decplData.DECPLCUR : salesLine.DPCurrencyOriginating;

                salesLine.DPQuantity = _unitOfWork.ItemRepository.GetDefaults(salesLine.Sale.INTERID, salesLine.Sale.USERID, itemnum).DecimalPlacesQuantity;
                salesLine.DPQuantity = salesLine.DPQuantity == null ? decplData.DECPLQTY : salesLine.DPQuantity;



                salesLine.TaxAmount = vat_amount;
                salesLine.OriginatingTaxAmount = orig_vat_amount;
                salesLine.ItemTaxScheduleID = taxsched;
                salesLine.SiteTaxScheduleID = taxsched;
                salesLine.TaxDetail = taxdetail;



                // A sale with a single line takes that line's currency, so the header and line
                // cannot disagree. With more lines, the header currency is left unchanged.
                if ((salesLine.Sale.SaleLines.Count == 1) &&                            //Only 1 line
                    (salesLine.Sale.CURNCYID.Trim() != currency.Trim()))      //Editted currency different from header
                {
                    salesLine.Sale.CURNCYID = currency.Trim();
                }
                
            
                _salesUnitOfWork.SalesLineRepository.Update(salesLine);
                _salesUnitOfWork.SalesRepository.Update(salesLine.Sale);

                //Set Header Total
                var salList = _salesUnitOfWork.SalesApprovalsRepository.
                    Get(sal => sal.eDM_Sales_ID.Trim() == sal_id.Trim()).ToList();
                
                foreach (SalesApprovals sall in salList)
                {
                    // The approval total is copied from the header SUBTOTAL as it stands before
                    // the tax recalculation that follows.
                    sall.TotalPrice = (decimal)salesLine.Sale.SUBTOTAL;
                }

                _salesUnitOfWork.Save();

                if (taxdetail.Trim() == "false")
                {
                    _salesUnitOfWork.SalesLineRepository.CalculateTaxes(salesLine);
                    _salesUnitOfWork.Save();
                }

                _salesUnitOfWork.SalesRepository.CalculateTaxes(salesLine.Sale.eDM_Sales_ID);
                _salesUnitOfWork.Save();
            }
            catch (Exception e)
            {
                err_message = "Failed to edit sales line. Error: " + e.Message;
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the field settings for the given sales type, passing an empty string as the
        /// second argument of GetFieldSettings.
        /// </summary>
        [HttpPost]
        public ActionResult GetSettings(int sal_type)
        {
            var returnData = new
            {
                FieldSettings = GetFieldSettings(sal_type, string.Empty)
            };

            return Json(returnData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Returns an item's sales cost, formatted as a string, for the given company and currency.
        /// The cost is 0 when the item or the company is missing.
        /// </summary>
        [HttpPost]
        public ActionResult GetItemCost()
        {
            string user_id = (string)Session["user"];
            string comp = Request.Params.Get("company") != null ? Request.Params.Get("company") : string.Empty;
            string item = Request.Params.Get("item") != null ? Request.Params.Get("item") : string.Empty;
            string currency = Request.Params.Get("currency") != null ? Request.Params.Get("currency") : string.Empty;
            // The texts "null" and "undefined" arrive when the page sends an unset value, so they
            // are treated as no currency.
            currency = (currency == "null" || currency == "undefined") ? "" : currency;

            decimal cost = 0;
            if (item != string.Empty && comp != string.Empty)
                cost = _unitOfWork.ItemRepository.GetItemCost(comp, item, currency, "Sales");

            var returnData = new
            {
                Cost = cost.ToString()
            };

            return Json(returnData, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Reports whether the item is in the current user's item list for the company and sales
        /// type. Result is the text "True" or "False".
        /// </summary>
        [HttpPost]
        public ActionResult CheckItem()
        {
            string user_id = (string)Session["user"];
            string comp = Request.Params.Get("company") != null ? Request.Params.Get("company") : string.Empty;
            // A missing salestype value converts to 0 rather than throwing.
            int salestype = Convert.ToInt32(Request.Params.Get("salestype"));
            string sItem = Request.Params.Get("item") != null ? Request.Params.Get("item") : string.Empty;

            // Item numbers are compared after trimming both sides, so padded values from the
            // database still match.
            eDM_sp_GetCompanyItemsForUserResult item = _unitOfWork.ItemRepository.GetUserItems(comp, user_id, salestype).Where(a => a.ITEMNMBR.Trim() == sItem.Trim()).FirstOrDefault();

            bool result = false;
            if (item != null) result = true;


            var returnData = new
            {
                Result = result.ToString(),
            };

            return Json(returnData, JsonRequestBehavior.AllowGet);
        }
    }
}
