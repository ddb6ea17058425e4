namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// Status of one approver's row of a requisition (RequisitionApprovals.Status).
    /// </summary>
    public enum RequisitionStatus
    {
        APPROVED = 2
    }
}
