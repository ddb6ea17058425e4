namespace RequisitionsManagement
{
    /// <summary>
    /// The kind of account list eDM_sp_GetGLAccounts gives (its @STYPE): 1 the accounts of
    /// requisition and expense lines, with their main account number string.
    /// </summary>
    public enum DataBaseACTNUMSDATypes
    {
        MainACTNUMST = 1
    }
}
