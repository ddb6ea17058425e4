using System;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One invoice the user has approved, from the invoice history, with its company and whether it
    /// is posted: the row of the approved invoices grid.
    /// </summary>
    public class ApprovedInvoiceViewModel
    {
        public string ID { get; set; }
        public string VCHRNMBR { get; set; }
        public string VENDORID { get; set; }
        public string VENDNAME { get; set; }
        public string DOCNUMBR { get; set; }
        public decimal DOCAMNT { get; set; }
        public decimal ORIGDOCAMT { get; set; }
        public string DocumentType { get; set; }
        public string GL_Code { get; set; }
        public string GL_Desc { get; set; }
        public DateTime DOCDATE { get; set; }
        public DateTime DUEDATE { get; set; }
        public string CURNCYID { get; set; }
        public string TRXDSCRN { get; set; }
        public string PORDNMBR { get; set; }
        public string MtchPO { get; set; }
        public string Company { get; set; }
        public byte eDM_Image_Exists { get; set; }
        public short CommentAdded { get; set; }
        public string POSTED { get; set; }
        public byte paid { get; set; }
        public short list_order { get; set; }
    }
}
