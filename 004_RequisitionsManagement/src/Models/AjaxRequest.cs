namespace RequisitionsManagement.Models
{
    // A server-side grid request of the site look-ups, bound from its form fields: the page (start,
    // length), the text, the sorted column, and whose sites to read
    public class AjaxRequest
    {
        public int iDisplayStart { get; set; }
        public int iDisplayLength { get; set; }
        public string iSortCol_0 { get; set; }
        public string sortCol { get; set; }
        public string sortDir { get; set; }
        public string StringVal { get; set; }
        public string chainCode { get; set; }
        public string cmpyCode { get; set; }
        public string cusCode { get; set; }
        public string userID { get; set; }
        public string sessionID { get; set; }
        public string type { get; set; }
    }
}
