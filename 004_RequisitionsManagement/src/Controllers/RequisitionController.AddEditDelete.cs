/*
 * Implements the data-changing helpers the requisition controller uses: deleting a whole
 * requisition or one line, adding and editing lines, submitting, reading budget-limit breaches and
 * matching a line against a user's favourites. Every helper works through the shared _unitOfWork
 * repositories, which collect changes until Save commits them. DelRequisition also reaches the
 * invoice and company-detail units of work to put purchase orders on hold. Add and edit both call
 * IsLineValid first, then save the line, then recalculate taxes. Failures return false, fill the
 * ref err_message with a LoggerStrings prefix plus the exception text, and are logged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Web.UI;
//For the Stored Procedures
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Resources.Views;
using System.Data;
using System.IO;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using Unity;
using RequisitionsManagement.Resources.Views.Logger;
using Microsoft.Reporting.WebForms;


namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionController : BaseController
    {
       
         #region General functions

       

         /// <summary>
         /// Deletes the header, its attachments (rows and files) and its delivery address, then
         /// commits them together with one Save. After that it may put the previous version's
         /// purchase orders on hold and writes a proxy log entry. Returns true on success;
         /// otherwise err_message is filled and false is returned.
         /// </summary>
         protected Boolean DelRequisition(string req_id, ref string err_message)
         {
             try
             {
                 // The header is read before it is deleted because its INTERID is still needed
                 // later for the PO connection and the proxy log.
                 var rqh = _unitOfWork.RequisitionRepository.GetByID(req_id);
                 _unitOfWork.RequisitionRepository.Delete(rqh);
                 //  Removing attachments
                 var att = _unitOfWork.RequisitionsAttachmentsRepository.Get().Where(q => q.eDM_Requisition_ID == req_id);
                 foreach (var file in att)
                 {
                     // Attachment rows with a blank path have no file on disk, but their rows are
                     // still deleted below.
                     if (file.Path.Trim() != string.Empty)
                     {
                         //Two rows or dirt would be left: one in the file system and one in the DB (possibly not)   
                         try
                         {
                             // The stored path goes through Url.Content and then Server.MapPath to
                             // become a physical path, so stored paths are expected in
                             // application-relative form.
                             string path = Server.MapPath(Url.Content(file.Path));
                             System.IO.File.Delete(path);
                         }
                         catch
                         {   //If the file is not in the file system

                         }
                     }
                     // The row is removed even when the file delete above failed, so rows and
                     // files can go out of step only on the disk side.
                     _unitOfWork.RequisitionsAttachmentsRepository.Delete(file);
                 }
                 //  Removing delivery address portion of Requisition
                 try { //If delivery address exists
                     // The delivery address is keyed by the same ID as the requisition; any
                     // exception from the lookup or delete is ignored, so requisitions without an
                     // address still delete.
                     var delAddr = _unitOfWork.DeliveryAddressRepository.GetByID(req_id);
                     _unitOfWork.DeliveryAddressRepository.Delete(delAddr);
                 }
                 catch {
                     //If the delivery address doesn't exist
                 }
                 // One Save commits the header, attachment and address deletions together.
                 // Everything after this point runs on data that is already deleted, so a false
                 // return further down does not undo the deletion.
                 _unitOfWork.Save();
                 
                 //Place the purchase orders of the previous requisition version on hold

                 try
                 {
                     // The first row of the requisition option setup decides whether superseded
                     // purchase orders get placed on hold; both flags must equal 1.
                     eDM00054 rslt = _invoiceUnitOfWork.InvoiceSetupRepository.requisitionOptionFull().FirstOrDefault();
                     if (rslt.eDM_Cancel_Incomplete == 1 && rslt.eDM_Cancel_Incomplete_Op == 1)
                     {
                         // Versioned IDs carry a dash followed by a three-digit counter; IDs
                         // without a dash, or starting with one, skip the on-hold step.
                         int firstdash = req_id.IndexOf("-");
                         if (firstdash > 0)
                         {
                             // The three characters after the first dash are parsed as the version
                             // number; non-numeric text throws and is swallowed by the surrounding
                             // catch.
                             int index = Convert.ToInt32(req_id.Substring(firstdash + 1, 3));
                             string oldReq = "";
                             if (index > 1)
                             {
                                 // Zero-pads the previous version number to three digits, e.g.
                                 // index 8 gives "0007", then the last three characters "007".
                                 string ind = "000" + (index - 1).ToString();
                                 ind = ind.Substring(ind.Length - 3, 3);
                                 // The base is always the first ten characters, whatever the dash
                                 // position. For a suffix "-003" the old ID is base plus "-002";
                                 // for "-001" the old ID is the bare base.
                                 oldReq = req_id.Substring(0, 10) + "-" + ind.Trim();
                             }
                             else
                                 oldReq = req_id.Substring(0, 10);

                             // Distinct PO numbers linked to the previous requisition version; the
                             // same PO linked from several lines is handled once.
                             List<string> ponums = _unitOfWork.RequisitionRepository.GetPOLinks()
                                                  .Where(lnk => lnk.eDM_Requisition_ID == oldReq).Select(lnk => lnk.PONUMBER).Distinct().ToList();

                             foreach (string ponum in ponums)
                             {
                                 // The company database connection comes from the requisition's
                                 // INTERID and is set on the company-detail unit of work before
                                 // each call to placePOonHold.
                                 string pondb = _invoiceUnitOfWork.InvoiceRepository.getConnection(rqh.INTERID.Trim());
                                 _companyDetailUnitOfWork.ConnectionString = pondb;
                                 var chk_rslts = _companyDetailUnitOfWork.CompanyDetailRepositoryIV.placePOonHold(ponum, 0);
                                 // Any row returned by placePOonHold counts as a failure.
                                 // Non-empty error descriptions are appended to the message and
                                 // the method stops at the first failing PO.
                                 if (chk_rslts.Count() > 0)
                                 {
                                     string chk_Error = "There was an error processing purchase orders. The Administrator has already been notified. Please wait for instructions. ";
                                     foreach (var chk_rslt in chk_rslts)
                                         chk_Error += (chk_rslt != null && chk_rslt.ErrorDesc != null && chk_rslt.ErrorDesc.Trim() != String.Empty ? chk_rslt.ErrorDesc.Trim() + ". " : String.Empty);

                                     err_message = LoggerStrings.MSG5a + chk_Error;
                                     Logger.Error(LoggerStrings.MSG5a, chk_Error);
                                     return false;
                                 }
                             }
                         }
                     }
                 }
                 catch (Exception _ex)
                 {
                 }

                 //Proxy Logging
                 _unitOfWork.UserRepository.updateProxyLoggingTable(req_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), rqh.INTERID, "Req-Delete: ");
             }
             catch (Exception e)
             {
                 err_message = LoggerStrings.MSG5a + e.Message;
                 Logger.Error(LoggerStrings.MSG5a, e);
                 return false;
             }
             return true;
         }

         
        /// <summary>
        /// Appends a line to a requisition, creating the header when the ID is not yet stored. Then
        /// it updates approval totals, picks the next line number, validates, fills decimal places
        /// and recalculates taxes.
        /// </summary>
        protected bool AddRequisitionLine(string req_id, string user_id, int doc_type, string cmp_id, string item_desc, 
                                          string vendor_name, int gl_code, DateTime? required_date, string site_id,
                                          string project_number, decimal qty, string uofm, decimal unit_price, decimal total_price,
                                          decimal ext_ori_total, string currency, string itemnum, string costcatid, string vendorid,
                                          decimal vat_amount, decimal orig_vat_amount, decimal budget_amount, decimal orig_budget_amount,
                                          string taxsched, string taxdetail, ref string err_message
                                          )
        {
            try
            {
                Requisition req = _unitOfWork.RequisitionRepository.GetByID(req_id);
                // A new header takes its currency and SUBTOTAL/ORSUBTOT from this first line's
                // values and is dated with the server's current time.
                if (req == null) //New Requisition
                {
                    req = new Requisition();
                    req.eDM_Requisition_ID = req_id;
                    req.DOCDATE = System.DateTime.Now;
                    req.USERID = user_id;
                    req.DOCTYPE = doc_type;
                    req.INTERID = cmp_id;
                    req.CURNCYID = currency;
                    req.SUBTOTAL = total_price;
                    req.ORSUBTOT = ext_ori_total;
                    _unitOfWork.RequisitionRepository.Insert(req);
                }
                else
                {
                    // An existing header keeps its currency unless it is blank, in which case it
                    // takes this line's currency.
                    if (req.CURNCYID.Trim() == string.Empty)
                        req.CURNCYID = currency;
                }

                List<RequisitionApprovals> lst_req_appr = _unitOfWork.RequisitionApprovalsRepository.Get(appr => appr.eDM_Requisition_ID.Trim() == req_id.Trim()).ToList();
                foreach (RequisitionApprovals req_appr in lst_req_appr) //Someone started on this req.
                {
                    // The new line is not yet in RequisitionLines, so its price is added to the
                    // sum of the existing lines: existing lines of 100 and 40 plus a new 25 give
                    // 165.
                    req_appr.TotalPrice = req.RequisitionLines.Sum(l => l.EXTDCOST) + total_price;
                }

                int ln = 1;
                try
                {
                    // Next line number is the highest ORD plus one, e.g. ORDs 1, 2 and 5 give 6.
                    // Max on an empty collection throws, so the first line gets 1.
                    ln = req.RequisitionLines.Select(reqLines => reqLines.ORD).Max() + 1;
                }
                catch (Exception)
                {
                    ln = 1;
                }

                eDM_sp_GetDefaultDecimalPlacesResult defaultdps = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(req.INTERID.Trim());
                // For document type 1 the project and cost category are cleared, which makes
                // IsLineValid skip its check because both must be non-empty.
                if (doc_type == 1)
                {
                    costcatid = String.Empty;
                    project_number = String.Empty;
                }
                bool res = IsLineValid(project_number, costcatid, req.INTERID, doc_type, itemnum, ref err_message);
                if (!res)
                    return false;

                // The currency's decimal places come from the company's currency list; an unknown
                // currency yields null and the dereference throws into the outer catch.
                eDM_sp_GetCurrenciesResult currdp = _unitOfWork.CompanyRepository.GetCompanyCurrencies(req.INTERID.Trim()).ToList().Where(curr => curr.CURNCYID.Trim() == currency.Trim()).FirstOrDefault();
                Int32 currency_dp = currdp.DECPLCUR.Value;

                RequisitionLine req_line = new RequisitionLine();
                req_line.eDM_Requisition_ID = req_id;
                req_line.ORD = ln;
                req_line.ITEMDESC = item_desc;
                req_line.VENDNAME = vendor_name;
                req_line.ACTINDX = gl_code;
                req_line.REQDATE = required_date;
                req_line.LOCNCODE = site_id;
                req_line.PAPROJNUMBER = project_number;
                req_line.UOFM = uofm;
                req_line.QUANTITY = qty;
                req_line.UNITCOST = unit_price;
                req_line.EXTDCOST = total_price;
                req_line.CURNCYID = currency;
                req_line.ITEMNMBR = itemnum;
                req_line.OREXTCST = ext_ori_total;
                req_line.PACOSTCATID = costcatid;
                req_line.VENDORID = vendorid;
                req_line.DPCurrency = currency_dp;
                req_line.DPCurrency = req_line.DPCurrency == null ? defaultdps.DECPLCUR : req_line.DPCurrency;
                // Originating-currency and quantity decimal places come from the item defaults for
                // this company, user and item. When a value is null, the company defaults read
                // above are used instead.
                req_line.DPCurrencyOriginating = _unitOfWork.ItemRepository.GetDefaults(cmp_id, user_id, itemnum).DecimalPlacesCurrency;
                req_line.DPCurrencyOriginating = req_line.DPCurrencyOriginating == null ? defaultdps.DECPLCUR : req_line.DPCurrencyOriginating;
                req_line.DPQuantity = _unitOfWork.ItemRepository.GetDefaults(cmp_id, user_id, itemnum).DecimalPlacesQuantity;
                req_line.DPQuantity = req_line.DPQuantity == null ? defaultdps.DECPLQTY : req_line.DPQuantity;
                req_line.TaxAmount = vat_amount;
                req_line.OriginatingTaxAmount = orig_vat_amount;
                req_line.BudgetAmount = budget_amount;
                req_line.OrigBudgetAmount = orig_budget_amount;
                req_line.ItemTaxScheduleID = taxsched;
                // The site tax schedule is set from the same taxsched value as the item tax
                // schedule.
                req_line.SiteTaxScheduleID = taxsched;
                req_line.TaxDetail = taxdetail;

                // The line is both attached to the header's collection and inserted through its
                // repository; the header is marked updated and everything is saved before the tax
                // steps run.
                req.RequisitionLines.Add(req_line);
                _unitOfWork.RequisitionLineRepository.Insert(req_line);
                _unitOfWork.RequisitionRepository.Update(req);
                _unitOfWork.Save();

                // Per-line tax calculation runs only when CheckForEnhancedVAT returns false for
                // the company; the header-level CalculateTaxes below runs in both cases.
                if (!_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(cmp_id))
                {
                    _unitOfWork.RequisitionLineRepository.CalculateTaxes(req_line);
                    _unitOfWork.Save();
                }
                _unitOfWork.RequisitionRepository.CalculateTaxes(req.eDM_Requisition_ID);
                _unitOfWork.Save();

            }
            catch (Exception e)
            {
                err_message = LoggerStrings.MSG5b + e.Message;
                Logger.Error(LoggerStrings.MSG5b, e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Overwrites an existing line, found by the composite key of requisition ID and line
        /// number, with the supplied values. It then syncs the vendor on versioned requisitions,
        /// refreshes approval totals and recalculates taxes the same way AddRequisitionLine does.
        /// </summary>
        protected bool EditRequisitionLine(string req_id, int line_id, string item_desc,
                                           string vendor_name, int gl_code, DateTime? required_date, string site_id,
                                           string project_number, decimal qty, string uofm, decimal unit_price, decimal total_price,
                                           decimal ext_ori_total, string currency, string itemnum, string costcatid, string vendorid,
                                           decimal vat_amount, decimal orig_vat_amount, decimal budget_amount, decimal orig_budget_amount,
                                           string taxsched, string taxdetail, ref string err_message)
        { 
            
            try
            {
                // A missing line leaves req_line null, so the next statement throws and the outer
                // catch reports MSG5c.
                RequisitionLine req_line = _unitOfWork.RequisitionLineRepository.GetByID(new Tuple<string, int>(req_id, line_id));
                eDM_sp_GetDefaultDecimalPlacesResult defaultdps = _unitOfWork.CompanyRepository.GetDefaultDecimalPlaces(req_line.Requisition.INTERID.Trim());
                // Validation uses the stored header's company and document type, not values passed
                // in.
                bool res = IsLineValid(project_number, costcatid, req_line.Requisition.INTERID, req_line.Requisition.DOCTYPE, itemnum, ref err_message);
                if (!res)
                    return false;

                //Currency dps
                Int32 currency_dp = 2;
                // Any failure here, such as a currency absent from the company list, leaves
                // currency_dp at 2 instead of failing the edit.
                try
                {
                    Requisition o_req = _unitOfWork.RequisitionRepository.GetByID(req_id);
                    eDM_sp_GetCurrenciesResult currdp = _unitOfWork.CompanyRepository.GetCompanyCurrencies(o_req.INTERID.Trim()).ToList().Where(curr => curr.CURNCYID.Trim() == currency.Trim()).FirstOrDefault();
                    currency_dp = currdp.DECPLCUR.Value;
                }
                catch { } //Keep default, 2

                req_line.ITEMDESC = item_desc;
                req_line.VENDNAME = vendor_name;
                req_line.ACTINDX = gl_code;
                req_line.REQDATE = required_date;
                req_line.LOCNCODE = site_id;
                req_line.PAPROJNUMBER = project_number;
                req_line.QUANTITY = qty;
                req_line.UOFM = uofm;
                req_line.UNITCOST = unit_price;
                req_line.EXTDCOST = total_price;
                req_line.CURNCYID = currency;
                req_line.ITEMNMBR = itemnum;
                req_line.OREXTCST = ext_ori_total;
                req_line.PACOSTCATID = costcatid;
                req_line.VENDORID = vendorid;
                req_line.DPCurrency = currency_dp;
                req_line.DPCurrency = req_line.DPCurrency == null ? defaultdps.DECPLCUR : req_line.DPCurrency;
                // Decimal places are re-read from item defaults using the header's company and
                // user, falling back to the company defaults when null.
                req_line.DPCurrencyOriginating = _unitOfWork.ItemRepository.GetDefaults(req_line.Requisition.INTERID, req_line.Requisition.USERID, itemnum).DecimalPlacesCurrency;
                req_line.DPCurrencyOriginating = req_line.DPCurrencyOriginating == null ? defaultdps.DECPLCUR : req_line.DPCurrencyOriginating;
                req_line.DPQuantity = _unitOfWork.ItemRepository.GetDefaults(req_line.Requisition.INTERID, req_line.Requisition.USERID, itemnum).DecimalPlacesQuantity;
                req_line.DPQuantity = req_line.DPQuantity == null ? defaultdps.DECPLQTY : req_line.DPQuantity;
                req_line.TaxAmount = vat_amount;
                req_line.OriginatingTaxAmount = orig_vat_amount;
                req_line.BudgetAmount = budget_amount;
                req_line.OrigBudgetAmount = orig_budget_amount;
                req_line.ItemTaxScheduleID = taxsched;
                req_line.SiteTaxScheduleID = taxsched;
                req_line.TaxDetail = taxdetail;

                // The header currency follows the line only when this is the requisition's sole
                // line, so a single-line requisition can change currency.
                if (req_line.Requisition.RequisitionLines.Count == 1 && req_line.Requisition.CURNCYID.Trim() != currency.Trim()) {
                    req_line.Requisition.CURNCYID = currency.Trim();
                }

                
                _unitOfWork.RequisitionLineRepository.Update(req_line);


                //Update Vendor for each line if this is an amended requisition

                updateVendorforAmendedReq(req_id, vendorid, vendor_name, ref err_message);

                #region Calculate subtotal

                // The approval rows take the header's SUBTOTAL as it stands at this point, before
                // the tax recalculation below runs.
                _unitOfWork.RequisitionRepository.Update(req_line.Requisition);

                List<RequisitionApprovals> lst_req_appr = _unitOfWork.RequisitionApprovalsRepository.Get(req => req.eDM_Requisition_ID.Trim() == req_id.Trim()).ToList();
                foreach (RequisitionApprovals req in lst_req_appr)
                {
                    req.TotalPrice = req_line.Requisition.SUBTOTAL;
                }

                _unitOfWork.Save();


                if (!_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(req_line.Requisition.INTERID))
                {
                    _unitOfWork.RequisitionLineRepository.CalculateTaxes(req_line);
                    _unitOfWork.Save();
                }
                _unitOfWork.RequisitionRepository.CalculateTaxes(req_line.Requisition.eDM_Requisition_ID);
                _unitOfWork.Save();
                #endregion
            }
            catch (Exception e)
            {
                err_message = LoggerStrings.MSG5c + e.Message;
                Logger.Error(LoggerStrings.MSG5c, e);
                return false;
            }
            return true; 
        }
        /// <summary>
        /// For IDs containing a dash, rewrites every line whose vendor differs from the given one,
        /// so all lines of that requisition end up with one vendor. Non-versioned IDs are left
        /// unchanged and return true.
        /// </summary>
        protected bool updateVendorforAmendedReq(string id, string vendor, string vendorName, ref string err_message)
        {
            try
            {

                if (id.Contains("-"))
                {
                    string req_id = id;
                    IEnumerable<RequisitionLine> lines = _unitOfWork.RequisitionLineRepository.GetRequisitionLines(req_id);
                    foreach (RequisitionLine line in lines)
                    {
                        // Vendor IDs are compared trimmed, and the stored values are trimmed too;
                        // each changed line is saved as soon as it is modified.
                        if (line.VENDORID.Trim() != vendor.Trim())
                        {
                            line.VENDORID = vendor.Trim();
                            line.VENDNAME = vendorName.Trim();
                            _unitOfWork.Save();
                        }
                    }

                }

            }

            catch (Exception e)
            {
                err_message = LoggerStrings.MSG5c + e.Message;
                // Logged under the edit-line message with the vendor label appended, so
                // vendor-sync failures can be told apart in the log.
                Logger.Error(LoggerStrings.MSG5c + RequisitionStrings.VendorID, e);
                return false;
            }
            return true;

        }

        /// <summary>
        /// Deletes one line by its composite key and saves, then writes a proxy log entry when
        /// needed.
        /// </summary>
        protected bool DelRequisitionLine(string req_id, int line_id, ref string err_message)
        {
            try
            {
                RequisitionLine req_line = _unitOfWork.RequisitionLineRepository.GetByID(new Tuple<string, int>(req_id, line_id));
                // The header is read before the delete because its INTERID is needed for the proxy
                // log afterwards.
                Requisition rqh = _unitOfWork.RequisitionRepository.GetByID(req_id);
                _unitOfWork.RequisitionLineRepository.Delete(req_line);
                _unitOfWork.Save();

                //Proxy Logging


                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1 && Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                {
                    _unitOfWork.UserRepository.updateProxyLoggingTable(req_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), rqh.INTERID, "Req-DeleteRequisitionLine. Line Number: " + line_id);

                }
            }
            catch (Exception e)
            {
                err_message = LoggerStrings.MSG5d + e.Message;
                Logger.Error(LoggerStrings.MSG5d, e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Checks that a project cost category agrees with whether the line's item is a known
        /// company item. The check only runs when both project and cost category are non-empty.
        /// </summary>
        protected bool IsLineValid(string project_number, string costcatid, string company, int doc_type, string itemnum, ref string err_message)
        {
            if (project_number != String.Empty && costcatid != String.Empty)
            {
                eDM_sp_GetCostCategoriesbyProjectResult prj_cc = _unitOfWork.ProjectRepository.GetCostCategoryByID(company.Trim(), project_number, costcatid);
                // An item counts as known when it appears, trimmed, in the company's item list for
                // this document type; a null result means a free-text item.
                eDM_sp_GetCompanyItemsResult item = _unitOfWork.ItemRepository.GetItems(company.Trim(), doc_type).Where(itm => itm.ITEMNMBR.Trim() == itemnum.Trim()).FirstOrDefault();

                // A free-text item is rejected under an inventory cost category ("1"), and a known
                // item under a non-inventory one ("0"). A cost category that is not found passes
                // either way.
                if (item == null)
                {
                    if (prj_cc != null)
                    {
                        // IsInventory is compared through ToString, so the match depends on its
                        // text form being exactly "1" or "0".
                        if (prj_cc.IsInventory.ToString() == "1")
                        {
                            err_message = RequisitionStrings.MSG57;
                            return false;
                        }
                    }
                }
                else
                {
                    if (prj_cc != null)
                    {
                        if (prj_cc.IsInventory.ToString() == "0")
                        {
                            err_message = RequisitionStrings.MSG57;
                            return false;
                        }
                    }
                }

            }
            return true;
        }

        /// <summary>
        /// Submission logic lives in the repository's Submit; this method only commits it and turns
        /// exceptions into the MSG9a error.
        /// </summary>
        protected bool SubmitRequisition(string req_id, ref string err_message)
        {
            try
            {
                _unitOfWork.RequisitionRepository.Submit(req_id);
                _unitOfWork.Save();
            }
            catch (Exception e)
            {
                err_message = LoggerStrings.MSG9a + e.Message;
                Logger.Error(LoggerStrings.MSG9a, e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Same as SubmitRequisition but passes a submission option and the user through to
        /// SubmitwithOptions.
        /// </summary>
        protected bool SubmitRequisitionwithOptions(string req_id, int option, string user, ref string err_message)
        {

            try
            {
                _unitOfWork.RequisitionRepository.SubmitwithOptions(req_id, option, user);
                _unitOfWork.Save();
            }
            catch (Exception e)
            {
                err_message = LoggerStrings.MSG9a + e.Message;
                Logger.Error(LoggerStrings.MSG9a, e);
                return false;
            }
            return true;
        }

        /// <summary>
        /// Returns the line numbers flagged by the budget-limit check and appends each line's
        /// amount to amounts in the same order. When nothing is flagged it returns null and leaves
        /// amounts untouched.
        /// </summary>
        protected List<int> GetBudgetLimitLines(string req_id, ref List<decimal> amounts)
        {
            IEnumerable<eDM_sp_CheckBudgetLimitsResult> lines = _unitOfWork.RequisitionRepository.CheckBudgetLimits(req_id);
            List<int> req_lines = null;
            foreach (var req_line in lines)
            {
                // Both lists are created lazily, so a null result means no flagged lines. If the
                // caller passes an existing amounts list, new values are appended after its
                // current items.
                if (req_lines == null)
                    req_lines = new List<int>();
                if (amounts == null)
                    amounts = new List<decimal>();
                // ORD and AMOUNT are nullable; Value throws if the check returns a row with either
                // missing.
                req_lines.Add(req_line.ORD.Value);
                amounts.Add(req_line.AMOUNT.Value);
            }
            return req_lines;
        }

        /// <summary>
        /// Reports whether any favourite has the same document type, company and user as the line's
        /// header and the same item fields as the line. String fields are compared after trimming;
        /// numeric fields are compared exactly.
        /// </summary>
        protected bool InFavourites(IEnumerable<RequisitionFavouriteItem> lstFavourites, RequisitionLine oReqLine)
        {
            bool inFav = false;
            foreach (RequisitionFavouriteItem favItem in lstFavourites)
            {
                if (favItem.DOCTYPE == oReqLine.Requisition.DOCTYPE
                    && favItem.INTERID.Trim() == oReqLine.Requisition.INTERID.Trim()
                    && favItem.USERID.Trim() == oReqLine.Requisition.USERID.Trim()
                    && favItem.ITEMNMBR.Trim() == oReqLine.ITEMNMBR.Trim()
                    && favItem.ITEMDESC.Trim() == oReqLine.ITEMDESC.Trim()
                    && favItem.QUANTITY == oReqLine.QUANTITY 
                    && favItem.UNITCOST == oReqLine.UNITCOST
                    && favItem.UOFM.Trim() == oReqLine.UOFM.Trim()
                    && favItem.CURNCYID.Trim() == oReqLine.CURNCYID.Trim()
                    && favItem.ACTINDX == oReqLine.ACTINDX
                    && favItem.LOCNCODE.Trim() == oReqLine.LOCNCODE.Trim()
                    && favItem.PACOSTCATID.Trim() == oReqLine.PACOSTCATID.Trim()
                    && favItem.PAPROJNUMBER.Trim() == oReqLine.PAPROJNUMBER.Trim()
                    && favItem.VENDNAME.Trim() == oReqLine.VENDNAME.Trim()
                    && favItem.VENDORID.Trim() == oReqLine.VENDORID.Trim()
                    )
                    inFav = true;
                // The scan stops at the first match; an empty favourites list returns false.
                if (inFav)
                    break;
            }
            return inFav;
        }
        #endregion
    }
}
