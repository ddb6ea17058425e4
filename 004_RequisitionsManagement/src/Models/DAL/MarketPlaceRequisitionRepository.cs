using System;
using System.Linq;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;

namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Creates the requisitions that come back from the market place: the header through the
    /// database procedure, the lines through the requisition line rules.
    /// </summary>
    public class MarketPlaceRequisitionRepository : GenericRepository<Requisition>, IMarketPlaceRequisitionRepository
    {
        public MarketPlaceRequisitionRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public override Requisition GetByID(object id)
        {
            return context.Requisitions.Where(req => req.eDM_Requisition_ID.Trim() == id.ToString().Trim()).FirstOrDefault();
        }

        /// <summary>
        /// Creates a header in the user's default company, in its functional currency and the
        /// user's default requisition type there (1 when none is stored). Returns false with the
        /// procedure's message when it reports no success.
        /// </summary>
        public bool CreateRequisition(string user, ref string requisitionID, ref string errMessage)
        {
            try
            {
                var company = context.Users.Where(u => u.USERID.Trim() == user.Trim()).Select(u => u.DefaultCompanyID).First().Trim();
                var currency = context.eDM_sp_GetFunctionalCurrency(company).Select(cur => cur.FunctionalCurrency).FirstOrDefault();
                var setup = context.RequisitionUserSetups.Where(s => s.USERID.Trim() == user.Trim() && s.INTERID.Trim() == company).FirstOrDefault();

                int? status = 0;
                context.eDM_sp_CreateMarketPlaceRequisition(user.Trim(), company, setup != null ? setup.DOCTYPE : 1, currency, ref requisitionID, ref status, ref errMessage);
                return status != 0;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                errMessage = e.Message;
                return false;
            }
        }

        /// <summary>
        /// Adds a line after the last one of the requisition; the extended cost is quantity times
        /// unit price in the requisition's currency.
        /// </summary>
        public bool InsertRequisitionLine(string requisitionID, string vendorID, string itemNumber, string itemDescription, string currencyID, decimal quantity, string uom, decimal unitPrice, ref string errMessage)
        {
            try
            {
                var requisition = GetByID(requisitionID);
                var decimals = context.eDM_sp_GetDefaultDecimalPlaces(requisition.INTERID).FirstOrDefault();
                int currencyPlaces = decimals != null ? decimals.DECPLCUR : 2;
                var cost = decimal.Round(quantity * unitPrice, currencyPlaces);

                var line = new RequisitionLine
                {
                    eDM_Requisition_ID = requisition.eDM_Requisition_ID,
                    ORD = requisition.RequisitionLines.Select(l => l.ORD).DefaultIfEmpty(0).Max() + 1,
                    VENDORID = vendorID,
                    VENDNAME = context.eDM_sp_GetVendors(requisition.INTERID).Where(v => v.VENDORID.Trim() == vendorID.Trim()).Select(v => v.VendorName).FirstOrDefault() ?? string.Empty,
                    ITEMNMBR = itemNumber,
                    ITEMDESC = itemDescription,
                    CURNCYID = currencyID,
                    QUANTITY = quantity,
                    UOFM = uom,
                    UNITCOST = unitPrice,
                    OREXTCST = cost,
                    EXTDCOST = cost,
                    PACOSTCATID = string.Empty,
                    PAPROJNUMBER = string.Empty,
                    LOCNCODE = string.Empty,
                    DPCurrency = currencyPlaces,
                    DPCurrencyOriginating = currencyPlaces,
                    DPQuantity = decimals != null ? decimals.DECPLQTY : 2,
                    REQDATE = DateTime.Today
                };
                line.Requisition = requisition;

                var lines = new RequisitionLineRepository(context, Logger);
                lines.Insert(line);
                lines.Save();
                return true;
            }
            catch (Exception e)
            {
                Logger.Error(e);
                errMessage = e.Message;
                return false;
            }
        }
    }
}
