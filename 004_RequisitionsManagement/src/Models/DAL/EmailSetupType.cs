namespace RequisitionsManagement.Models
{
    /// <summary>
    /// The kind of workflow e-mail a mail set-up row is for (its DOCTYPE); the numbers are the
    /// e-mail types the mail administration page offers.
    /// </summary>
    public enum EmailSetupType
    {
        Approval = 1,
        Rejected = 2,
        PurchaseOrder = 3,
        Requisition = 4,
        ExpenseApprovalRequired = 5,
        SalesApprovalRequired = 6
    }
}
