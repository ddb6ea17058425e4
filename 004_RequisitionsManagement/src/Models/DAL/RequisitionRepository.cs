using RequisitionsManagement.Filters;
using RequisitionsManagement.Models.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.IO;
using System.Linq;
using System.Web;
using System.Data.Common;
using System.Data.SqlClient;
using System.Configuration;
using System.Net.Mail;
using RequisitionsManagement.Models;
using System.Data.Linq;

namespace RequisitionsManagement.Models.DAL
{
    public class RequisitionRepository : GenericRepository<Requisition>, IRequisitionRepository
    {
        public RequisitionRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public override Requisition GetByID(object id)
        {
            // IDs are compared after trimming on both sides, so stored values with trailing
            // padding still match.
            var records = Get(req => req.eDM_Requisition_ID.Trim() == id.ToString().Trim());
            return records.FirstOrDefault();
        }

        /// <summary>
        /// To check if the requisition is a draft state
        /// </summary>
        /// <param name="reqid"></param>
        /// <returns></returns>
        public bool IsRequisitionDraft(string reqid)
        {
            var requ = Get(requi => requi.eDM_Requisition_ID.Trim() == reqid.Trim()).FirstOrDefault();
            // An ID that matches no requisition is treated as a draft.
            if ((requ == null) || (requ.Status == (int)Common.DocumentStatus.Draft))
                return true;
            return false;
        }
        /// <summary>
        /// To Copy a Completed or In progress or Saved requisition to a New Requisition
        /// </summary>
        /// <param name="requisitionid"></param>
        /// <param name="ponumber"></param>
        /// <param name="userid"></param>
        /// <returns></returns>
        public string CopyRequisition(string requisitionid, string ponumber, string userid)
        {
            var newReqId = context.eDM_sp_CopyRequisition(requisitionid.Trim(), ponumber.Trim(), userid.Trim()).FirstOrDefault();
            // An empty string means the procedure returned no new ID.
            if (newReqId != null)
                return newReqId.NextRequisitionID.Trim();
            return string.Empty;
        }

        /// <summary>
        /// To Get the In progress requsitions
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public IEnumerable<Requisition> GetRequisitionsInProgress(string userid)
        {
            var queried = from queriedreqs in context.eDM_sp_GetQueriedRequisitions(userid.Trim()) select queriedreqs.eDM_Requisition_ID.Trim();

            // The ID list from the procedure is built into the SQL query, so the matching runs in
            // a single database query.
            var Requisitions = from requisitions in context.Requisitions where queried.Contains(requisitions.eDM_Requisition_ID.Trim()) select requisitions;            
            return Requisitions.ToList();
        }

        /// <summary>
        /// To Get the Saved requisitions
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        [SessionExpireFilter]
        public IEnumerable<Requisition> GetSavedRequisitions(string userid)
        {
            // Statuses 0, 1 and 5 count as saved. Results are sorted by ID both here and after
            // filtering.
            var records = from reqs in context.Requisitions
                          where reqs.USERID == userid.Trim() && (reqs.Status == 0 || reqs.Status == 1||reqs.Status==5)
                          orderby reqs.eDM_Requisition_ID select reqs;
            var recordsfinal = records.ToList();
            // If the "SubmitBySQL" setting is missing, Trim throws, the error is logged, and the
            // unfiltered list is returned. Submitted requisitions then show up among the saved
            // ones.
            try
            {
                string SubmitBySQL = ConfigurationManager.AppSettings.Get("SubmitBySQL").Trim();
                if(SubmitBySQL == "true")                
                {
                    // Keeps only requisitions with no RequisitionSubmits row. This filter runs in
                    // memory and issues one count query per requisition.
                    var recordsfinal1 = recordsfinal.Where(reqs2 =>
                    context.RequisitionSubmits.Count(apps => apps.eDM_Requisition_ID.Trim() == reqs2.eDM_Requisition_ID.Trim()) == 0);
                    recordsfinal = (from r in recordsfinal1 orderby r.eDM_Requisition_ID select r).ToList();

                }
                
            }
            catch (Exception exn)
            {
                Logger.Error(exn, null);
            }

            return recordsfinal;
        }


        /// <summary>
        /// To Get the Approved requisition
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public IEnumerable<Requisition> GetApprovedRequisitions(string userid)
        {

            var appr = from appreqs in context.eDM_sp_GetApprovedRequisitions(userid.Trim()) select appreqs.eDM_Requisition_ID.Trim();
            var Requisitions = from requisitions in context.Requisitions where appr.Contains(requisitions.eDM_Requisition_ID.Trim()) select requisitions;
            return Requisitions.ToList();
        }


