/*
 * Reads and updates sale approval rows through a LINQ to SQL data context, and wraps stored
 * procedures that list, submit, roll back and post sales. Read methods turn SalesApprovals rows
 * into SalesApprovalsHeader_TEMP objects via Convert, or return procedure results. PushTempChanges
 * and Update only change entities tracked by the shared context. Those edits reach the database
 * when that context's changes are submitted.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq;
using System.Linq;
using System.Web;
using ValriTix.Shared;
using ValriTix.Shared.Interfaces;
using RequisitionsManagement.Models.Interfaces;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.ExtensionMethods;

namespace RequisitionsManagement.Models.DAL
{
    public class SalesApprovalsRepository : GenericSalesRepository<SalesApprovals>, ISalesApprovalsRepository
    {
        public SalesApprovalsRepository(SalesDataModelDataContext context, ValriTix.Shared.Interfaces.ILoggingService logger)
            : base(context, logger)
        {
            this.context = context;
        }

        public IEnumerable<SalesApprovalsHeader_TEMP> GetAllLines()
        {
            return context.SalesApprovals.Select(sallines => sallines.Convert());
        }

        public IEnumerable<SalesApprovalsHeader_TEMP> GetMyPendingSales(string user)
        {

            // Both sides are trimmed so padded user IDs still match. A row is kept only if it is
            // visible and the Status of its sale, read through a per-row subquery on the Sales
            // table, is not 6. ToList runs the query at once, before the method returns.
            List<SalesApprovalsHeader_TEMP> listhold = context.SalesApprovals.Where(sales =>  sales.USERID.Trim() == user.Trim() && sales.Visible == true  && (context.Sales.Where(salori => salori.eDM_Sales_ID == sales.eDM_Sales_ID).Select(salori => salori.Status).FirstOrDefault())!=6).Select(sales => sales.Convert()).ToList();

            return listhold;
        }

        public IEnumerable<eDM_sp_GetMySalesResult> GetMyPendingSalesDirect(string user)
        {
            // ToList buffers the procedure's results, since a LINQ to SQL procedure result can be
            // enumerated only once.
            List<eDM_sp_GetMySalesResult> listhold = context.eDM_sp_GetMySales(user.Trim()).Select(sales => sales).ToList();

            return listhold;
        }

        public bool PushTempChanges (SalesApprovalsHeader_TEMP saltemp)
        {

            // Matches on list ID, list order and sale ID together, so one approval step of one
            // sale is picked.
            var temp = context.SalesApprovals.Where(approvals => approvals.eDM_List_ID == saltemp.eDM_List_ID && approvals.eDM_List_Order == saltemp.eDM_List_Order && approvals.eDM_Sales_ID == saltemp.eDM_Sales_ID );

            foreach (SalesApprovals l in temp)
            {

                // Resets Status to 0 on each match. The method returns true even when no row
                // matched.
                l.Status = 0;
                
            }
            

            return true;
        }

        public IEnumerable<eDM_sp_InsertSalesAsSOPTransactionResult> PushSaleToGP(string salid)
        {
            return context.eDM_sp_InsertSalesAsSOPTransaction(salid.Trim());
        }

        public string ChangeSalesToLastStatus(string salid, string userid)
        {
            string showmessage = string.Empty;
            
            // The procedure fills showmessage through its ref parameter; it stays empty if the
            // procedure leaves it unset.
            context.eDM_sp_ChangeToLastStatusSales(salid,userid,ref showmessage);

            return showmessage;
        }

        public IEnumerable<eDM_sp_GetSalesReadyForGPResult> GetReadyForGPSales(string user)
        {
            return context.eDM_sp_GetSalesReadyForGP(user.Trim());
        }


        public IEnumerable<Tuple<int, string, bool>> GetApprovers(string salid)
        {
            List<Tuple<int, string, bool>> Approvers = new List<Tuple<int, string, bool>>();
            List<Tuple<int, string>> idlist = new List<Tuple<int, string>>();

            // Ordering by ApprovalsOrder makes the returned list follow approval sequence.
            IEnumerable<SalesApprovals> possibleApprovers = context.SalesApprovals.Where(app => app.eDM_Sales_ID.Trim() == salid.Trim()).OrderBy(app => app.ApprovalsOrder);

            foreach (var approver in possibleApprovers)
            {

                // The bool is true when the row's Status is 2.
                Tuple<int, string, bool> temp = new Tuple<int, string, bool>(approver.ApprovalsOrder, approver.USERID.Trim(), approver.Status == 2);

                // Tuple equality compares values, so Contains finds an earlier row with the same
                // order and user. The first such row wins. For rows (1,A,status 2), (1,A,status
                // 0), (2,B,status 0) the result is (1,A,true), (2,B,false).
                if (!idlist.Contains(new Tuple<int, string>(approver.ApprovalsOrder, approver.USERID.Trim())))
                {
                    Approvers.Add(temp);
                    idlist.Add(new Tuple<int, string>(approver.ApprovalsOrder, approver.USERID.Trim()));
                }
            }


            return Approvers;
        }

        public IEnumerable<eDM_sp_SubmitApprovalsSelectionSalesResult> SubmitApprovals(string user)
        {
            return context.eDM_sp_SubmitApprovalsSelectionSales(user);
        }

        public IEnumerable<eDM_sp_SubmitApprovalsSelectionSalesTestResult> SubmitApprovalsTest(string user, string id)
        {
            return context.eDM_sp_SubmitApprovalsSelectionSalesTest(user, id);
        }

        public bool GetApproverOverallApp(string salid, string user)
        {
            // Counts distinct list IDs on the sale and compares that with the number of this
            // user's rows on it. If lists L1 and L2 exist and the user has one row on each, the
            // result is true. With only one such row it is false.
            var SalesFrom = context.SalesApprovals.Where(app => app.eDM_Sales_ID.Trim() == salid.Trim()).Select(app => app.eDM_List_ID).Distinct().OrderBy(name => name);
            var SalesWith = context.SalesApprovals.Where(app => app.eDM_Sales_ID.Trim() == salid.Trim() && app.USERID.Trim() == user.Trim());

            if (SalesFrom.Count() == SalesWith.Count()) { return true; }
            else { return false; }
        }

        public void Update(SalesApprovalsHeader_TEMP entityToUpdate)
        {
            // Unlike the other queries, this one does not trim. USERID and sale ID must match
            // exactly.
            var temp = context.SalesApprovals.Where(req => req.USERID == entityToUpdate.USERID && (req.eDM_Sales_ID) == entityToUpdate.eDM_Sales_ID && req.ApprovalsOrder == entityToUpdate.ApprovalsOrder);
            foreach (SalesApprovals lin in temp)
            {

                if (lin != null)
                {

                    // Copies the editable fields onto each matched row. USERID and ApprovalsOrder
                    // get back the values they were matched on.
                    lin.INTERID = entityToUpdate.INTERID;
                    lin.ApprovalsOrder = entityToUpdate.ApprovalsOrder;
                    lin.Approved = entityToUpdate.Approved;
                    lin.eDM_Approval_Hold = entityToUpdate.eDM_Approval_Hold;
                    lin.eDM_List_ID = entityToUpdate.eDM_List_ID;
                    lin.eDM_Received_Date = entityToUpdate.eDM_Received_Date;
                    lin.Processed = entityToUpdate.Processed;
                    lin.Rejected = entityToUpdate.Rejected;
                    lin.USERID = entityToUpdate.USERID;
                    lin.Requestor = entityToUpdate.Requestor;
                    lin.TotalPrice = entityToUpdate.TotalPrice;
                    lin.Visible = entityToUpdate.Visible;
                }
            }
        }

    }
}
