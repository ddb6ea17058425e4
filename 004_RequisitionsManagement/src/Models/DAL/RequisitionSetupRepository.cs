/*
 * Treats the RequisitionsSetup table as a single settings row. The constructor calls
 * InitializeSettings, which inserts and saves a default row when none exists. Get returns that
 * row, and GetByID always throws. Insert fills every null label from resource strings before
 * delegating to the base insert. The remaining methods wrap stored procedures or queue deletes of
 * receipt-user and budget rows. Those deletes take effect only when the context's changes are
 * submitted.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Resources.Views;

namespace RequisitionsManagement.Models.DAL
{
    public class RequisitionSetupRepository : GenericRepository<RequisitionsSetup>, IRequisitionSetupRepository
    {
        public RequisitionSetupRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
            // Constructing this repository can write to the database: against an empty table it
            // inserts and saves the default row.
            InitializeSettings();
        }

        public override RequisitionsSetup GetByID(object id)
        {
            // Always throws, because the settings row is not addressed by key.
            throw new NotImplementedException("This method should not be used to get an instance of this object. Use Get instead.");
        }

        public RequisitionsSetup Get()
        {
            // Takes the first row in whatever order the query returns; it is null only if the
            // table is empty.
            RequisitionsSetup setup = context.RequisitionsSetups.Select(reqsetup => reqsetup).FirstOrDefault();
            return setup;
        }

        public eDM_sp_GetReceivingsSetupResult GetReceivingsSetup(string company)
        {
            // A null company throws on Trim; if the procedure returns no rows the result is null.
            var t = this.context.eDM_sp_GetReceivingsSetup(company.Trim()).FirstOrDefault();
            return t;
        }

        private void InitializeSettings()
        {
            RequisitionsSetup current = null;

            try
            {
                // If this read throws, the error is logged and execution falls through to
                // inserting defaults, so a failed read leads to an insert attempt.
                current = context.RequisitionsSetups.Select(reqsetup => reqsetup).FirstOrDefault();
                if (current != null)
                {
                    return; //Don't do anything and continue on to requested page.
                }
            }
            catch (Exception e)
            {
                Logger.Error("continuing", e);
            }

            /* Create the object we're going to use to insert the defaults already! */
            current = this.CreateInstance();
            current.ApproveAllActive = true;
            current.AutoEmailPOToVendor = false;
            current.BudgetCheckActive = false;
            current.BudgetOverrideActive = false;
            current.DisplayCostCategory = true;
            current.DisplayCurrency = true;
            current.DisplayDescription = true;
            current.DisplayGLCode = true;
            current.DisplayGLDesc = false;
            current.DisplayItemNumber = true;
            current.DisplayProjectName = true;
            current.DisplayProjectNumber = true;
            current.DisplayQuantity = true;
            current.DisplayRequiredBy = true;
            current.DisplaySiteID = true;
            current.DisplayTotalPrice = true;
            current.DisplayUnitOfMeasure = true;
            current.DisplayUnitPrice = true;
            current.DisplayVendorID = true;
            current.DisplayVendorName = true;
            current.AllowCostOverride = true;
            current.UseItemStandardCost = false;
            current.DisplayTaxAmount = true;
            current.DisplayBudgetAmount = true;
            // This goes through the overriding Insert below, and Save commits the row immediately
            // inside the constructor.
            this.Insert(current);
            Save();
        }

        public IEnumerable<RequisitionsSetupReceiptAllUser> GetReceiptAllUsers()
        {
            // Returns an unexecuted query, which hits the database each time it is enumerated.
            return context.RequisitionsSetupReceiptAllUsers.Select(requsersetup => requsersetup);
        }

        public IEnumerable<eDM_sp_GetCompaniesWithBudgetsResult> GetCompaniesWithBudgets()
        {
            return this.context.eDM_sp_GetCompaniesWithBudgets();
        }

        public IEnumerable<eDM_sp_GetCompanyBudgetsResult> GetCompanyBudgets(string intercompanyid)
        {
            // Unlike the other company arguments in this class, intercompanyid is passed
            // untrimmed.
            return this.context.eDM_sp_GetCompanyBudgets(intercompanyid);
        }

        public override void Update(RequisitionsSetup entity)
        {
            // Adds no behaviour beyond the base update.
            base.Update(entity);
        }

        public override void Insert(RequisitionsSetup entity)
        {
            // Only null is replaced: a label set to an empty string stays empty, while a null
            // LabelCostCategory becomes RequisitionAdminStrings.CostCategory.
            entity.LabelCostCategory = entity.LabelCostCategory == null ? RequisitionAdminStrings.CostCategory : entity.LabelCostCategory;
            entity.LabelCurrency = entity.LabelCurrency == null ? RequisitionAdminStrings.Currency : entity.LabelCurrency;
            entity.LabelDescription = entity.LabelDescription == null ? RequisitionAdminStrings.ItemDescription : entity.LabelDescription;
            entity.LabelGLCode = entity.LabelGLCode == null ? RequisitionAdminStrings.GLCode : entity.LabelGLCode;
            entity.LabelGLDesc = entity.LabelGLDesc == null ? RequisitionAdminStrings.GLDescription : entity.LabelGLDesc;
            entity.LabelItemNumber = entity.LabelItemNumber == null ? RequisitionAdminStrings.ItemNumber : entity.LabelItemNumber;
            entity.LabelProjectName = entity.LabelProjectName == null ? RequisitionAdminStrings.ProjectName : entity.LabelProjectName;
            entity.LabelProjectNumber = entity.LabelProjectNumber == null ? RequisitionAdminStrings.ProjectNumber : entity.LabelProjectNumber;
            entity.LabelQuantity = entity.LabelQuantity == null ? RequisitionAdminStrings.Quantity : entity.LabelQuantity;
            entity.LabelRequiredBy = entity.LabelRequiredBy == null ? RequisitionAdminStrings.RequiredBy : entity.LabelRequiredBy;
            entity.LabelSiteID = entity.LabelSiteID == null ? RequisitionAdminStrings.SiteID : entity.LabelSiteID;
            // The total-price and unit-price labels default to the TotalCost and UnitCost strings.
            entity.LabelTotalPrice = entity.LabelTotalPrice == null ? RequisitionAdminStrings.TotalCost : entity.LabelTotalPrice;
            entity.LabelUnitOfMeasure = entity.LabelUnitOfMeasure == null ? RequisitionAdminStrings.UnitOfMeasure : entity.LabelUnitOfMeasure;
            entity.LabelUnitPrice = entity.LabelUnitPrice == null ? RequisitionAdminStrings.UnitCost : entity.LabelUnitPrice;
            entity.LabelVendorID = entity.LabelVendorID == null ? RequisitionAdminStrings.VendorID : entity.LabelVendorID;
            entity.LabelVendorName = entity.LabelVendorName == null ? RequisitionAdminStrings.VendorName : entity.LabelVendorName;
            entity.LabelBudgetAmount = entity.LabelBudgetAmount == null ? RequisitionAdminStrings.BudgetAmount : entity.LabelBudgetAmount;
            entity.LabelTaxAmount = entity.LabelTaxAmount == null ? RequisitionAdminStrings.TaxAmount : entity.LabelTaxAmount;
            base.Insert(entity);
        }

        public void DeleteReceiptSelectedUser(RequisitionsSetupReceiptAllUser user)
        {
            // The delete is only queued on the context; the row stays in the database until
            // changes are submitted.
            this.context.RequisitionsSetupReceiptAllUsers.DeleteOnSubmit(user);
        }

        public void DeleteAllReceiptSelectedUser()
        {
            // Queues a delete for every row in the table, which also takes effect only on submit.
            this.context.RequisitionsSetupReceiptAllUsers.DeleteAllOnSubmit<RequisitionsSetupReceiptAllUser>(this.context.RequisitionsSetupReceiptAllUsers);
        }

        public void DeleteCompanyCheckBudget(RequisitionsSetupBudget budgetrelationship)
        {
            this.context.RequisitionsSetupBudgets.DeleteOnSubmit(budgetrelationship);
        }

        public void DeleteCompanyCheckBudget(string interid)
        {
            IEnumerable<RequisitionsSetupBudget> budgets;

            // Count() runs a separate count query so that the filter below is skipped for an empty
            // table.
            if (context.RequisitionsSetupBudgets != null && context.RequisitionsSetupBudgets.Count() > 0)
            {
                budgets = context.RequisitionsSetupBudgets.Where(x => x.INTERID == interid.Trim());
                // Only the first matching row is queued, even when several rows share the trimmed
                // company ID; the stored INTERID is compared untrimmed.
                if(budgets != null && budgets.Count() > 0) context.RequisitionsSetupBudgets.DeleteOnSubmit(budgets.FirstOrDefault());
            }
        }

        public List<string> GetConsolidatedEmailsUsers(string company)
        {
            // Both the company argument and each returned USERID are trimmed.
            return this.context.eDM_GetUsersWithConsolidatedEmails(company.Trim()).Select(users => users.USERID.Trim()).ToList();
        }

        /// <summary>
        /// Returns true with an empty errMessage on success. On any exception it logs, returns
        /// false and puts the full exception text in errMessage.
        /// </summary>
        public bool InsertPostEmail(string company, string userID, string eDMUser, string eMail, string eMailmsg1, string eMailmsg2, ref string errMessage)
        {
            bool success = true;
            errMessage = String.Empty;

            try
            {
                // The arguments are passed untrimmed, with a literal 0 placed between the two
                // message parts.
                this.context.eDM_InsertPostEmail(company, userID, eDMUser, eMail, eMailmsg1, 0, eMailmsg2);
            }
            catch (Exception e)
            {
                this.Logger.Error(e);
                success = false;
                errMessage = e.ToString();
            }

            return success;
        }

    }
}
