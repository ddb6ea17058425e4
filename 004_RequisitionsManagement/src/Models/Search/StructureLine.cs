namespace RequisitionsManagement.Models.Search
{
    /// <summary>A line of a look-up list: its id and its description.</summary>
    public class StructureLine
    {
        public StructureLine(string id, string description)
        {
            ID = id;
            Description = description;
        }

        public string ID { get; private set; }
        public string Description { get; private set; }
    }
}
