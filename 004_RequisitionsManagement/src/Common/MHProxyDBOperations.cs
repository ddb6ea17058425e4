namespace RequisitionsManagement
{
    /// <summary>
    /// The proxy log-in option of the session (ProxLoginOp): 1 logs what a user does for another.
    /// </summary>
    public enum MHProxyDBOperations
    {
        Update = 1
    }
}
