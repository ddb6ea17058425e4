/*
 * Keeps sales lines and their sale header consistent through a data context that queues inserts
 * and deletes until submit. Insert and Update first clear the project fields for DOCTYPE 1 and
 * then run CheckPreconditions. That check covers ids, the rounded extended cost, a single currency
 * per sale, whether the cost category fits the item, and whether an exchange rate was applied.
 * Insert and Delete add or subtract the line's costs on the header's ORSUBTOT and SUBTOTAL, and
 * also set or clear the header currency. Tax and currency conversion are done by stored procedures
 * called through the context.
 */
using System;
using System.Collections.Generic;
using RequisitionsManagement.Models.Interfaces.Repositories;
using System.Linq;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{
    public class SalesLineRepository : GenericSalesRepository<SaleLine>, ISalesLineRepository
    {



        public SalesLineRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<SaleLine> GetSalesLines(string saleid)
        {
            // Both sides are trimmed, so padded ids still match; the query is deferred until it is
            // enumerated.
            return context.SaleLines.Where(sal => sal.eDM_Sales_ID.Trim() == saleid.Trim());
        }

        public override SaleLine GetByID(object id)
        {
            // The id must be a Tuple of sale id and line ORD, or the cast throws; FirstOrDefault
            // returns null when no line matches.
            Tuple<string, int> myid = (Tuple<string, int>)id;
            return context.SaleLines.Where(sal => sal.eDM_Sales_ID.Trim() == myid.Item1.ToString().Trim() && sal.ORD == myid.Item2).FirstOrDefault();
        }

        public override void Insert(SaleLine entity)
        {
            // Clearing the project fields leaves PACOSTCATID empty, which makes CheckPreconditions
            // skip the cost-category check.
            if (entity.Sale != null && entity.Sale.DOCTYPE == 1)
            {
                entity.PACOSTCATID = string.Empty;
                entity.PAPROJNUMBER = string.Empty;
            }

            CheckPreconditions(entity);

            // The totals change only after validation has passed, so a rejected line leaves the
            // header untouched.
            entity.Sale.ORSUBTOT += entity.OREXTCST;
            entity.Sale.SUBTOTAL += entity.EXTDCOST;
            
            // The first line sets the header currency, and CheckPreconditions then rejects any
            // later line in another currency.
            if (entity.Sale.CURNCYID == null || entity.Sale.CURNCYID.Trim() == string.Empty)
                entity.Sale.CURNCYID = entity.CURNCYID.Trim();

            base.Insert(entity);
        }

        public void CalculateTaxes(SaleLine slline)
        {
            string sl = string.Empty;
            string ea = string.Empty;
            string it = string.Empty;
            string st = string.Empty;
            decimal? amt = 0;
            decimal? origina = 0;
            int? ord = 0;

            Sale h = context.Sales.Where(s => s.eDM_Sales_ID.Trim() == slline.eDM_Sales_ID.Trim()).FirstOrDefault();

            if (slline != null && h != null)
            {


                sl = slline.eDM_Sales_ID.Trim();
                ea = h.INTERID.Trim();
                ord = slline.ORD;

                // The procedure gets the company, the sale id and the line ORD, and fills the tax
                // amount, originating tax and both schedule ids by ref; when no header is found,
                // the line's tax fields stay unchanged.
                context.eDM_sp_DynCalculateLineTaxSales(ea, sl, ord, ref amt, ref origina, ref it, ref st);

                slline.ItemTaxScheduleID = it;
                slline.OriginatingTaxAmount = origina;
                slline.SiteTaxScheduleID = st;
                slline.TaxAmount = amt;
            }
        }

        public decimal getSalesTotal(string id)
        {
            decimal bamt;

            try
            {
                // Each line adds OREXTCST plus OriginatingTaxAmount, so lines of 100+8 and 50+4
                // give 162; any failure is logged and 0 is returned.
                bamt = context.SaleLines.Where(app => app.eDM_Sales_ID.Trim() == id.Trim()).Sum(apps => Convert.ToDecimal(apps.OREXTCST + apps.OriginatingTaxAmount));
            }
            catch (Exception ex)
            {
                Logger.Error("Setting default", ex);
                bamt = 0.00M;
            }

            return bamt;
        }


        private void CheckPreconditions(SaleLine entity)
        {
            if (entity.eDM_Sales_ID == null)
                throw new System.IO.InvalidDataException("Invalid Sales Number entered for the line");
            if (entity.ORD < 0)
                throw new System.IO.InvalidDataException("Invalid Sales Line Number (Ord)");

            if (entity.Sale == null)
                throw new Exception("The Sales line does not have a valid header assigned to it.");

            // DPCurrency must have a value; for 2 the format is "n2", and UNITCOST 3.333 times
            // QUANTITY 3 gives 9.999, which becomes "10.00", so OREXTCST must be exactly 10.00.
            string formatsting = "n" + entity.DPCurrency.ToString().Trim();

            string extcost = (entity.UNITCOST * entity.QUANTITY).ToString(formatsting);
            decimal roundedcost = Convert.ToDecimal(extcost);
            roundedcost = decimal.Round(roundedcost, entity.DPCurrency.Value);
           
            if (roundedcost != entity.OREXTCST)
                throw new Exception("The Unit Cost * Quantity must equal the Extended Cost for all sales lines.");

            // The currency is compared only once the header has one set.
            if (entity.Sale.CURNCYID != null && entity.Sale.CURNCYID.Trim() != string.Empty && entity.CURNCYID.Trim() != entity.Sale.CURNCYID.Trim())
                throw new Exception("A sale must use a single currency for all lines.");

            // A cost category that isn't found among the project's categories skips the inventory
            // check entirely.
            if (entity.PACOSTCATID.Trim() != string.Empty)
            {
                eDM_sp_GetCostCategoriesbyProjectResult ccids = new UnitOfWork(Logger)
                    .ProjectRepository.GetCostCategories(entity.Sale.INTERID.Trim(), entity.PAPROJNUMBER.Trim())
                    .Where(cc => cc.PACOSTCATID.Trim() == entity.PACOSTCATID.Trim()).FirstOrDefault();

                if (ccids != null)
                {
                    eDM_sp_GetCompanyItemsResult items = new UnitOfWork(Logger)
                        .ItemRepository.GetItems(entity.Sale.INTERID.Trim(), entity.Sale.DOCTYPE).Where(itm => itm.ITEMNMBR.Trim() == entity.ITEMNMBR.Trim()).FirstOrDefault();

                    // An item found in the company item list counts as an inventory item and needs
                    // IsInventory "1"; an item not in the list needs any other value.
                    if (items != null)
                    {
                        if (ccids.IsInventory.ToString() != "1")
                            throw new Exception("The selected Cost Category is a Non-Inventory category. It can't be used with an Inventory item.");
                    }
                    else
                    {
                        if (ccids.IsInventory.ToString() == "1")
                            throw new Exception("The selected Cost Category is an Inventory category. It can't be used with a non Inventory item.");
                    }
                }
            }

            
            string farates = new UnitOfWork(Logger).CompanyRepository.GetFunctionalCurrency(entity.Sale.INTERID);
            // When the line's currency differs from the functional one, a positive original cost
            // with a zero functional cost means no rate converted it.
            if (farates.Trim() != entity.CURNCYID.Trim())
            {
                if (entity.OREXTCST > 0.00M && entity.EXTDCOST == 0.00M)
                    throw new Exception("A valid Exchange Rate is not setup or missing Rate Types for this Currency!");
            }
        }

        public decimal ConvertToFunctional(string intercompanyid, string currencyid, DateTime today, decimal amount)
        {
            decimal? convamt = 0;

            // The procedure writes the converted amount by ref; a null result is returned as 0.
            context.eDM_sp_ConvertAmountSales(intercompanyid, currencyid, today, amount, ref convamt);

            return convamt.GetValueOrDefault();
        }

        public override void Delete(SaleLine entityToDelete)
        {
            if (entityToDelete.Sale == null)
                throw new Exception("The Sales line does not have a valid header assigned to it. Insert of line fails.");

            // Subtracting here undoes what Insert added to the header totals.
            entityToDelete.Sale.ORSUBTOT -= entityToDelete.OREXTCST;
            entityToDelete.Sale.SUBTOTAL -= entityToDelete.EXTDCOST;
            // A count of 1 means this is the header's only line, so its currency is cleared and
            // the next inserted line can set a new one.
            if (entityToDelete.Sale.SaleLines.Count() == 1)
                entityToDelete.Sale.CURNCYID = string.Empty;
            // The line's comments are queued for deletion together with the line.
            foreach (SalesLineComments comment in entityToDelete.SalesLineComments)
            {
                context.SalesLineComments.DeleteOnSubmit(comment);
            }

            base.Delete(entityToDelete);
        }

        public override void Update(SaleLine entityToUpdate)
        {
           
            // Update only clears the project fields and validates; it does not adjust the header
            // totals.
            if (entityToUpdate.Sale != null && entityToUpdate.Sale.DOCTYPE == 1)
            {
                entityToUpdate.PACOSTCATID = string.Empty;
                entityToUpdate.PAPROJNUMBER = string.Empty;
            }

            CheckPreconditions(entityToUpdate);
        }


        public void InsertComment(SalesLineComments comment)
        {
            // The insert is only queued on the context and takes effect when the context submits.
            context.SalesLineComments.InsertOnSubmit(comment);
        }

        public void DeleteComment(SalesLineComments comment)
        {
            context.SalesLineComments.DeleteOnSubmit(comment);
        }
    }



}
