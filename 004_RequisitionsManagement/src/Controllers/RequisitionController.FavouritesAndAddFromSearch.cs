/*
 * Handles posted requisition actions: processing a requisition into GP, amending and reading
 * delivery addresses, saving a line as a favourite, and adding lines from saved favourites or from
 * a cached item search. Each action reads its inputs from Request.Params and the session, works
 * through _unitOfWork repositories, and returns JSON with Success and Msg; the address lookup also
 * returns Da. Both add actions follow the same path: check that the selected items share one
 * currency, create the requisition with InitializeRequisition if it is missing, work out costs and
 * optional VAT amounts for each item, then call AddRequisitionLine. Proxy logging is written only
 * when ProxLoginOp is 1 and the acting user differs from orginalUser.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Linq.Expressions;
using System.Web;
using System.Web.Mvc;
using System.IO;

using System.Collections;


using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Utils;

using System.Web.Security;

using RequisitionsManagement.Resources;
using RequisitionsManagement.Resources.Views;

using ValriTix.Shared;
using mproveAnalytics;

namespace RequisitionsManagement.Controllers
{
    public partial class RequisitionController : BaseController
    {
        /// <summary>
        /// process the requisition into GP
        /// </summary>
        private bool ProcessIntoGP(string sRequisitionID, string sUserId, ref string message)
        {
            // Collects the trimmed, non-blank texts of the error rows. It decides whether the
            // errors are real failures or only rows with empty text.
            string sErrorMsg = string.Empty;
            // The push to GP runs only when no approval rows exist for the trimmed ID. If any
            // exist, every step below is skipped and the method returns true.
            List<RequisitionApprovals> _lstApprovals = (from r in _unitOfWork.RequisitionApprovalsRepository.Get()
                                                        where (r.eDM_Requisition_ID == sRequisitionID.Trim())
                                                        select r).ToList();
            if (_lstApprovals.Count() == 0)
            {
                // ToList enumerates the push result at once, so the push has run before the error
                // rows for this requisition are read on the next line.
                var lst = _unitOfWork.RequisitionApprovalsRepository.PushRequisitionToGP(sRequisitionID.Trim()).ToList();

                // Error rows are looked up by requisition ID under the "Requisition" type. They
                // are materialised once, so counting and looping do not query again.
                IEnumerable<Tuple<int, string>> _errors = _unitOfWork.ProcessErrorsRepository.getErrors(sRequisitionID.Trim(), "Requisition").ToList();
                // The first error row's text is used only in the error notification email below.
                Tuple<int, string> _firsterror = _errors.FirstOrDefault();

                // No error rows means success: write the audit entry, send the
                // processed-requisition email, and append that email step's text to the caller's
                // message.
                if (_errors.Count() == 0)
                {
                    _unitOfWork.RequisitionInternalCommentsRepository.InsertAuditTrail(sRequisitionID, "Requisition processed.", sUserId);
                    _eMailsHandler.UserId = sUserId;
                    string msg = string.Empty;
                    // msg comes back by reference with the handler's text, which is then appended
                    // to the caller's message.
                    _eMailsHandler.OnProcessRequisition(sRequisitionID.Trim(), _companyDetailUnitOfWork, ref msg);
                    message = message + msg;
                }
                else
                {
                    // When error rows exist, MSG49 is appended before deciding whether they carry
                    // any real text.
                    message = message + RequisitionStrings.MSG49;
                    sErrorMsg = "";
                    foreach (var err in _errors)
                    {
                        // Only rows with non-blank text contribute. For example, rows with texts
                        // "Vendor missing ", null and "  " give "Vendor missing. ".
                        sErrorMsg += (err != null && err.Item2 != null && err.Item2.Trim() != string.Empty) ? err.Item2.Trim() + ". " : string.Empty;
                    }
                    // When every error row has blank text, the requisition is treated as
                    // processed. It gets the success audit and email, plus a workflow push when AA
                    // is installed.
                    if (sErrorMsg.Trim() == string.Empty)
                    {
                        // The stored requisition supplies the company and user passed to the AA
                        // workflow push.
                        Requisition r = _unitOfWork.RequisitionRepository.GetByID(sRequisitionID.Trim());
                        string interid = r.INTERID;
                        string userid = r.USERID;

                        //check if AA is installed and push the document to the workflow
                        if (checkAAInstalled(interid, sRequisitionID.Trim(), 1, 20) == "Installed")
                        {
                            // A failed workflow push only appends MSG7b to the message. Processing
                            // still counts as successful.
                            var isPushedAt2WFTrans = _invoiceUnitOfWork.AARepository.pushToDocumentbyNo(sRequisitionID.Trim(), interid, userid, 3);
                            if (!isPushedAt2WFTrans) message = message + Resources.Views.Logger.LoggerStrings.MSG7b;
                        }

                        _unitOfWork.RequisitionInternalCommentsRepository.InsertAuditTrail(sRequisitionID, "Requisition processed.", sUserId);
                        _eMailsHandler.UserId = sUserId;
                        string msg = string.Empty;
                        _eMailsHandler.OnProcessRequisition(sRequisitionID.Trim(), _companyDetailUnitOfWork, ref msg);
                        message = message + msg;
                    }
                    else
                    {
                        // Email errors are caught and logged, so a notification failure cannot
                        // stop the audit entry and status reset that follow.
                        try
                        {
                            _eMailsHandler.UserId = sUserId;
                            // The notification carries only the first error row's text, or an
                            // empty string when there is no first row.
                            _eMailsHandler.OnNotifyError(sRequisitionID.Trim(), _firsterror != null ? _firsterror.Item2.Trim() : string.Empty, EmailSetupType.Requisition);
                        }
                        catch (Exception e)
                        {
                            Logger.Error(Resources.Views.Logger.LoggerStrings.MSG11, e);
                        }

                        // The audit entry stores the accumulated message, which includes the MSG49
                        // text added above.
                        _unitOfWork.RequisitionInternalCommentsRepository.InsertAuditTrail(sRequisitionID.Trim(), message, sUserId.Trim());

                        var requisition = (from r in _unitOfWork.RequisitionRepository.Get()
                                           where r.eDM_Requisition_ID == sRequisitionID.Trim()
                                           select r).FirstOrDefault();

                        if (requisition != null)
                        {
                            // On real errors the status goes back to 0 and is saved. Returning
                            // false tells the caller that processing failed.
                            requisition.Status = 0;
                        }
                        _unitOfWork.Save();

                        return false;
                    }
                }
            }
            // true is reached both after a successful push and when approvals already existed and
            // nothing was pushed.
            return true;
        }

        /// <summary>
        /// Writes the fixed MSG66 text as an audit entry for the requisition.
        /// </summary>
        private void InsertAuditTrail(string sRequisitionID, string sUserId)
        {
            _unitOfWork.RequisitionInternalCommentsRepository.InsertAuditTrail(sRequisitionID, RequisitionStrings.MSG66, sUserId);
        }

        /// <summary>
        /// Reads req, scompany and ireqtype, makes sure the requisition exists, then stores the
        /// posted delivery address fields through the repository.
        /// </summary>
        [HttpPost]
        public ActionResult AmendDeliveryAddress()
        {
            string sRequisitionID = Request.Params.Get("req");
            string sCompanyId = Request.Params.Get("scompany");
            // Convert.ToInt32 turns a missing ireqtype into 0.
            int iReqStatus = Convert.ToInt32(Request.Params.Get("ireqtype"));
            string sUserId = (string)(Session["user"]);
            string sFuncCurr = string.Empty;

            string msg = string.Empty;
            bool ok = true;

            Requisition requisition;

            try
            {
                // GetByID may return null. InitializeRequisition then creates and saves a new
                // requisition with this ID, company and type.
                requisition = _unitOfWork.RequisitionRepository.GetByID(sRequisitionID);
                InitializeRequisition(sRequisitionID, ref sFuncCurr, ref requisition, sCompanyId, iReqStatus, sUserId);

                // The repository decides Success and fills msg by reference. An exception below
                // replaces both.
                ok = _unitOfWork.DeliveryAddressRepository.AmendDeliveryAddress(
                    sRequisitionID.Trim(),
                    Request.Params.Get("txtDeliveryAddressSiteId"),
                    Request.Params.Get("txtDeliveryAddressSiteDesc"),
                    Request.Params.Get("txtDeliveryAddress_1"),
                    Request.Params.Get("txtDeliveryAddress_2"),
                    Request.Params.Get("txtDeliveryAddress_3"),
                    Request.Params.Get("txtCity"),
                    Request.Params.Get("txtState"),
                    Request.Params.Get("txtZipCode"),
                    Request.Params.Get("txtCountry"),
                    ref msg);


                // Save runs whatever the repository returned, so any changes it staged are
                // persisted even when it reports false.
                _unitOfWork.Save();

                //6.10 write to proxy logging
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    // A row is logged only when someone acts for another user, judged by comparing
                    // the trimmed current and original user names.
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(sRequisitionID, Session["orginalUser"].ToString(),
                                                             Session["user"].ToString().Trim(), sCompanyId, "Req-AmendDeliveryAddress. Changed to: " + Request.Params.Get("txtDeliveryAddressSiteId"));
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception turns the reply into a failure whose message carries the exception
                // text.
                msg = "Operation failed. Error: " + e.Message;
                ok = false;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG12, e);
            }

            var response = new
                {
                    Success = ok,
                    Msg = msg
                };

            // Returns an anonymous object with Success and Msg only.
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult GetDeliveryAddress()
        {
            string sRequisitionID = Request.Params.Get("req");
            // A missing cmp becomes "", which selects the user-only lookup below.
            string sCompanyId = (Request.Params.Get("cmp") != null ? Request.Params.Get("cmp") : "");

            string msg = string.Empty;
            bool ok = true;

            object lstEDMDA = null;
            try
            {
                // With no company, the lookup uses the requisition and session user. Otherwise the
                // trimmed company ID is passed as well.
                if (sCompanyId == "")
                    lstEDMDA = _unitOfWork.DeliveryAddressRepository.GetDeliveryAddressByUserID(sRequisitionID.Trim(), (string)(Session["user"]));
                else
                    lstEDMDA = _unitOfWork.DeliveryAddressRepository.GetDeliveryAddressByUserID(sRequisitionID.Trim(), (string)(Session["user"]), sCompanyId.Trim());

            }
            catch (Exception e)
            {
                // The failure text is MSG5 followed by the exception message, and the same MSG5
                // goes to the log.
                msg = RequisitionStrings.MSG5 + e.Message;
                ok = false;
                Logger.Error(RequisitionStrings.MSG5, e);
            }

            // Da stays null when the lookup threw, so clients must check Success before reading
            // it.
            var response = new
                {
                    Success = ok,
                    Msg = msg,
                    Da = lstEDMDA
                };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult AddToFavourites()
        {
            // Reads the requisition ID and line number that together identify the line to save as
            // a favourite.
            string sRequisitionID = Request.Params.Get("req");
            int iLineNumber = Convert.ToInt32(Request.Params.Get("lne"));
            string msg = string.Empty;
            bool ok = true;

            try
            {
                // Requisition lines are keyed by the pair of requisition ID and line number.
                RequisitionLine e = _unitOfWork.RequisitionLineRepository.GetByID(Tuple.Create(sRequisitionID, iLineNumber));
                if (e == null) 
                {
                    // A missing line becomes an exception, which the catch below turns into a
                    // MSG13 failure reply.
                    throw new Exception(Resources.Views.Logger.LoggerStrings.MSG5e);
                }

                RequisitionFavouriteItem f = null;
                f = new RequisitionFavouriteItem();
                f.USERID = e.Requisition.USERID;
                f.DOCTYPE = e.Requisition.DOCTYPE;
                f.INTERID = e.Requisition.INTERID;
                f.ITEMNMBR = e.ITEMNMBR;
                f.ITEMDESC = e.ITEMDESC;
                // ISIVITEM is true only when the item number begins with "REQ-". For example,
                // "REQ-0042" gives true and "ABC-1" gives false.
                f.ISIVITEM = f.ITEMNMBR.StartsWith("REQ-");
                f.QUANTITY = e.QUANTITY;
                f.UNITCOST = e.UNITCOST;
                f.UOFM = e.UOFM;
                f.ACTINDX = e.ACTINDX;
                f.CURNCYID = e.CURNCYID;
                f.LOCNCODE = e.LOCNCODE;
                f.PACOSTCATID = e.PACOSTCATID;
                f.PAPROJNUMBER = e.PAPROJNUMBER;
                f.VENDNAME = e.VENDNAME;
                f.VENDORID = e.VENDORID;
                // Every call inserts a new favourite row. Nothing here checks for an existing
                // favourite of the same item.
                _unitOfWork.RequisitionFavouriteItemRepository.Insert(f);
                // The success text is set before Save. If Save throws, the catch overwrites it.
                msg = Resources.Views.RequisitionStrings.MSG51;
                _unitOfWork.Save();

                //6.10 write to proxy logging
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    if (Session["user"].ToString().Trim() != Session["orginalUser"].ToString().Trim())
                    {
                        // The log uses the line's requisition company, since this action receives
                        // no company parameter.
                        _unitOfWork.UserRepository.updateProxyLoggingTable(sRequisitionID, Session["orginalUser"].ToString(),
                                                             Session["user"].ToString().Trim(), e.Requisition.INTERID, "Req-AddToFavourites. Item: " + e.ITEMDESC);
                    }
                }
            }
            catch (Exception e)
            {
                // Any exception gives Success false, with MSG13 followed by the exception message.
                msg = Resources.Views.Logger.LoggerStrings.MSG13 + e.Message;
                ok = false;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG13, e);
            }

            var response = new
            {
                Success = ok,
                Msg = msg
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        [HttpPost]
        public ActionResult AddFromFavourites()
        {
            // sel is a comma-separated list of favourite IDs. For example, "12,15" splits into
            // "12" and "15".
            string sRequisitionID = Request.Params.Get("req");
            string sSelectedFavourites = Request.Params.Get("sel");
            string[] lstSelectedFavourites = sSelectedFavourites.Split(',');
            string sFuncCurr = string.Empty;
            string msg = string.Empty;
            bool ok = true;
            
            try
            {
                // May be null here. The requisition is created only after the currency check below
                // passes.
                Requisition requisition = _unitOfWork.RequisitionRepository.GetByID(sRequisitionID);

                string sCompanyId = Request.Params.Get("cmp");
                int iReqType = Convert.ToInt32(Request.Params.Get("rtp"));
                string userId = (string)(Session["user"]);

                //validate all currencies
                //a favourites list with multiple currencies should not be allowed
                ok = ValidateFavouritesSelection(lstSelectedFavourites, ref msg);

                //make sure requsition exists else create it
                if (ok)
                {
                    // Runs only after validation, so a rejected mixed-currency selection does not
                    // create an empty requisition.
                    InitializeRequisition(sRequisitionID, ref sFuncCurr, ref requisition, sCompanyId, iReqType, userId);

                    RequisitionFavouriteItem f = null;
                    foreach (string item in lstSelectedFavourites)
                    {
                        // Matches favourites by the string form of FavouriteID. An unmatched ID
                        // makes f null and leads to the MSG13a exception below.
                        f = _unitOfWork.RequisitionFavouriteItemRepository.Get(x => x.FavouriteID.ToString() == item).FirstOrDefault();

                        if (f != null)
                        {
                            string sVendorId = f.VENDORID;
                            string sAccountNumber = _unitOfWork.RequisitionLineRepository.GetAccountNumberFromIndex(sCompanyId, f.ACTINDX);
                            string sItemNumber = f.ITEMNMBR;
                            // Nullable product of quantity and unit cost. It becomes null if
                            // either value is null.
                            decimal? iExtendedCost = f.QUANTITY * f.UNITCOST;
                            decimal? iExtendedCostFunc = iExtendedCost;
                            string sCurrencyID = f.CURNCYID;
                            DateTime? dExchgDate = null;
                            dExchgDate = DateTime.Now;

                            // These zeros and empty strings are what AddRequisitionLine receives
                            // when enhanced VAT is off.
                            decimal? iAmtexctax = 0;
                            decimal? iAmtincltax = 0;
                            decimal? iAmtnreclmbl = 0;
                            decimal? iAmtnrecovr = 0;
                            string sTaxexmptnbr = string.Empty;
                            string sTaxschid = string.Empty;

                            // VAT amounts are computed only when the company has enhanced VAT
                            // enabled.
                            if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(sCompanyId))
                            {
                                int mydecimal = 2;
                                // For a foreign-currency item the base amount sent to GetVatValues
                                // is zeroed, while the second amount keeps the original. For
                                // example, 3 × 10 in a non-functional currency sends 0 and 30.
                                if (_unitOfWork.CompanyRepository.GetFunctionalCurrency(sCompanyId).Trim() != sCurrencyID) { iExtendedCost = 0; }
                                _unitOfWork.RequisitionLineRepository.GetVatValues(sCompanyId, sVendorId, sAccountNumber, sItemNumber, iExtendedCost, iExtendedCostFunc, sCurrencyID, dExchgDate.Value, 
                                                                                    ref iAmtexctax, ref iAmtincltax, ref iAmtnreclmbl, ref iAmtnrecovr, ref sTaxexmptnbr, ref sTaxschid);
                                // Each VAT amount is rounded to 2 decimals with Math.Round's
                                // default to-even rule, so 12.345 becomes 12.34.
                                iAmtexctax = Math.Round(iAmtexctax.Value, mydecimal);
                                iAmtincltax = Math.Round(iAmtincltax.Value, mydecimal);
                                iAmtnreclmbl = Math.Round(iAmtnreclmbl.Value, mydecimal);
                                iAmtnrecovr = Math.Round(iAmtnrecovr.Value, mydecimal);
                            }

                            decimal ExtendedCostFunc = 0;
                            decimal ExtendedCost = 0;

                            // The cast needs both QUANTITY and UNITCOST to be non-null.
                            ExtendedCost = (decimal)(f.QUANTITY * f.UNITCOST);

                            // Functional currency is read for the requisition's company, while the
                            // VAT step above used the posted company ID.
                            sFuncCurr = _unitOfWork.CompanyRepository.GetFunctionalCurrency(requisition.INTERID);
                            if (sFuncCurr.Trim() == f.CURNCYID.Trim())
                            {
                                ExtendedCostFunc = ExtendedCost;
                            }
                            else
                            {
                                // When currencies differ, ExtendedCostFunc keeps the item-currency
                                // amount and ExtendedCost becomes the converted value. If
                                // ConvertToFunctional returns 27 for 30, the line gets
                                // ExtendedCost 27 and ExtendedCostFunc 30.
                                ExtendedCostFunc = ExtendedCost;
                                ExtendedCost = _unitOfWork.CompanyRepository.ConvertToFunctional(requisition.INTERID, f.CURNCYID.Trim(), DateTime.Now, ExtendedCost);
                            }

                            int iActnidx = 0;
                            // A missing account index is passed on as 0.
                            iActnidx = f.ACTINDX == null ? 0 : f.ACTINDX.Value;

                            // String fields of the favourite are trimmed before the line is added,
                            // and today's date is used as the line date.
                            AddRequisitionLine(requisition.eDM_Requisition_ID,
                                    requisition.USERID,
                                    requisition.DOCTYPE,
                                    requisition.INTERID,
                                    f.ITEMDESC.Trim(),
                                    f.VENDNAME.Trim(),
                                    iActnidx,
                                    DateTime.Now,
                                    f.LOCNCODE.Trim(),
                                    f.PAPROJNUMBER.Trim(),
                                    f.QUANTITY,
                                    f.UOFM,
                                    f.UNITCOST,
                                    ExtendedCost,
                                    ExtendedCostFunc,
                                    f.CURNCYID,
                                    f.ITEMNMBR,
                                    f.PACOSTCATID.Trim(),
                                    f.VENDORID.Trim(),
                                    iAmtexctax.Value,
                                    iAmtincltax.Value,
                                    iAmtnreclmbl.Value,
                                    iAmtnrecovr.Value,
                                    sTaxexmptnbr,
                                    sTaxschid,
                                    ref msg);

                            // A blank or MSG52 result counts as success and is normalised to
                            // MSG52. Any other text sets ok to false. That text is then passed
                            // into the next AddRequisitionLine call, and ok is never reset to
                            // true.
                            if (msg.Trim() == "" || msg.Trim() == RequisitionStrings.MSG52) msg = RequisitionStrings.MSG52;
                            else ok = false;
                        }
                        else
                        {
                            // An unknown favourite ID stops the loop. Lines already added for
                            // earlier IDs are not removed here.
                            throw new ValriTixException(Resources.Views.Logger.LoggerStrings.MSG13a);
                        }
                    }
                }
            }
            catch (ValriTixException e)
            {
                // Only ValriTixException is caught. Other exceptions leave the action without a
                // JSON reply.
                msg = Resources.Views.Logger.LoggerStrings.MSG13 + " " + e.Message;
                ok = false;
            }

            var response = new
            {
                Success = ok,
                Msg = msg
            };

            //refresh page on next page load
            //output current page for conistency on next page load
            IntSetSpecifcPageNo = 1;

            // Sets the next page load to show page 1 before returning the result.
            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// The first matched favourite's trimmed currency sets the baseline. Any later favourite
        /// with another currency returns false with MSG53 at once. For example, USD, USD, EUR fails
        /// on EUR. Unknown IDs are skipped, so an empty or all-unknown selection returns true with
        /// an empty message.
        /// </summary>
        private bool ValidateFavouritesSelection(string[] selitems, ref string errorMessage)
        {
            bool areMatching = true;
            errorMessage = string.Empty;
            string selCurrency = string.Empty;
            RequisitionFavouriteItem f = null;
            foreach (string item in selitems)
            {
                f = _unitOfWork.RequisitionFavouriteItemRepository.Get(x => x.FavouriteID.ToString() == item).FirstOrDefault();
                if (f == null) continue;

                // The baseline is empty only before the first matched favourite, so that first
                // favourite can never mismatch.
                if (f.CURNCYID.Trim() != selCurrency && selCurrency != string.Empty)
                {
                    errorMessage = RequisitionStrings.MSG53;
                    areMatching = false;
                    return areMatching;
                }
                selCurrency = f.CURNCYID.Trim();
            }
            return areMatching;
        }

        [HttpPost]
        public ActionResult AddFromSearch()
        {
            // sel holds comma-separated item numbers, matched against Item_Number of the cached
            // search rows.
            string sRequisitionID = Request.Params.Get("req");
            string sSelectedItems = Request.Params.Get("sel");
            string[] lstSelectedItems = sSelectedItems.Split(',');
            string sFuncCurr = string.Empty;
            string msg = string.Empty;
            bool ok = true;

            try
            {
                Requisition requisition = _unitOfWork.RequisitionRepository.GetByID(sRequisitionID);

                string sCompanyId = Request.Params.Get("cmp");
                int iReqType = Convert.ToInt32(Request.Params.Get("rtp"));
                string userId = (string)(Session["user"]);

                //get list from item list session
                string mainsession = string.Empty;
                // The cached search is looked up under "_items_" plus the trimmed user ID.
                // ExecuteQuery returns the rows and fills mainsession by reference.
                string sessionName = "_items_" + userId.Trim();
                List<eDM_QueryItem> isessionlist = ExecuteQuery(userId, sessionName, ref mainsession);

                // Rows identical in every listed field collapse into one group that keeps the
                // smallest RowID. This removes duplicates that differ only by row ID.
                var sessionlist = (from q in isessionlist
                                   group q by new
                                   {
                                       q.Currency_ID,
                                       q.Item_Number,
                                       q.Item_Description,
                                       q.Cost_Category,
                                       q.Location,
                                       q.Project_Number,
                                       q.Quantity,
                                       q.Unit_Of_Measure,
                                       q.UnitCost,
                                       q.Account,
                                       q.Vendor_ID,
                                       q.Vendor_Name
                                   } into gcs
                                   select new
                                   {
                                       MinId = gcs.Min(x => x.RowID),
                                       gcs.Key.Currency_ID,
                                       gcs.Key.Item_Number,
                                       gcs.Key.Item_Description,
                                       gcs.Key.Cost_Category,
                                       gcs.Key.Location,
                                       gcs.Key.Project_Number,
                                       gcs.Key.Quantity,
                                       gcs.Key.Unit_Of_Measure,
                                       gcs.Key.UnitCost,
                                       gcs.Key.Account,
                                       gcs.Key.Vendor_ID,
                                       gcs.Key.Vendor_Name
                                   }).ToList();

                // After the loop this holds the currency of the last matched item, or stays empty
                // if none matched.
                string currentcur = string.Empty;

                //validate all currencies
                foreach (string item in lstSelectedItems)
                {
                    // When one item number appears in several groups, the first group is used both
                    // here and when adding the line.
                    var tItem = (from s in sessionlist where s.Item_Number.Trim() == item.Trim() select s).FirstOrDefault();
                    if (tItem == null) continue;

                    // Unlike ValidateFavouritesSelection, this loop keeps going after a mismatch.
                    // ok stays false and msg holds MSG53.
                    if (tItem.Currency_ID.Trim() != currentcur && currentcur != string.Empty)
                    {
                        msg = RequisitionStrings.MSG53;
                        ok = false; 
                    }
                    currentcur = tItem.Currency_ID.Trim();
                }

                //if no error validate currency against requisition
                if (ok)
                {
                    // Creates the requisition only after the selected items agree on one currency.
                    InitializeRequisition(sRequisitionID, ref sFuncCurr, ref requisition, sCompanyId, iReqType, userId);

                    //validate also against requisition
                    if (requisition.CURNCYID.Trim() != string.Empty && requisition.CURNCYID.Trim() != currentcur)
                    {
                        // The XXXX placeholder in MSG54 is replaced by the requisition's trimmed
                        // currency.
                        msg = RequisitionStrings.MSG54.Replace("XXXX", requisition.CURNCYID.Trim());
                        ok = false;
                    }

                    if (ok)
                    {
                        foreach (string item in lstSelectedItems)
                        {
                            // Same first-match lookup as the validation loop, so each item
                            // resolves to the same row.
                            var tItem = (from s in sessionlist where s.Item_Number.Trim() == item.Trim() select s).FirstOrDefault();

                            if (tItem != null)
                            {
                                string sVendorId = tItem.Vendor_ID;
                                string sAccountNumber = _unitOfWork.RequisitionLineRepository.GetAccountNumberFromIndex(sCompanyId, tItem.Account);
                                string sItemNumber = tItem.Item_Number;
                                // Nullable product. It is null when either quantity or unit cost
                                // is null.
                                decimal? iExtendedCost = tItem.Quantity * tItem.UnitCost;
                                decimal? iExtendedCostFunc = iExtendedCost;
                                string sCurrencyID = tItem.Currency_ID;
                                DateTime? dExchgDate = null;
                                dExchgDate = DateTime.Now;

                                decimal? iAmtexctax = 0;
                                decimal? iAmtincltax = 0;
                                decimal? iAmtnreclmbl = 0;
                                decimal? iAmtnrecovr = 0;
                                string sTaxexmptnbr = string.Empty;
                                string sTaxschid = string.Empty;

                                if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(sCompanyId))
                                {
                                    int mydecimal = 2;
                                    // As with favourites, a non-functional item currency sends 0
                                    // as the base amount and keeps the product in the
                                    // functional-amount argument.
                                    if (_unitOfWork.CompanyRepository.GetFunctionalCurrency(sCompanyId).Trim() != sCurrencyID) { iExtendedCost = 0; }
                                    // The item number argument is the raw request value, not the
                                    // cached row's number.
                                    _unitOfWork.RequisitionLineRepository.GetVatValues(sCompanyId, sVendorId, sAccountNumber, item, iExtendedCost, iExtendedCostFunc, sCurrencyID, dExchgDate.Value,
                                                                                        ref iAmtexctax, ref iAmtincltax, ref iAmtnreclmbl, ref iAmtnrecovr, ref sTaxexmptnbr, ref sTaxschid);
                                    iAmtexctax = Math.Round(iAmtexctax.Value, mydecimal);
                                    iAmtincltax = Math.Round(iAmtincltax.Value, mydecimal);
                                    iAmtnreclmbl = Math.Round(iAmtnreclmbl.Value, mydecimal);
                                    iAmtnrecovr = Math.Round(iAmtnrecovr.Value, mydecimal);
                                }

                                decimal ExtendedCostFunc = 0;
                                decimal ExtendedCost = 0;

                                // The cast needs both Quantity and UnitCost to be non-null.
                                ExtendedCost = (decimal)(tItem.Quantity * tItem.UnitCost);

                                sFuncCurr = _unitOfWork.CompanyRepository.GetFunctionalCurrency(requisition.INTERID);
                                if (sFuncCurr.Trim() == tItem.Currency_ID.Trim())
                                {
                                    ExtendedCostFunc = ExtendedCost;
                                }
                                else
                                {
                                    ExtendedCostFunc = ExtendedCost;
                                    // Same swap as for favourites: ExtendedCostFunc keeps the
                                    // item-currency amount and ExtendedCost becomes the converted
                                    // value.
                                    ExtendedCost = _unitOfWork.CompanyRepository.ConvertToFunctional(requisition.INTERID, tItem.Currency_ID.Trim(), DateTime.Now, ExtendedCost);
                                }

                                int iActnidx = 0;
                                // A null account index is passed on as 0.
                                iActnidx = tItem.Account == null ? 0 : tItem.Account.Value;

                                // Project number and cost category go in empty, because search
                                // rows supply only the grouped fields.
                                AddRequisitionLine(requisition.eDM_Requisition_ID,
                                   requisition.USERID,
                                   requisition.DOCTYPE,
                                   requisition.INTERID,
                                   tItem.Item_Description.Trim(),
                                   tItem.Vendor_Name.Trim(),
                                   iActnidx,
                                   DateTime.Now,
                                   tItem.Location.Trim(),
                                   String.Empty,
                                   tItem.Quantity,
                                   tItem.Unit_Of_Measure,
                                   tItem.UnitCost,
                                   ExtendedCost,
                                   ExtendedCostFunc,
                                   tItem.Currency_ID,
                                   tItem.Item_Number,
                                   String.Empty,
                                   tItem.Vendor_ID.Trim(),
                                   iAmtexctax.Value,
                                   iAmtincltax.Value,
                                   iAmtnreclmbl.Value,
                                   iAmtnrecovr.Value,
                                   sTaxexmptnbr,
                                   sTaxschid,
                                   ref msg);

                                // Same aggregation as for favourites: blank or MSG52 is treated as
                                // success, and any other text sets ok to false for the rest of the
                                // loop.
                                if (msg.Trim() == "" || msg.Trim() == RequisitionStrings.MSG52) msg = RequisitionStrings.MSG52;
                                else ok = false;
                            }
                            else
                            {
                                // A selected item missing from the cached search stops the loop
                                // with MSG27. Earlier lines stay.
                                throw new ValriTixException(Resources.Views.Logger.LoggerStrings.MSG27);
                            }
                        }
                    }
                }
            }
            catch (ValriTixException e)
            {
                // The reply text is MSG14 followed by the exception message. Other exception types
                // are not caught here.
                msg = Resources.Views.Logger.LoggerStrings.MSG14 + " " + e.Message;
                ok = false;
            }

            var response = new
            {
                Success = ok,
                Msg = msg
            };

            return Json(response, JsonRequestBehavior.AllowGet);
        }

        /// <summary>
        /// Does nothing when a requisition is passed in, so sFuncCurr changes only when one is
        /// created. A new requisition gets zero totals and an empty currency, and is saved at once
        /// so it is persisted before callers add lines to it.
        /// </summary>
        private void InitializeRequisition(string sReqId, ref string sFuncCurr, ref Requisition requisition, string sInterid, int iReqtype, string sUserId)
        {
            if (requisition == null)
            {
                requisition = new Requisition();
                requisition.eDM_Requisition_ID = sReqId;
                requisition.DOCDATE = DateTime.Now;
                requisition.USERID = sUserId;
                requisition.DOCTYPE = iReqtype;
                requisition.INTERID = sInterid;
                requisition.SUBTOTAL = 0;
                requisition.ORSUBTOT = 0;
                sFuncCurr = _unitOfWork.CompanyRepository.GetFunctionalCurrency(requisition.INTERID);
                requisition.CURNCYID = string.Empty;
                _unitOfWork.RequisitionRepository.Insert(requisition);
                _unitOfWork.Save();
            }
        }
    }
}
