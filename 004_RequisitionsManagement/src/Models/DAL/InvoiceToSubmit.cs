namespace RequisitionsManagement.Models.DAL
{
    /// <summary>
    /// An invoice the user ticked, as the list of invoices to submit reads it: its key, document
    /// type, vendor, the approve tick (it moves on), the reject tick (1 back to the creator, 2 to
    /// the previous approver), its account ("missing" when one is) and whether it has comments.
    /// </summary>
    public partial class Invoice
    {
        public string id { get { return ID; } }
        public string type { get { return DocumentType; } }
        public string name { get { return VENDNAME; } }
        public string movedToArchive { get { return EDMAPR; } }
        public string nonComplete { get { return EDMREJ; } }
        public string itemsError { get { return GL_Code; } }
        public int? generalComments { get { return CommentAdded; } }
    }
}
