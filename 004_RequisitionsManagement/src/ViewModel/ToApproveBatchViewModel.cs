namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One batch of invoices waiting for the user's approval (key batch_source_company), with its
    /// amount, how many invoices it holds and how many are ticked to approve and to reject.
    /// </summary>
    public class ToApproveBatchViewModel
    {
        public string ID { get; set; }
        public string BACHNUMB { get; set; }
        public string BCHSOURC { get; set; }
        public decimal DOCAMNT { get; set; }
        public int TOTALBACH { get; set; }
        public string EDMAPR { get; set; }
        public string EDMREJ { get; set; }
        public string Company { get; set; }
        public string CompanyName { get; set; }
    }
}
