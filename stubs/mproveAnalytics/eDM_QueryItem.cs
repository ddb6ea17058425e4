// Stand-in for the maker's analytics library: a row of the requisition items' query view
// (eDM_QueryItem): the lines of the user's requisitions that the item search offers again.
namespace mproveAnalytics
{
    public class eDM_QueryItem
    {
        public int RowID { get; set; }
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
        public string Vendor_ID { get; set; }
        public string Vendor_Name { get; set; }
    }
}