        /// <summary>
        /// To get the approved requisitions directly
        /// </summary>
        /// <param name="userid"></param>
        /// <returns></returns>
        public IEnumerable<eDM_sp_GetMyApprovedRequisitionsResult> GetApprovedRequisitionsDirect(string userid)
        {
            var Requisitions = from requisitions in context.eDM_sp_GetMyApprovedRequisitions(userid.Trim()) select requisitions;
            return Requisitions.ToList();
        }

        /// <summary>
        /// Gets a list of PO's 
        /// </summary>
        /// <returns></returns>
        public IEnumerable<RequisitionsPOPLink> GetPOLinks()
        {
            return context.RequisitionsPOPLinks.ToList();

        }

        /// <summary>
        /// To Get the distinct Po Links
        /// </summary>
        /// <returns></returns>
        public IEnumerable<Object> GetDistinctPOLinks()
        {
            return context.RequisitionsPOPLinks.Select(links => new { links.eDM_Requisition_ID, links.PONUMBER, Date = links.IntegrationTimestamp.Date }).Distinct<Object>();
        }
        /// <summary>
        /// To Get the PO links and the Creator
        /// </summary>
        /// <returns></returns>
        public IEnumerable<eDM_sp_GetPOLinksResult> GetPOLinksCreator()
        {
            return context.eDM_sp_GetPOLinks().ToList();

        }
        /// <summary>
        /// To Get Next ID for a requisition
        /// </summary>
        /// <returns></returns>
        public string GetNextID()
        {
            // FirstOrDefault can return null here, and the NextID access would then throw; the
            // procedure is expected to return a row.
            var nextrecord = context.eDM_sp_GetNextRequisitionID().FirstOrDefault();
            return nextrecord.NextID;
        }
        /// <summary>
        /// Gets the next ID with the user context
        /// </summary>
        /// <param name="user"></param>
        /// <returns></returns>
        public string GetNextID(string user)
        {
            var nextrecord = context.eDM_sp_GetNextRequisitionIDForUser(user.Trim()).FirstOrDefault();
            return nextrecord.NextID;
        }

        /// <summary>
        /// A repository override to enforce requisition line item specific constraints, such as,
        ///   since an order cannot contain lines with different currencies, it is made sure that all
        ///   the lines use the same currency id, as the parent order.
        ///   Also header values are updated for cached fields.
        /// </summary>
        /// <param name="entity"></param>
        /// <exception cref="InvalidDataException">Invalid Requisition Type</exception>
        public override void Insert(Requisition entity)
        {
            // Preconditions run before the totals are recomputed and before the insert, so a
            // rejected requisition leaves the context unchanged.
            this.CheckRequisitionPreconditions(entity);

            // Header totals are recomputed from the lines on every insert, so any SUBTOTAL or
            // ORSUBTOT the caller sets is overwritten.
            UpdateHeaderValues(entity);

            base.Insert(entity);

            // get rid of the reservation 
            ReservedRequisitionNumber resNumber = new ReservedRequisitionNumber();
            resNumber.eDM_Requisition_ID = entity.eDM_Requisition_ID;
            resNumber.USERID = entity.USERID;

            context.ReservedRequisitionNumbers.Attach(resNumber);
            context.ReservedRequisitionNumbers.DeleteOnSubmit(resNumber);
        }

        //for handling updation of header values
        private static void UpdateHeaderValues(Requisition entity)
        {
            // Sums the lines' extended costs in both currencies. For example, lines with EXTDCOST
            // 10.00 and 5.50 give SUBTOTAL 15.50. With no lines, both totals become 0.
            decimal subTotal = 0.0M;
            decimal orSubTotal = 0.0M;

            foreach (var temporaryRequisitionItem in entity.RequisitionLines)
            {
                subTotal += temporaryRequisitionItem.EXTDCOST;
                orSubTotal += temporaryRequisitionItem.OREXTCST;
            }

            entity.SUBTOTAL = subTotal;
            entity.ORSUBTOT = orSubTotal;
        }

