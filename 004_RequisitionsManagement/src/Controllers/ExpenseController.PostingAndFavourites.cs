/*
 * Handles expense submission, the hand-off to finance, the audit trail and expense favourites.
 * AddToFavourites copies one expense line into a new favourite item and saves it. It then copies
 * its AA data when AA is installed. AddFromFavourites checks that all chosen favourites share one
 * currency, then adds one expense line per favourite. The session keys "ProxLoginOp", "user" and
 * "orginalUser" decide whether an action is written to the proxy logging table. Both actions
 * answer with JSON holding infoOrError and message.
 */
#region Packages
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models;
using System;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Resources.Views;
using ValriTix.Shared;
using System.Collections.Generic;
#endregion

namespace RequisitionsManagement.Controllers
{
    public partial class ExpenseController : BaseController
    {
        #region General Methods

        /// <summary>
        /// Submits an Expense
        /// </summary>
        /// <param name="exp_id">Expense <see cref="System.String">String</see> Identifier</param>
        /// <param name="err_message">Error Message ByRef</param>
        /// <returns>True or False</returns>
        protected bool SubmitExpense(string exp_id, ref string err_message)
        {

            // Any exception from logging, Submit or Save ends up in the catch below, which returns
            // false. On success err_message is left as it was.
            try
            {
                // Proxy logging happens only when ProxLoginOp converts to 1. A missing session
                // value converts to 0, so logging is skipped.
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {
                    // The expense is loaded only to supply its INTERID to the proxy log.
                    Expense exp = _expenseUnitOfWork.ExpenseRepository.GetByID(exp_id);

                    // The entry is written only when the acting user differs from the original
                    // user, with both values trimmed.
                    if (Session["user"].ToString().Trim() != (Session["orginalUser"].ToString().Trim()))
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(exp_id, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), exp.INTERID, "Exp-PreSubmitExpense");
                    }
                }

                // Save is called after Submit, so a failure in either reports false to the caller.
                _expenseUnitOfWork.ExpenseRepository.Submit(exp_id);

