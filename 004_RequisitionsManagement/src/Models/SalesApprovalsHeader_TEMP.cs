/*
 * Holds one approval step of a sales record as a plain data object with no logic. It carries the
 * same order, list, user, price, date and status fields as the requisition approval model. It is
 * keyed by eDM_Sales_ID and adds an integer ORD.
 */
using System;

namespace RequisitionsManagement.Models
{
    public class SalesApprovalsHeader_TEMP
    {

        /// <summary>
        /// Both eDM_Sales_ID and INTERID use explicit backing fields. Their getters and setters do
        /// nothing but read and write those fields.
        /// </summary>
        private string _eDM_Sales_ID;
        public string eDM_Sales_ID
        {
            get { return _eDM_Sales_ID; }
            set { _eDM_Sales_ID = value; }
        }



        public int ApprovalsOrder { get; set; }
        public int eDM_List_Order { get; set; }
        public string USERID { get; set; }
        public string eDM_List_ID { get; set; }
        public int eDM_Approval_Hold { get; set; }
        public string Requestor { get; set; }
        public decimal TotalPrice { get; set; }

        private string iNTERID;
        public string INTERID
        {
            get { return iNTERID; }
            set { iNTERID = value; }
        }


        public bool Approved { get; set; }
        public bool Rejected { get; set; }
        public bool Processed { get; set; }
        public DateTime eDM_Received_Date { get; set; }
        public bool Visible { get; set; }
        public int ORD { get; set; }
    }
}
