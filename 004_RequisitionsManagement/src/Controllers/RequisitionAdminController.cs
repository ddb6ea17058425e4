/*
 * Serves the requisition setup admin pages. Index builds a view model from the stored setup
 * record, the user list, the companies and the chosen company's budgets. Save writes the posted
 * settings back and redirects to Index, passing the outcome along through TempData. Header,
 * SaveHdr and UpdateRequisitionColsHdr read and write header column labels and visibility flags,
 * one stored record per column name, the last one taking raw request parameters and answering in
 * JSON. GetBudgetInfo and GetEnhancedVatStatus answer POST-only JSON queries keyed by the
 * slctCompany parameter, and every action works through the injected unit of work, whose Save
 * commits pending repository changes.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Mvc;
using RequisitionsManagement.Models;
using RequisitionsManagement.Models.DAL;
using Unity;
using ValriTix.Shared.Interfaces;
using ValriTix.Shared;
using System.Security.Claims;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.ViewModel;

namespace RequisitionsManagement.Controllers
{
    /// <summary>
    /// Turns off output caching and response storing, so every request runs the action again and
    /// the page shows the current stored setup after a save and redirect.
    /// </summary>
    [OutputCache(NoStore = true, Duration = 0, VaryByParam = "*")]
    public class RequisitionAdminController : BaseController
    {
        /// <summary>
        /// Injected unit of work that reaches every repository used here; repository updates only
        /// take effect once its Save is called, so each writing action calls it after its changes.
        /// </summary>
        private readonly IUnitOfWork _unitOfWork;


        /// <summary>
        /// The logger goes to the base controller, which exposes it as Logger for the catch blocks
        /// below.
        /// </summary>
        public RequisitionAdminController(IUnitOfWork unitOfWork, ILoggingService logger)
            : base(logger)
        {
            // A null unit of work is rejected up front, wrapped in ValriTixException, so no action
            // can fail later on a missing dependency.
            if (unitOfWork == null)
                throw new ValriTixException(new ArgumentNullException("unitOfWork"));
            _unitOfWork = unitOfWork;

        }


        /// <summary>
        /// Builds the setup page by loading the stored setup, filling the receipt user list, the
        /// company list and the budget list for the chosen company, and marking the active budget.
        /// It also picks up the result of a preceding Save from TempData.
        /// </summary>
        public ViewResult Index()
        {
            // The session value is cast straight to string. It is shown to the view and used to
            // look up the default company and, in the fallback below, the companies this user
            // gets.
            string lngId = (string)Session["user"];
            ViewBag.user_id = lngId;
            string userDefaultCompany = string.Empty;
            // Trimmed because stored IDs can carry padding; later comparisons of company IDs trim
            // both sides, so padded and unpadded IDs still match.
            userDefaultCompany = _unitOfWork.UserRepository.GetUserDefaultCompany(lngId).Trim();
            ViewBag.usercmpn_id = userDefaultCompany;

            // The view model is seeded from the single stored setup record;
            // ReceiptAllSelectedUsers and ActiveBudgetCompanies used below come from it.
            RequisitionSetupViewModel viewModel =
                new RequisitionSetupViewModel(_unitOfWork.RequisitionSetupRepository.Get());

            //receipt users
            MultiSelectList userSelectList = new MultiSelectList(_unitOfWork.UserRepository.GetUsers().Select(
                u => new { Id = u.USERID.Trim(), Name = u.USERID.Trim() }).ToArray(), "Id", "Name", viewModel.ReceiptAllSelectedUsers);

            // User IDs serve as both value and text, trimmed, and the IDs already stored in the
            // setup are preselected through the fourth MultiSelectList argument.
            viewModel.ReceiptAllUsers = userSelectList;

            //companies
            SelectList companiesSelectList = new SelectList(
                  _unitOfWork.RequisitionSetupRepository.GetCompaniesWithBudgets().Select(
                    c => new { Value = c.INTERID.Trim(), Text = c.CMPNYNAM.Trim() }).ToArray(), "Value", "Text");
            // Companies that have budgets are preferred. When that query yields nothing, the list
            // falls back to the companies returned for the current user, so the dropdown is empty
            // only if both queries return nothing.
            if (companiesSelectList == null || companiesSelectList.Count() == 0)
            {
                companiesSelectList = new SelectList(
                      _unitOfWork.CompanyRepository.GetCompanies(lngId).Select(
                        c => new { Value = c.INTERID.Trim(), Text = c.CMPNYNAM.Trim() }).ToArray(), "Value", "Text");
            }
            viewModel.Companies = companiesSelectList;

            bool userCmpExistsInCal = false; //if not, set vm = first in cal
            // Each item's Value is the trimmed company ID built above; the scan stops at the first
            // match with the user's default company.
            foreach (SelectListItem item in (MultiSelectList)companiesSelectList)
            {
                if (item.Value.Trim() == userDefaultCompany.Trim())
                {
                    userCmpExistsInCal = true;
                    break;
                }
            }

            // Selection order is the default company if it is listed, then the first listed
            // company, then the default company anyway. Example: default "TWO" with list
            // "ABC","DEF" selects "ABC"; with an empty list it stays "TWO".
            if (userCmpExistsInCal)
            {
                viewModel.SelectedCompany = userDefaultCompany;
            }
            else if (companiesSelectList != null && companiesSelectList.Count() > 0)
            {
                viewModel.SelectedCompany = viewModel.Companies.FirstOrDefault().Value.Trim();
            }
            else
            {
                viewModel.SelectedCompany = userDefaultCompany;
            }

            //Budgets
            List<SelectListItem> listBudgets = new List<SelectListItem>();
            // Placeholder at index 0 with value "-1". It is always present, so the budget dropdown
            // is never empty and SelectedBudget starts as "-1" below.
            listBudgets.Add(new SelectListItem()
            {
                Value = "-1",
                Text = "Select",
                Selected = true
            });

            //just give blanks to open first page or if --Select
            if (viewModel.SelectedCompany != string.Empty)
            {
                // Budgets are fetched only for a non-empty company; an empty selection leaves just
                // the placeholder in the list.
                var budgets = _unitOfWork.RequisitionSetupRepository.GetCompanyBudgets(viewModel.SelectedCompany);

                foreach (var bgt in budgets)
                {
                    listBudgets.Add(new SelectListItem()
                    {
                        Value = bgt.BudgetID.Trim(),
                        Text = bgt.BudgetComment.Trim()
                    });
                }
            }

            // Passing "Value" and "Text" as field names makes the SelectList read those two
            // properties from each SelectListItem built above.
            viewModel.CompanyBudgets = new SelectList(listBudgets, "Value", "Text");
            // Starts from the placeholder value "-1", which stays unless an active entry for the
            // selected company overrides it in the loop below.
            viewModel.SelectedBudget = listBudgets[0].Value.Trim();
            viewModel.BudgetCheckActive = false;
            // Each tuple pairs a company ID with its active budget ID, compared exactly and
            // without trimming. The loop does not stop at a match, so a repeated company takes its
            // last pair: for ("ABC","B1") then ("ABC","B2") the result is "B2" with
            // BudgetCheckActive true.
            foreach (Tuple<string, string> activeItem in viewModel.ActiveBudgetCompanies)
            {
                if (activeItem.Item1 == viewModel.SelectedCompany)
                {
                    viewModel.SelectedBudget = activeItem.Item2;
                    viewModel.BudgetCheckActive = true;
                }
            }

            // TempData written by Save survives the redirect for this one request. A message
            // switches on ShowSaveResults, and SaveError is unboxed from the stored bool
            // separately.
            if (TempData["SaveMessage"] != null)
            {
                viewModel.SaveMessage = TempData["SaveMessage"].ToString();
                viewModel.ShowSaveResults = true;
            }
            if (TempData["SaveError"] != null)
            {
                viewModel.SaveError = (bool)TempData["SaveError"];
            }

            return View(viewModel);
        }

        #region Headers

        /// <summary>
        /// Builds the header settings page by copying each stored column record's label and
        /// visibility onto the matching pair of view model properties.
        /// </summary>
        public ViewResult Header()
        {
            IEnumerable<QueryColumn_ForHdrDisplay> dispHeader = _unitOfWork.RequisitionSetupRepositoryHdr.getHdrDisplay(20);
            RequisitionSetupHdrViewModel hdrVM = new RequisitionSetupHdrViewModel();

            foreach (QueryColumn_ForHdrDisplay qcDsp in dispHeader)
            {
                // The trimmed ColumnName picks the property pair, the label property and the same
                // name ending in V for visibility. Names without a case are ignored, and a
                // repeated name takes the values of its last record. These eighteen names are the
                // keys SaveHdr and UpdateRequisitionColsHdr look up, so a new column has to be
                // added in all three.
                switch (qcDsp.ColumnName.Trim())
                {
                    case "RequisitionNo":
                        hdrVM.RequisitionNo = qcDsp.DisplayLabel;
                        hdrVM.RequisitionNoV = qcDsp.Visible;
                        break;
                    case "CreditorName":
                        hdrVM.CreditorName = qcDsp.DisplayLabel;
                        hdrVM.CreditorNameV = qcDsp.Visible;
                        break;
                    case "ItemNumber":
                        hdrVM.ItemNumber = qcDsp.DisplayLabel;
                        hdrVM.ItemNumberV = qcDsp.Visible;
                        break;
                    case "GLDescription":
                        hdrVM.GLDescription = qcDsp.DisplayLabel;
                        hdrVM.GLDescriptionV = qcDsp.Visible;
                        break;
                    case "Requestor":
                        hdrVM.Requestor = qcDsp.DisplayLabel;
                        hdrVM.RequestorV = qcDsp.Visible;
                        break;
                    case "CompanyID":
                        hdrVM.CompanyID = qcDsp.DisplayLabel;
                        hdrVM.CompanyIDV = qcDsp.Visible;
                        break;
                    case "CompanyName":
                        hdrVM.CompanyName = qcDsp.DisplayLabel;
                        hdrVM.CompanyNameV = qcDsp.Visible;
                        break;
                    case "DateReq":
                        hdrVM.DateReq = qcDsp.DisplayLabel;
                        hdrVM.DateReqV = qcDsp.Visible;
                        break;
                    case "Currency":
                        hdrVM.Currency = qcDsp.DisplayLabel;
                        hdrVM.CurrencyV = qcDsp.Visible;
                        break;
                    case "TotalCost":
                        hdrVM.TotalCost = qcDsp.DisplayLabel;
                        hdrVM.TotalCostV = qcDsp.Visible;
                        break;
                    case "CreditorID":
                        hdrVM.CreditorID = qcDsp.DisplayLabel;
                        hdrVM.CreditorIDV = qcDsp.Visible;
                        break;
                    case "ItemDescription":
                        hdrVM.ItemDescription = qcDsp.DisplayLabel;
                        hdrVM.ItemDescriptionV = qcDsp.Visible;
                        break;
                    case "GLCode":
                        hdrVM.GLCode = qcDsp.DisplayLabel;
                        hdrVM.GLCodeV = qcDsp.Visible;
                        break;
                    case "Approve":
                        hdrVM.Approve = qcDsp.DisplayLabel;
                        hdrVM.ApproveV = qcDsp.Visible;
                        break;
                    case "Reject":
                        hdrVM.Reject = qcDsp.DisplayLabel;
                        hdrVM.RejectV = qcDsp.Visible;
                        break;
                    case "DecPlacesCurr":
                        hdrVM.DecPlacesCurr = qcDsp.DisplayLabel;
                        hdrVM.DecPlacesCurrV = qcDsp.Visible;
                        break;
                    case "AttachmentURL":
                        hdrVM.AttachmentURL = qcDsp.DisplayLabel;
                        hdrVM.AttachmentURLV = qcDsp.Visible;
                        break;
                    case "CommentCnt":
                        hdrVM.CommentCnt = qcDsp.DisplayLabel;
                        hdrVM.CommentCntV = qcDsp.Visible;
                        break;
                }
            }
            return View(hdrVM);
        }

        #endregion // Header

        [HttpPost]
        public ActionResult Save(RequisitionSetupViewModel model)
        {
            // Invalid posts skip every write and report the joined validation messages instead.
            if (ModelState.IsValid)
            {
                try
                {
                    //Update user/budget controls
                    RequisitionsSetup requisitionsSetupModel = _unitOfWork.RequisitionSetupRepository.Get();
                    // The record passed to CopyTo is the one just loaded from the repository; the
                    // single commit below writes whatever it and the following steps change.
                    model.CopyTo(requisitionsSetupModel);

                    //user selection
                    _unitOfWork.RequisitionSetupRepository.DeleteAllReceiptSelectedUser();
                    // All stored receipt users are deleted first, so the posted selection replaces
                    // the old one instead of merging with it; both steps stay pending until the
                    // commit.
                    model.SaveSelectedUsers(requisitionsSetupModel);

                    //budget selection
                    _unitOfWork.RequisitionSetupRepository.DeleteCompanyCheckBudget(model.SelectedCompany);
                    // Only the budget check of SelectedCompany is removed before the new selection
                    // is added, so the budget settings of other companies stay as they were.
                    model.SaveSelectedBuget(requisitionsSetupModel);

                    // One commit covers every change above; if anything throws earlier, the catch
                    // runs and this method never reaches the commit.
                    _unitOfWork.Save();

                    model.SaveError = false;
                    // The success text is resource MSG30. It goes to TempData with SaveError
                    // false, for Index to show after the redirect.
                    model.SaveMessage = Resources.Views.Logger.LoggerStrings.MSG30;
                    TempData["SaveMessage"] = model.SaveMessage;
                    TempData["SaveError"] = model.SaveError;
                }
                catch (Exception e)
                {
                    // The failure text is resource MSG30a followed by the exception message. It is
                    // added as a model error, handed to Index through TempData and logged with the
                    // exception.
                    model.SaveMessage = Resources.Views.Logger.LoggerStrings.MSG30a + e.Message;
                    ModelState.AddModelError(string.Empty, model.SaveMessage);
                    model.SaveError = true;
                    TempData["SaveMessage"] = model.SaveMessage;
                    TempData["SaveError"] = model.SaveError;
                    Logger.Error(model.SaveMessage, e);
                }
            }
            else
            {
                // Gathers every validation error message from all fields, joined by single spaces,
                // after the MSG30a prefix.
                model.SaveMessage = Resources.Views.Logger.LoggerStrings.MSG30a + string.Join(" ", ModelState.Values.SelectMany(v => v.Errors).Select(e => e.ErrorMessage));
                model.SaveError = true;
                TempData["SaveMessage"] = model.SaveMessage;
                TempData["SaveError"] = model.SaveError;
            }
            return RedirectToAction("Index");
        }

        [HttpPost]
        public ActionResult GetBudgetInfo()
        {
            RequisitionSetupViewModel viewModel =
                new RequisitionSetupViewModel(_unitOfWork.RequisitionSetupRepository.Get());
            // Request.Params merges the query string, form values, cookies and server variables,
            // so slctCompany can arrive through any of them.
            string newCompany = Request.Params.Get("slctCompany");
            Array selectableBudgets = null;
            string budgetError = string.Empty;
            bool budgetIsSelected = false;
            string defaultSelBudget = string.Empty;

            try
            {
                var budgets = _unitOfWork.RequisitionSetupRepository.GetCompanyBudgets(newCompany);
                // Projected to anonymous objects with trimmed ID and Comment, so each budget in
                // the JSON carries only those two fields; selectableBudgets stays null if the
                // lookup throws.
                selectableBudgets = budgets.Select(
                    bgt => new { ID = bgt.BudgetID.Trim(), Comment = bgt.BudgetComment.Trim() }).ToArray();

                // Same matching as in Index, except that the posted company is trimmed here; a
                // company listed twice takes its last pair.
                foreach (Tuple<string, string> btgCmp in viewModel.ActiveBudgetCompanies)
                {
                    if (btgCmp.Item1 == newCompany.Trim())
                    {
                        budgetIsSelected = true;
                        defaultSelBudget = btgCmp.Item2;
                    }
                }
            }
            catch (Exception ex)
            {
                // Failures are logged and reported in BudgetError while the other fields keep
                // their defaults, so the client always receives the same four properties.
                budgetError = ex.Message;
                Logger.Error(ex.Message, ex);
            }

            var jsonBudInfo = new
            {
                BudgetError = budgetError,
                SelectableBudgets = selectableBudgets,
                BudgetIsSelected = budgetIsSelected,
                DefaultSelectBudget = defaultSelBudget
            };
            // DenyGet makes the JSON result refuse GET requests, in line with the HttpPost
            // attribute.
            return Json(jsonBudInfo, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public ActionResult GetEnhancedVatStatus()
        {
            // The status text is wrapped in a JSON object under the property EnhVATStatus.
            string chkEnhVATResult = intGetEnhancedVatStatus();

            var jsonEnhVatStatus = new
            {
                EnhVATStatus = chkEnhVATResult
            };
            return Json(jsonEnhVatStatus, JsonRequestBehavior.DenyGet);
        }

        /// <summary>
        /// Returns "Installed" or "Not Installed" depending on CheckForEnhancedVAT for the posted
        /// company. If anything throws, it returns the exception message instead.
        /// </summary>
        private string intGetEnhancedVatStatus()
        {
            string chkEnhVAT = "Not Installed";
            try
            {
                string newCompany = Request.Params.Get("slctCompany");
                // The literal "undefined", in any letter case, counts as an empty company. When
                // slctCompany is missing, ToUpper throws and the caller receives that exception's
                // message as the status.
                if (newCompany.ToUpper() == "UNDEFINED") newCompany = string.Empty;
                if (_unitOfWork.RequisitionLineRepository.CheckForEnhancedVAT(newCompany))
                    chkEnhVAT = "Installed";
            }
            catch (Exception ex)
            {
                chkEnhVAT = ex.Message;
                Logger.Error(ex.Message, ex);
            }
            return chkEnhVAT;
        }

        [HttpPost]
        public ActionResult ReadResource()
        {
            string readResourceResult = "";
            var jsonEnhVatStatus = new
            {
                UpdResult = readResourceResult
            };
            return Json(jsonEnhVatStatus, JsonRequestBehavior.DenyGet);
        }

        [HttpPost]
        public ActionResult SaveHdr(RequisitionSetupHdrViewModel model)
        {
            if (ModelState.IsValid)
            {
                try
                {
                    #region UpdateAll

                    //RequisitionNo
                    QueryColumn_ForHdrDisplay qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("RequisitionNo");
                    // A stored record must exist for every name, because a null from Get makes
                    // this assignment throw. Columns are committed one at a time, so a failure
                    // part way through leaves earlier columns saved and later ones unchanged.
                    qcSrv.DisplayLabel = model.RequisitionNo;
                    qcSrv.Visible = model.RequisitionNoV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //CreditorName
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CreditorName");
                    qcSrv.DisplayLabel = model.CreditorName;
                    qcSrv.Visible = model.CreditorNameV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //ItemNumber
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("ItemNumber");
                    qcSrv.DisplayLabel = model.ItemNumber;
                    qcSrv.Visible = model.ItemNumberV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //GLDescription
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("GLDescription");
                    qcSrv.DisplayLabel = model.GLDescription;
                    qcSrv.Visible = model.GLDescriptionV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //Requestor
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Requestor");
                    qcSrv.DisplayLabel = model.Requestor;
                    qcSrv.Visible = model.RequestorV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //CompanyID
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CompanyID");
                    qcSrv.DisplayLabel = model.CompanyID;
                    qcSrv.Visible = model.CompanyIDV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //CompanyName
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CompanyName");
                    qcSrv.DisplayLabel = model.CompanyName;
                    qcSrv.Visible = model.CompanyNameV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //DateReq
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("DateReq");
                    qcSrv.DisplayLabel = model.DateReq;
                    qcSrv.Visible = model.DateReqV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //Currency
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Currency");
                    qcSrv.DisplayLabel = model.Currency;
                    qcSrv.Visible = model.CurrencyV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //TotalCost
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("TotalCost");
                    qcSrv.DisplayLabel = model.TotalCost;
                    qcSrv.Visible = model.TotalCostV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //CreditorID
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CreditorID");
                    qcSrv.DisplayLabel = model.CreditorID;
                    qcSrv.Visible = model.CreditorIDV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //ItemDescription
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("ItemDescription");
                    qcSrv.DisplayLabel = model.ItemDescription;
                    qcSrv.Visible = model.ItemDescriptionV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //GLCode
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("GLCode");
                    qcSrv.DisplayLabel = model.GLCode;
                    qcSrv.Visible = model.GLCodeV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //Approve
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Approve");
                    qcSrv.DisplayLabel = model.Approve;
                    qcSrv.Visible = model.ApproveV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //Reject
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Reject");
                    qcSrv.DisplayLabel = model.Reject;
                    qcSrv.Visible = model.RejectV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //DecPlacesCurr
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("DecPlacesCurr");
                    qcSrv.DisplayLabel = model.DecPlacesCurr;
                    qcSrv.Visible = model.DecPlacesCurrV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //AttachmentURL
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("AttachmentURL");
                    qcSrv.DisplayLabel = model.AttachmentURL;
                    qcSrv.Visible = model.AttachmentURLV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    _unitOfWork.Save();

                    //CommentCnt
                    qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CommentCnt");
                    qcSrv.DisplayLabel = model.CommentCnt;
                    qcSrv.Visible = model.CommentCntV;
                    _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
                    // Last of the eighteen columns, in the same order as the Header switch; the
                    // order matters only for which columns are already committed when a failure
                    // stops the sequence.
                    _unitOfWork.Save();


                    #endregion // UpdateAll

                }
                catch (Exception e)
                {
                    // Failures are only logged with resource text MSG30b; no message is set for
                    // the view, and the redirect below happens either way.
                    Logger.Error(Resources.Views.Logger.LoggerStrings.MSG30b, e);
                }
            }

            return RedirectToAction("Index");
        }


        [HttpPost]
        public ActionResult UpdateRequisitionColsHdr()
        {
            string updateResult = "";
            string fldDisplayLabel = string.Empty;
            string fldVisible = string.Empty;

            QueryColumn_ForHdrDisplay qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("RequisitionNo");
            // A missing label parameter becomes an empty label. The flag text must parse as a
            // boolean, "true" or "false" in any case. A missing or other value makes
            // Convert.ToBoolean throw FormatException, which is not caught here, so columns
            // already committed stay committed and later ones stay unchanged.
            fldDisplayLabel = Request.Params.Get("ReqNo") != null ? Request.Params.Get("ReqNo").Trim() : "";
            fldVisible = Request.Params.Get("ReqNoShw") != null ? Request.Params.Get("ReqNoShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CreditorName");
            fldDisplayLabel = Request.Params.Get("CrdtNm") != null ? Request.Params.Get("CrdtNm").Trim() : "";
            fldVisible = Request.Params.Get("CrdtNmShw") != null ? Request.Params.Get("CrdtNmShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("ItemNumber");
            fldDisplayLabel = Request.Params.Get("ItNmbr") != null ? Request.Params.Get("ItNmbr").Trim() : "";
            fldVisible = Request.Params.Get("ItNmbrShw") != null ? Request.Params.Get("ItNmbrShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("GLDescription");
            fldDisplayLabel = Request.Params.Get("GLDscr") != null ? Request.Params.Get("GLDscr").Trim() : "";
            fldVisible = Request.Params.Get("GLDscrShw") != null ? Request.Params.Get("GLDscrShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Requestor");
            // Requestor, GLCode, Approve and Reject reuse the column name as the parameter key;
            // the other columns use short keys such as CrdtNm or DPC.
            fldDisplayLabel = Request.Params.Get("Requestor") != null ? Request.Params.Get("Requestor").Trim() : "";
            fldVisible = Request.Params.Get("RequestorShw") != null ? Request.Params.Get("RequestorShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CompanyID");
            fldDisplayLabel = Request.Params.Get("CmpID") != null ? Request.Params.Get("CmpID").Trim() : "";
            fldVisible = Request.Params.Get("CmpIDShw") != null ? Request.Params.Get("CmpIDShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CompanyName");
            fldDisplayLabel = Request.Params.Get("CmpNm") != null ? Request.Params.Get("CmpNm").Trim() : "";
            fldVisible = Request.Params.Get("CmpNmShw") != null ? Request.Params.Get("CmpNmShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("DateReq");
            fldDisplayLabel = Request.Params.Get("DtReq") != null ? Request.Params.Get("DtReq").Trim() : "";
            fldVisible = Request.Params.Get("DtReqShw") != null ? Request.Params.Get("DtReqShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Currency");
            fldDisplayLabel = Request.Params.Get("Curr") != null ? Request.Params.Get("Curr").Trim() : "";
            fldVisible = Request.Params.Get("CurrShw") != null ? Request.Params.Get("CurrShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("TotalCost");
            // Example: TC=" Total " with TCShw="True" stores the label "Total" with Visible true
            // for the TotalCost column.
            fldDisplayLabel = Request.Params.Get("TC") != null ? Request.Params.Get("TC").Trim() : "";
            fldVisible = Request.Params.Get("TCShw") != null ? Request.Params.Get("TCShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CreditorID");
            fldDisplayLabel = Request.Params.Get("CrdtID") != null ? Request.Params.Get("CrdtID").Trim() : "";
            fldVisible = Request.Params.Get("CrdtIDShw") != null ? Request.Params.Get("CrdtIDShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("ItemDescription");
            fldDisplayLabel = Request.Params.Get("ItDscr") != null ? Request.Params.Get("ItDscr").Trim() : "";
            fldVisible = Request.Params.Get("ItDscrShw") != null ? Request.Params.Get("ItDscrShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("GLCode");
            fldDisplayLabel = Request.Params.Get("GLCode") != null ? Request.Params.Get("GLCode").Trim() : "";
            fldVisible = Request.Params.Get("GLCodeShw") != null ? Request.Params.Get("GLCodeShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Approve");
            fldDisplayLabel = Request.Params.Get("Approve") != null ? Request.Params.Get("Approve").Trim() : "";
            fldVisible = Request.Params.Get("ApproveShw") != null ? Request.Params.Get("ApproveShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("Reject");
            fldDisplayLabel = Request.Params.Get("Reject") != null ? Request.Params.Get("Reject").Trim() : "";
            fldVisible = Request.Params.Get("RejectShw") != null ? Request.Params.Get("RejectShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("DecPlacesCurr");
            fldDisplayLabel = Request.Params.Get("DPC") != null ? Request.Params.Get("DPC").Trim() : "";
            fldVisible = Request.Params.Get("DPCShw") != null ? Request.Params.Get("DPCShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("AttachmentURL");
            fldDisplayLabel = Request.Params.Get("AURL") != null ? Request.Params.Get("AURL").Trim() : "";
            fldVisible = Request.Params.Get("AURLShw") != null ? Request.Params.Get("AURLShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            qcSrv = _unitOfWork.RequisitionSetupRepositoryHdr.Get("CommentCnt");
            fldDisplayLabel = Request.Params.Get("Cmmt") != null ? Request.Params.Get("Cmmt").Trim() : "";
            fldVisible = Request.Params.Get("CmmtShw") != null ? Request.Params.Get("CmmtShw").Trim() : "";
            qcSrv.DisplayLabel = fldDisplayLabel;
            qcSrv.Visible = Convert.ToBoolean(fldVisible);
            _unitOfWork.RequisitionSetupRepositoryHdr.Update(qcSrv);
            _unitOfWork.Save();

            var jsonUpddClms = new
            {
                UpdResult = updateResult
            };
            // Reaching this point means all eighteen columns were committed; UpdResult goes out as
            // the empty string set at the start.
            return Json(jsonUpddClms, JsonRequestBehavior.DenyGet);
        }

    }
}
