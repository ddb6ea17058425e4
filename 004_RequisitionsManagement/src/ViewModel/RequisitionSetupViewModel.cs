/*
 * Carries the requisitions settings page between the stored RequisitionsSetup row and the form.
 * The entity constructor copies every display flag, label and cost option, plus the stored
 * receive-all users and company budgets. On post, CopyTo writes the same scalar settings back, and
 * SaveSelectedUsers and SaveSelectedBuget add fresh child rows after the caller has cleared the
 * old ones. The drop-down lists and save-result fields live only on the page: neither constructor
 * nor CopyTo touches them, so they are left for the caller to fill.
 */
namespace RequisitionsManagement.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using RequisitionsManagement.Models.DAL;

    /// <summary>
    /// The requisitions settings page: the settings row's columns, the users who may receive all, the companies and the budget checked for each.
    /// </summary>
    public class RequisitionSetupViewModel
    {
        /// <summary>
        /// Each DisplayX flag pairs with a LabelX string below; both are copied in the entity
        /// constructor and in CopyTo in the same order.
        /// </summary>
        public bool DisplayDescription { get; set; }
        public bool DisplayItemNumber { get; set; }
        public bool DisplayVendorName { get; set; }
        public bool DisplayVendorID { get; set; }
        public bool DisplayRequiredBy { get; set; }
        public bool DisplaySiteID { get; set; }
        public bool DisplayGLCode { get; set; }
        public bool DisplayGLDesc { get; set; }
        public bool DisplayProjectNumber { get; set; }
        public bool DisplayProjectName { get; set; }
        public bool DisplayCostCategory { get; set; }
        public bool DisplayCurrency { get; set; }
        public bool DisplayQuantity { get; set; }
        public bool DisplayUnitOfMeasure { get; set; }
        public bool DisplayUnitPrice { get; set; }
        public bool DisplayTotalPrice { get; set; }
        public bool DisplayBudgetAmount { get; set; }
        public bool DisplayTaxAmount { get; set; }
        public bool BudgetCheckActive { get; set; }
        public bool BudgetOverrideActive { get; set; }
        public bool AutoEmailPOToVendor { get; set; }
        /// <summary>
        /// ApproveAllActive and ReceiveAllActive are plain switches; the users allowed to receive
        /// all are kept separately in the child rows.
        /// </summary>
        public bool ApproveAllActive { get; set; }
        public bool ReceiveAllActive { get; set; }
        public string LabelDescription { get; set; }
        public string LabelItemNumber { get; set; }
        public string LabelVendorName { get; set; }
        public string LabelVendorID { get; set; }
        public string LabelRequiredBy { get; set; }
        public string LabelSiteID { get; set; }
        public string LabelGLCode { get; set; }
        public string LabelGLDesc { get; set; }
        public string LabelProjectNumber { get; set; }
        public string LabelProjectName { get; set; }
        public string LabelCostCategory { get; set; }
        public string LabelCurrency { get; set; }
        public string LabelQuantity { get; set; }
        public string LabelUnitOfMeasure { get; set; }
        public string LabelUnitPrice { get; set; }
        public string LabelTotalPrice { get; set; }
        public string LabelBudgetAmount { get; set; }
        public string LabelTaxAmount { get; set; }
        public bool UseItemStandardCost { get; set; }
        public bool AllowCostOverride { get; set; }

        /// <summary>
        /// Companies and the other lists below are never set from the stored row; within this class
        /// SelectedCompany is read only by SaveSelectedBuget.
        /// </summary>
        public SelectList Companies { get; set; }
        public string SelectedCompany { get; set; }
        /// <summary>
        /// ReceiptAllUsers only offers the choices; the posted picks come back in
        /// ReceiptAllSelectedUsers.
        /// </summary>
        public MultiSelectList ReceiptAllUsers { get; set; }
        /// <summary>
        /// Filled by the entity constructor with trimmed user IDs; on post it holds the users
        /// picked, or null when none were sent.
        /// </summary>
        public string[] ReceiptAllSelectedUsers { get; set; }
        public SelectList CompanyBudgets { get; set; }
        /// <summary>
        /// The value "-1" counts as no budget chosen in SaveSelectedBuget.
        /// </summary>
        public string SelectedBudget { get; set; }
        /// <summary>
        /// The companies whose requisitions are checked against a budget, with the budget (company, budget).
        /// </summary>
        public IEnumerable<Tuple<string, string>> ActiveBudgetCompanies { get; set; }
        /// <summary>
        /// Save feedback for the page only; not copied to or from the stored row.
        /// </summary>
        public string SaveMessage { get; set; }
        public bool ShowSaveResults { get; set; }
        public bool SaveError { get; set; }

        /// <summary>
        /// Left empty so model binding can build the view model from a post; all flags start false
        /// and all strings and lists null.
        /// </summary>
        public RequisitionSetupViewModel()
        {
        }

        /// <summary>
        /// Every field added to the page must be copied here and in CopyTo, or it will either show
        /// its default or never be saved.
        /// </summary>
        public RequisitionSetupViewModel(RequisitionsSetup setup)
        {
            DisplayDescription = setup.DisplayDescription;
            DisplayItemNumber = setup.DisplayItemNumber;
            DisplayVendorName = setup.DisplayVendorName;
            DisplayVendorID = setup.DisplayVendorID;
            DisplayRequiredBy = setup.DisplayRequiredBy;
            DisplaySiteID = setup.DisplaySiteID;
            DisplayGLCode = setup.DisplayGLCode;
            DisplayGLDesc = setup.DisplayGLDesc;
            DisplayProjectNumber = setup.DisplayProjectNumber;
            DisplayProjectName = setup.DisplayProjectName;
            DisplayCostCategory = setup.DisplayCostCategory;
            DisplayCurrency = setup.DisplayCurrency;
            DisplayQuantity = setup.DisplayQuantity;
            DisplayUnitOfMeasure = setup.DisplayUnitOfMeasure;
            DisplayUnitPrice = setup.DisplayUnitPrice;
            DisplayTotalPrice = setup.DisplayTotalPrice;
            DisplayBudgetAmount = setup.DisplayBudgetAmount;
            DisplayTaxAmount = setup.DisplayTaxAmount;
            BudgetCheckActive = setup.BudgetCheckActive;
            BudgetOverrideActive = setup.BudgetOverrideActive;
            AutoEmailPOToVendor = setup.AutoEmailPOToVendor;
            ApproveAllActive = setup.ApproveAllActive;
            ReceiveAllActive = setup.ReceiveAllActive;
            LabelDescription = setup.LabelDescription;
            LabelItemNumber = setup.LabelItemNumber;
            LabelVendorName = setup.LabelVendorName;
            LabelVendorID = setup.LabelVendorID;
            LabelRequiredBy = setup.LabelRequiredBy;
            LabelSiteID = setup.LabelSiteID;
            LabelGLCode = setup.LabelGLCode;
            LabelGLDesc = setup.LabelGLDesc;
            LabelProjectNumber = setup.LabelProjectNumber;
            LabelProjectName = setup.LabelProjectName;
            LabelCostCategory = setup.LabelCostCategory;
            LabelCurrency = setup.LabelCurrency;
            LabelQuantity = setup.LabelQuantity;
            LabelUnitOfMeasure = setup.LabelUnitOfMeasure;
            LabelUnitPrice = setup.LabelUnitPrice;
            LabelTotalPrice = setup.LabelTotalPrice;
            LabelBudgetAmount = setup.LabelBudgetAmount;
            LabelTaxAmount = setup.LabelTaxAmount;
            UseItemStandardCost = setup.UseItemStandardCost;
            AllowCostOverride = setup.AllowCostOverride;
            // IDs are trimmed here and in SaveSelectedUsers, so a user read and saved again
            // round-trips without trailing spaces.
            ReceiptAllSelectedUsers = setup.RequisitionsSetupReceiptAllUsers.Select(u => u.USERID.Trim()).ToArray();
            // Each budget row becomes (company, budget); a null BUDGETID becomes an empty string,
            // so a company with no budget still appears. ToList takes a snapshot, so later changes
            // to the entity's collection do not change this list.
            ActiveBudgetCompanies = setup.RequisitionsSetupBudgets.Select(b => new Tuple<string, string>(b.INTERID.Trim(), b.BUDGETID == null ? string.Empty : b.BUDGETID.Trim())).ToList();
        }

        /// <summary>
        /// Writes the settings of the page into the stored settings row.
        /// </summary>
        public void CopyTo(RequisitionsSetup setup)
        {
            // Only scalar settings are written; the child collections, lists and save fields are
            // left to the Save methods and the caller, and any entity column not named here keeps
            // its value.
            setup.DisplayDescription = DisplayDescription;
            setup.DisplayItemNumber = DisplayItemNumber;
            setup.DisplayVendorName = DisplayVendorName;
            setup.DisplayVendorID = DisplayVendorID;
            setup.DisplayRequiredBy = DisplayRequiredBy;
            setup.DisplaySiteID = DisplaySiteID;
            setup.DisplayGLCode = DisplayGLCode;
            setup.DisplayGLDesc = DisplayGLDesc;
            setup.DisplayProjectNumber = DisplayProjectNumber;
            setup.DisplayProjectName = DisplayProjectName;
            setup.DisplayCostCategory = DisplayCostCategory;
            setup.DisplayCurrency = DisplayCurrency;
            setup.DisplayQuantity = DisplayQuantity;
            setup.DisplayUnitOfMeasure = DisplayUnitOfMeasure;
            setup.DisplayUnitPrice = DisplayUnitPrice;
            setup.DisplayTotalPrice = DisplayTotalPrice;
            setup.DisplayBudgetAmount = DisplayBudgetAmount;
            setup.DisplayTaxAmount = DisplayTaxAmount;
            setup.BudgetCheckActive = BudgetCheckActive;
            setup.BudgetOverrideActive = BudgetOverrideActive;
            setup.AutoEmailPOToVendor = AutoEmailPOToVendor;
            setup.ApproveAllActive = ApproveAllActive;
            setup.ReceiveAllActive = ReceiveAllActive;
            setup.LabelDescription = LabelDescription;
            setup.LabelItemNumber = LabelItemNumber;
            setup.LabelVendorName = LabelVendorName;
            setup.LabelVendorID = LabelVendorID;
            setup.LabelRequiredBy = LabelRequiredBy;
            setup.LabelSiteID = LabelSiteID;
            setup.LabelGLCode = LabelGLCode;
            setup.LabelGLDesc = LabelGLDesc;
            setup.LabelProjectNumber = LabelProjectNumber;
            setup.LabelProjectName = LabelProjectName;
            setup.LabelCostCategory = LabelCostCategory;
            setup.LabelCurrency = LabelCurrency;
            setup.LabelQuantity = LabelQuantity;
            setup.LabelUnitOfMeasure = LabelUnitOfMeasure;
            setup.LabelUnitPrice = LabelUnitPrice;
            setup.LabelTotalPrice = LabelTotalPrice;
            setup.LabelBudgetAmount = LabelBudgetAmount;
            setup.LabelTaxAmount = LabelTaxAmount;
            setup.UseItemStandardCost = UseItemStandardCost;
            setup.AllowCostOverride = AllowCostOverride;
        }

        /// <summary>
        /// Adds a receive-all row for each selected user (the caller deleted the old rows).
        /// </summary>
        public void SaveSelectedUsers(RequisitionsSetup setup)
        {
            // Null leaves the setup with no receive-all users at all, because the caller has
            // already removed the old rows.
            if (ReceiptAllSelectedUsers == null) return;
            // There is no duplicate check: each entry, repeated or not, adds its own row.
            foreach (string user in ReceiptAllSelectedUsers)
                setup.RequisitionsSetupReceiptAllUsers.Add(new RequisitionsSetupReceiptAllUser { USERID = user.Trim() });
        }

        /// <summary>
        /// With the budget check on and a budget chosen, the selected company is checked against it (the caller deleted its old row).
        /// </summary>
        public void SaveSelectedBuget(RequisitionsSetup setup)
        {
            // Example: with BudgetCheckActive true, SelectedCompany "C1 " and SelectedBudget "-1",
            // nothing is added; with SelectedBudget "B1 ", one row (INTERID "C1", BUDGETID "B1")
            // is added. With the check off, nothing is added even when both are chosen.
            if (!BudgetCheckActive || string.IsNullOrEmpty(SelectedCompany) || string.IsNullOrEmpty(SelectedBudget) || SelectedBudget == "-1") return;
            // At most one budget row is added per call, and only for SelectedCompany; other
            // companies' rows are not touched here.
            setup.RequisitionsSetupBudgets.Add(new RequisitionsSetupBudget { INTERID = SelectedCompany.Trim(), BUDGETID = SelectedBudget.Trim() });
        }
    }
}
