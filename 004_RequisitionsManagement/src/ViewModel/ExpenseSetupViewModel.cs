/*
 * Carries the expenses settings between the stored ExpensesSetup row and the settings page. The
 * constructor that takes a row copies its 42 values into the properties of the same names, and
 * CopyTo writes the same 42 back, so a page load and a save go row to model to row. The company
 * list and the save outcome belong to the page alone and pass through neither copy. A value added
 * here must be added to both copies, or it will not show or will not save.
 */
namespace RequisitionsManagement.ViewModel
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Web.Mvc;
    using RequisitionsManagement.Models.DAL;

    /// <summary>
    /// The expenses settings page: the settings row's columns and the companies to choose from.
    /// </summary>
    public class ExpenseSetupViewModel
    {
        /// <summary>
        /// Each Display flag is paired by name with a Label text below; the class never reads
        /// either, it only copies them.
        /// </summary>
        public bool DisplayDescription { get; set; }
        public bool DisplayExpenseDate { get; set; }
        public bool DisplayExpenseType { get; set; }
        public bool DisplayHasRcpt { get; set; }
        public bool DisplayMileage { get; set; }
        public bool DisplayExchangeRate { get; set; }
        public bool DisplayGLCode { get; set; }
        public bool DisplayGLDesc { get; set; }
        public bool DisplayProjectNumber { get; set; }
        public bool DisplayProjectName { get; set; }
        public bool DisplayCostCategory { get; set; }
        public bool DisplayCurrency { get; set; }
        public bool DisplayBillable { get; set; }
        public bool DisplayReimburse { get; set; }
        public bool DisplayCustomer { get; set; }
        public bool DisplayExpenseTotal { get; set; }
        public bool DisplayBudgetAmount { get; set; }
        public bool DisplayTaxAmount { get; set; }
        public bool DisplayAACode { get; set; }
        /// <summary>
        /// These four switches have no label of their own and are copied like the rest.
        /// </summary>
        public bool BudgetCheckActive { get; set; }
        public bool BudgetOverrideActive { get; set; }
        public bool AutoEmail { get; set; }
        public bool ApproveAllActive { get; set; }
        /// <summary>
        /// Label texts pass through both copies unchecked, with null and empty text included.
        /// </summary>
        public string LabelDescription { get; set; }
        public string LabelExpenseDate { get; set; }
        public string LabelExpenseType { get; set; }
        public string LabelHasRcpt { get; set; }
        public string LabelMileage { get; set; }
        public string LabelExchangeRate { get; set; }
        public string LabelGLCode { get; set; }
        public string LabelGLDesc { get; set; }
        public string LabelProjectNumber { get; set; }
        public string LabelProjectName { get; set; }
        public string LabelCostCategory { get; set; }
        public string LabelCurrency { get; set; }
        public string LabelBillable { get; set; }
        public string LabelReimburse { get; set; }
        public string LabelCustomer { get; set; }
        public string LabelExpenseTotal { get; set; }
        public string LabelBudgetAmount { get; set; }
        public string LabelTaxAmount { get; set; }
        public string LabelAACode { get; set; }

        /// <summary>
        /// Neither the constructor nor CopyTo touches the company list, the chosen company or the
        /// save fields below, so the caller sets them after building the model.
        /// </summary>
        public SelectList Companies { get; set; }
        public string SelectedCompany { get; set; }
        /// <summary>
        /// SaveMessage, ShowSaveResults and SaveError stay null and false unless the caller sets
        /// them after a save.
        /// </summary>
        public string SaveMessage { get; set; }
        public bool ShowSaveResults { get; set; }
        public bool SaveError { get; set; }

        /// <summary>
        /// Lets the model binder build the model from a posted form. A bool missing from the post
        /// stays false and a string stays null, and CopyTo then writes those values into the row.
        /// </summary>
        public ExpenseSetupViewModel()
        {
        }

        /// <summary>
        /// Needs a row: a null setup throws on its first read.
        /// </summary>
        public ExpenseSetupViewModel(ExpensesSetup setup)
        {
            // The 19 display flags come first, then the four switches, then the 19 labels, the
            // same order CopyTo uses, so the two lists can be compared line by line.
            DisplayDescription = setup.DisplayDescription;
            DisplayExpenseDate = setup.DisplayExpenseDate;
            DisplayExpenseType = setup.DisplayExpenseType;
            DisplayHasRcpt = setup.DisplayHasRcpt;
            DisplayMileage = setup.DisplayMileage;
            DisplayExchangeRate = setup.DisplayExchangeRate;
            DisplayGLCode = setup.DisplayGLCode;
            DisplayGLDesc = setup.DisplayGLDesc;
            DisplayProjectNumber = setup.DisplayProjectNumber;
            DisplayProjectName = setup.DisplayProjectName;
            DisplayCostCategory = setup.DisplayCostCategory;
            DisplayCurrency = setup.DisplayCurrency;
            DisplayBillable = setup.DisplayBillable;
            DisplayReimburse = setup.DisplayReimburse;
            DisplayCustomer = setup.DisplayCustomer;
            DisplayExpenseTotal = setup.DisplayExpenseTotal;
            DisplayBudgetAmount = setup.DisplayBudgetAmount;
            DisplayTaxAmount = setup.DisplayTaxAmount;
            DisplayAACode = setup.DisplayAACode;
            BudgetCheckActive = setup.BudgetCheckActive;
            BudgetOverrideActive = setup.BudgetOverrideActive;
            AutoEmail = setup.AutoEmail;
            ApproveAllActive = setup.ApproveAllActive;
            LabelDescription = setup.LabelDescription;
            LabelExpenseDate = setup.LabelExpenseDate;
            LabelExpenseType = setup.LabelExpenseType;
            LabelHasRcpt = setup.LabelHasRcpt;
            LabelMileage = setup.LabelMileage;
            LabelExchangeRate = setup.LabelExchangeRate;
            LabelGLCode = setup.LabelGLCode;
            LabelGLDesc = setup.LabelGLDesc;
            LabelProjectNumber = setup.LabelProjectNumber;
            LabelProjectName = setup.LabelProjectName;
            LabelCostCategory = setup.LabelCostCategory;
            LabelCurrency = setup.LabelCurrency;
            LabelBillable = setup.LabelBillable;
            LabelReimburse = setup.LabelReimburse;
            LabelCustomer = setup.LabelCustomer;
            LabelExpenseTotal = setup.LabelExpenseTotal;
            LabelBudgetAmount = setup.LabelBudgetAmount;
            LabelTaxAmount = setup.LabelTaxAmount;
            LabelAACode = setup.LabelAACode;
        }

        /// <summary>
        /// Writes the settings of the page into the stored settings row.
        /// </summary>
        public void CopyTo(ExpensesSetup setup)
        {
            // Overwrites every copied value of the row with whatever the model holds; it does not
            // save the row, so the caller must still persist it.
            setup.DisplayDescription = DisplayDescription;
            setup.DisplayExpenseDate = DisplayExpenseDate;
            setup.DisplayExpenseType = DisplayExpenseType;
            setup.DisplayHasRcpt = DisplayHasRcpt;
            setup.DisplayMileage = DisplayMileage;
            setup.DisplayExchangeRate = DisplayExchangeRate;
            setup.DisplayGLCode = DisplayGLCode;
            setup.DisplayGLDesc = DisplayGLDesc;
            setup.DisplayProjectNumber = DisplayProjectNumber;
            setup.DisplayProjectName = DisplayProjectName;
            setup.DisplayCostCategory = DisplayCostCategory;
            setup.DisplayCurrency = DisplayCurrency;
            setup.DisplayBillable = DisplayBillable;
            setup.DisplayReimburse = DisplayReimburse;
            setup.DisplayCustomer = DisplayCustomer;
            setup.DisplayExpenseTotal = DisplayExpenseTotal;
            setup.DisplayBudgetAmount = DisplayBudgetAmount;
            setup.DisplayTaxAmount = DisplayTaxAmount;
            setup.DisplayAACode = DisplayAACode;
            // The four switches, mirrored from the constructor.
            setup.BudgetCheckActive = BudgetCheckActive;
            setup.BudgetOverrideActive = BudgetOverrideActive;
            setup.AutoEmail = AutoEmail;
            setup.ApproveAllActive = ApproveAllActive;
            // The labels come last, one for each display flag above.
            setup.LabelDescription = LabelDescription;
            setup.LabelExpenseDate = LabelExpenseDate;
            setup.LabelExpenseType = LabelExpenseType;
            setup.LabelHasRcpt = LabelHasRcpt;
            setup.LabelMileage = LabelMileage;
            setup.LabelExchangeRate = LabelExchangeRate;
            setup.LabelGLCode = LabelGLCode;
            setup.LabelGLDesc = LabelGLDesc;
            setup.LabelProjectNumber = LabelProjectNumber;
            setup.LabelProjectName = LabelProjectName;
            setup.LabelCostCategory = LabelCostCategory;
            setup.LabelCurrency = LabelCurrency;
            setup.LabelBillable = LabelBillable;
            setup.LabelReimburse = LabelReimburse;
            setup.LabelCustomer = LabelCustomer;
            setup.LabelExpenseTotal = LabelExpenseTotal;
            setup.LabelBudgetAmount = LabelBudgetAmount;
            setup.LabelTaxAmount = LabelTaxAmount;
            setup.LabelAACode = LabelAACode;
        }
    }
}
