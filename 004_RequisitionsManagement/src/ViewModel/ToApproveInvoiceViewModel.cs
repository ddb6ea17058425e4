using System;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One invoice waiting for the user's approval, as the invoices-to-approve list shows it (from
    /// the approval procedure's row). The grid reads the same invoice under its own names (eDM_...):
    /// the voucher number is its key (eDM_KeyID), the row key voucher_company its alias, the
    /// description its delivery note, the due date its post date, the series its workflow and the
    /// user's place in the approval chain his user number.
    /// </summary>
    public class ToApproveInvoiceViewModel
    {
        public string ID { get; set; }
        public string VCHRNMBR { get; set; }
        public string VENDORID { get; set; }
        public string VENDNAME { get; set; }
        public string DOCNUMBR { get; set; }
        public string DOCAMNT { get; set; }
        public string ORDOCAMT { get; set; }
        public string DocumentType { get; set; }
        public string GL_Code { get; set; }
        public string GL_Desc { get; set; }
        public string DistRef { get; set; }
        public DateTime DOCDATE { get; set; }
        public DateTime DUEDATE { get; set; }
        public string CURNCYID { get; set; }
        public string TRXDSCRN { get; set; }
        public string PORDNMBR { get; set; }
        public string MtchPO { get; set; }
        public string Company { get; set; }
        public string applabel { get; set; }
        public string BudgetAmt { get; set; }
        public string TaxAmt { get; set; }
        public byte eDM_Image_Exists { get; set; }
        public int CommentAdded { get; set; }
        public string EDMAPR { get; set; }
        public string EDMREJ { get; set; }
        public string restore { get; set; }
        public int SERIES { get; set; }
        public string matched { get; set; }
        public short list_order { get; set; }

        public string eDM_KeyID { get { return VCHRNMBR.Trim(); } }
        public string eDM_DocAlias { get { return ID.Trim(); } }
        public string eDM_SourceInvoice { get { return string.Empty; } }
        public string eDM_Sender { get { return VENDNAME; } }
        public string eDM_DocNum { get { return DOCNUMBR; } }
        public string eDM_AppName { get { return applabel; } }
        public string eDM_InvoiceType { get { return DocumentType; } }
        public string eDM_VendorCode { get { return VENDORID; } }
        public string eDM_PORefNumber { get { return PORDNMBR; } }
        public string eDM_DeliveryNoteNumber { get { return TRXDSCRN; } }
        public DateTime eDM_DocDate { get { return DOCDATE; } }
        public DateTime eDM_PostDate { get { return DUEDATE; } }
        public decimal eDM_nSubTotal { get { return eDM_TotalAmt - eDM_VATAmount; } }
        public decimal eDM_VATAmount { get { return Convert.ToDecimal(TaxAmt); } }
        public decimal eDM_TotalAmt { get { return Convert.ToDecimal(DOCAMNT); } }
        public string eDM_Currency { get { return CURNCYID; } }
        public string eDM_ProcessingCenter { get { return Company; } }
        public string eDM_Department { get { return GL_Desc; } }
        public string eDM_vc_SystemRef { get { return VCHRNMBR; } }
        public string eDM_WorkFlowID { get { return SERIES.ToString(); } }
        public short eDM_nUserID { get { return list_order; } }
        public bool __CHECKED__ { get { return EDMAPR.Trim() == "1"; } }
    }
}
