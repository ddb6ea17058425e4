// Stand-in for the maker's analytics library: a row of the receipts' query view (eDM_QueryReceipt);
// the receivings screen reads the purchase order number.
namespace mproveAnalytics
{
    public class eDM_QueryReceipt
    {
        public string PO_Number { get; set; }
    }
}
