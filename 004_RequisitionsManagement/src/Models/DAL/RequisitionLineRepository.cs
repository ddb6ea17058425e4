/*
 * Stores requisition lines through a LINQ to SQL data context and keeps each line's header in step
 * with it. Insert and Update both run CheckPreconditions, which enforces cost arithmetic, a single
 * currency per requisition, project and cost category rules, and the checks switched on in config.
 * Insert adds the line's costs to the header subtotals and Delete subtracts them, so the two must
 * stay symmetric. For estimate documents, both clear project fields according to the ExtraOptions
 * setting. The tax and VAT methods pass values to stored procedures and read results back through
 * ref parameters. InsertOnSubmit and DeleteOnSubmit only stage changes on the context.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Data;
using ValriTix.Shared.Interfaces;
using System.Configuration;
using ValriTix.Shared;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    public class RequisitionLineRepository : GenericRepository<RequisitionLine>, IRequisitionLineRepository
    {
        public RequisitionLineRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<RequisitionLine> GetRequisitionLines(string requisitionid)
        {
            // Both sides are trimmed so padded IDs still match; for example "REQ1  " equals
            // "REQ1". The query is deferred and runs when it is enumerated.
            return context.RequisitionLines.Where(req => req.eDM_Requisition_ID.Trim() == requisitionid.Trim());
        }

        public override RequisitionLine GetByID(object id)
        {
            // The id must be a Tuple of requisition ID and ORD line number, or the cast throws
            // InvalidCastException. Returns null when no line matches.
            Tuple<string, int> myid = (Tuple<string, int>)id;
            return context.RequisitionLines.Where(req => req.eDM_Requisition_ID.Trim() == myid.Item1.ToString().Trim() && req.ORD == myid.Item2).FirstOrDefault();
        }

        public override void Insert(RequisitionLine entity)
        {
            // Validation sees the line as submitted, before the estimate blanking below. Update
            // runs these two steps in the opposite order.
            CheckPreconditions(entity);

            // For estimates, a "Capex" value in ExtraOptions keeps the cost category and clears
            // only the project. Otherwise both are cleared. If the setting is absent, Get returns
            // null, Trim throws, and the catch clears both.
            if (entity.Requisition != null && entity.Requisition.DOCTYPE == (int)Requisition.EDM_DOC_TYPE.ESTIMATE)
            {
                try
                {
                    string xkey = ConfigurationManager.AppSettings.Get("ExtraOptions").Trim();
                    if (xkey.Contains("Capex"))
                    {
                        entity.PAPROJNUMBER = string.Empty;
                    }
                    else
                    {
                        entity.PACOSTCATID = string.Empty;
                        entity.PAPROJNUMBER = string.Empty;
                    }
                }
                catch (Exception ex)
                {
                    Logger.Error("setting defualt", ex);
                    entity.PACOSTCATID = string.Empty;
                    entity.PAPROJNUMBER = string.Empty;
                }
            }

            // Header totals accumulate line costs; for example, SUBTOTAL 100 plus a line EXTDCOST
            // of 25 gives 125. Delete reverses exactly these two additions.
            entity.Requisition.ORSUBTOT += entity.OREXTCST;
            entity.Requisition.SUBTOTAL += entity.EXTDCOST;
            // The first line with a currency sets the header currency. CheckPreconditions then
            // rejects later lines in any other currency.
            if (entity.Requisition.CURNCYID == null || entity.Requisition.CURNCYID.Trim() == string.Empty)
                entity.Requisition.CURNCYID = entity.CURNCYID.Trim();

            base.Insert(entity);
        }

        public void CalculateTaxes(RequisitionLine rqline)
        {
            string reqID = string.Empty;
            string interID = string.Empty;
            string ItemTaxSchedID = string.Empty;
            string SiteTaxSchedID = string.Empty;
            decimal? taxAmt = decimal.Zero;
            decimal? taxOrigAmt = decimal.Zero;
            int? lineID = 0;

            Requisition requisition = context.Requisitions.Where(r => r.eDM_Requisition_ID.Trim() == rqline.eDM_Requisition_ID.Trim()).FirstOrDefault();

            if (rqline != null && requisition != null)
            {
                reqID = rqline.eDM_Requisition_ID.Trim();
                interID = requisition.INTERID.Trim();
                lineID = rqline.ORD;
                // The stored procedure returns the tax amounts and schedule IDs through the ref
                // arguments. They are copied onto the line here but not saved by this method. If
                // no header is found, the line is left unchanged.
                context.eDM_sp_DynCalculateLineTax(interID, reqID, lineID, ref taxAmt, ref taxOrigAmt, ref ItemTaxSchedID, ref SiteTaxSchedID);

                rqline.ItemTaxScheduleID = ItemTaxSchedID;
                rqline.OriginatingTaxAmount = taxOrigAmt;
                rqline.SiteTaxScheduleID = SiteTaxSchedID;
                rqline.TaxAmount = taxAmt;
            }   
        }

        private void CheckPreconditions(RequisitionLine entity)
        {
            if (entity.eDM_Requisition_ID == null)
                throw new ValriTixException(new InvalidDataException("Invalid Requisition Number entered for the line"));

            if (entity.ORD < 0)
                throw new ValriTixException(new InvalidDataException("Invalid Requisition Line Number (Ord)"));

            if (entity.Requisition == null)
                throw new ValriTixException(new Exception("The Requisition line does not have a valid header assigned to it."));

            // make sure the Unit Cost * Quantity = Extended Cost
            string curstr = "n" + (entity.DPCurrency).ToString().Trim();
            // The product is formatted with "n" plus the currency decimal places, then parsed and
            // rounded. For example, with DPCurrency 2, UNITCOST 3.335 and QUANTITY 2 give 6.670,
            // which formats as "6.67". It must then equal OREXTCST exactly.
            string moneyrt = ((decimal)entity.UNITCOST * (decimal)entity.QUANTITY).ToString(curstr);
            decimal money = System.Convert.ToDecimal(moneyrt);
            money = decimal.Round(money, (int)entity.DPCurrency);

            if (money != (decimal)entity.OREXTCST)
                throw new ValriTixException("The Unit Cost * Quantity must equal the Extended Cost for all requisition lines.");

            // The check applies only when the header already has a non-blank currency. Both sides
            // are trimmed before comparing.
            if (entity.Requisition.CURNCYID != null)
                if (entity.Requisition.CURNCYID.Trim() != string.Empty && entity.CURNCYID.Trim() != entity.Requisition.CURNCYID.Trim())
                    throw new ValriTixException("A requisition must use a single currency for all lines.");

            //Check Project with Cost category

            if (entity.PACOSTCATID.Trim() != string.Empty)
            {
                // Looks up the cost category among those of the line's project in the header's
                // company. If it is not found, the inventory checks below are skipped.
                var Checkprojectdetails = context.eDM_sp_GetCostCategoriesbyProject(entity.Requisition.INTERID.Trim(), entity.PAPROJNUMBER.Trim()).Where(ccids => ccids.PACOSTCATID.Trim() == entity.PACOSTCATID.Trim()).FirstOrDefault();
              
                if (Checkprojectdetails != null)
                {
                    // A line counts as an inventory item when its ITEMNMBR appears in the company
                    // item list for this document type. IsInventory is compared as the string "1".
                    var itemdetails = context.eDM_sp_GetCompanyItems(entity.Requisition.INTERID.Trim(), entity.Requisition.DOCTYPE).Where(items => items.ITEMNMBR.Trim() == entity.ITEMNMBR.Trim()).FirstOrDefault();
                    
                    if (itemdetails != null)
                    {
                        if (Checkprojectdetails.IsInventory.ToString() != "1")
                        {
                            throw new ValriTixException("The selected Cost Category is a Non-Inventory category. It can't be used with an Inventory item.");
                        }
                    }
                    else
                    {
                        if (Checkprojectdetails.IsInventory.ToString() == "1")
                        {
                            throw new ValriTixException("The selected Cost Category is an Inventory category. It can't be used with a non Inventory item.");
                        }
                    }
                }
            }

            //Check functional Currency
            var CurID = new UnitOfWork(base.Logger).CompanyRepository.GetFunctionalCurrency(entity.Requisition.INTERID);

            // Compares against the header currency, or the line currency when the header has none.
            // A foreign-currency line with a positive OREXTCST but zero EXTDCOST has no converted
            // amount. This throws a plain Exception rather than ValriTixException.
            if (CurID.Trim() != (entity.Requisition.CURNCYID ?? entity.CURNCYID).Trim())
            {
                if (entity.OREXTCST > 0.00M && entity.EXTDCOST == 0.00M)
                    throw new Exception("A valid Exchange Rate is not setup or missing Rate Types for this Currency!");
            }

            //Custom check for LOCNCODE, VENDORID, ACTINDX, AMOUNT

            var message = string.Empty;
            // ExtraValidations switches on each check by substring. A later failing check
            // overwrites message, so only the last failure in the order VENDORID, LOCNCODE,
            // GLCODE, AMOUNT is reported. If the setting is missing, the NullReferenceException is
            // logged and no check applies.
            try
            {
                string xkey = ConfigurationManager.AppSettings.Get("ExtraValidations").Trim();
                if (xkey.Contains("VENDORID"))
                {
                    if (entity.VENDORID.Trim() == "")
                    {
                        message = "You must enter a Vendor/Creditor before saving a Requisition line.";
                    }
                }
                if (xkey.Contains("LOCNCODE"))
                {
                    if (entity.LOCNCODE.Trim() == "")
                    {
                        message = "You must enter a site before saving a Requisition line.";
                    }
                }
                if (xkey.Contains("GLCODE"))
                {
                    // The account check fails only for a non-null ACTINDX of zero or less on a
                    // line with no project number.
                    if (entity.ACTINDX <= 0 && entity.ACTINDX != null && entity.PAPROJNUMBER.Trim() == string.Empty)
                    {
                        message = "You must enter an account before saving a Requisition line.";
                    }
                }
                if (xkey.Contains("AMOUNT"))
                {
                    if (entity.EXTDCOST == 0)
                    {
                        message = "You must enter an amount before saving a Requisition line.";
                    }
                }
            }
            catch (Exception ex)
            {
                Logger.Error(ex, null);
            }

            // All configured checks run before one combined failure is thrown.
            if (message != string.Empty)
                throw new ValriTixException(message);

        }

        public override void Delete(RequisitionLine entityToDelete)
        {
            if (entityToDelete.Requisition == null)
                throw new ValriTixException("The Requisition line does not have a valid header assigned to it. Insert of line fails.");

            entityToDelete.Requisition.ORSUBTOT -= entityToDelete.OREXTCST;
            entityToDelete.Requisition.SUBTOTAL -= entityToDelete.EXTDCOST;
            // A count of one means this line is the header's last one. Clearing the currency lets
            // the next inserted line set it again.
            if (entityToDelete.Requisition.RequisitionLines.Count() == 1)
                entityToDelete.Requisition.CURNCYID = string.Empty;

            // delete any comments ...
            foreach (RequisitionLineComments comment in entityToDelete.RequisitionLineComments)
            {
                // Each comment on the line is staged for deletion together with the line itself.
                context.RequisitionLineComments.DeleteOnSubmit(comment);
            }

            base.Delete(entityToDelete);
        }

        public override void Update(RequisitionLine entityToUpdate)
        {
            // The same estimate blanking as Insert is applied before validation here, so the
            // checks see the cleared fields. Header subtotals are not adjusted on update.
            if (entityToUpdate.Requisition != null && entityToUpdate.Requisition.DOCTYPE == (int)Requisition.EDM_DOC_TYPE.ESTIMATE)
            {
                try
                {
                    string xkey = ConfigurationManager.AppSettings.Get("ExtraOptions").Trim();

                    if (xkey.Contains("Capex"))
                    {
                        entityToUpdate.PAPROJNUMBER = string.Empty;
                    }
                    else
                    {
                        entityToUpdate.PACOSTCATID = string.Empty;
                        entityToUpdate.PAPROJNUMBER = string.Empty;
                    }
                }
                catch
                {
                    entityToUpdate.PACOSTCATID = string.Empty;
                    entityToUpdate.PAPROJNUMBER = string.Empty;
                }
            }
            // No base Update call is made. The method only adjusts and validates the entity the
            // context already tracks.
            CheckPreconditions(entityToUpdate);
        }

        public void InsertComment(RequisitionLineComments comment)
        {
            context.RequisitionLineComments.InsertOnSubmit(comment);
        }

        public void DeleteComment(RequisitionLineComments comment)
        {
            context.RequisitionLineComments.DeleteOnSubmit(comment);
        }

        public void GetVatValues(string sInterid, string sVendor, string sAcctNumbr, string sItem, decimal? dNetAmnt, decimal? dOrigNet, string sCurr, DateTime dtDate, ref decimal? dVatAmnt, ref decimal? dOrigVat, ref decimal? dBudgetAmt, ref decimal? dOrigBud, ref string sTSched, ref string sTDetail)
        {
            string sDBRef;
            // Builds a date key from year, two-digit month and two-digit day. For example, month 3
            // and day 5 become "03" and "05", giving eight characters for a four-digit year.
            sDBRef = dtDate.Year.ToString().Trim() + dtDate.Month.ToString("00").Trim() + dtDate.Day.ToString("00").Trim();
            context.eDMVAT_GetReqLineVAT(sInterid, sVendor, sAcctNumbr, sItem, dNetAmnt, dOrigNet, sCurr, sDBRef, ref dVatAmnt, ref dOrigVat, ref dBudgetAmt, ref dOrigBud, ref sTSched, ref sTDetail);
        }

        public string GetAccountNumberFromIndex(string sInterid, int? iIndex)
        {
            // "Error" is returned unchanged if the procedure does not assign the ref argument.
            string sAcctNum = "Error";
            context.eDMVAT_GetAccountNumber(sInterid, iIndex, ref sAcctNum);

            return sAcctNum;
        }

        public bool CheckForEnhancedVAT(string sInterID)
        {
            bool bRetV = false;

            short? sVatLicOn = 0;
            context.eDMVAT_CheckForEnhancedVAT(sInterID, ref sVatLicOn);
            // Only a returned value of exactly 1 enables enhanced VAT. Null or any other value
            // gives false.
            if (sVatLicOn == 1)
            {
                bRetV = true;
            }
            return bRetV;
        }

        public bool checkTaxSchedules(string reqID)
        {
            IEnumerable<RequisitionLine> lines = GetRequisitionLines(reqID);
            int missing = 0;
            foreach (RequisitionLine l in lines)
            {
                // Only an exact empty string counts as missing. A null or space-padded
                // SiteTaxScheduleID does not. The method returns true when at least one line is
                // missing a site tax schedule.
                if (l.SiteTaxScheduleID == "") missing++;
            }
            if (missing > 0) return true;
            else return false;
        } 
    }
}
