namespace RequisitionsManagement
{
    /// <summary>
    /// The documents that analysis codes apply to (the AA lines' DOCTYPE, AAController's slctType):
    /// expense lines are 4.
    /// </summary>
    public enum AAApplies
    {
        Expenses = 4
    }
}
