// Stand-in for the maker's analytics library: a row of the invoices-to-approve query (the database
// view eDM_QueryInvoiceToApprove that the engine runs the invoice approvals' queries on); the callers
// read the invoice (document) numbers.
namespace mproveAnalytics
{
    public class eDM_QueryInvoiceToApprove
    {
        public string INVOICENUMBER { get; set; }
    }
}
