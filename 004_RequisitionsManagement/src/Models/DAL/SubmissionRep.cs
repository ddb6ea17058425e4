namespace RequisitionsManagement.Models
{
    /// <summary>
    /// Which marked invoices an approver submits: the approved ones or the rejected ones (any other
    /// value takes both).
    /// </summary>
    public enum SubmissionRep
    {
        Approve = 1,
        Reject = 2
    }
}
