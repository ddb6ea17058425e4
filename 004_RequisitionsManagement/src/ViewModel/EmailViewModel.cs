using RequisitionsManagement.Models.DAL;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// One workflow e-mail ready to be sent: server, sender, recipients, text and the mail set-up
    /// it was made from.
    /// </summary>
    public class EmailViewModel
    {
        public string _server { get; set; }
        public int _type { get; set; }
        public string _fromMail { get; set; }
        public string _toMail { get; set; }
        public string _name { get; set; }
        public string _body { get; set; }
        public string _subject { get; set; }
        public string _attachment { get; set; }
        public EmailSetup EmailSetup { get; set; }
    }
}
