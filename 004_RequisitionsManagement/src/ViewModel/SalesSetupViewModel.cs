/*
 * Carries the sales settings page between the stored SalesSetup row and the form. The entity
 * constructor copies every display flag, label, cost option and the sales document ID, and CopyTo
 * writes the same set back on post. Unlike the requisitions page there are no child rows, so
 * saving is a single copy. Companies, SelectedCompany, SalesDocIDs and the save-result fields are
 * never set from or written to the stored row.
 */
namespace RequisitionsManagement.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using RequisitionsManagement.Models.DAL;

    /// <summary>
    /// The sales settings page: the settings row's columns, the companies and their sales document IDs.
    /// </summary>
    public class SalesSetupViewModel
    {
        /// <summary>
        /// Each DisplayX flag pairs with a LabelX string; these, the cost options and
        /// SaleDocumentID appear in the same order in the entity constructor and in CopyTo.
        /// </summary>
        public bool DisplayDescription { get; set; }
        public bool DisplayItemNumber { get; set; }
        public bool DisplayComment { get; set; }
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
        public bool DisplayTaxAmount { get; set; }
        /// <summary>
        /// AutoEmailSOP is a plain switch here; nothing in this class sends mail.
        /// </summary>
        public bool AutoEmailSOP { get; set; }
        public bool ApproveAllActive { get; set; }
        public string LabelDescription { get; set; }
        public string LabelItemNumber { get; set; }
        public string LabelComment { get; set; }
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
        public string LabelTaxAmount { get; set; }
        /// <summary>
        /// UseItemStandardCost and AllowCostOverride are copied both ways, like the flags.
        /// </summary>
        public bool UseItemStandardCost { get; set; }
        public bool AllowCostOverride { get; set; }
        /// <summary>
        /// The one setting that is neither a flag nor a label; it is copied both ways.
        /// </summary>
        public string SaleDocumentID { get; set; }

        /// <summary>
        /// Page-only drop-down data: CopyTo does not read these, so changing SelectedCompany alone
        /// saves nothing.
        /// </summary>
        public SelectList Companies { get; set; }
        public string SelectedCompany { get; set; }
        /// <summary>
        /// Its options are supplied by the caller, not loaded here.
        /// </summary>
        public SelectList SalesDocIDs { get; set; }
        /// <summary>
        /// Save feedback shown on the page only.
        /// </summary>
        public string SaveMessage { get; set; }
        public bool ShowSaveResults { get; set; }
        public bool SaveError { get; set; }

        /// <summary>
        /// Empty so model binding can build the view model from a post; flags start false, strings
        /// and lists null.
        /// </summary>
        public SalesSetupViewModel()
        {
        }

        /// <summary>
        /// Copies every stored setting; a column added to SalesSetup that should appear on the page
        /// must be added here and in CopyTo.
        /// </summary>
        public SalesSetupViewModel(SalesSetup setup)
        {
            DisplayDescription = setup.DisplayDescription;
            DisplayItemNumber = setup.DisplayItemNumber;
            DisplayComment = setup.DisplayComment;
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
            DisplayTaxAmount = setup.DisplayTaxAmount;
            AutoEmailSOP = setup.AutoEmailSOP;
            // ApproveAllActive exists on both settings pages, but each copies it only to and from
            // its own stored row.
            ApproveAllActive = setup.ApproveAllActive;
            LabelDescription = setup.LabelDescription;
            LabelItemNumber = setup.LabelItemNumber;
            LabelComment = setup.LabelComment;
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
            LabelTaxAmount = setup.LabelTaxAmount;
            UseItemStandardCost = setup.UseItemStandardCost;
            AllowCostOverride = setup.AllowCostOverride;
            // Copied as stored, without trimming, unlike the IDs on the requisitions page.
            SaleDocumentID = setup.SaleDocumentID;
        }

        /// <summary>
        /// Writes the settings of the page into the stored settings row.
        /// </summary>
        public void CopyTo(SalesSetup setup)
        {
            // Writes the same fields the entity constructor read, so loading and saving without
            // changes leaves them as they were; any entity column not named here keeps its value.
            setup.DisplayDescription = DisplayDescription;
            setup.DisplayItemNumber = DisplayItemNumber;
            setup.DisplayComment = DisplayComment;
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
            setup.DisplayTaxAmount = DisplayTaxAmount;
            setup.AutoEmailSOP = AutoEmailSOP;
            setup.ApproveAllActive = ApproveAllActive;
            setup.LabelDescription = LabelDescription;
            setup.LabelItemNumber = LabelItemNumber;
            setup.LabelComment = LabelComment;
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
            setup.LabelTaxAmount = LabelTaxAmount;
            setup.UseItemStandardCost = UseItemStandardCost;
            setup.AllowCostOverride = AllowCostOverride;
            // Copied back untrimmed, exactly as the page set it.
            setup.SaleDocumentID = SaleDocumentID;
        }
    }
}
