namespace RequisitionsManagement.Models.Search
{
    /// <summary>An entry of a master list (sites, users, positions): its id and description.</summary>
    public class MasterEntry
    {
        public string ID { get; set; }
        public string Description { get; set; }
    }
}
