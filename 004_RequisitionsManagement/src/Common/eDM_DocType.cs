namespace RequisitionsManagement
{
    /// <summary>
    /// The documents' series as the approval set-up numbers them (a requisition's holiday check
    /// passes 20).
    /// </summary>
    public enum eDM_DocType
    {
        REQUISITION = 20
    }
}
