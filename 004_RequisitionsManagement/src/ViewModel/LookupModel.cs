using System.Collections.Generic;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// The modal lookup's grid: its rows, the row count and the current (0-based) page.
    /// </summary>
    public class LookupModel
    {
        public List<Lookup> LookupViewModel { get; set; }
        public int RowCount { get; set; }
        public int CurrentPage { get; set; }
    }
}
