namespace RequisitionsManagement
{
    /// <summary>
    /// The series of each screen's documents, as the approval procedures take them: expenses 21.
    /// </summary>
    public static class AppPages
    {
        public const short Expense = 21;
    }
}
