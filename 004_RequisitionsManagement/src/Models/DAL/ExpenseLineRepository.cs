/*
 * Reads, validates and writes expense lines through a shared data context, keeping each line's
 * parent expense header in step. Insert and Delete add or subtract the line's original and
 * functional extended costs on the header's ORSUBTOT and SUBTOTAL. Insert also fills an empty
 * header currency from the line, and Delete clears that currency when the header holds a single
 * line. Insert and Update both run CheckPreconditions, which checks identifiers, header, currency
 * and expense type and, for mileage lines, recomputes mileage times rate against the entered cost.
 * Tax, VAT, currency conversion and duplicate checks are delegated to stored procedures on the
 * context.
 */
namespace RequisitionsManagement.Models.DAL
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.IO;
    using System.Web.Security;
    using ValriTix.Shared.Interfaces;
    using System.ComponentModel.DataAnnotations.Schema;
    using RequisitionsManagement.Models.Interfaces.Repositories;
    public class ExpenseLineRepository : GenericExpenseRepository<ExpenseLine>, IExpenseLineRepository
    {
        public ExpenseLineRepository(ExpenseDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            // Stores the same context the base receives; every query and stored procedure call in
            // this class goes through it.
            this.context = context;
        }

        public IEnumerable<ExpenseLine> GetExpenseLines(string expenseid)
        {
            // Both sides are trimmed, so padded keys still match, for example "EXP1  " and "EXP1".
            return context.ExpenseLines.Where(exp => exp.eDM_Expense_ID.Trim() == expenseid.Trim());
        }

        public override ExpenseLine GetByID(object id)
        {
            // The key must be a Tuple of expense ID and line ORD; any other key type makes this
            // cast throw InvalidCastException.
            Tuple<string, int> myid = (Tuple<string, int>)id;

            // Returns null when no line has both the trimmed expense ID and the ORD.
            return context.ExpenseLines.Where(exp => exp.eDM_Expense_ID.Trim() == myid.Item1.ToString().Trim() && exp.ORD == myid.Item2).FirstOrDefault();
        }

        public IEnumerable<ExpenseLine> GetExpLinesFinance(string user)
        {
            // Built on this repository's context and logger so pending expenses are read from the
            // same data.
            ExpenseApprovalsRepository expApp = new ExpenseApprovalsRepository(context, this.Logger);
            // Keeps lines whose trimmed expense ID is among the user's admin pending expenses;
            // ToList runs the query before returning.
            return context.ExpenseLines
                .Where(expLine => expApp.GetAdminPendingExpensesDirect(user).Select(exp => exp.eDM_Expense_ID.Trim()).Contains(expLine.eDM_Expense_ID.Trim())).ToList();

        }

        public IEnumerable<ExpenseLine> GetExpLinesFinance(string user, IList<string> companyNames)
        {
            ExpenseApprovalsRepository expApp = new ExpenseApprovalsRepository(context, this.Logger);
            // Same filter as the single-argument overload, with the pending expenses narrowed by
            // companyNames.
            return  context.ExpenseLines.Where
                (expLine => expApp.GetAdminPendingExpensesDirect(user,companyNames).Select(exp => exp.eDM_Expense_ID.Trim()).Contains(expLine.eDM_Expense_ID.Trim())).ToList();
            
        }

        public override void Insert(ExpenseLine entity)
        {
            // Runs first because it throws when the header is null, which the header updates below
            // depend on.
            CheckPreconditions(entity);

            // For headers with DOCTYPE 1 the project cost category and project number are blanked
            // before saving.
            if (entity.Expense != null && entity.Expense.DOCTYPE == 1)
            {
                entity.PACOSTCATID = string.Empty ;
                entity.PAPROJNUMBER =  string.Empty;
               
            }

            // Adds this line into the header totals, e.g. ORSUBTOT 100 plus OREXTCST 25 gives 125;
            // Delete subtracts the same fields.
            entity.Expense.ORSUBTOT += entity.OREXTCST;
            entity.Expense.SUBTOTAL += entity.EXTDCOST;
            // An empty header currency takes the line's trimmed currency, so CheckPreconditions
            // can make later lines match it.
            if (entity.Expense.CURNCYID == null || entity.Expense.CURNCYID.Trim() == string.Empty) entity.Expense.CURNCYID = entity.CURNCYID.Trim();

  

            base.Insert(entity);
        }

        public void CalculateTaxes(ExpenseLine expline, int taxCalc) 
         {
            var sExpenseID = string.Empty;
            var sInterID = string.Empty;
            var sDetails = string.Empty;
            var sType = string.Empty;
            decimal? sTaxFun = 0.0m;
             decimal? sTaxORig = 0.00m;
             int? iLine = 0;


             // The header is found by trimmed expense ID; when none exists, the line is left
             // unchanged.
             Expense exp = 
                                 context.Expenses
                                 .Where(e => e.eDM_Expense_ID.Trim() == expline.eDM_Expense_ID.Trim())
                                 .FirstOrDefault();

             if ((expline != null && exp != null) )
             {
                 sExpenseID = expline.eDM_Expense_ID.Trim();
                 sInterID = exp.INTERID.Trim();

                 iLine = expline.ORD;


                 // The procedure returns functional tax, originating tax, tax details and a type
                 // through ref; the type is not used afterwards.
                 context.eDM_sp_DynCalculateLineTaxExp(sInterID, sExpenseID, iLine, ref sTaxFun, ref sTaxORig, ref sDetails, ref sType);
             
                // taxCalc 0 and 1 may take the computed amounts, 2 or more zeroes the tax, and a
                // negative value changes nothing.
                if (taxCalc < 2)
                {
                    // Mode 0 always overwrites; mode 1 overwrites unless TaxAmount is a non-null
                    // zero, so a null or non-zero amount is recalculated and a zero is kept.
                    if (taxCalc == 0 || (taxCalc == 1 && !(expline.TaxAmount == 0.00m && expline.TaxAmount != null)))
                     {
                         expline.OriginatingTaxAmount = sTaxORig;
                         expline.TaxAmount = sTaxFun;
                         expline.TaxDetail = sDetails;


                      }

                }
                else 
                {
                    // The details from the procedure are still stored even though both amounts are
                    // forced to zero.
                    expline.OriginatingTaxAmount = 0.00m;
                    expline.TaxAmount = 0.00m;
                    expline.TaxDetail = sDetails;
                }

             }

         }

         /// <summary>
         /// Throws on the first failed rule, so Insert and Update save nothing for an invalid line.
         /// </summary>
         private void CheckPreconditions(ExpenseLine entity)
        {
            #region validations
            if (entity.eDM_Expense_ID == null) throw new InvalidDataException("Invalid Expense Number entered for the line");
            if (entity.ORD < 0) throw new InvalidDataException("Invalid Expense Line Number (Ord)");
            #endregion
            if (entity.Expense == null) throw new Exception("The Expense line does not have a valid header assigned to it.");

            if (entity.Mileage > 0)
            {
                // Extra-person mileage rate comes from the expense type whose trimmed ID matches
                // the line's, within the header's INTERID.
                decimal sExtraPersonRate = new ExpenseUnitOfWork(this.Logger).ExpenseTypesRepository.GetExpenseTypes(entity.Expense.INTERID).Where(xtR => xtR.eDM_ExpenseType_ID.Trim() == entity.eDM_ExpenseType_ID.Trim()).FirstOrDefault().eDM_Milage_Extra_Person;
                // Numeric format uses the line's currency decimal places, e.g. DPCurrency 2 gives
                // "n2".
                var sFmt = "n" + entity.DPCurrency.ToString().Trim();
                var sRate = new ExpenseUnitOfWork(this.Logger).ExpenseTypesRepository.getMileageRate(entity.Expense.INTERID, entity.Expense.USERID).FirstOrDefault();
                // Decimal places come from the rate's first-band amount through checkDecPlaces; a
                // value other than 2 replaces the currency-based format.
                var sNoOfDec = (sRate != null) ? checkDecPlaces(sRate.AmountperMR1) : 2;

                if (sNoOfDec != 2) sFmt = "n" + sNoOfDec.ToString().Trim();


                var sAmnt1Mi = 0.00m;
                string sMisAmount;

                if (sRate != null)
                {
                    decimal amountperMR2 = sRate.AmountperMR2;
                    decimal maximumMil = sRate.eDM_Maximum_Mileage;

                    if (maximumMil > 0)
                    {
                        decimal amnt1 = sRate.A1;
                        decimal amnt2 = sRate.A2;

                        DateTime d1 = sRate.D1, d2 = sRate.D2;
                        var curDate = entity.EXPDATE.Value;

                        decimal sStMile = 0.00m;
                        decimal secMile1 = 0.00m;
                        decimal secMile2 = 0.00m;


                        // Starting mileage already travelled is A1 while the expense date is
                        // before D2, otherwise A2.
                        if (d2 > curDate) sStMile = amnt1;
                        else sStMile = amnt2;

                        // Whole trip stays below the threshold, so every mile uses the line's
                        // MileRate plus the extra-person rate times ExtraPerson.
                        if (sStMile + entity.Mileage < maximumMil)
                        {
                            secMile1 = (sExtraPersonRate * entity.ExtraPerson) + entity.MileRate;
                            sMisAmount = (entity.Mileage * secMile1).ToString(sFmt);
                            sAmnt1Mi = Convert.ToDecimal(sMisAmount);
                            sAmnt1Mi = decimal.Round(sAmnt1Mi, sNoOfDec);
                        }
                        else
                        {
                            // Threshold already reached, so every mile uses the second-band rate
                            // AmountperMR2 plus the extra-person part.
                            if (sStMile >= maximumMil)
                            {
                                secMile2 = amountperMR2 + (entity.ExtraPerson * sExtraPersonRate);
                                sMisAmount = (entity.Mileage * secMile2).ToString(sFmt);
                                sAmnt1Mi = Convert.ToDecimal(sMisAmount);
                                sAmnt1Mi = decimal.Round(sAmnt1Mi, sNoOfDec);
                            }
                            else
                            {

                                // The trip crosses the threshold: e.g. maximum 10000, start 9900,
                                // mileage 300 gives 100 miles at the first rate and 200 at the
                                // second; with rates 0.45 and 0.25 and no extra persons that is 45
                                // + 50 = 95.00.
                                decimal sRes1 = maximumMil - sStMile;
                                decimal sRes2 = entity.Mileage - (maximumMil - sStMile);

                                secMile1 = (sExtraPersonRate * entity.ExtraPerson) + entity.MileRate;
                                secMile2 = amountperMR2 + (entity.ExtraPerson * sExtraPersonRate);
                                sMisAmount = (secMile1 * sRes1 + secMile2 * sRes2).ToString(sFmt);
                                sAmnt1Mi = Convert.ToDecimal(sMisAmount);
                                sAmnt1Mi = decimal.Round(sAmnt1Mi, sNoOfDec);
                            }

                        }
                    }
                    else
                    {
                        decimal newMileampunt = (sExtraPersonRate * entity.ExtraPerson) + entity.MileRate;
                        sMisAmount = (entity.Mileage * newMileampunt).ToString(sFmt);
                        sAmnt1Mi = Convert.ToDecimal(sMisAmount);
                        sAmnt1Mi = decimal.Round(sAmnt1Mi, sNoOfDec);
                    }
                }
                else
                {
                    throw new Exception("Valid Mileage Rate does not exist.");
                }

                // The recomputed amount is compared only when MileRate has the same decimal places
                // as the rate table's first band.
                if (sNoOfDec == checkDecPlaces(entity.MileRate))
                {
                    if (entity.XCHGRATE != 1.0m)
                    {
                        // With a foreign exchange rate the check uses the originating cost rounded
                        // to the currency's decimal places.
                        if (sAmnt1Mi != decimal.Round(entity.OREXTCST, (int)entity.DPCurrency)) throw new ValriTix.Shared.ValriTixException("The Mileage * Rate must equal the Net Cost for all Expense lines.");
                    }
                    else
                    {
                        // At exchange rate 1 the amount must equal the functional extended cost
                        // exactly.
                        if (sAmnt1Mi != entity.EXTDCOST) throw new ValriTix.Shared.ValriTixException("The Mileage * Rate must equal the Net Cost for all Expense lines.");
                    }

                }

            }

            // Once the header has a currency, every line must use that same trimmed currency.
            if (entity.Expense.CURNCYID != null)
                if (entity.Expense.CURNCYID.Trim() != string.Empty && entity.CURNCYID.Trim() != entity.Expense.CURNCYID.Trim()) throw new ValriTix.Shared.ValriTixException("An expense must use a single currency for all lines.");

            if (entity.eDM_ExpenseType_ID == null )
            {
               throw new ValriTix.Shared.ValriTixException("An expense line must have a valid Expense Type.");
            }

            // A blank or whitespace-only expense type fails the same way as a null one.
            if (entity.eDM_ExpenseType_ID.Trim() == string.Empty) throw new ValriTix.Shared.ValriTixException("An expense line must have a valid Expense Type.");
        }

         public override void Delete(ExpenseLine entityToDelete)
        {
            // The header is required because its totals are reduced below.
            if (entityToDelete.Expense == null) throw new ValriTix.Shared.ValriTixException("The Expense line does not have a valid header assigned to it. Insert of line fails.");

            entityToDelete.Expense.ORSUBTOT -= entityToDelete.OREXTCST;
            entityToDelete.Expense.SUBTOTAL -= entityToDelete.EXTDCOST;

            // With a single line on the header, the header currency is cleared so the next
            // inserted line can set it again.
            if (entityToDelete.Expense.ExpenseLines.Count() == 1) entityToDelete.Expense.CURNCYID = string.Empty;

            base.Delete(entityToDelete);
        }

        /// <summary>
        /// Clears project fields for DOCTYPE 1 and validates; header totals are not adjusted here.
        /// </summary>
        public override void Update(ExpenseLine entityToUpdate)
        {
            if (entityToUpdate.Expense != null && entityToUpdate.Expense.DOCTYPE == 1)
            {
                entityToUpdate.PACOSTCATID = string.Empty;
                entityToUpdate.PAPROJNUMBER = string.Empty;

            }
            CheckPreconditions(entityToUpdate);
        }

       

        public void GetVatValues(string sExpenseID, int sline, string sInterid, string sVendor, string sExpType, string sAcctNumbr, decimal? dNetAmnt, decimal? dOrigNet, string sCurr, DateTime dtDate,
                 ref decimal? dVatAmnt, ref decimal? dOrigVat, ref decimal? dBudgetAmt, ref decimal? dOrigBud, ref string sTSched, ref string sTDetail)
        {
            // Date goes to the procedure as year followed by two-digit month and day, so month 3
            // becomes "03".
            string sDate = dtDate.Year.ToString().Trim()
                       + dtDate.Month.ToString("00").Trim()
                       + dtDate.Day.ToString("00").Trim();
            // VAT, budget amounts, tax schedule and detail come back through the ref parameters.
            context.eDMVAT_GetExpLineVAT(sExpenseID, sline, sInterid, sVendor, sExpType, sAcctNumbr, dNetAmnt, dOrigNet, sCurr,
                                    sDate, ref dVatAmnt, ref dOrigVat, ref dBudgetAmt, ref dOrigBud, ref sTSched, ref sTDetail);
        }

        public void GetStdTaxValues(string sExpenseID, int sline, string sInterid, string sVendor, string sExpTypeID, string sAcctNumbr, decimal? dNetAmnt, decimal? dOrigNet, string sCurr, DateTime dtDate,
                ref decimal? dVatAmnt, ref decimal? dOrigVat, ref decimal? dBudgetAmt, ref decimal? dOrigBud, ref string sTSched, ref string sTDetail)
        {
            string sDate = dtDate.Year.ToString().Trim()
                           + dtDate.Month.ToString("00").Trim()
                           + dtDate.Day.ToString("00").Trim();
            // Same date format and ref outputs as GetVatValues, using the standard tax procedure.
            context.eDMVAT_GetExpLineStdTax(sExpenseID, sline, sInterid, sVendor, sExpTypeID, sAcctNumbr, dNetAmnt, dOrigNet, sCurr,
                                    sDate, ref dVatAmnt, ref dOrigVat, ref dBudgetAmt, ref dOrigBud, ref sTSched, ref sTDetail);
        }

        public IEnumerable<eDM_sp_GetTaxDetailsResult> getTaxDetails(string interid, string id)
        {
            return context.eDM_sp_GetTaxDetails(interid, id);
        }

        public decimal getExpenseTotal(string id)
        {
            decimal  expTotal = new decimal(0.00);
            try
            {
               // Total is the sum of extended cost plus tax over the expense's lines, matched by
               // trimmed ID.
               expTotal =  this.context.ExpenseLines.Where(app => app.eDM_Expense_ID.Trim() == id.Trim()).Sum(apps => Convert.ToDecimal((apps.EXTDCOST + apps.TaxAmount)));

            }
            catch (Exception ex)
            {
                // Any failure while summing is logged and the total falls back to zero.
                this.Logger.Error("Setting default", ex);
                expTotal = new decimal(0.00);
            }

            return expTotal;
        }

        public bool checkDuplicateLines(string expID)
        {
            var x = false;
            
            var z = this.context.eDM_sp_DuplicateLines(expID);
            // The procedure's first row reports a count; any count above zero means duplicate
            // lines exist.
            if (z.FirstOrDefault().duplicatelines > 0) x = true;


            return x;
        }

        public decimal ConvertToFunctional(string intercompanyid, string currencyid, decimal xchgR, DateTime today, decimal amount)
        {
            decimal? cPrice = 0.0M;
            // The procedure writes the converted amount into cPrice; a null result is returned as
            // zero.
            context.eDM_sp_ConvertAmountOption(intercompanyid, currencyid, xchgR, today, amount, ref cPrice);
            return cPrice.GetValueOrDefault();
           
        }

        /// <summary>
        /// Used by the mileage check to pick rounding and to compare rate precision.
        /// </summary>
        public int checkDecPlaces(decimal amount)
        {
            int x = 2;
            try
            {
                 // Reads the decimal's scale byte after a round trip through double, which drops
                 // the column's padding zeros (0.45000 gives 2); never fewer than 2, so 1.50m gives 2.
                 // A failure is logged and the default of 2 is kept.
                 x = Math.Max(2, (int)System.BitConverter.GetBytes(decimal.GetBits((decimal)(double)amount)[3])[2]);
            }
            catch (Exception ex) 
            {
                this.Logger.Error("Continuing", ex);
            }

            return x;
        }
       
       
    }
}
