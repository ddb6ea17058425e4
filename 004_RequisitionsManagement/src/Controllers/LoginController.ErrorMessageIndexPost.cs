/*
 * Handles the POST of the login form. It first tries a link-based check through
 * LoginProcess.checkAuthenticationLink, and if that yields no user it falls back to username and
 * password validation. Either successful path stores the user id in session, counts pending,
 * approved and queried items across the invoice, requisition, expense and sales units of work, and
 * sums each group into a session total. It then runs the module-access and proxy-login handlers,
 * reads the user's default screen from their setup record and redirects to that controller's index
 * action. Only the password path checks password age and issues a persistent forms authentication
 * cookie.
 */
using System;
using System.Web.Mvc;
using System.Web.Security;
using RequisitionsManagement.Models; 
using System.Linq;
using System.Collections.Generic;
using RequisitionsManagement.Models.DAL;
using ValriTix.Shared.Interfaces;
using Unity;
using System.Reflection;
using RequisitionsManagement.Resources;
using RequisitionsManagement.Resources.Views.Login;
using System.Web;
using RequisitionsManagement.Models.ViewModels;
using System.Web.UI;
namespace RequisitionsManagement.Controllers
{

    public partial class LoginController : BaseController
    {

        #region Actions

        //
        // POST: /ErrorMessage/Index