                _unitOfWork.Save();
            }
            catch (Exception exc)
            {
                // The prefixed text goes back through the ref parameter so the caller can show it.
                err_message = Resources.Views.Logger.LoggerStrings.MSG9ae + exc.Message;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG9ae, exc);
                return false;
            }

            return true;
        }
        /// <remarks>
        /// Process an expense to Finance to post
        /// </remarks>
        private bool ProcessToFinance(string sExpenseID, string sUserId, ref string message)
        {
            try
            {
                // The expense goes to finance only when it has no approval rows. When rows exist,
                // nothing is sent, yet the method still returns true.
                List<ExpenseApprovals> ExpenseApprovalsList = _expenseUnitOfWork.ExpenseApprovalsRepository.Get().Where(e => e.eDM_Expense_ID == sExpenseID).ToList();
                if (ExpenseApprovalsList.Count() == 0)
                {
                    _expenseUnitOfWork.ExpenseApprovalsRepository.submitExpenseToFinance(sExpenseID);

                }
                return true;
            }
            catch (Exception ex)
            {
                // Errors are logged here and reported only through the false return value.
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG9d, ex);
                return false;
            }
        }

        private void InsertAuditTrail(string sExpenseID, string sUserId)
        {
            // Writes a fixed "Expense submitted." entry against the given user.
            _expenseUnitOfWork.ExpenseCommentsRepository.InsertAuditTrail(sExpenseID, "Expense submitted.", sUserId);
        }

        #endregion
        #region Action Methods

        /// <summary>
        /// Add to Expense Favourites
        /// </summary>
        /// <returns>View Result</returns>
        [HttpPost]
        public ActionResult AddToFavourites()
        {
            // The request fields are read before the try block. A non-numeric "lne" therefore
            // throws here rather than producing a JSON reply.
            string expID = Request.Params.Get("exp");
            int invoiceLineID = Convert.ToInt32(Request.Params.Get("lne"));
            string message = string.Empty;
            bool infoOrError = true;

            try
            {
                // An expense line is keyed by the pair of expense id and line number.
                ExpenseLine oExpenseLine = _expenseUnitOfWork.ExpenseLineRepository.GetByID(new Tuple<string, int>(expID, invoiceLineID));

                if (oExpenseLine == null)
                {
                    // A missing line is raised as ValriTixException so that the catch below turns
                    // it into an error reply.
                    throw new ValriTixException(Resources.Views.Logger.LoggerStrings.MSG5e);
                }

                ExpenseFavouriteItem oFavItem = null;
                // USERID, DOCTYPE and INTERID come from the parent expense. Every other field is
                // copied from the line itself.
                oFavItem = new ExpenseFavouriteItem();
                oFavItem.USERID = oExpenseLine.Expense.USERID;
                oFavItem.DOCTYPE = oExpenseLine.Expense.DOCTYPE;
                oFavItem.INTERID = oExpenseLine.Expense.INTERID;
                oFavItem.ACTINDX = oExpenseLine.ACTINDX;
                oFavItem.CURNCYID = oExpenseLine.CURNCYID;
                oFavItem.EXTDCOST = oExpenseLine.EXTDCOST;
                oFavItem.OREXTCST = oExpenseLine.OREXTCST;
                oFavItem.XCHGRATE = oExpenseLine.XCHGRATE;
                oFavItem.PACOSTCATID = oExpenseLine.PACOSTCATID;
                oFavItem.PAPROJNUMBER = oExpenseLine.PAPROJNUMBER;
                oFavItem.AA_Analysis_Code = oExpenseLine.AA_Analysis_Code;
                oFavItem.AA_Dim_Code = oExpenseLine.AA_Dim_Code;
                oFavItem.CUSTNMBR = oExpenseLine.CUSTNMBR;
                oFavItem.DSCRIPTN = oExpenseLine.DSCRIPTN;
                oFavItem.eDM_Billable = oExpenseLine.eDM_Billable;
                oFavItem.eDM_ExpenseType_ID = oExpenseLine.eDM_ExpenseType_ID;
                oFavItem.eDM_Reimbursable = oExpenseLine.eDM_Reimbursable;
                oFavItem.HasReceipt = oExpenseLine.HasReceipt;
                oFavItem.Mileage = oExpenseLine.Mileage;
                oFavItem.User_Defined_Chk01 = oExpenseLine.User_Defined_Chk01;
                oFavItem.User_Defined_Int01 = oExpenseLine.User_Defined_Int01;
                oFavItem.USERDEF1 = oExpenseLine.USERDEF1;
                oFavItem.USRDAT01 = oExpenseLine.USRDAT01;
                oFavItem.User_Defined_Chk02 = oExpenseLine.User_Defined_Chk02;
                oFavItem.User_Defined_Int02 = oExpenseLine.User_Defined_Int02;
                oFavItem.USERDEF2 = oExpenseLine.USERDEF2;
                oFavItem.USRDAT02 = oExpenseLine.USRDAT02;

                _expenseUnitOfWork.ExpenseFavouriteItemRepository.Insert(oFavItem);
                
                // Only ValriTixException is caught below. An exception from Save or the AA copy
                // leaves the action unhandled, even though this message was already set.
                message = ExpenseStrings.MSG51;

                // Save runs before the AA copy, which reads oFavItem.FavouriteID from the saved
                // item.
                _expenseUnitOfWork.Save();

                // The AA data is copied only when checkAAInstalled returns "Installed" after
                // trimming. Mode 1 and the source line's ORD are passed in.
                if (checkAAInstalled(oExpenseLine.Expense.INTERID, expID, (Int16)oExpenseLine.Expense.DOCTYPE, 21).Trim() == "Installed")
                {
                    _invoiceUnitOfWork.AARepository.SaveAAforFavs(oExpenseLine.Expense.INTERID, oFavItem.FavouriteID, expID, 1, oExpenseLine.Expense.USERID, oExpenseLine.ORD);
                }

                //proxy code
                if (Convert.ToInt16(Session["ProxLoginOp"]) == 1)
                {

                    // The log entry names the copied item by its description.
                    if (Session["user"].ToString().Trim() != (Session["orginalUser"].ToString().Trim()))
                    {
                        _unitOfWork.UserRepository.updateProxyLoggingTable(expID, Session["orginalUser"].ToString(), Session["user"].ToString().Trim(), oExpenseLine.Expense.INTERID, "Exp-AddToFavourites. Item: " + oExpenseLine.DSCRIPTN);

                    }
                }
            }
            catch (ValriTixException mExc)
            {
                message = Resources.Views.Logger.LoggerStrings.MSG13 + mExc.Message;
                infoOrError = false;
            }

            // infoOrError is true for an info message and false for an error.
            var response = new { infoOrError, message };

            return Json(response, JsonRequestBehavior.AllowGet);
        }
        /// <summary>
        /// Adds lines the lines selected from favourites 
        /// </summary>
        /// <returns>View result</returns>
        [HttpPost]
        public ActionResult AddFromFavourites()
        {
            string expID = Request.Params.Get("exp");
            string selitems = Request.Params.Get("sel");
            // "sel" holds comma-separated favourite ids, so "12,15" gives ["12","15"]. A missing
            // "sel" throws here, before the try block.
            string[] selectedItems = selitems.Split(',');
            string message = string.Empty;
            string messagesec = string.Empty;
            bool infoOrError = true; 

            try
            {
                Expense oExpense = _expenseUnitOfWork.ExpenseRepository.GetByID(expID);
                string cmpid = Request.Params.Get("cmp");
                int expensetypeid = Convert.ToInt32(Request.Params.Get("etp"));
                string userID = (string)Session["user"];
                
                // Validation runs before InitializeExpense and before any line is added. A
                // mixed-currency selection therefore adds nothing.
                infoOrError = ValidateFavouritesSelection(selectedItems, ref messagesec);
               
                if (infoOrError)
                { 
                    ExpenseFavouriteItem oFavItem = null;

                    InitializeExpense(expID, ref message, ref oExpense, cmpid, expensetypeid, userID);
                    
                    foreach (string sItem in selectedItems)
                    {
                        // Favourites are matched by comparing FavouriteID as a string with each
                        // selected id.
                        oFavItem =  _expenseUnitOfWork.ExpenseFavouriteItemRepository.Get(x => x.FavouriteID.ToString() == sItem).FirstOrDefault();  

                        if (oFavItem != null)
                        {
                            string description = oFavItem.DSCRIPTN;
                            string accountnumber = _unitOfWork.RequisitionLineRepository.GetAccountNumberFromIndex(cmpid, oFavItem.ACTINDX);
                            // The favourite's extended cost becomes both the unit cost and the
                            // extended price of the new line.
                            decimal? uprtcost = oFavItem.EXTDCOST;
                            decimal? xtndprce = uprtcost;
                            string currencyid = oFavItem.CURNCYID;
                            DateTime? dtexprdate = DateTime.Now;//Put default value otherwise getting an error in the tran wizard
                            decimal? exchangeRate = 0;
                            decimal? orgunprc = 0;
                            decimal? orunitprice = 0;
                            decimal? ortaxamt = 0;
                            decimal? mileage = 0;
                            // The mileage rate stays 0 if the lookup throws or returns no row. In
                            // the second case mrate is null, and the resulting exception is
                            // swallowed.
                            try
                            {
                                eDM_sp_GetMileageRateforEmployeeResult mrate = _expenseUnitOfWork.ExpenseTypesRepository.getMileageRate(cmpid, userID).FirstOrDefault();
                                mileage = mrate.AmountperMR1;
                            }
                            catch
                            { }
                            string costcatid = "";
                            string taxexpensetypeid = "";
                            int? TaxableP = 0;
                            // A favourite whose expense type is not found for this company makes
                            // expensetype null. The next line then throws, and the general catch
                            // reports it.
                            var expensetype = _expenseUnitOfWork.ExpenseTypesRepository.GetExpenseTypes(cmpid).ToList().Where(x => x.eDM_ExpenseType_ID == oFavItem.eDM_ExpenseType_ID).FirstOrDefault();
                            // A non-vatable type sends TaxableP 2, and every other type sends 0.
                            if (expensetype.eDM_Vatable == 0)
                                TaxableP = 2;

                            // A null account index becomes 0.
                            int actindx = oFavItem.ACTINDX == null ? 0 : Convert.ToInt32(oFavItem.ACTINDX);

                            // The exchange-rate and original price and tax amounts are sent as 0.
                            // Null user-defined values are turned by Convert into 0 or
                            // DateTime.MinValue. AddExpenseLine reports its outcome through
                            // messagesec.
                            AddExpenseLine(oExpense.eDM_Expense_ID, oExpense.USERID, oFavItem.eDM_ExpenseType_ID, oExpense.DOCTYPE
                                        , oExpense.INTERID, actindx, DateTime.Now, oFavItem.PAPROJNUMBER.Trim(), Convert.ToDecimal(uprtcost), Convert.ToDecimal(xtndprce), oFavItem.CURNCYID, oFavItem.PACOSTCATID.Trim(), Convert.ToDecimal(exchangeRate), Convert.ToDecimal(orgunprc), Convert.ToDecimal(orunitprice), Convert.ToDecimal(ortaxamt), taxexpensetypeid, Convert.ToInt32(TaxableP), oFavItem.HasReceipt, oFavItem.Mileage, Convert.ToDecimal(mileage), 0, oFavItem.XCHGRATE, oFavItem.eDM_Reimbursable, oFavItem.eDM_Billable, oFavItem.CUSTNMBR, oFavItem.AA_Analysis_Code, oFavItem.AA_Dim_Code, oFavItem.DSCRIPTN, oFavItem.USERDEF1, Convert.ToInt32(oFavItem.User_Defined_Int01), Convert.ToDateTime(oFavItem.USRDAT01),  Convert.ToByte(oFavItem.User_Defined_Chk01),     oFavItem.USERDEF2, Convert.ToInt32(oFavItem.User_Defined_Int02), Convert.ToDateTime(oFavItem.USRDAT02), Convert.ToByte(oFavItem.User_Defined_Chk02)  , ref messagesec);

                             
                            
                            if (checkAAInstalled(oExpense.INTERID, oExpense.eDM_Expense_ID, (Int16)oExpense.DOCTYPE, 21).Trim() == "Installed")
                            {
                                // The highest ORD among the expense's lines is used as the target
                                // line for the AA copy. For ORDs 1, 2 and 3, that is 3, and mode 2
                                // is passed.
                                int maxOrd = oExpense.ExpenseLines.Select(expLines => expLines.ORD).Max();
                                _invoiceUnitOfWork.AARepository.SaveAAforFavs(cmpid, oFavItem.FavouriteID, oExpense.eDM_Expense_ID, 2, userID, maxOrd);
                            }

                            // An empty result or MSG52 counts as success and is normalised to
                            // MSG52. Any other text marks the reply as an error, but the loop
                            // still goes on to the next favourite.
                            if (messagesec.Trim() == "" || messagesec.Trim() == ExpenseStrings.MSG52) messagesec = ExpenseStrings.MSG52;
                            else infoOrError = false;
                        }
                        else
                        {
                            // An id with no matching favourite stops the loop, and the items after
                            // it are not processed.
                            throw new ValriTixException(Resources.Views.Logger.LoggerStrings.MSG13a);
                        }

                    }


                }

            }
            catch (ValriTixException mExc)
            {
                // Application errors are only reported to the client. Unexpected exceptions below
                // are also logged.
                messagesec = Resources.Views.Logger.LoggerStrings.MSG13 + mExc.Message;
                infoOrError = false;
            }
            catch (Exception exc)
            {
                messagesec = Resources.Views.Logger.LoggerStrings.MSG13 + exc.Message;
                infoOrError = false;
                Logger.Error(Resources.Views.Logger.LoggerStrings.MSG13, exc);
            }

            // Only messagesec reaches the client, so the message filled by InitializeExpense is
            // not returned.
            var response = new { infoOrError, message = messagesec };

            ActionResult result = Json(response, JsonRequestBehavior.AllowGet);

            return result;
        }

        /// <summary>
        /// Validate Favourites Selection
        /// </summary>
        /// <param name="selitems"></param>
        /// <param name="errorMessage"></param>
        /// <returns>True or False</returns>
        private bool ValidateFavouritesSelection(string[] selitems, ref string errorMessage)
        {
            // The first item sets the currency, and each later item must match it after trimming.
            // For example, USD, USD, EUR fails at EUR with MSG53.
            bool success = true;
            errorMessage = string.Empty;
            string currencyID = string.Empty;
            ExpenseFavouriteItem oFavItem = null;

           foreach (string sItem in selitems)
                {
                    // An unknown id gives a null item. The currency check then throws, and the
                    // caller's general catch handles it.
                    oFavItem =  _expenseUnitOfWork.ExpenseFavouriteItemRepository.Get(x => x.FavouriteID.ToString() == sItem).FirstOrDefault();
                    
                    //check if currency ids are same for all items
                    if (oFavItem.CURNCYID.Trim() != currencyID && currencyID != string.Empty)
                    {
                        errorMessage = ExpenseStrings.MSG53;
                        success = false;
                        return success;
                    }

                    // Keeping the first trimmed currency makes every item after it be compared
                    // against that value.
                    currencyID = oFavItem.CURNCYID.Trim();
                }   
           
            return success;
        }

        #endregion
    }
}
