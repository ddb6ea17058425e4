/*
 * Handles a posted login form and, when it is accepted, signs the user in and sends them on to a
 * start screen. Login attempts are checked first, then the credentials, which also yield the user
 * name stored in the session. Counts of items awaiting approval, approved and queried across the
 * invoice, requisition, expense and sales stores are totalled into session values. Then module and
 * proxy options are applied, the start screen is chosen, and password age is checked before the
 * auth cookie is issued.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using System.Security.Authentication;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using System.Web.Security;
using System.Web.Script.Serialization;
using System.Reflection;
using RequisitionsManagement.Resources.Views.Login;

namespace RequisitionsManagement.Controllers
{
    public partial class LoginController : BaseController
    {
        //
        // POST: /Login/
        [HttpPost]
        public ActionResult Index(LoginModel model)
        {
            if (ModelState.IsValid)
            {
                // Left empty unless the credential check fills it through the ref argument; a
                // blank result is refused further down.
                string user = "";
                //check login attempts
                if (LoginProcess.validateLoginAttempts(model.Username, _invoiceUnitOfWork))
                {                    
                    ModelState.AddModelError("CustomError", LoginStrings.TooManyLogins);
                }
                else if (LoginProcess.validPasswordLink(model.Username, model.Password, ref user, _invoiceUnitOfWork))
                {
                    // Both session keys start with the same user name.
                    Session["user"] = user;
                    Session["orginalUser"] = user;
                    Session["build"] = LoginStrings.Build_No
                        + System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString().Trim();

                    if (user.Trim() != string.Empty)
                    {
                        // Read back from the session, so it holds the same value as user,
                        // untrimmed.
                        string _user = Session["user"].ToString();
                        #region Get to Approve notification information
                        // The second argument selects which pending invoices are counted; 0 feeds
                        // the approval total here, 2 feeds the queried total below.
                        ViewBag.QtyInvApp = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(_user, 0).Count();
                        ViewBag.QtyReqApp = _unitOfWork.RequisitionApprovalsRepository.GetMyNumberOfPendingRequisitions(_user);
                        // Preset to 0 so the sum below still works when the admin branch is
                        // skipped or throws before assigning it.
                        ViewBag.QtyExpAppAdmin = 0;
                        try
                        {
                            ViewBag.QtyExpApp = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(_user).Count();
                            eDME0007 pmeex = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup();
                            
                            if (pmeex.eDM_Admin_Final_Approval == 0)//user is eligible to be final approver
                            {
                                IEnumerable<SetupMain> _setupMain = _invoiceUnitOfWork.SetupRepository.getsetupMain();
                                // Only the user named in the first main setup row, compared after
                                // trimming, gets the admin expense count.
                                if (_setupMain.FirstOrDefault().USERID.Trim() == _user.Trim())
                                {
                                    ViewBag.QtyExpAppAdmin = _expenseUnitOfWork.ExpenseApprovalsRepository.GetAdminPendingExpensesDirect(_user).Count();
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // The expense and sales stores are wrapped so a failure there defaults
                            // that count to 0 and only logs a warning, while invoice and
                            // requisition failures are not caught and end the action.
                            ViewBag.QtyExpApp = 0;
                            Logger.Warn("defaulting QtyExpApp. {0}", e.Message);
                        }
                        try
                        {
                            ViewBag.QtySalApp = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(_user).Count();
                        }
                        catch (Exception e)
                        {
                            ViewBag.QtySalApp = 0;
                            Logger.Warn("defaulting QtySalApp. {0}", e.Message);
                        }
                        // Each total is the sum of its counts, e.g. 2 invoices, 1 requisition, 0
                        // admin expenses, 3 expenses and 0 sales give 6.
                        Session["toApp"] = (ViewBag.QtyInvApp + ViewBag.QtyReqApp + ViewBag.QtyExpAppAdmin + ViewBag.QtyExpApp + ViewBag.QtySalApp);
                        ViewBag.QtyInvApproved = _invoiceUnitOfWork.InvoiceHistoryRepository.GetMyHistoryInvoices(_user).Count();
                        ViewBag.QtyReqApproved = _unitOfWork.RequisitionRepository.GetApprovedRequisitionsDirect(_user).Count();
                        try
                        {
                            ViewBag.QtyExpApproved = _expenseUnitOfWork.ExpenseRepository.GetApprovedExpensesDirect(_user).Count();
                        }
                        catch (Exception e)
                        {
                            ViewBag.QtyExpApproved = 0;
                            Logger.Warn("defaulting QtyExpApproved. {0}", e.Message);
                        }
                        try
                        {
                            ViewBag.QtySalApproved = _salesUnitOfWork.SalesRepository.GetApprovedSalesDirect(_user).Count();
                        }
                        catch (Exception e)
                        {
                            ViewBag.QtySalApproved = 0;
                            Logger.Warn("defaulting QtySalApproved. {0}", e.Message);
                        }
                        Session["approved"] = (ViewBag.QtyInvApproved + ViewBag.QtyReqApproved + ViewBag.QtyExpApproved + ViewBag.QtySalApproved);
                        ViewBag.QtyInvQry = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(_user, 2).Count();
                        ViewBag.QtyReq = _unitOfWork.RequisitionRepository.GetRequisitionsInProgress(_user).Count();
                        try
                        {
                            ViewBag.QtyExpQry = _expenseUnitOfWork.ExpenseRepository.GetExpensesInProgress(_user).Count();
                        }
                        catch (Exception e)
                        {
                            ViewBag.QtyExpQry = 0;
                            Logger.Warn("defaulting QtyExpQry. {0}", e.Message);
                        }
                        try
                        {
                            ViewBag.QtySalQry = _salesUnitOfWork.SalesRepository.GetSalesInProgress(_user).Count();
                        }
                        catch (Exception e)
                        {
                            ViewBag.QtySalQry = 0;
                            Logger.Warn("defaulting QtySalQry. {0}", e.Message);
                        }
                        Session["qtyQueried"] = (ViewBag.QtyInvQry + ViewBag.QtyReq + ViewBag.QtyExpQry + ViewBag.QtySalQry);
                        #endregion

                        #region Redirect to view
                        // Not wrapped, so an exception here ends the login before the cookie is
                        // set.
                        handleModuleAccess(_invoiceUnitOfWork);

                        try
                        {
                            // Proxy option failures are logged as errors but do not stop the
                            // login.
                            handleProxyLoginOptions(_invoiceUnitOfWork);
                        }
                        catch (Exception e)
                        {
                            Logger.Error(e);
                        }

                        // Fallback start screen, used whenever any step of the lookup below fails.
                        string defScn = "ApprovalSummary";
                        try
                        {
                            // Finds the user's INTERID, keys the user setup row on the session
                            // user and that value, and maps its screen option id to a form name
                            // used as the controller name in the final redirect.
                            string _user1 = _invoiceUnitOfWork.SetupRepository.getusers(_user).FirstOrDefault().INTERID.Trim();
                            int scn = _invoiceUnitOfWork.InvoiceUserSetupRepository.GetByID(
                               new Tuple<string, string>((string)Session["user"], _user1)).
                                eDM_Screen_Option;

                            defScn = _invoiceUnitOfWork.FormOptionsRepository.GetFormNameFromID(scn).Trim();
                            // Calling ToString on a missing session value throws, which the catch
                            // turns into the default screen; with the value "1", a form name of
                            // "Requisition" becomes "RequisitionSummary".
                            if (Session["Expenses"].ToString() == "1")
                            {
                                if (defScn == "Requisition")
                                {
                                    defScn = "RequisitionSummary";
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            defScn = "ApprovalSummary";
                            Logger.Warn("defaulting defScn. {0}", e.Message);
                        }
                        #endregion
                        #region p ass word date check
                        // A user row missing its password date would leave this at its default
                        // value.
                        DateTime _passDate = default(DateTime);
                        int _force = 0;
                        // Not guarded: if no user row is found, this throws out of the action.
                        eDM0001 user1 = _invoiceUnitOfWork.SetupRepository.getusers(_user).FirstOrDefault();

                        _passDate = user1.eDM_Password_Date;
                        _force = user1.eDM_Force_Password;

                        setupAdditions add = _invoiceUnitOfWork.SetupRepository.getadditions().FirstOrDefault();
                        // The additions table must have at least one row; without it the login is
                        // refused with a setup error.
                        if (_invoiceUnitOfWork.SetupRepository.getadditions().Count() > 0)
                        {
                            // The first additions row supplies both the global force flag and the
                            // password lifetime in days.
                            int force = add.eDM_Force_Password;
                            int time = add.eDM_Password_Time;

                            // Password checks run only when the global flag is 0; any other value
                            // skips them and the login proceeds.
                            if (force == 0)
                            {
                                // A per-user flag of 1 always demands a new password, whatever the
                                // date.
                                if (_force == 1)
                                {
                                    return RedirectToAction("NewPassword", "Login");
                                }
                                else
                                {
                                    // Example: a password set 100 days ago with a 90-day lifetime
                                    // gives a date 10 days in the past, so the user is sent to
                                    // change it.
                                    DateTime cur = _passDate.AddDays(time);
                                    if (cur < DateTime.Now)
                                    {
                                        return RedirectToAction("NewPassword", "Login");
                                    }
                                }
                            }
                        }
                        else
                        {
                            ModelState.AddModelError("CustomError", LoginStrings.You_have_not_setup_the_setupAdditions_table);
                            // The form is shown again with the setup error while the session
                            // values set above remain in place.
                            return View();
                        }
                        #endregion
                        // The cookie is issued only here, once no refusal or password change is
                        // due; it is persistent (true), so the sign-in survives a browser restart,
                        // the session values above do not.
                        FormsAuthentication.SetAuthCookie(model.Username, true);
                        // The chosen form name is the controller and index the action, e.g.
                        // ApprovalSummary/index.
                        return RedirectToAction("index", defScn);
                    }
                    else
                    {
                        // The credentials were accepted, but the returned name was blank after
                        // trimming, so the login is refused even though the session already holds
                        // that value.
                        ModelState.AddModelError("CustomError", LoginStrings.Failed_to_retrieve_username);
                    }
                }
                else
                {                   
                    ModelState.AddModelError("CustomError", LoginStrings.Invalid_username_or_password);
                }
            }

           // Reached when the model is invalid or one of the refusals above added an error; the
           // form is re-rendered with those errors.
           return View();
        }
    }
}
