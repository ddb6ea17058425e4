/*
 * Handles the login page: it clears the session's user state, then asks
 * LoginProcess.checkAuthenticationLink for a username. When that yields a non-blank name, it
 * stores the user in session and fills ViewBag with counts of pending, approved and in-progress
 * items from the invoice, requisition, expense and sales repositories. It sums those counts into
 * session totals, applies module access and proxy login options, and redirects to the user's
 * configured start screen. Each repository query sits in its own try block, so a failure zeroes
 * only that count and logs a warning. Otherwise the login view is rendered.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web.Mvc;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models;
using System.Web.UI.WebControls;
using System.Collections;
using System.Web.UI;
using RequisitionsManagement.Resources.Views.Login;
using System.Reflection;
using System.Net.Mail;
using System.Web.Security;
using System.Security.Cryptography;
using MailSend;
using Unity;
using System.Web.Script.Serialization;
using mproveAnalytics;

namespace RequisitionsManagement.Controllers
{
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public partial class LoginController : BaseController {
        public ActionResult Index() {

            // These values are reset before the link check, so a failed or blank check never
            // leaves an earlier user in session.
            Session["ProxLoginOp"] = 0;
            Session["user"] = null;
            Session["orginalUser"] = null;

            string username = "";
            // The username is filled through the ref argument. A true result with a blank name
            // still falls through to the login view.
            if (RequisitionsManagement.Models.DAL.LoginProcess.checkAuthenticationLink(ref username, _invoiceUnitOfWork, _httpContect) == true) {
                if (username.Trim() != string.Empty) {
                    Session["user"] = username;
                    Session["orginalUser"] = username;

                    // The build label combines the resource prefix with the executing assembly's
                    // version string.
                    Session["build"] = LoginStrings.Build_No + Assembly.GetExecutingAssembly().GetName().Version.ToString().Trim();

                    try {
                        // The same repository call is made with 0 here and with 2 for QtyInvQry
                        // below. Those results feed the pending and queried totals respectively.
                        ViewBag.QtyInvApp = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(username, 0).Count();
                    } catch (Exception err) {
                        ViewBag.QtyInvApp = 0;
                        Logger.Warn("defaulting QtyInvApp. {0}", err.Message);
                    }

                    try {
                        ViewBag.QtyReqApp = _unitOfWork.RequisitionApprovalsRepository.GetMyNumberOfPendingRequisitions(username);
                    } catch (Exception err) {
                        ViewBag.QtyReqApp = 0;
                        Logger.Warn("defaulting QtyReqApp. {0}", err.Message);
                    }

                    // This is preset to 0 outside the try block because the admin count is only
                    // assigned conditionally. The later sum into toApp needs it defined either
                    // way.
                    ViewBag.QtyExpAppAdmin = 0;

                    try {
                        ViewBag.QtyExpApp = _expenseUnitOfWork.ExpenseApprovalsRepository.GetMyPendingExpenses(username).Count();
                        eDME0007 newSetupEXP = _expenseUnitOfWork.ExpenseSetupRepository.GetPMEXPSetup();
                        // The admin pending count is added only when the expense setup has
                        // eDM_Admin_Final_Approval equal to 0 and the first main setup row's
                        // USERID matches this user after trimming.
                        if (newSetupEXP.eDM_Admin_Final_Approval == 0) {
                            IEnumerable<SetupMain> newSetup = _invoiceUnitOfWork.SetupRepository.getsetupMain();
                            if (newSetup.FirstOrDefault().USERID.Trim() == username.Trim()) {
                                ViewBag.QtyExpAppAdmin = _expenseUnitOfWork.ExpenseApprovalsRepository.GetAdminPendingExpensesDirect(username).Count();
                            }
                        }
                    } catch (Exception err) {
                        ViewBag.QtyExpApp = 0;
                        Logger.Warn("defaulting QtyExpApp. {0}", err.Message);
                    }

                    try {
                        ViewBag.QtySalApp = _salesUnitOfWork.SalesApprovalsRepository.GetMyPendingSales(username).Count();
                    } catch (Exception err) {
                        ViewBag.QtySalApp = 0;
                        Logger.Warn("defaulting QtySalApp. {0}", err.Message);
                    }


                    // The ViewBag values are dynamic ints, so this is a numeric sum. For example,
                    // 3 + 1 + 2 + 0 + 4 stores 10.
                    Session["toApp"] = ViewBag.QtyInvApp + ViewBag.QtyReqApp + ViewBag.QtyExpApp + ViewBag.QtyExpAppAdmin + ViewBag.QtySalApp;


                    try {
                        ViewBag.QtyInvApproved = _invoiceUnitOfWork.InvoiceHistoryRepository.GetMyHistoryInvoices(username).Count();
                    } catch (Exception err) {
                        ViewBag.QtyInvApproved = 0;
                        Logger.Warn("defaulting QtyInvApproved. {0}", err.Message);
                    }

                    try {
                        ViewBag.QtyReqApproved = _unitOfWork.RequisitionRepository.GetApprovedRequisitionsDirect(username).Count();
                    } catch (Exception err) {
                        ViewBag.QtyReqApproved = 0;
                        Logger.Warn("defaulting QtyReqApproved. {0}", err.Message);
                    }

                    try {
                        ViewBag.QtyExpApproved = _expenseUnitOfWork.ExpenseRepository.GetApprovedExpensesDirect(username).Count();
                    } catch (Exception err) {
                        ViewBag.QtyExpApproved = 0;
                        Logger.Warn("defaulting QtyExpApproved. {0}", err.Message);
                    }

                    try {
                        ViewBag.QtySalApproved = _salesUnitOfWork.SalesRepository.GetApprovedSalesDirect(username).Count();
                    } catch (Exception err) {
                        ViewBag.QtySalApproved = 0;
                        Logger.Warn("defaulting QtySalApproved. {0}", err.Message);
                    }

                    // This is the approved total across the four modules. It does not include the
                    // expense admin count.
                    Session["approved"] = ViewBag.QtyInvApproved + ViewBag.QtyReqApproved + ViewBag.QtyExpApproved + ViewBag.QtySalApproved;

                    try { 
                        ViewBag.QtyInvQry = _invoiceUnitOfWork.InvoiceRepository.GetMyPendingInvoices(username, 2).Count();
                    }
                    catch (Exception err) {
                        ViewBag.QtyInvQry = 0;
                        Logger.Warn("defaulting QtyInvQry. {0}", err.Message);
                    }

                    try {
                        ViewBag.QtyReq = _unitOfWork.RequisitionRepository.GetRequisitionsInProgress(username).Count();
                    }
                    catch (Exception err) {
                        ViewBag.QtyReq = 0;
                        Logger.Warn("defaulting QtyReq. {0}", err.Message);
                    }

                    try { 
                        ViewBag.QtyExpQry = _expenseUnitOfWork.ExpenseRepository.GetExpensesInProgress(username).Count();
                    }
                    catch (Exception err) {
                        ViewBag.QtyExpQry = 0;
                        Logger.Warn("defaulting QtyExpQry. {0}", err.Message);
                    }

                    try {
                        ViewBag.QtySalQry = _salesUnitOfWork.SalesRepository.GetSalesInProgress(username).Count();
                    } catch (Exception err) {
                        ViewBag.QtySalQry = 0;
                        Logger.Warn("defaulting QtySalQry. {0}", err.Message);
                    }

                    // This sums the in-progress or queried counts: invoices from the argument-2
                    // query, plus requisitions, expenses and sales.
                    Session["qtyQueried"] = ViewBag.QtyInvQry + ViewBag.QtyReq + ViewBag.QtyExpQry + ViewBag.QtySalQry;


                    try {
                        // Module access failures are logged as errors and do not stop the
                        // redirect.
                        handleModuleAccess(_invoiceUnitOfWork);
                    }
                    catch (Exception err) {
                        Logger.Error(err, null);
                    }

                    try {
                        // Proxy login options
                            handleProxyLoginOptions(_invoiceUnitOfWork);
                    }
                    catch (Exception err) {
                        Logger.Error(err, null);
                    }

                    string defScn = "ApprovalSummary";
                    try {
                        // The first matching user row's INTERID is trimmed and used as the second
                        // part of the user-setup key.
                        string userTypeID = _invoiceUnitOfWork.SetupRepository.getusers(username).FirstOrDefault().INTERID.Trim();
                        // The lookup key pairs the session user with the INTERID just read. A
                        // missing row throws and falls back to ApprovalSummary.
                        int screenOptionNumber = _invoiceUnitOfWork.InvoiceUserSetupRepository.GetByID(new Tuple<string, string>(Session["user"].ToString(), userTypeID)).eDM_Screen_Option;
                        defScn = _invoiceUnitOfWork.FormOptionsRepository.GetFormNameFromID(screenOptionNumber).Trim();

                        // If Session["Expenses"] is unset, ToString throws and the catch restores
                        // ApprovalSummary. When it is "1", a Requisition default is replaced with
                        // RequisitionSummary.
                        if (Session["Expenses"].ToString() == "1" && defScn == "Requisition") {
                            defScn = "RequisitionSummary";
                        }
                    } catch (Exception err) {
                        defScn = "ApprovalSummary";
                        Logger.Warn("defaulting defScn. {0}", err.Message);
                    }

                    // The resolved form name is used as the controller name, with "index" as the
                    // action.
                    return RedirectToAction("index", defScn);
                }
            }
            // This line is reached only when the link check fails or returns a blank username.
            return View();
        }




    }
}
