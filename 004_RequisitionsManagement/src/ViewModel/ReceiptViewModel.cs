/*
 * Holds one purchase order line awaiting receipt for the receivings grid, with the company name
 * beside it. It has only settable properties and no logic, so every value is whatever the code
 * filling it supplies.
 */
using System;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One purchase order line still to be received, as the receivings grid shows it, with the
    /// name of its company.
    /// </summary>
    public class ReceiptViewModel
    {
        public string ID { get; set; }
        public string PONUMBER { get; set; }
        public int PO_ORD { get; set; }
        public string eDM_Requisition_ID { get; set; }
        public int Requisition_ORD { get; set; }
        public string CMPNYNAM { get; set; }
        public string VENDORID { get; set; }
        public string VENDNAME { get; set; }
        public string ITEMNMBR { get; set; }
        public string ITEMDESC { get; set; }
        public string UOFM { get; set; }
        public decimal QTYOrdered { get; set; }
        public decimal QTYReceived { get; set; }
        public decimal QUANTITY { get; set; }
        public decimal UnitPrice { get; set; }
        /// <summary>
        /// Stored as given; nothing here computes it from QUANTITY and UnitPrice, so the two can
        /// disagree.
        /// </summary>
        public decimal TotalPrice { get; set; }
        public int DPCurrency { get; set; }
        public int DPQuantity { get; set; }
        public bool Selected { get; set; }
        public DateTime DOCDATE { get; set; }
        public DateTime REQDATE { get; set; }
        public string INTERID { get; set; }
    }
}
