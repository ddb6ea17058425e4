// Stand-in for the maker's analytics library: the rows its saved queries return, one class a
// query view of the database (the class name is the view's name); the callers read the document
// numbers (the requisition approvals also the row id and company).
namespace mproveAnalytics
{
    public class eDM_QueryConsolidated
    {
        public string Document_Number { get; set; }
        public int OBJECTID { get; set; }
        public string CompanyId { get; set; }
    }

    public class eDM_QuerySale
    {
        public string Document_Number { get; set; }
    }

    public class eDM_QuerySalesGP
    {
        public string Voucher_Number { get; set; }
    }

    /// <summary>A sales line the item search finds (the sales screen copies the chosen rows).</summary>
    public class eDM_QuerySalItem
    {
        public int RowID { get; set; }
        public string Document_Number { get; set; }
        public string ITEMNMBR { get; set; }
        public string Currency_ID { get; set; }
        public string Item_Number { get; set; }
        public string Item_Description { get; set; }
        public string Cost_Category { get; set; }
        public string Location { get; set; }
        public string Project_Number { get; set; }
        public decimal Quantity { get; set; }
        public string Unit_Of_Measure { get; set; }
        public decimal UnitCost { get; set; }
        public int? Account { get; set; }
        public string Customer_PO_No { get; set; }
        public System.DateTime Document_Date { get; set; }
    }

    // an expense line that a user's saved item query selects, as the expense screen offers it again
    public class eDM_QueryExpItem
    {
        public int RowID { get; set; }
        public string Document_Number { get; set; }
        public string Requisitioner { get; set; }
        public string Expense_Type_ID { get; set; }
        public string Description { get; set; }
        public string Currency_ID { get; set; }
        public decimal XCHGRATE { get; set; }
        public string Cost_Category { get; set; }
        public string Project_Number { get; set; }
        public decimal Mileage { get; set; }
        public System.DateTime Document_Date { get; set; }
        public decimal Document_Amount { get; set; }
        public int? Account { get; set; }
        public string GLCode { get; set; }
        public short Has_Receipt { get; set; }
        public short Billable { get; set; }
        public short Reimbursable { get; set; }
        public string Customer { get; set; }
        public string AACode1 { get; set; }
        public string AACode2 { get; set; }
        public string USERDEF1 { get; set; }
        public int? USERDEFINT1 { get; set; }
        public System.DateTime? USERDEFDAT1 { get; set; }
        public short? USERDEFCHK1 { get; set; }
        public string USERDEF2 { get; set; }
        public int? USERDEFINT2 { get; set; }
        public System.DateTime? USERDEFDAT2 { get; set; }
        public short? USERDEFCHK2 { get; set; }
    }
}