        [HttpPost]
        public ActionResult ErrorMessageIndex(LoginModel model)
        {

            string userid = "";
            // checkAuthenticationLink fills userid by reference. If it returns false, or returns
            // true but leaves userid blank, control falls through to the form login below instead
            // of redirecting.
            if (Models.DAL.LoginProcess.checkAuthenticationLink(ref userid, _invoiceUnitOfWork,  this._httpContect))
            {
                // The trimmed comparison means an id made only of spaces counts as no user.
                if (userid.Trim() != String.Empty)
                {
                    // Load user credentials in session
                        Session["user"] = userid;
                        Session["OrginalUser"] = userid;
                        // The build string is the localized Build_No prefix followed by the
                        // executing assembly's four-part version, trimmed.
                        Session["build"] = LoginStrings.Build_No + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Trim();

                        // The invoice and requisition counts are not wrapped in try blocks, so a
                        // failure in them aborts the action. The expense and sales counts below
                        // each default to 0 and log a warning instead.
                        ViewBag.QtyInvApp = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(userid, 0).Count();
                        ViewBag.QtyReqApp = _unitOfWork.RequisitionApprovalsRepository.GetMyNumberOfPendingRequisitions(userid);
                        ViewBag.QtyExpAppAdmin = 0;

                        // Any exception in this block sets QtyExpApp to 0, even when its own count
                        // succeeded and only the later setup read failed. QtyExpAppAdmin keeps the
                        // 0 set above unless the admin count completes.
                        try
                        {
                            ViewBag.QtyExpApp = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(userid).Count();
                            eDME0007 offSet = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup();
                            // The admin direct count is added only when eDM_Admin_Final_Approval
                            // is 0 and the first SetupMain row's USERID equals this user, with
                            // both sides trimmed.
                            if (offSet.eDM_Admin_Final_Approval == 0)//full double signoff. need to get approved requisitions for admin direct. not from header
                            {
                                IEnumerable<SetupMain> parms = _invoiceUnitOfWork.SetupRepository.getsetupMain();
                                if (parms.FirstOrDefault().USERID.Trim() == userid.Trim())
                                {
                                    ViewBag.QtyExpAppAdmin = _expenseUnitOfWork.ExpenseApprovalsRepository.GetAdminPendingExpensesDirect(userid).Count();
                                }
                            }
                           
                        }
                        catch (Exception ex)
                        {
                            // Only the exception message is logged here, not the full exception.
                            ViewBag.QtyExpApp = 0;
                            Logger.Warn("defaulting QtyExpApp. {0}", ex.Message);
                        }
                        try
                        {
                            ViewBag.QtySalApp = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(userid).Count();
                        }
                        catch (Exception ex)
                        {
                            ViewBag.QtySalApp = 0;
                            Logger.Warn("defaulting QtySalApp. {0}", ex.Message);
                        }
                        // ViewBag members are dynamic, so these sums are resolved at run time.
                        // With 3 invoices, 2 requisitions, 0 expenses, 0 admin expenses and 1
                        // sale, toApp becomes 6.
                        Session["toApp"] = ViewBag.QtyInvApp + ViewBag.QtyReqApp + ViewBag.QtyExpApp +
                                  ViewBag.QtyExpAppAdmin + ViewBag.QtySalApp;

                        // The approved total follows the same pattern. Invoice history and
                        // requisitions can throw, while expenses and sales fall back to 0.
                        ViewBag.QtyInvApproved = _invoiceUnitOfWork.InvoiceHistoryRepository.GetMyHistoryInvoices(userid).Count();
                        ViewBag.QtyReqApproved = _unitOfWork.RequisitionRepository.GetApprovedRequisitionsDirect(userid).Count();
                        try
                        {
                            ViewBag.QtyExpApproved = _expenseUnitOfWork.ExpenseRepository.GetApprovedExpensesDirect(userid).Count();
                        }
                        catch (Exception ex)
                        {
                            ViewBag.QtyExpApproved = 0;
                            Logger.Warn("defaulting QtyExpApproved. {0}", ex.Message);
                        }
                        try
                        {
                            ViewBag.QtySalApproved = _salesUnitOfWork.SalesRepository.GetApprovedSalesDirect(userid).Count();
                        }
                        catch (Exception ex)
                        {
                            ViewBag.QtySalApproved = 0;
                            Logger.Warn("defaulting QtySalApproved. {0}", ex.Message);
                        }
                        Session["approved"] = ViewBag.QtyInvApproved + ViewBag.QtyReqApproved + ViewBag.QtyExpApproved +
                                              ViewBag.QtySalApproved;

                        // The queried total calls GetMyPendingInvoices with 2 as the second
                        // argument, where the pending total above used 0. The same repository call
                        // therefore feeds two different totals.
                        ViewBag.QtyInvQry = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(userid, 2).Count();
                        ViewBag.QtyReq = _unitOfWork.RequisitionRepository.GetRequisitionsInProgress(userid).Count();
                        try
                        {
                            ViewBag.QtyExpQry = _expenseUnitOfWork.ExpenseRepository.GetExpensesInProgress(userid).Count();
                        }
                        catch (Exception ex)
                        {
                            ViewBag.QtyExpQry = 0;
                            Logger.Warn("defaulting QtyExpQry. {0}", ex.Message);
                        }
                        try
                        {
                            ViewBag.QtySalQry = _salesUnitOfWork.SalesRepository.GetSalesInProgress(userid).Count();
                        }
                        catch (Exception ex)
                        {
                            ViewBag.QtySalQry = 0;
                            Logger.Warn("defaulting QtySalQry. {0}", ex.Message);
                        }
                        Session["qtyQueried"] = ViewBag.QtyReq + ViewBag.QtyInvQry + ViewBag.QtyExpQry + ViewBag.QtySalQry;
                        // Failures in the module-access and proxy-login handlers are logged as
                        // errors and do not stop the login, so the redirect still happens.
                        try
                        {
                            handleModuleAccess(_invoiceUnitOfWork);
                        }
                        catch(Exception ex)
                        {
                            Logger.Error(ex);
                        }
                        try
                        {
                            handleProxyLoginOptions(_invoiceUnitOfWork);
                        }
                        catch (Exception ex)
                        {
                            Logger.Error(ex);
                        }


                        // ApprovalSummary is the fallback controller if any step of the screen
                        // lookup below fails.
                        string defScn = "ApprovalSummary";

                        try
                        {
                            // Check approval access
                            eDM0001 users = _invoiceUnitOfWork.SetupRepository.getusers(userid).FirstOrDefault();
                            // FirstOrDefault gives null when getusers returns no row. Reading
                            // INTERID then throws, and the catch restores ApprovalSummary.
                            string interid = users.INTERID.Trim();

                            // The setup key pairs the session user id with the trimmed INTERID.
                            // Session["user"] was just set to userid, so this is the same user.
                            Models.DAL.InvoiceUserSetup userOption = _invoiceUnitOfWork.InvoiceUserSetupRepository.GetByID(new Tuple<string, string>((string)Session["user"], interid));

                            int optSc = userOption.eDM_Screen_Option;
                            // The form name becomes the controller name for the redirect. It is
                            // trimmed so that padded stored values still match.
                            defScn = _invoiceUnitOfWork.FormOptionsRepository.GetFormNameFromID(optSc).Trim();
                            // Session["Expenses"] is read after handleModuleAccess has run. If the
                            // entry is absent, ToString throws and the whole lookup falls back to
                            // ApprovalSummary, discarding the name just found. When the entry is
                            // "1", a Requisition default is sent to RequisitionSummary instead.
                            if (Session["Expenses"].ToString() == "1")
                            {
                                if (defScn == "Requisition")
                                {
                                    defScn = "RequisitionSummary";
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            defScn = "ApprovalSummary";
                            Logger.Warn("defaulting defScn. {0}", ex.Message);
                        }

                        // Direct User to screen. 
                        return RedirectToAction("index", defScn);
                }
            }

            //  If WinAuth fails, Direct to Form Authentication
            if (ModelState.IsValid)
            {
                string userID = "";

                // validateLoginAttempts returning true means the attempt limit has been reached.
                // In that case the password is not checked at all and TooManyLogins is shown.
                if(!Models.DAL.LoginProcess.validateLoginAttempts(model.Username,_invoiceUnitOfWork))
                {

                    // On success, validPasswordLink fills userID by reference.
                    if (Models.DAL.LoginProcess.validPasswordLink(model.Username, model.Password, ref userID, _invoiceUnitOfWork))
                    {
                        // Store the login userid in the sessionvariable

                        Session["user"] = userID;
                        // The session keys are written before the empty check. A blank userID
                        // therefore still overwrites user and OrginalUser with an empty string
                        // before Failed_to_retrieve_username is added.
                        Session["OrginalUser"] = userID;
                        Session["build"] = LoginStrings.Build_No + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Trim();
                        if (userID.Trim() != String.Empty)
                        {
                            // userid is reloaded from the session, so the code below works on the
                            // same variable the link path uses.
                            userid = Session["user"].ToString();

                            // From here to the screen lookup, the steps repeat the link path
                            // above, with the same fallbacks to 0 and the same three session
                            // totals.
                            ViewBag.QtyInvApp = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(userid, 0).Count();
                            ViewBag.QtyReqApp = _unitOfWork.RequisitionApprovalsRepository.GetMyNumberOfPendingRequisitions(userid);
                            ViewBag.QtyExpAppAdmin = 0;

                            try
                            {
                                ViewBag.QtyExpApp = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(userid).Count();
                                ViewBag.QtyExpApp = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(userid).Count();
                                eDME0007 offSet = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup();
                                if (offSet.eDM_Admin_Final_Approval == 0)//full double signoff. need to get approved requisitions for admin direct. not from header
                                {
                                    IEnumerable<SetupMain> parms = _invoiceUnitOfWork.SetupRepository.getsetupMain(); 
                                    if (parms.FirstOrDefault().USERID.Trim() == userid.Trim())
                                    {
                                        ViewBag.QtyExpAppAdmin = _expenseUnitOfWork.ExpenseApprovalsRepository.GetAdminPendingExpensesDirect(userid).Count();
                                    }
                                }

                            }
                            catch (Exception ex)
                            {
                                ViewBag.QtyExpApp = 0;
                                Logger.Warn("defaulting QtyExpApp. {0}", ex.Message);
                            }
                            try
                            {
                                ViewBag.QtySalApp = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(userid).Count();
                            }
                            catch (Exception ex)
                            {
                                ViewBag.QtySalApp = 0;
                                Logger.Warn("defaulting QtySalApp. {0}", ex.Message);
                            }
                            Session["toApp"] = ViewBag.QtyInvApp + ViewBag.QtyReqApp + ViewBag.QtyExpApp +
                                      ViewBag.QtyExpAppAdmin + ViewBag.QtySalApp;

                            ViewBag.QtyInvApproved = _invoiceUnitOfWork.InvoiceHistoryRepository.GetMyHistoryInvoices(userid).Count();
                            ViewBag.QtyReqApproved = _unitOfWork.RequisitionRepository.GetApprovedRequisitionsDirect(userid).Count();
                            try
                            {
                                ViewBag.QtyExpApproved = _expenseUnitOfWork.ExpenseRepository.GetApprovedExpensesDirect(userid).Count();
                            }
                            catch (Exception ex)
                            {
                                ViewBag.QtyExpApproved = 0;
                                Logger.Warn("defaulting QtyExpApproved. {0}", ex.Message);
                            }
                            try
                            {
                                ViewBag.QtySalApproved = _salesUnitOfWork.SalesRepository.GetApprovedSalesDirect(userid).Count();
                            }
                            catch (Exception ex)
                            {
                                ViewBag.QtySalApproved = 0;
                                Logger.Warn("defaulting QtySalApproved. {0}", ex.Message);
                            }
                            Session["approved"] = ViewBag.QtyInvApproved + ViewBag.QtyReqApproved + ViewBag.QtyExpApproved +
                                           ViewBag.QtySalApproved;

                            ViewBag.QtyInvQry = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(userid, 2).Count();
                            ViewBag.QtyReq = _unitOfWork.RequisitionRepository.GetRequisitionsInProgress(userid).Count();
                            try
                            {
                                ViewBag.QtyExpQry = _expenseUnitOfWork.ExpenseRepository.GetExpensesInProgress(userid).Count();
                            }
                            catch (Exception ex)
                            {
                                ViewBag.QtyExpQry = 0;
                                Logger.Warn("defaulting QtyExpQry. {0}", ex.Message);
                            }
                            try
                            {
                                ViewBag.QtySalQry = _salesUnitOfWork.SalesRepository.GetSalesInProgress(userid).Count();
                            }
                            catch (Exception ex)
                            {
                                ViewBag.QtySalQry = 0;
                                Logger.Warn("defaulting QtySalQry. {0}", ex.Message);
                            }
                            Session["qtyQueried"] = ViewBag.QtyReq + ViewBag.QtyInvQry + ViewBag.QtyExpQry + ViewBag.QtySalQry;

                            try
                            {
                                handleModuleAccess(_invoiceUnitOfWork);
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex);
                            }
                            try
                            {
                                handleProxyLoginOptions(_invoiceUnitOfWork);
                            }
                            catch (Exception ex)
                            {
                                Logger.Error(ex);
                            }
                            // The default screen is resolved before the password checks, but it is
                            // used only once those checks let the login through.
                            string defScn = "ApprovalSummary";
                            try
                            {
                                // Check approval access
                                eDM0001 users = _invoiceUnitOfWork.SetupRepository.getusers(userid).FirstOrDefault();
                                string interid = users.INTERID.Trim();

                                Models.DAL.InvoiceUserSetup userOption = _invoiceUnitOfWork.InvoiceUserSetupRepository.GetByID(new Tuple<string, string>((string)Session["user"], interid));
                                int optSc = userOption.eDM_Screen_Option;
                                defScn = _invoiceUnitOfWork.FormOptionsRepository.GetFormNameFromID(optSc).Trim();
                                if (Session["Expenses"].ToString() == "1")
                                {
                                    if (defScn == "Requisition")
                                    {
                                        defScn = "RequisitionSummary";
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                defScn = "ApprovalSummary";
                                Logger.Warn("defaulting defScn. {0}", ex.Message);
                            }

                            // Direct User to screen. 
                            // Check if user password expired.
                            // Check if user must change password
                            DateTime changedDate = new DateTime();
                            int forceChange = 0;

                            // The user row is read again to get the stored password date and the
                            // per-user force flag. Unlike the lookup above, this read is outside
                            // any try block.
                            eDM0001 setuser = _invoiceUnitOfWork.SetupRepository.getusers(userid).FirstOrDefault();
                            changedDate = setuser.eDM_Password_Date;
                            forceChange = setuser.eDM_Force_Password;

                            // Only the first setupAdditions row supplies the rules. The Count
                            // check decides between applying them and refusing the login with a
                            // setup error.
                            setupAdditions setup = _invoiceUnitOfWork.SetupRepository.getadditions().FirstOrDefault();
                            if (_invoiceUnitOfWork.SetupRepository.getadditions().Count() > 0)
                            {

                                int globalForceChange = setup.eDM_Force_Password;
                                int days = setup.eDM_Password_Time;

                                // A non-zero global eDM_Force_Password skips both the per-user
                                // flag and the age check, so the user goes straight to the cookie
                                // and the redirect.
                                if (globalForceChange == 0)
                                {
                                    // A per-user flag of 1 forces NewPassword whatever the
                                    // password date is.
                                    if (forceChange == 1)
                                    {
                                        // Redirecting to NewPassword leaves the session entries
                                        // set but issues no auth cookie.
                                        return RedirectToAction("NewPassword", "Login");
                                    }

                                    // The password's expiry is the stored change date plus
                                    // eDM_Password_Time days. A password changed 100 days ago with
                                    // days at 90 passed that point 10 days ago, so the user is
                                    // sent to NewPassword. With days at 0, any change date before
                                    // now triggers it.
                                    DateTime changePWasignDate = changedDate.AddDays(days);
                                    if (changePWasignDate < DateTime.Now)
                                    {

                                        return RedirectToAction("NewPassword", "Login");
                                    }

                                }
                            }
                            else
                            {

                                // Without a setupAdditions row the login stops here. The session
                                // values stay set, no cookie is issued, and the view is returned
                                // without setting ViewBag.windowsAuth, unlike the final return.
                                ModelState.AddModelError("CustomError", LoginStrings.You_have_not_setup_the_setupAdditions_table);
                                return View();
                            }

                            // The persistent auth cookie is issued only here, once no refusal or
                            // password change is due.
                            FormsAuthentication.SetAuthCookie(model.Username, true);
                            // defScn names the controller, and the action is always index.
                            return RedirectToAction("index", defScn);
                        }
                        else
                        {
                            // Reached when the password matched but the returned id was blank.
                            ModelState.AddModelError("CustomError", LoginStrings.Failed_to_retrieve_username);
                        }
                    }
                    else
                    {
                        ModelState.AddModelError("CustomError", LoginStrings.Invalid_username_or_password);
                    }
                }
                else
                {
                    // The username is shown this error without its password being checked.
                    ModelState.AddModelError("CustomError", LoginStrings.TooManyLogins);
                }
            }
            // Reached when the link check gave no user and the model was invalid, or after one of
            // the form errors above was added. windowsAuth is set to false on every path that ends
            // here.
            ViewBag.windowsAuth = false;
            return View();
        }

        #endregion
    }
}
