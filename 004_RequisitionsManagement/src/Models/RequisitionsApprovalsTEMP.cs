/*
 * Holds one approval step of a requisition as a plain data object with no logic. It carries the
 * approval and list order, the approver's user ID, the requestor, the total price, the received
 * date and the status flags.
 */
using System;

namespace RequisitionsManagement.Models
{
    public class RequisitionsApprovalsTEMP
    {
        /// <summary>
        /// INTERID uses an explicit backing field, but its getter and setter only read and write
        /// that field.
        /// </summary>
        private string iNTERID;
        public string INTERID
        {
            get { return iNTERID; }
            set { iNTERID = value; }
        }

        public int ApprovalsOrder { get; set; }
        public bool Approved { get; set; }
        public int eDM_Approval_Hold { get; set; }
        public int eDM_List_Order { get; set; }
        public string eDM_List_ID { get; set; }
        public DateTime eDM_Received_Date { get; set; }
        public bool Processed { get; set; }
        public string eDM_Requisition_ID { get; set; }
        public bool Rejected { get; set; }
        public string USERID { get; set; }
        public string Requestor { get; set; }
        public decimal TotalPrice { get; set; }
        public bool Visible { get; set; }
    }
}
