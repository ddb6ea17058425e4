namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One line of a saved query as the enquiry grid shows it: a filter (or bracket) line of the
    /// query, or the link ("AND", "OR") between two of them, which has no stored line of its own
    /// (OriginalLine -1) and belongs to the stored line before it (OriginatingLine).
    /// </summary>
    public class FormattedFilter
    {
        public int LineNumber { get; set; }
        public int OriginalLine { get; set; }
        public int OriginatingLine { get; set; }
        public string FieldName { get; set; }
        public string QueryOperation { get; set; }
        public string QueryType { get; set; }
        public string From { get; set; }
        public string To { get; set; }
    }
}
