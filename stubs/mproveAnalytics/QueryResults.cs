// Stand-in for the maker's analytics library: the rows its saved queries return, one class a
// query view of the database (the class name is the view's name); the callers read the document
// numbers.
namespace mproveAnalytics
{
    public class eDM_QueryConsolidated
    {
        public string Document_Number { get; set; }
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
}
