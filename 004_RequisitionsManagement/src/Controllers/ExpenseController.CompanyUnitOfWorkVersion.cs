/*
 * Serves the expense pages and the JSON endpoints behind the expense lists and dashboard charts.
 * Most page actions return a view with an empty MoreInfoViewModel. MassAssign rewrites approval
 * paths for a batch of expenses, then notifies, logs and mails for each one. The chart actions
 * count or sum the signed-in user's expenses by status. Almost every data action finds the current
 * user through CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name). BarCharts
 * instead builds its own unit of work from a company record. Each chart action logs any exception
 * and returns null, or an empty JSON string in BarCharts.
 */
using System;
using System.Web.Mvc;
using System.Web;
using Utilities;
using System.Data;
using System.Linq;
using System.Net.Mail;
using System.Threading.Tasks;
using System.Globalization;
using System.Text.RegularExpressions;

using DataTable = System.Data.DataTable;
using TypesOfApproval = RequisitionsManagement.Models.TypesOfApproval;
using EdmsService = RequisitionsManagement.RequisitionsManagementService;
using FileIOPermission = System.Security.Permissions.FileIOPermission;
using FileIOPermissionAccess = System.Security.Permissions.FileIOPermissionAccess;

using Microsoft.Reporting.WebForms;

using RequisitionsManagement.ViewModels;
using RequisitionsManagement.Models.DAL;
using RequisitionsManagement.Models.DAL.Entities;
using RequisitionsManagement.Models.DAL.Entities.ForViews;
using RequisitionsManagement.Utils;
using Resources.Propertieses;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Output caching is disabled and responses are marked no-store, so every request runs the
    /// action again and list or chart data is never replayed from a cache.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class ExpenseController : BaseController
    {
        #region ACTIONS

        /// <summary>
        /// Reassigns the given expenses from approver user1 of type type1 to user2 of type type2.
        /// The repository does the bulk update first. When that succeeds, each expense is reloaded
        /// and its owner is notified in the app. Its approval path is rewritten, and either the
        /// next approver is mailed or the change is logged as a final approval. The JSON result
        /// always carries the bulk call's return code.
        /// </summary>
        [HttpPost]
        public JsonResult MassAssign(string[] ids, int user1, int type1, int user2, int type2)
        {

            // This call sits outside the try, so an exception from the bulk update reaches the
            // caller and is not logged here.
            var resultReq = CompanyUnitOfWork.ExpenseRepository.MassAssign(ids, user1, type1, user2, type2);
            try
            {
                // The per-expense follow-up runs only when the bulk call reports ALL_OK. Any other
                // code is returned unchanged and nothing further is done.
                if (resultReq == StoredProceduresReturnCodes.ALL_OK)
                {
                    foreach (var expID in ids)
                    {
                        var exp = CompanyUnitOfWork.ExpenseRepository.GetByID(expID);
                        // Ids that no longer resolve to an expense are skipped silently.
                        if (exp != null)
                        {
                            // The expense owner's user index is turned into a user id, which is
                            // what the in-app notification expects.
                            string sToIDatad = CompanyUnitOfWork.UserRepository.GetUserIdByUserIndex(exp.USERINDX.ToString());
                            sendInAppNotification(sToIDatad, User.Identity.Name, Resources.Views.Expense.Expense.ExpenseReassigned, exp.eDM_Expense_ID);
                            // The current line is read before assignExpense changes the expense,
                            // so the log can record both the old line and the new one.
                            var originalLine = exp.ordinalLine;
                            // Replaces each "type1/user1" pair that stands alone between the start
                            // or end of the string, a ';' or a '/'. With type1=2, user1=15,
                            // type2=4 and user2=9, the path "2/15/x;3/7" becomes "4/9/x;3/7".
                            // "12/15" and "2/150" are left alone, because a digit sits next to the
                            // match.
                            exp.APPROVALPATH = Regex.Replace(exp.APPROVALPATH, "(?<![^;/])" + Regex.Escape(type1.ToString() + "/" + user1.ToString()) + "(?![^;/])", type2.ToString() + "/" + user2.ToString());
                            // The approvals are read again from the rewritten path. A non-empty
                            // list means someone still has to approve.
                            var expAprovals = CompanyUnitOfWork.ExpenseRepository.GetCurrentExpenseApprovalsPath(exp, exp.USERINDX, exp.eDM_EXPHdr_ID);
                            if (expAprovals != null && expAprovals.Count > 0)
                            {
                                // After reassignment, the new line number is the fifth
                                // '/'-separated field of the first ';' segment of APPROVALPATH.
                                // For example, a first segment of "1/2/3/4/5" gives 5. A segment
                                // with fewer fields throws, which the outer catch logs.
                                exp = assignExpense(exp, originalLine);
                                var newLine = int.Parse(exp.APPROVALPATH.Split(';')[0].Split('/')[4]);
                                CompanyUnitOfWork.ExpensesLogsRepository.LogNewAssignExpense(exp.eDM_EXPHdr_ID, User.Identity.Name, newLine, originalLine);
                                // The first remaining approval decides who gets the new-request
                                // mail.
                                var user = CompanyUnitOfWork.UserRepository.GetByID(expAprovals[0].USERINDX.ToString());
                                // The returned task is not awaited, so the JSON response does not
                                // wait for the mail to be sent.
                                Task task = CompanyUnitOfWork.ExpenseMailRepository.Send(user.Email, User.Identity.Name, exp.eDM_EXPHdr_ID, "NewRequestParam");
                            }
                            else
                            {
                                // With no approvals left after the rewrite, the reassignment is
                                // logged as a last approval with the ReassignApproval text.
                                var lastLine = GetLastApprovalLine(exp.eDM_EXPHdr_ID, User.Identity.Name);
                                CompanyUnitOfWork.ExpensesLogsRepository.LogLastApproval(exp.eDM_EXPHdr_ID, User.Identity.Name, Resources.Views.Expense.Expense.ReassignApproval);
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // An exception ends the loop. Ids after the failing one get no notification, log
                // entry or mail, but the bulk result is still returned below.
                Logger.LogError(e);
            }
            return Json(new { result = resultReq }, JsonRequestBehavior.AllowGet);
        }

        public ActionResult Favourites()
        {
            return View(new MoreInfoViewModel());
        }

        /// <summary>
        /// Returns the current user's favourite expense items as grid rows. Each row has a running
        /// id and a cell array holding the favourite id, the expense type, the description, the
        /// account number and description, the currency and the extended cost. Before projecting,
        /// each favourite's rate fields are refreshed for the requested year through
        /// CreateChangeReqPopUp.chkItemRate.
        /// </summary>
        [HttpPost]
        public JsonResult GetMyFavorites(int year)
        {
            string sUserId = CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).First().UserId;
            var myFavs = CompanyUnitOfWork.ExpenseFavouriteItemRepository.GetPagedData(sUserId);
            int i = 0;
            string ACTNUMST = string.Empty;
            string ACTDESC = string.Empty;
            string EXPTYPE = string.Empty;
            foreach (var myFav in myFavs)
            {
                // The rate check runs twice per favourite. The second pass takes the rate type and
                // rate date written back by the first pass as its inputs.
                for (int j = 0; j < 2; j++)
                {
                    string newRate;
                    string newAutorhzCode;
                    string newRateDate;
                    string newRateType;
                    CreateChangeReqPopUp.chkItemRate(Logger, CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).FirstOrDefault(), myFav.CURNCYID, myFav.RATECALC, myFav.RATEEXPR, myFav.INTERID, year, out newRate, out newAutorhzCode, out newRateDate, out newRateType);
                    // The new rate is parsed with the invariant culture, so "1.25" becomes 1.25m
                    // whatever the user's locale.
                    myFav.LOCRATE = Convert.ToDecimal(newRate, CultureInfo.InvariantCulture);
                    myFav.UpdateSlpCodeFlag = false;

                    myFav.RATECALC = newRateType;
                    // The rate date is converted to the culture of the current request thread
                    // before it is stored in RATEEXPR.
                    string sCultureInfo = System.Threading.Thread.CurrentThread.CurrentCulture.ToString();
                    var dtrDate = Utils.UtilityClass.ConvertToLocalDate(newRateDate, sCultureInfo);
                    myFav.RATEEXPR = dtrDate;
                }
            }
            // The projection is lazy, so i counts up from 0 in the order the serializer enumerates
            // the favourites. The account number and description are looked up only when ACTINDX
            // is greater than 0. Each lookup goes through a unit of work opened on the connection
            // for the favourite's trimmed INTERID; otherwise both cells are empty strings.
            return Json(myFavs.Select(myFav => new
            {
                id = i++,
                cell = new[] {
                    myFav.FavouriteID.ToString(),
                    EXPTYPE = StringHelper.GetSafeJSString(myFav.eDM_ExpenseType_ID),
                    StringHelper.GetSafeJSString(myFav.DSCRIPTN),
                    ACTNUMST = myFav.ACTINDX.HasValue && myFav.ACTINDX.Value > 0 ? StringHelper.GetSafeJSString(new CompanyDetailUnitOfWork(_invoiceUnitOfWork.InvoiceRepository.getConnection(myFav.INTERID.Trim()), _configurationManager, Logger).InvoiceApprovalsGLCodesRepository.getSingleAccount(sUserId.Trim(), 0, 4, myFav.ACTINDX.Value.ToString()).FirstOrDefault().ACTNUMST) : "",
                    ACTDESC = myFav.ACTINDX.HasValue && myFav.ACTINDX.Value > 0 ? StringHelper.GetSafeJSString(new CompanyDetailUnitOfWork(_invoiceUnitOfWork.InvoiceRepository.getConnection(myFav.INTERID.Trim()), _configurationManager, Logger).InvoiceApprovalsGLCodesRepository.getSingleAccount(sUserId.Trim(), 0, 4, myFav.ACTINDX.ToString()).FirstOrDefault().ACTDESCR) : "",
                    myFav.CURNCYID.Trim(),
                    myFav.EXTDCOST.ToString()
                }
            }), JsonRequestBehavior.AllowGet);
        }

        public ActionResult ReceivedTransactions()
        {
            return View(new MoreInfoViewModel());
        }

        public ActionResult OnApprovalTransactions()
        {
            return View(new MoreInfoViewModel());
        }

        public ActionResult MyTransactions()
        {
            return View(new MoreInfoViewModel());
        }

        public ActionResult MassAssignTransactions()
        {
            return View(new MoreInfoViewModel());
        }

        public ActionResult AllTransactions()
        {
            return View(new MoreInfoViewModel());
        }

        public ActionResult ReassignTransactions()
        {
            return View(new MoreInfoViewModel());
        }

        /// <summary>
        /// Prepares a blank expense for the create form. Company data is set up through
        /// UtilityClass.figureCompanyData, and the header date is today's short date in the current
        /// culture. The view is filled for transaction 0, and the attachment lists are loaded
        /// before the view is returned.
        /// </summary>
        public ActionResult Create()
        {
            string userId = CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).First().UserId;
            UtilityClass.figureCompanyData(this,CompanyUnitOfWork.CompanyDetailRepository,CompanyUnitOfWork.UserRepository);
            var expense = new EDM_EXPHdr() { DOCDATE = DateTime.Now.ToShortDateString() };
            FillThisViewWithData(expense, 0);
            ViewBag.tmp = StringHelper.GetExistingAttachmentsJSArray(Server, "*", 0);
            ViewBag.existingAttachments = StringHelper.GetExistingAttachmentsForUpload(Server);
            ViewBag.Transaction = 0;

            return View(expense);
        }

        #region Datacharts

        /// <summary>
        /// Counts the user's entertainment expenses per status for the given tab and year. Exactly
        /// five points come back, in the order of statusList, with title-cased labels and 0 for
        /// statuses that have no expenses. For example, three Open expenses and one Rejected give
        /// 0, 3, 1, 0, 0. Expenses whose status is not one of the five are not counted.
        /// </summary>
        [HttpPost]
        public JsonResult GetEntertainmentExpenses(string tab, int year)
        {
            try
            {
                Logger.LogInfo("isPie variable is false. So GetEntertainmunetExpenses in pie chart called.");

                var userExpenses = CompanyUnitOfWork.ExpenseRepository.GetEntertainmentExpenses(CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).First().UserId, tab, year);
                var statusList = new[]{
                                      Resources.Views.Expense.Status.Approvaleded.ToLower().ToString(), Resources.Views.Expense.Status.Open.ToLower().ToString(), Resources.Views.Expense.Status.Rejected.ToLower().ToString(), Resources.Views.Expense.Status.OnApproval.ToLower().ToString(), Resources.Views.Expense.Status.Activated.ToLower().ToString()
                };
                // Grouping on the trimmed, lower-cased status lets values that differ only in case
                // or surrounding spaces land in the same group, matching the lower-cased names in
                // statusList.
                var res = userExpenses.ToList().GroupBy(e => e.StatusAsStr.Trim().ToLower()).ToList();
                return Json(statusList.Select(s =>
                                              res.Any(q => q.Key.ToString() == s.ToString()) ? new
                                            {
                                                label = Utilities.UtilityClass.ToTitleCase(s),
                                                value = res.Single(q => q.Key.ToString() == s.ToString()).Count()
                                            } : new
                                            {
                                                label = Utilities.UtilityClass.ToTitleCase(s),
                                                value = 0
                                            }),JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// Lists the entertainment expenses of one status, with a total per employee code.
        /// TotalCost is the sum of those per-employee totals.
        /// </summary>
        [HttpPost]
        public JsonResult GetEntertainmentExpensesDetail(string status, string legend, int year)
        {
            try
            {
                Logger.LogInfo("GetCharityExpensesDetail called.");
                var userExpenses = CompanyUnitOfWork.ExpenseRepository.GetEntertainmentExpenses(CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).First().UserId, legend, year);
                // Status matching is case-insensitive and ignores surrounding spaces. Amounts are
                // the sums of TotalAmountLocCurr within each employee group.
                var results = (from req in userExpenses
                               where req.StatusAsStr.Trim().ToLower() == status.Trim().ToLower()
                               group req by req.EmployeeIDUserCode into grp
                               select new { Name = grp.Key.ToString(), Number = grp.Sum(c => c.TotalAmountLocCurr) });

                Logger.LogInfo("Returning result.");

                // Each employee code goes into the Supplier field of a
                // DashboardForSuppAPRecordModel, with ApprovalLine left empty.
                var dashboardDetailModel = new DashboardDetailModel
                {
                    Legend = "Entertainment",
                    Description = Resources.Views.Expense.Expense.Status + ": " + Utilities.UtilityClass.ToTitleCase(status) + ", " + Resources.Views.Expense.Expense.Year + ": " + year,
                    TotalCost = results.Sum(s => s.Number).Value,
                    CurrCode = "USD",
                    Values = results.Select(req => new DashboardForSuppAPRecordModel
                    {
                        Supplier = req.Name.Trim().ToString(),
                        ApprovalLine = "",
                        Amount = req.Number.Value
                    }).ToList()
                };
                return Json(dashboardDetailModel, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// Uses the same per-status counting as GetEntertainmentExpenses, but over charity
        /// expenses.
        /// </summary>
        [HttpPost]
        public JsonResult GetCharityExpenses2(string tab, int year)
        {
            try
            {
                Logger.LogInfo("GetCharityExpensesDetail2 called.");

                var userExpenses = CompanyUnitOfWork.ExpenseRepository.GetCharityExpenses(CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).First().UserId, tab, year);
                var statusList = new[]{
                                      Resources.Views.Expense.Status.Approvaleded.ToLower().ToString(), Resources.Views.Expense.Status.Open.ToLower().ToString(), Resources.Views.Expense.Status.Rejected.ToLower().ToString(), Resources.Views.Expense.Status.OnApproval.ToLower().ToString(), Resources.Views.Expense.Status.Activated.ToLower().ToString()
                };
                var res = userExpenses.ToList().GroupBy(e => e.StatusAsStr.Trim().ToLower()).ToList();
                return Json(statusList.Select(s =>
                                              res.Any(q => q.Key.ToString() == s.ToString()) ? new
                                            {
                                                label = Utilities.UtilityClass.ToTitleCase(s),
                                                value = res.Single(q => q.Key.ToString() == s.ToString()).Count()
                                            } : new
                                            {
                                                label = Utilities.UtilityClass.ToTitleCase(s),
                                                value = 0
                                            }), JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
            return null;

        }

        /// <summary>
        /// Builds the same per-employee breakdown as GetEntertainmentExpensesDetail, but over
        /// charity expenses and with the Charity legend.
        /// </summary>
        [HttpPost]
        public JsonResult GetCharityExpensesDetail2(string status, string legend, int year)
        {
            try
            {
                Logger.LogInfo("GetCharityExpensesDetail2 called.");
                var userExpenses = CompanyUnitOfWork.ExpenseRepository.GetCharityExpenses(CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).First().UserId, legend, year);
                var results = (from req in userExpenses
                               where req.StatusAsStr.Trim().ToLower() == status.Trim().ToLower()
                               group req by req.EmployeeIDUserCode into grp
                               select new { Name = grp.Key.ToString(), Number = grp.Sum(c => c.TotalAmountLocCurr) });

                Logger.LogInfo("Returning result.");

                var dashboardDetailModel = new DashboardDetailModel
                {
                    Legend = "Charity",
                    Description = Resources.Views.Expense.Expense.Status + ": " + Utilities.UtilityClass.ToTitleCase(status) + ", " + Resources.Views.Expense.Expense.Year + ": " + year,
                    TotalCost = results.Sum(s => s.Number).Value,
                    CurrCode = "USD",
                    Values = results.Select(req => new DashboardForSuppAPRecordModel
                    {
                        Supplier = req.Name.Trim().ToString(),
                        ApprovalLine = "",
                        Amount = req.Number.Value
                    }).ToList()
                };
                return Json(dashboardDetailModel, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// Only charity expenses whose cleaned status equals Open are counted. The count goes in
        /// the second of five values, under the Open label, and the rest stay 0; with no Open
        /// entries, all five are 0.
        /// </summary>
        [HttpPost]
        public JsonResult GetCharityEntertainmentExpenses(int year, string period)
        {
            try
            {
                // One user lookup serves both repository queries, which take the period string in
                // place of a tab.
                string userId = CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).First().UserId;
                var userExpensesCharity = CompanyUnitOfWork.ExpenseRepository.GetCharityExpenses(userId, period, year);
                var userExpensesEntertainment = CompanyUnitOfWork.ExpenseRepository.GetEntertainmentExpenses(userId, period, year);

                var tabCategories = new[]{
                Resources.Views.Expense_Landing_MyTransactions.MyTransactions_1,
                Resources.Views.Expense_Landing_OnApprovalTransactions.OnApprovalTransactions_3,
                Resources.Views.Expense.Entertainment,
                Resources.Views.Expense.Charity
            };
                // Both sides go through StringHelper.cleanOutput and are lower-cased, so the match
                // does not depend on the raw formatting of stored or localized status text.
                var openRes = from req in userExpensesCharity
                              where StringHelper.cleanOutput(req.StatusAsStr).ToLower() == StringHelper.cleanOutput(Resources.Views.Expense.Status.Open).ToLower()
                              group req by req.StatusAsStr into grp
                              select new
                              {
                                  Count = grp.Count()
                              };

                var statusList = new[]{
                                      Resources.Views.Expense.Status.Approvaleded.ToLower().ToString(), Resources.Views.Expense.Status.Open.ToLower().ToString(), Resources.Views.Expense.Status.Rejected.ToLower().ToString(), Resources.Views.Expense.Status.OnApproval.ToLower().ToString(), Resources.Views.Expense.Status.Activated.ToLower().ToString()
                };

                // The tab label is always the first entry of tabCategories, and labelNames always
                // lists the same five title-cased statuses.
                return Json(openRes.Any(q => q.Count > 0) ? new
                {
                    tabLabel = tabCategories[0],
                    labelNames = statusList.Select(s => Utilities.UtilityClass.ToTitleCase(s)),
                    values = new[] {
                        0,
                        openRes.Any(q => q.Count > 0) ? openRes.Single().Count : 0,
                        0,
                        0,
                        0
                    }
                } : new
                {
                    tabLabel = tabCategories[0],
                    labelNames = statusList.Select(s => Utilities.UtilityClass.ToTitleCase(s)),
                    values = new[] {
                       0, 0, 0, 0, 0
                    }
                }, JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
            return null;
        }

        /// <summary>
        /// Counts the user's expenses for the pie chart under five fixed status keys. Charity
        /// expenses are used unless the trimmed, lower-cased tab equals "entertainment". Statuses
        /// are cleaned with StringHelper.cleanOutput and trimmed, then compared with the keys
        /// case-sensitively. For example, three expenses with status "Draft " produce the value 3
        /// under the Draft label.
        /// </summary>
        [HttpPost]
        public ActionResult GetPieCategories(int year, string tab)
        {
            var statuses = new[] { "Draft","OnApproval", "Rejected","Activated", "Approved"};
            try
            {

                var userExpenses = CompanyUnitOfWork.ExpenseRepository.GetCharityExpenses(
                CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).First().UserId, tab, year);

                // The charity query above has already run at this point. This branch only replaces
                // its result when the tab is entertainment.
                if(tab.ToLower().Trim() == "entertainment")
                userExpenses = CompanyUnitOfWork.ExpenseRepository.GetEntertainmentExpenses(
                CompanyUnitOfWork.UserRepository.GetAspnetUser(User.Identity.Name).First().UserId, tab, year);

                userExpenses.ToList().ForEach(b => b.Status =StringHelper.cleanOutput(b.Status));

                var res = userExpenses.ToList().GroupBy(e => e.Status.Trim()).ToList();

 

                // The Approved key is shown as "Approvaled" after title-casing, while its count is
                // still matched on "Approved".
                return Json(statuses.Select(s =>
                                               res.Any(q => q.Key.ToString().Trim() == s.ToString().Trim()) ? new
                                             {
                                                 label = Utilities.UtilityClass.ToTitleCase(s.Replace("Approved","Approvaled")),
                                                 value = res.Single(q => q.Key.ToString().Trim() == s.ToString().Trim()).Count()
                                             } : new
                                             {
                                                 label = Utilities.UtilityClass.ToTitleCase(s.Replace("Approved", "Approvaled")),
                                                 value = 0
                                             }), JsonRequestBehavior.AllowGet);
            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
            return null;
        }

        #endregion

        /// <summary>
        /// Returns the request records for the signed-in user and year. They are read through a
        /// unit of work built from the company with CompanyId 61, not the company on the
        /// controller. The DataContext is disposed once that company has been read, and the unit of
        /// work keeps the loaded record. On error, an empty JSON string is returned.
        /// </summary>
        [HttpPost]
        public JsonResult BarCharts(int year)
        {
            try
            {
                CompanyUnitOfWork CompanyUnitOfWork1 = null;
                using (var db = new DataContext())
                {
                    var comp = db.CompanyDetails.Where(c => c.CompanyId == 61).FirstOrDefault();
                    CompanyUnitOfWork1 = new CompanyUnitOfWork(comp, _configurationManager, Logger);
                }
                var expenses = CompanyUnitOfWork1.ExpenseRepository.GetRecordsForRequests(User.Identity.Name, year);
                return Json(expenses, JsonRequestBehavior.AllowGet);

            }
            catch (Exception ex)
            {
                Logger.LogError(ex);
            }
            // Reached only after an exception has been logged.
            return Json(string.Empty, JsonRequestBehavior.AllowGet);

        }

        #endregion

    }
}
