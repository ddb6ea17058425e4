/*
 * Carries the invoice settings between the stored InvoiceSetup row and the settings page. The
 * constructor that takes a row copies its 34 values into the properties of the same names, and
 * CopyTo writes the same 34 back, so loading and saving go row to model to row. The option lists,
 * the chosen check option and the save outcome live on the page alone and pass through neither
 * copy. A value added here has to go into both copies to show and to save.
 */
namespace RequisitionsManagement.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using RequisitionsManagement.Models.DAL;

    /// <summary>
    /// The invoice settings page: the settings row's columns, the invoices-to-check options, the languages and the resource files.
    /// </summary>
    public class InvoiceSetupViewModel
    {
        /// <summary>
        /// Sixteen display flags, each paired by name with a label below; this class only copies
        /// them.
        /// </summary>
        public bool eDM_Display_Vendor_Name { get; set; }
        public bool eDM_Display_Vendor_ID { get; set; }
        public bool eDM_Display_DocNo { get; set; }
        public bool eDM_Display_DocAmnt { get; set; }
        public bool eDM_Display_DocDate { get; set; }
        public bool eDM_Display_DueDate { get; set; }
        public bool eDM_Display_Description { get; set; }
        public bool eDM_Display_PO_No { get; set; }
        public bool eDM_Display_Currency { get; set; }
        public bool eDM_Display_VchrNo { get; set; }
        public bool eDM_Display_DocType { get; set; }
        public bool eDM_Display_GLCode { get; set; }
        public bool eDM_Display_GLDesc { get; set; }
        public bool eDM_Display_Company { get; set; }
        public bool eDM_Display_BudgetAmount { get; set; }
        public bool eDM_Display_TaxAmount { get; set; }
        /// <summary>
        /// Labels pass through both copies unchecked, with null and empty text included.
        /// </summary>
        public string eDM_Label_Vendor_Name { get; set; }
        public string eDM_Label_Vendor_ID { get; set; }
        public string eDM_Label_DocNo { get; set; }
        public string eDM_Label_DocAmnt { get; set; }
        public string eDM_Label_DocDate { get; set; }
        public string eDM_Label_DueDate { get; set; }
        public string eDM_Label_Description { get; set; }
        public string eDM_Label_PO_No { get; set; }
        public string eDM_Label_Currency { get; set; }
        public string eDM_Label_VchrNo { get; set; }
        public string eDM_Label_DocType { get; set; }
        public string eDM_Label_GLCode { get; set; }
        public string eDM_Label_GLDesc { get; set; }
        public string eDM_Label_Company { get; set; }
        public string eDM_Label_BudgetAmount { get; set; }
        public string eDM_Label_TaxAmount { get; set; }
        /// <summary>
        /// Copied with the rest; nothing here bounds the default screen number, so any int the page
        /// posts reaches the row.
        /// </summary>
        public bool eDM_ApproveAllActive { get; set; }
        public int eDM_DefaultScreen { get; set; }

        /// <summary>
        /// Neither constructor sets these lists or the save fields; the caller fills them.
        /// </summary>
        public SelectList CheckInvoices { get; set; }
        public string SelectedCheckInvoice { get; set; }
        public SelectList Languages { get; set; }
        /// <summary>
        /// Inside this class the simple name Resources binds to this property, so code added here
        /// that means the Resources classes used by StringHelper must name them in full.
        /// </summary>
        public SelectList Resources { get; set; }
        public string SaveMessage { get; set; }
        public bool ShowSaveResults { get; set; }
        public bool SaveError { get; set; }

        /// <summary>
        /// Lets the model binder build the model from a posted form. A bool left out of the post
        /// stays false, a string stays null and the default screen stays 0, and CopyTo writes these
        /// into the row.
        /// </summary>
        public InvoiceSetupViewModel()
        {
        }

        /// <summary>
        /// A null setup throws on its first read.
        /// </summary>
        public InvoiceSetupViewModel(InvoiceSetup setup)
        {
            // The display flags come first, then the labels, then the last two values, in the same
            // order as CopyTo.
            eDM_Display_Vendor_Name = setup.eDM_Display_Vendor_Name;
            eDM_Display_Vendor_ID = setup.eDM_Display_Vendor_ID;
            eDM_Display_DocNo = setup.eDM_Display_DocNo;
            eDM_Display_DocAmnt = setup.eDM_Display_DocAmnt;
            eDM_Display_DocDate = setup.eDM_Display_DocDate;
            eDM_Display_DueDate = setup.eDM_Display_DueDate;
            eDM_Display_Description = setup.eDM_Display_Description;
            eDM_Display_PO_No = setup.eDM_Display_PO_No;
            eDM_Display_Currency = setup.eDM_Display_Currency;
            eDM_Display_VchrNo = setup.eDM_Display_VchrNo;
            eDM_Display_DocType = setup.eDM_Display_DocType;
            eDM_Display_GLCode = setup.eDM_Display_GLCode;
            eDM_Display_GLDesc = setup.eDM_Display_GLDesc;
            eDM_Display_Company = setup.eDM_Display_Company;
            eDM_Display_BudgetAmount = setup.eDM_Display_BudgetAmount;
            eDM_Display_TaxAmount = setup.eDM_Display_TaxAmount;
            eDM_Label_Vendor_Name = setup.eDM_Label_Vendor_Name;
            eDM_Label_Vendor_ID = setup.eDM_Label_Vendor_ID;
            eDM_Label_DocNo = setup.eDM_Label_DocNo;
            eDM_Label_DocAmnt = setup.eDM_Label_DocAmnt;
            eDM_Label_DocDate = setup.eDM_Label_DocDate;
            eDM_Label_DueDate = setup.eDM_Label_DueDate;
            eDM_Label_Description = setup.eDM_Label_Description;
            eDM_Label_PO_No = setup.eDM_Label_PO_No;
            eDM_Label_Currency = setup.eDM_Label_Currency;
            eDM_Label_VchrNo = setup.eDM_Label_VchrNo;
            eDM_Label_DocType = setup.eDM_Label_DocType;
            eDM_Label_GLCode = setup.eDM_Label_GLCode;
            eDM_Label_GLDesc = setup.eDM_Label_GLDesc;
            eDM_Label_Company = setup.eDM_Label_Company;
            eDM_Label_BudgetAmount = setup.eDM_Label_BudgetAmount;
            eDM_Label_TaxAmount = setup.eDM_Label_TaxAmount;
            eDM_ApproveAllActive = setup.eDM_ApproveAllActive;
            eDM_DefaultScreen = setup.eDM_DefaultScreen;
        }

        /// <summary>
        /// Writes the settings of the page into the stored settings row.
        /// </summary>
        public void CopyTo(InvoiceSetup setup)
        {
            // Overwrites all 34 copied values of the row with what the model holds; it does not
            // save, so the caller must still persist the row.
            setup.eDM_Display_Vendor_Name = eDM_Display_Vendor_Name;
            setup.eDM_Display_Vendor_ID = eDM_Display_Vendor_ID;
            setup.eDM_Display_DocNo = eDM_Display_DocNo;
            setup.eDM_Display_DocAmnt = eDM_Display_DocAmnt;
            setup.eDM_Display_DocDate = eDM_Display_DocDate;
            setup.eDM_Display_DueDate = eDM_Display_DueDate;
            setup.eDM_Display_Description = eDM_Display_Description;
            setup.eDM_Display_PO_No = eDM_Display_PO_No;
            setup.eDM_Display_Currency = eDM_Display_Currency;
            setup.eDM_Display_VchrNo = eDM_Display_VchrNo;
            setup.eDM_Display_DocType = eDM_Display_DocType;
            setup.eDM_Display_GLCode = eDM_Display_GLCode;
            setup.eDM_Display_GLDesc = eDM_Display_GLDesc;
            setup.eDM_Display_Company = eDM_Display_Company;
            setup.eDM_Display_BudgetAmount = eDM_Display_BudgetAmount;
            setup.eDM_Display_TaxAmount = eDM_Display_TaxAmount;
            setup.eDM_Label_Vendor_Name = eDM_Label_Vendor_Name;
            setup.eDM_Label_Vendor_ID = eDM_Label_Vendor_ID;
            setup.eDM_Label_DocNo = eDM_Label_DocNo;
            setup.eDM_Label_DocAmnt = eDM_Label_DocAmnt;
            setup.eDM_Label_DocDate = eDM_Label_DocDate;
            setup.eDM_Label_DueDate = eDM_Label_DueDate;
            setup.eDM_Label_Description = eDM_Label_Description;
            setup.eDM_Label_PO_No = eDM_Label_PO_No;
            setup.eDM_Label_Currency = eDM_Label_Currency;
            setup.eDM_Label_VchrNo = eDM_Label_VchrNo;
            setup.eDM_Label_DocType = eDM_Label_DocType;
            setup.eDM_Label_GLCode = eDM_Label_GLCode;
            setup.eDM_Label_GLDesc = eDM_Label_GLDesc;
            setup.eDM_Label_Company = eDM_Label_Company;
            setup.eDM_Label_BudgetAmount = eDM_Label_BudgetAmount;
            setup.eDM_Label_TaxAmount = eDM_Label_TaxAmount;
            // The two values without a display and label pair come last, as in the constructor.
            setup.eDM_ApproveAllActive = eDM_ApproveAllActive;
            setup.eDM_DefaultScreen = eDM_DefaultScreen;
        }
    }
}
