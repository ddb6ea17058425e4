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

    public class eDM_QuerySalItem
    {
        public string Document_Number { get; set; }
        public string ITEMNMBR { get; set; }
    }
}
