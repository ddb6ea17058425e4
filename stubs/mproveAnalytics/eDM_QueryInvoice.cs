// Stand-in for the maker's analytics library: a row of the invoice query (the database view
// eDM_QueryInvoice that the engine runs the saved invoice queries on); the callers read the voucher numbers.
namespace mproveAnalytics
{
    public class eDM_QueryInvoice
    {
        public string Voucher_Number { get; set; }
    }
}
