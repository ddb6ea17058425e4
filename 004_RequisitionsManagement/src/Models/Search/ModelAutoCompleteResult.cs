using System.Collections.Generic;

namespace RequisitionsManagement.Models.Search
{
    /// <summary>The auto-complete look-ups' answer: one row (id, description, value) a match.</summary>
    public class ModelAutoCompleteResult
    {
        public List<string[]> checkBoxList { get; set; }
    }
}
