namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One row of the modal lookup's grid: its number in display order, the code picked, its
    /// description and the code kept in the hidden field.
    /// </summary>
    public class Lookup
    {
        public string rowID { get; set; }
        public string rec_id { get; set; }
        public string rec_desc { get; set; }
        public string rec_id_hidden { get; set; }
    }
}
