using System.Collections.Generic;
using System.Web.Mvc;

namespace RequisitionsManagement.ViewModel
{
    /// <summary>
    /// The mail administration page: the mail set-up row of one kind of e-mail (server, port,
    /// credentials, sender, subject and text) with the lists to pick the mail and e-mail types from;
    /// ErrorMessageDetails carries the reason a test e-mail failed.
    /// </summary>
    public class EmailAdminViewModel
    {
        public List<SelectListItem> MailType { get; set; }
        public List<SelectListItem> EmailType { get; set; }
        public string MailTypeSelected { get; set; }
        public string EmailTypeSelected { get; set; }
        public string MailServerName { get; set; }
        public int MailPort { get; set; }
        public string Domain { get; set; }
        public string User { get; set; }
        public string Password { get; set; }
        public bool UseDefaultCredentials { get; set; }
        public string From { get; set; }
        public string Subject { get; set; }
        public string Body { get; set; }
        public string ErrorMessageDetails { get; set; }
    }
}
