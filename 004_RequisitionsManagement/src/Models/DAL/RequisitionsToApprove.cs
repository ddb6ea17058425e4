/*
 * Holds one requisition's approval row: its ids, requestor, total price, approval list and order
 * values, received date, and the approved, rejected, processed and visible flags. It has no logic
 * of its own.
 */
using System;
using System.Web;

namespace RequisitionsManagement.Models.DAL {
    /// <summary>
    /// Requisitions waiting for approval.
    /// </summary>
    public class RequisitionsToApprove {
        #region Properties
        public string INTERID { get; set; }
        public int ApprovalsOrder { get; set; }
        public bool Approved { get; set; }
        public int eDM_List_Order { get; set; }
        public int eDM_Approval_Hold { get; set; }
        public string eDM_List_ID { get; set; }
        /// <summary>
        /// Not nullable, so a row that never sets it reads as DateTime.MinValue, not null.
        /// </summary>
        public DateTime eDM_Received_Date { get; set; }
        public bool Processed { get; set; }
        public string eDM_Requisition_ID { get; set; }
        public bool Rejected { get; set; }
        public string USERID { get; set; }
        public string Requestor { get; set; }
        public decimal TotalPrice { get; set; }
        public bool Visible { get; set; }
        #endregion
    }
}
