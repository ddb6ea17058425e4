namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One general ledger account offered by the account look-up: its index, number and
    /// description.
    /// </summary>
    public class GLAccountLookupViewModel
    {
        public int ACTINDX { get; set; }
        public string ACTNUMST { get; set; }
        public string ACTDESCR { get; set; }
    }
}
