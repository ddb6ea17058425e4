/*
 * Data access for sales requisitions, built on a generic repository and a LINQ to SQL data
 * context. Most queries call stored procedures on the context and trim IDs before comparing them.
 * Insert and Update first validate the sale's header and lines, then recompute the header totals
 * from the lines. Insert also queues removal of the sale number's reservation row. Several reads
 * fetch matching IDs from a stored procedure and then load the full Sale rows for those IDs.
 */
using System.Web;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.Models.Interfaces;
using System;
using System.IO;
using System.Data.Linq;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using ValriTix.Shared.Interfaces;


namespace RequisitionsManagement.Models.DAL
{
    
       

    /// <summary>
    /// Repository for Sale entities that adds workflow queries, copying, submission and tax
    /// calculation on top of the generic CRUD operations.
    /// </summary>
    public class SalesRepository : GenericSalesRepository<Sale>, RequisitionsManagement.Models.Interfaces.Repositories.ISalesRepository
    {
        public SalesRepository(SalesDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }
        public override Sale GetByID(object id)
        {
            // Both sides are trimmed, so a padded key such as "S001  " still matches "S001". The
            // result is null when no sale matches.
            return Get(sal => sal.eDM_Sales_ID.Trim() == id.ToString().Trim()).FirstOrDefault();
        }

        public bool IsRequisitionDraft(string salid)
        {
            //We need a special method for this, since the repo version of GetByID pukes with nulls
            var rq = this.Get(sali => sali.eDM_Sales_ID.Trim() == salid.Trim()).FirstOrDefault();
            // A sale that does not exist yet counts as a draft, just like one whose status is 0.
            if (rq == null || rq.Status == 0) return true;
            return false;
        }

        public string CopySale(String salesid,String sopnumber, String userid)
        {
            var sales = context.eDM_sp_CopySales(salesid.Trim(), sopnumber.Trim(), userid.Trim()).FirstOrDefault();
            // The procedure's first row carries the new sales ID. An empty string signals that no
            // copy row came back.
            if (sales != null) return sales.NextSalesID.Trim();
            return string.Empty;

        }

        public IEnumerable<Sale> GetSalesInProgress(string userid)
        {
            // This is a two-step lookup: the procedure returns the IDs of queried sales, and the
            // next line loads the matching Sale rows.
            IEnumerable<string> queried = context.eDM_sp_GetQueriedSales(userid.Trim()).Select(queriedsals => queriedsals.eDM_Sales_ID.Trim());
            IEnumerable<Sale> in_progress = context.Sales.Where(sales => queried.Contains(sales.eDM_Sales_ID.Trim()));
            return in_progress.ToList();
        }

        [Filters.SessionExpireFilter]
        public IEnumerable<Sale> GetSavedSales(string userid)
        {
            // Saved sales are those with status 0 or 1, plus those with status 5 that have no
            // approval rows yet.
            List<Sale> saved = context.Sales.Where(sals => sals.USERID == userid.Trim() && (sals.Status == 0 || sals.Status == 1 || (sals.Status == 5 && context.SalesApprovals.Where(apps => apps.eDM_Sales_ID.Trim() == sals.eDM_Sales_ID.Trim()).Count() == 0))).ToList();

            return saved;
        }

        public IEnumerable<Sale> GetApprovedSales(string userid)
        {
            IEnumerable<string> appr = context.eDM_sp_GetApprovedSales(userid.Trim()).Select(appsals => appsals.eDM_Sales_ID.Trim());
            IEnumerable<Sale> approved = context.Sales.Where(sales => appr.Contains(sales.eDM_Sales_ID.Trim()));
            return approved.ToList();
        }

        public IEnumerable<eDM_sp_GetMyApprovedSalesResult> GetApprovedSalesDirect(string userid)
        {
            IEnumerable<eDM_sp_GetMyApprovedSalesResult> approved = context.eDM_sp_GetMyApprovedSales(userid.Trim()).Select(sales => sales);
            return approved.ToList();
        }

        public IEnumerable<SalesSOPLink> GetSOPLinks()
        {
            return context.SalesSOPLinks.ToList();
        }

        public IEnumerable<object> GetDistinctSOPLinks()
        {
            // Projecting to the ID, the SOP number and the date part of the timestamp lets
            // Distinct collapse several integrations of the same link on one day into one entry.
            // The query is not materialized here.
            return context.SalesSOPLinks.Select(links => new { links.eDM_Sales_ID, links.SOPNUMBE, Date = links.IntegrationTimestamp.Date}).Distinct();
        }

        public IEnumerable<eDM_sp_GetSOPLinksResult> GetSOPLinksCreator()
        {            
            return context.eDM_sp_GetSOPLinks().ToList();
        }

        public string GetNextID(string user)
        {
            var result = context.eDM_sp_GetNextSalesIDForUser(user.Trim()).FirstOrDefault();
            return result.NextID;
        }