        // checks the inserts or updation of requisitions
            ///<exception cref="InvalidDataException">Invalid Requisition Number</exception>
            ///<exception cref="InvalidDataException">Company value is missing</exception>
            ///<exception cref="InvalidDataException">User value is missing</exception>
            ///<exception cref="InvalidDataException">Invalid Requisition Type</exception>
        private void CheckRequisitionPreconditions(Requisition entity)
        {
            if (entity.eDM_Requisition_ID == null)
                throw new ValriTixException(new InvalidDataException("Invalid Requisition Number"));

            if (entity.INTERID == null)
                throw new ValriTixException(new InvalidDataException("Company value is missing"));

            // This is the one rule thrown as a bare InvalidDataException rather than wrapped in
            // ValriTixException, so callers that catch only ValriTixException will not catch it.
            if (entity.USERID == null)
                throw new InvalidDataException("User value is missing");

            // Valid requisition types are 1 to 3 inclusive; 0 or 4 are rejected.
            if (entity.DOCTYPE < 1 || entity.DOCTYPE > 3)
                throw new ValriTixException(new InvalidDataException("Invalid Requisition Type"));

            foreach (var item in entity.RequisitionLines)
            {
                // Currency matching runs only when the header has a currency; if the header's
                // CURNCYID is null, lines with any mix of currencies pass. A line with a null
                // CURNCYID under a non-null header throws a NullReferenceException instead of the
                // single-currency error.
                if (entity.CURNCYID != null)
                {
                    if (item.CURNCYID.Trim() != entity.CURNCYID.Trim())
                        throw new ValriTixException("A requisition must use a single currency for all lines.");
                }
            }
            // A missing "ExtraValidations" setting fails on Trim, and that error is only logged,
            // so the tax schedule rule is silently skipped. Only the ValriTixException raised by
            // the rule itself reaches the caller.
            try
            {
                string extra = ConfigurationManager.AppSettings.Get("ExtraValidations").Trim();
                if (extra.Contains("TaxSchedule"))
                {
                    if (entity.TaxScheduleID == null || entity.TaxScheduleID.Trim() == "")
                        throw new ValriTixException("The Vendor does not have a valid Tax Schedule setup. Please contact Finance to resolve this before proceeding!");
                }
            }
            catch (ValriTixException)
            {
                throw;
            }
            catch (Exception exn)
            {
                Logger.Error(exn, null);
            }
        }

        /// <summary>
        /// A repository override to enforce requisition line item specific constraints, such as,
        ///   since an order cannot contain lines with different currencies, it is made sure that all
        ///   the lines use the same currency id, as the parent order.
        /// </summary>
        /// <param name="entityToUpdate"></param>
        /// <exception cref="InvalidDataException">Invalid Requisition Type</exception>
        public override void Update(Requisition entityToUpdate)
        {
            // Unlike Insert, nothing is attached or submitted here; the checked and recomputed
            // entity is assumed to be tracked already and persisted when the context submits.
            this.CheckRequisitionPreconditions(entityToUpdate);

            UpdateHeaderValues(entityToUpdate);
        }

        /// <summary>
        /// To Submit a requisition 
        /// </summary>
        /// <param name="requisitionid"></param>
        public void Submit(string requisitionid)
        {
            var records = context.eDM_sp_SubmitRequisition(requisitionid.Trim());
            string MessageString = string.Empty;
            foreach (var item in records)
            {
                if (item.ErrorID != null)
                {
                    // Every error row is joined into a single HTML message using "<br>"
                    // separators, and the whole set is thrown as one exception. Rows with a null
                    // ErrorID are ignored.
                    MessageString += item.ErrorID.ToString() + ": " + item.ErrorMessage.Trim() + ".<br>";
                }
            }
            if (MessageString != string.Empty)
                throw new ValriTixException(MessageString);
        }


        /// <summary>
        /// To submit a requisition with an option
        /// </summary>
        /// <param name="requisitionid"></param>
        /// <param name="option"></param>
        /// <param name="user"></param>
        public void SubmitwithOptions(string requisitionid, int option, string user)
        {
            // Unlike Submit, the arguments here are passed through without being trimmed.
            var records = context.eDM_sp_SubmitRequisitionwithOptions(requisitionid, option, user);
            string MessageString = string.Empty;
            foreach (var item in records)
            {
                // This variant checks ErrorMessage rather than ErrorID, so a row with a message
                // but no ID still adds an error, using an empty ID text.
                if (item.ErrorMessage != null)
                {
                    MessageString += item.ErrorID.ToString() + ": " + item.ErrorMessage.Trim() + ".<br>";
                }
            }
            if (MessageString != string.Empty)
                throw new ValriTixException(MessageString);
        }

        /// <summary>
        /// To calculate Taxes
        /// </summary>
        /// <param name="requisitionid"></param>
        public void CalculateTaxes(string requisitionid)
        {
            string inco = string.Empty;
            string tscid = string.Empty;
            decimal? taxamt = 0;
            decimal? orgtax = 0;
            // When no requisition matches, nothing changes and no error is raised. The procedure
            // fills taxamt, orgtax and tscid through its ref parameters, and these are written
            // onto the tracked record, so they are saved on the next submit.
            var reqs = context.Requisitions.Where(r => r.eDM_Requisition_ID.Trim() == requisitionid.Trim());
            var record = reqs.FirstOrDefault();
            if (record != null)
            {
                inco = record.INTERID.Trim();
                context.eDM_sp_DynCalculateHdrTax(inco, requisitionid, ref taxamt, ref orgtax, ref tscid);
                record.OriginatingTaxAmount = orgtax;
                record.TaxAmount = taxamt;
                record.TaxScheduleID = tscid;
            }
        }

