namespace RequisitionsManagement.Models
{
    /// <summary>
    /// Approval status of an invoice waiting for an approver: new, or marked and ready to be
    /// signed off. The query statuses (2 and up) are read through the query progress procedure.
    /// </summary>
    public enum Status
    {
        New = 0,
        ReadyToSign = 1
    }
}