        /// <summary>
        /// The order matters: validation can throw before anything is queued, and the totals must
        /// be set before the entity is handed to the base insert.
        /// </summary>
        public override void Insert(Sale entity)
        {
            CheckRequisitionPreconditions(entity);
            UpdateHeaderValues(entity);
            base.Insert(entity);

            //CleanUp the reservation table
            var copy = new ReservedSalesNumber();
            // A stub carrying only the key values is attached and marked for deletion, so the
            // reservation row is removed without being loaded first. The delete takes effect when
            // the context submits its changes.
            copy.eDM_Sales_ID = entity.eDM_Sales_ID;
            copy.USERID = entity.USERID;
            context.ReservedSalesNumbers.Attach(copy);
            context.ReservedSalesNumbers.DeleteOnSubmit(copy);
        }

        /// <summary>
        /// Sums the extended costs of the lines into the header. For example, lines of 10.00 and
        /// -25.00 give a SUBTOTAL of -15.00, which throws, but only after both totals have already
        /// been written to the entity.
        /// </summary>
        private static void UpdateHeaderValues(Sale entity)
        {
            decimal subtotal = 0;
            decimal orsubtot = 0;
            foreach (SaleLine line in entity.SaleLines)
            {
                subtotal += line.EXTDCOST;
                orsubtot += line.OREXTCST;
            }
            entity.SUBTOTAL = subtotal;
            entity.ORSUBTOT = orsubtot;
            if (entity.SUBTOTAL < 0) throw new InvalidDataException("Total Sales must be greater than 0.00");
           
        }
        
        /// <summary>
        /// DOCTYPE must be 1, 2 or 3. The currency check is skipped entirely when the header has no
        /// currency.
        /// </summary>
        private static void CheckRequisitionPreconditions(Sale entity)
        {
            //test conditions for header data
            if (entity.eDM_Sales_ID == null) throw new InvalidDataException("Invalid Sales Number");
            if (entity.INTERID == null) throw new InvalidDataException("Company value is missing");
            if (entity.USERID == null) throw new InvalidDataException("User value is missing");
            if (entity.DOCTYPE < 1 || entity.DOCTYPE > 3) throw new InvalidDataException("Invalid Sales Type");
            //test conditions for lines data
            foreach (SaleLine requisitionLine in entity.SaleLines)
            {
                if (entity.CURNCYID != null)
                { //the currency of the header and the lines must all match
                    if (requisitionLine.CURNCYID.Trim() != entity.CURNCYID.Trim()) throw new Exception("A sale must use a single currency for all lines.");
                }
            }
        }

        /// <summary>
        /// Validates the sale and recomputes its header totals directly on the entity passed in.
        /// </summary>
        public override void Update(Sale entityToUpdate)
        {
            CheckRequisitionPreconditions(entityToUpdate);
            UpdateHeaderValues(entityToUpdate);
        }

        public void Submit(string salesid)
        {
            // Each row the procedure returns describes one problem with the submission. Rows
            // without a message are ignored.
            var result = context.eDM_sp_SubmitSales(salesid.Trim());

            string ErrorText = string.Empty;
            foreach (eDM_sp_SubmitSalesResult submitIssue in result)
            {
                if (submitIssue.ErrorMessage != null)
                {
                    // For example, ErrorID 3 with the message "No lines" adds "3: No lines.<br>".
                    // The line break tag lets the whole message be shown as HTML.
                    ErrorText += submitIssue.ErrorID.ToString() + ": " + submitIssue.ErrorMessage.Trim() + ".<br>";
                }
            }
            if (ErrorText != string.Empty) throw new Exception(ErrorText);
        }

        public void CalculateTaxes(string salesid)
        {
            string company = string.Empty;
            string schedule = string.Empty;
            decimal? originatingTaxamount = 0.0m;
            decimal? taxamount = 0.0m;
            Sale sale = context.Sales.Where(s => s.eDM_Sales_ID.Trim() == salesid.Trim()).FirstOrDefault();
            if (sale != null) {
                company = sale.INTERID.Trim();
                // The procedure returns the tax amounts and the schedule through ref parameters,
                // which are then copied onto the tracked sale. If no sale is found, nothing is
                // changed.
                context.eDM_sp_DynCalculateHdrTaxSales( company, salesid, ref taxamount, ref originatingTaxamount, ref schedule);
                sale.OriginatingTaxAmount = originatingTaxamount;
                sale.TaxAmount = taxamount;
                sale.TaxScheduleID = schedule;
            }
            
        }

        public IEnumerable<eDM_sp_GetCustomerDeliverySitesResult> getdeliverySites(string cmp, string cust)
        {
            IEnumerable<eDM_sp_GetCustomerDeliverySitesResult> dsites = context.eDM_sp_GetCustomerDeliverySites(cmp, cust).ToList();
            return dsites;
        }

        public bool IsSaleReadyToProcess(string salesid)
        {
            var issalereadytoprocess = context.eDM_sp_IsSaleReadyToSubmit(salesid);
            // The procedure's return value decides the result: 0 means not ready, and any other
            // value means ready.
            if (issalereadytoprocess == 0) return false;
            return true;
        }

        public void preEmaildelete(string user)
        {
            var emails = context.eDM_Delete_Stored_Emails_Sales(user).FirstOrDefault();
            var email_rslt = emails.success;
        }

        public eDM_sp_GetCurrentExchangeRateSalesResult validXchRate(string comp, string date, string curr)
        {
            // Returns the first rate row for the company, date and currency, or null when there is
            // none.
            return context.eDM_sp_GetCurrentExchangeRateSales(comp, date, curr).FirstOrDefault();
        }
    }
}