        /// <summary>
        /// The procedure result is returned without being materialized, so it can be enumerated
        /// only once.
        /// </summary>
        public IEnumerable<eDM_sp_CheckBudgetLimitsResult> CheckBudgetLimits(string requisitionid)
        {
            return context.eDM_sp_CheckBudgetLimits(requisitionid.Trim());
        }

        /// <summary>
        /// To Test the limit response
        /// </summary>
        /// <param name="requisitionid"></param>
        /// <returns></returns>
        public IEnumerable<eDM_sp_CheckBudgetLimitsResult> CheckBudgetLimitsMock(string requisitionid)
        {
            // Returns fixed rows with ORD values 1 and 3 for the given ID, without touching the
            // database.
            eDM_sp_CheckBudgetLimitsResult limit1 = new eDM_sp_CheckBudgetLimitsResult
            {
                RequisitionID = requisitionid,
                ORD = 1
            };

            eDM_sp_CheckBudgetLimitsResult limit2 = new eDM_sp_CheckBudgetLimitsResult
            {
                RequisitionID = requisitionid,
                ORD = 3
            };
            return new List<eDM_sp_CheckBudgetLimitsResult> { limit1, limit2 };
        }

        /// <summary>
        /// To Check if the Requisition is ready to  process
        /// </summary>
        /// <param name="requisitionid"></param>
        /// <returns></returns>
        public bool IsRequisitionReadyToProcess(string requisitionid)
        {
            // A requisition counts as ready when the procedure's return value is nonzero.
            int count = context.eDM_sp_IsRequisitionReadyToSubmit(requisitionid);
            if (count == 0)
                return false;
            return true;
        }

        /// <summary>
        /// To delete the stored Emails for requisitions
        /// </summary>
        /// <param name="user"></param>
        public void preEmaildelete(string user)
        {
            // Throws if the procedure returns no row; the success flag is read but never used.
            var success = context.eDM_Delete_Stored_Emails_Reqs(user).FirstOrDefault().success;
        }

        /// <summary>
        /// To get the count of discrepant items
        /// </summary>
        /// <param name="user"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public int getCount(string user, int type)
        {
            var cnt = context.eDM_Get_Count(user.Trim(), type);
            // Throws if there is no row or if the count is null.
            return cnt.FirstOrDefault().count.Value;
        }
    }

    public class ItemRepository : GenericReadOnlyRepository<eDM_sp_GetCompanyItemsResult>, IItemRepository
    {

        public ItemRepository(RequisitionsDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<eDM_sp_GetCompanyItemsResult> GetItems(string intercompanyid, int requisitiontypeid)
        {
            return context.eDM_sp_GetCompanyItems(intercompanyid, requisitiontypeid);
        }

        public IEnumerable<eDM_sp_GetCompanyItemsForUserResult> GetUserItems(string intercompany, string userid, int requisitiontype)
        {
            return context.eDM_sp_GetCompanyItemsForUser(intercompany, userid, requisitiontype);
        }


        public eDM_sp_GetItemUserDefaultsResult GetDefaults(string intercompanyid, string userid, string itemnumber)
        {
            return context.eDM_sp_GetItemUserDefaults(intercompanyid, userid, itemnumber).FirstOrDefault();
        }

        public eDM_sp_GetVendorByLocationResult GetDefaultVendor(string intercompanyid, string itemnumber, string location)
        {
            return context.eDM_sp_GetVendorByLocation(intercompanyid, itemnumber, location).FirstOrDefault();
        }

        public IEnumerable<eDM_sp_GetItemUofMsResult> GetUnitsOfMeasure(string intercompanyid, string itemnumber)
        {
            return context.eDM_sp_GetItemUofMs(intercompanyid, itemnumber);
        }
        //get Item Cost from Dynamics
        public decimal GetItemCost(string company, string item, string currency, string vendor)
        {
            try
            {
                // The vendor is passed before the currency, which is the reverse of this method's
                // own parameter order.
                var itemcost = context.eDM_sp_GetItemCostDynamics(company.Trim(), item.Trim(), vendor.Trim(), currency.Trim()).FirstOrDefault();
                // A missing row or a null cost gives 0, and so does any error, including a null
                // argument failing on Trim. Callers therefore cannot tell a zero cost from a
                // failed lookup.
                if (itemcost != null && itemcost.ItemCost != null)
                    return itemcost.ItemCost;
                else
                    return 0.0M;
            }
            catch(Exception exn)
            {
                Logger.Error("setting defualt", exn);
                return 0.0M;
            }
        }
    }
}
