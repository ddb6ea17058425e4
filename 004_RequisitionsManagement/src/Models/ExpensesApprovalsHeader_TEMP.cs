/*
 * Holds one expense's approval header row. It has the same fields as RequisitionsToApprove plus
 * Ord, with an expense id in place of the requisition id, and no logic.
 */
using System;
using System.Web;

namespace RequisitionsManagement.Models {
	public class ExpensesApprovalsHeader_TEMP {
		public string eDM_Expense_ID { get; set; }
		public int Ord { get; set; }
		public int ApprovalsOrder { get; set; }
		public int eDM_List_Order { get; set; }
		public string USERID { get; set; }
		public string eDM_List_ID { get; set; }
		public int eDM_Approval_Hold { get; set; }
		public string Requestor { get; set; }
		public decimal TotalPrice { get; set; }
		public string INTERID { get; set; }
		public bool Approved { get; set; }
		public bool Rejected { get; set; }
		public bool Processed { get; set; }
		public DateTime eDM_Received_Date { get; set; }
		public bool Visible { get; set; }
	}
}
