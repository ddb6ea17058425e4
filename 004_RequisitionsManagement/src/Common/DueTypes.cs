namespace RequisitionsManagement
{
    /// <summary>
    /// How a customer's payment terms set the due date (RM00101.DUETYPE, with DUEDTDS its days or
    /// day of the month): the ERP's numbering.
    /// </summary>
    public enum DueTypes
    {
        Days = 1,
        DayOfMonth = 2,
        EndOfMonth = 3,
        NextMonth = 5
    }
}
