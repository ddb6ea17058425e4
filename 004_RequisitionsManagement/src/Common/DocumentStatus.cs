namespace RequisitionsManagement.Common
{
    /// <summary>
    /// Status of a requisition document (its Status column).
    /// </summary>
    public enum DocumentStatus
    {
        Draft = 0
    }
}
