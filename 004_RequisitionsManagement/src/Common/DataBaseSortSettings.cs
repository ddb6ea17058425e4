namespace RequisitionsManagement
{
    /// <summary>
    /// A user's sort order of the document lists (the user set-up's SORTTYPE): by number (0) or by
    /// date.
    /// </summary>
    public enum DataBaseSortSettings
    {
        ByID = 0
    }
}
