/*
 * Builds approval, rejection and previous-approver notification emails from stored email rows and
 * returns them in an EmailPackage for sending. Delayed notifications are not returned; they are
 * saved back into each company's database. SendEmails loads the approval email setup once, then
 * calls four builders in a fixed order, passing running values such as the recipient, last user
 * and last name between them. Rows come from getEmailsToSend sorted by USERID then INTERID, and
 * the builders rely on that order to put each user's documents into one HTML table. The list
 * lookup and the save step both repoint the shared company unit of work's connection string before
 * using it.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Net;
using RequisitionsManagement.Models.Interfaces.UnitOfWork;
using RequisitionsManagement.Models.Interfaces.Repositories;
using RequisitionsManagement.ViewModel;
using ValriTix.Shared.Interfaces;

namespace RequisitionsManagement.Models.DAL
{   
	/// <summary>
	/// Repository over StoredEmails that reads email setup and queued email rows through the LINQ
	/// data context and turns them into EmailViewModel messages.
	/// </summary>
	public class EmailRepository : GenericInvoiceRepository<StoredEmails>, IEmailRepository, IEmailAdminRepository
	{
        /// <summary>
        /// Initializes a new instance of the EmailRepository class.
        /// </summary>
        /// <param name="context"></param>
        public EmailRepository(InvoiceDataModelDataContext context, ILoggingService logger)
            : base(context, logger)
		{	
		    // The LINQ queries in the Email Data Methods region read from this context.
		    this.context = context;
		} 

        #region Main email sending method

        /// <summary>
        /// Builds every outgoing email for the given approving user and returns the non-delayed,
        /// rejected and previous-approver messages in one package. rejtype holds the rejection
        /// rows: RejType "2" rows go to the default user and RejType "3" rows go back to earlier
        /// approvers. Throws if no Approval setup row exists, because emailSetup is used without a
        /// null check.
        /// </summary>
        public EmailPackage SendEmails(string user, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, List<EmailDetail> rejtype)
        {
            //define variables to use for sending delayed and nondelayed emails
            string serverName = string.Empty;
            string mailFrom = string.Empty;
            string attch = string.Empty;
            string nextname = string.Empty;
            string lastcompany = string.Empty;
            string lastname = string.Empty;
            string mailTo = string.Empty;
            string subject = string.Empty;

            // Collects the packages returned by the builders below; delayed emails are saved
            // rather than added here.
            EmailPackage emails = new EmailPackage();

            //get approval email data, used for both types, add that email variables
            IEnumerable<EmailSetup> emailsetups = getDefaultMailSetup(EmailSetupType.Approval);
            // Only the first Approval setup row is used. Its subject, server and body text are
            // shared by the non-delayed and delayed builders.
            EmailSetup emailSetup = emailsetups.FirstOrDefault();

            //get subject from email setup
            subject = emailSetup.EmailSubject.Trim();
            //get date format
            string dtFormat = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern;

            serverName = emailSetup.eDM_Mail_Server.Trim();

            //get Setup data
            SetupMain approvalMainSetup = invoiceUnitOfWork.SetupRepository.getsetupMain().FirstOrDefault();

            //GetURL
            String url = new UnitOfWork(Logger).MailSetupRepository.GetServerURL();
            if (url != string.Empty) url = url.Replace("http://", emailSetup.eDM_Email_Prefix.Trim());
            else url = "";

            // mailTo and lastname are passed by reference, so they leave this call holding the
            // last non-delayed recipient and user. nextname is passed by value and is still empty
            // afterwards.
            emails.Add(SendNonDelayedEmail(user, nextname, emailSetup, url, serverName, mailFrom, subject, attch, dtFormat, ref mailTo, ref lastname));

            // Gets the recipient and user left over from the non-delayed pass, but every delayed
            // row overwrites them before they are used. The return value is the USERID of the last
            // delayed row, or an empty string if there were none, and it becomes the _name of the
            // rejection emails below.
            nextname = SendDelayedEmail(user, nextname, emailSetup, approvalMainSetup, lastcompany, lastname, mailTo, subject, dtFormat, invoiceUnitOfWork, companyDetailUnitOfWork);

            // Rejected emails must be built after SendDelayedEmail, because they take its returned
            // nextname.
            emails.Add(SendRejectedEmail(user, rejtype, approvalMainSetup, invoiceUnitOfWork, serverName, nextname, attch));

            emails.Add(SendToPreviousApproverEmail(user, rejtype, invoiceUnitOfWork, companyDetailUnitOfWork, serverName, nextname, attch));

            return emails;
        }

        /// <summary>
        /// Makes one email per RejType "3" row and sends it back to that voucher's earlier
        /// approvers. Recipients come from the other rows in rejtype that have the same voucher.
        /// </summary>
        protected virtual EmailPackage SendToPreviousApproverEmail(string userId,
            List<EmailDetail> rejtype,
            IInvoiceUnitOfWork invoiceUnitOfWork,
            ICompanyDetailUnitOfWork companyDetailUnitOfWork,
            string serverName, string nextname, string attch)
        {
            var emails = new EmailPackage();
            // Uses the first Rejected setup row for the subject and body of every message this
            // method builds.
            EmailSetup rejectedRequisitionsEmailSetup = getDefaultMailSetup(EmailSetupType.Rejected).FirstOrDefault();

            foreach (var rejectedRequisition in rejtype)
            {
                // Only rows of rejection type "3" get an email here. Type "2" rows are handled by
                // SendRejectedEmail.
                if (rejectedRequisition.RejType.Trim() == "3")
                {   // get approvers details
                    string previousApproversEmails = string.Empty;
                    // Scans the whole list, including the current row, for entries with the same
                    // trimmed voucher. If several match, the last one decides the recipient; if
                    // none match, the recipient stays an empty string.
                    foreach (var approver in rejtype)
                    {   // get approvers for rejected Requisition
                        if (approver.Voucher.Trim() == rejectedRequisition.Voucher.Trim())
                        {
                            // For ListType 0, the Email field holds a user ID, which is looked up
                            // to get that user's address.
                            if (Convert.ToInt32(approver.ListType) == 0)
                            {
                                previousApproversEmails = invoiceUnitOfWork.SetupRepository.getusers(approver.Email.Trim()).FirstOrDefault().EMail.Trim();
                            }
                            // For ListType 2, the Email field holds a list ID, which expands to
                            // several addresses joined by semicolons in the rejected row's company
                            // database.
                            if (Convert.ToInt32(approver.ListType) == 2)
                            {
                                previousApproversEmails = getEmailsfromList(approver.Email.Trim(), invoiceUnitOfWork, companyDetailUnitOfWork, rejectedRequisition.InterId.Trim());
                            }
                        }
                    }
                    // The sender is the rejecting user's own address from the users table.
                    eDM0001 eDM0001emailid = invoiceUnitOfWork.SetupRepository.getusers(userId).FirstOrDefault();
                    string fromEmails = eDM0001emailid.EMail.Trim();
                    string subject = rejectedRequisitionsEmailSetup.EmailSubject.Trim();
                    // Each message holds a one-row table with the voucher, creditor, amount and
                    // rejecting user. All values are HTML-encoded, and the setup text comes before
                    // it, ending in two carriage returns.
                    string emailBody = rejectedRequisitionsEmailSetup.EmailBody.Trim() + "." + Convert.ToChar(13) + Convert.ToChar(13) + "<table><tr><td>Voucher Number</td><td>Creditor ID</td><td>Document Amount</td><td>";
                    emailBody = emailBody + "Approver</td></tr><tr><td>";
                    emailBody = emailBody + HtmlText(rejectedRequisition.Voucher) + "</td><td>";
                    emailBody = emailBody + HtmlText(rejectedRequisition.VendorId) + "</td><td>";
                    emailBody = emailBody + HtmlText(rejectedRequisition.Amount) + "</td><td>";
                    emailBody = emailBody + HtmlText(userId) + "</td></tr><tr><td>";
                    emailBody = emailBody + "</td></tr></table><br><br>";
                    // The setup text holds literal backslash tokens: \n\r becomes a line break,
                    // and \b1 and \b2 open and close bold.
                    emailBody = emailBody.Replace("\\n\\r", "<br>");
                    emailBody = emailBody.Replace("\\b1", "<b>");
                    emailBody = emailBody.Replace("\\b2", "</b>");
                    // Names the rejecting user in the setup sentence, so "rejected from" reads
                    // "rejected by: USER, from".
                    emailBody = emailBody.Replace("rejected from", "rejected by: " + HtmlText(userId) + ", from");
                    // add each rejected Requisition to email package for creating email
                    emails.Add(new EmailViewModel()
                    {
                        _server = serverName.Trim(),
                        _type = 1,
                        _fromMail = fromEmails,
                        _toMail = previousApproversEmails,
                        _name = nextname,
                        _body = emailBody,
                        _subject = subject,
                        _attachment = attch,
                        EmailSetup = rejectedRequisitionsEmailSetup
                    }
                        );
                }
            }
            return emails;
        }

        /// <summary>
        /// Puts every RejType "2" row into one email addressed to the default user from the main
        /// setup. Returns an empty package when rejtype is empty or has no type "2" rows.
        /// </summary>
        protected virtual EmailPackage SendRejectedEmail(string user, List<EmailDetail> rejtype, SetupMain approvalMainSetup, IInvoiceUnitOfWork invoiceUnitOfWork, string serverName, string nextname, string attch)
        {
            var emails = new EmailPackage();
            // Setup and user lookups only run when there is at least one rejection row.
            if (rejtype.Count() > 0)
            {
                int ctrnd = 0;
                EmailSetup emailSetup = getDefaultMailSetup(EmailSetupType.Rejected).FirstOrDefault();
                // The recipient is the default user value from the main setup, even though the
                // variable is named url.
                string url = approvalMainSetup.eDM_Default_User.Trim();
                IEnumerable<eDM0001> results = invoiceUnitOfWork.SetupRepository.getusers(user);
                string mailFrom = results.FirstOrDefault().EMail.Trim();
                string subject = emailSetup.EmailSubject.Trim();
                string mbody = emailSetup.EmailBody.Trim() + "." + Convert.ToChar(13) + Convert.ToChar(13) + "<table><tr><td>Voucher Number</td><td>Creditor ID</td><td>Document Amount</td><td>";
                mbody = mbody + "Approver</td></tr><tr><td>";
                foreach (EmailDetail email in rejtype)
                {
                    // Adds one table row for each type "2" rejection. ctrnd counts them so an
                    // email with an empty table is never added.
                    if (email.RejType.Trim() == "2")
                    {
                        mbody = mbody + HtmlText(email.Voucher) + "</td><td>";
                        mbody = mbody + HtmlText(email.VendorId) + "</td><td>";
                        mbody = mbody + HtmlText(email.Amount) + "</td><td>";
                        mbody = mbody + HtmlText(user) + "</td></tr><tr><td>";
                        ctrnd++;
                    }
                }
                mbody = mbody + "</td></tr></table><br><br>";
                mbody = mbody.Replace("\\n\\r", "<br>");
                mbody = mbody.Replace("\\b1", "<b>");
                mbody = mbody.Replace("\\b2", "</b>");
                mbody = mbody.Replace("rejected from", "rejected by: " + HtmlText(user) + ", from");
                // The body is finished before this check, but it is only packaged if at least one
                // row was added.
                if (ctrnd > 0)
                {
                    emails.Add(new EmailViewModel()
                    {
                        _server = serverName.Trim(),
                        _type = 1,
                        _fromMail = mailFrom,
                        _toMail = url,
                        _name = nextname,
                        _body = mbody,
                        _subject = subject,
                        _attachment = attch,
                        EmailSetup = emailSetup
                    });
                }
            }
            return emails;
        }

        /// <summary>
        /// Groups delayed rows into one message per user and company and stores each message in
        /// that company's database through saveEmailstoStored. Nothing is returned except the
        /// USERID of the last row processed, which is empty when there are no rows.
        /// </summary>
        private string SendDelayedEmail(string user, string nextname, EmailSetup emailSetup, SetupMain approvalMainSetup, string lastcompany, string lastname, string mailTo, string subject, string dtFormat, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork)
        {
            //declare delayed email variables
            string lastcompany0 = string.Empty;
            // Body header: setup text, then the encoded approving user and today's date in the
            // current culture's short pattern, then the opening of a five-column document table.
            string mbody = emailSetup.EmailBody.Trim() + HtmlText(user.Trim()) + " on " + DateTime.Now.ToString(dtFormat) + "." + Convert.ToChar(13) + Convert.ToChar(13) + "<table><tr><td>Vendor ID</td><td>Vendor Name</td><td>Document Number</td><td>Document Date</td><td>Document Amount</td></tr><tr><td>";

            //get emails to send
            IEnumerable<StoredEmails> emailsStored = getEmailsToSend(user, StoredEmail.Delayed);
            // Count() and the foreach each run the deferred query against the context.
            if (emailsStored.Count() > 0)
            {
                // A group is flushed only when the USERID or INTERID differs from the previous row
                // and both trackers are already set. The first row only appends. For rows (A,c1),
                // (A,c1), (A,c2), the third row flushes the first two under company c1.
                foreach (StoredEmails email in emailsStored)
                {
                    //check if next email is going to different user
                    if ((nextname != email.USERID.Trim() | lastcompany0 != email.INTERID.Trim()) & nextname != "" & lastcompany0 != "")
                    {
                        // Closes the table and adds the footer with a link built from the prefix,
                        // server location and main web location.
                        mbody = mbody + "</td></tr></table><br><br>" + emailSetup.eDM_Mail_Footer.Trim() + " " + emailSetup.eDM_Email_Prefix.Trim() + approvalMainSetup.eDM_Server_Location.Trim() + "/" + approvalMainSetup.eDM_Main_Web_Location.Trim() + "/ <br>";
                        mbody = mbody.Replace("\\n\\r", "<br>");
                        mbody = mbody.Replace("\\b1", "<b>");
                        mbody = mbody.Replace("\\b2", "</b>");

                        // Saves the finished group using the previous row's company, user and
                        // address, which are still held in lastcompany, lastname and mailTo. The
                        // bool result is ignored.
                        saveEmailstoStored(lastcompany, user.Trim(), lastname, mailTo, subject, mbody, invoiceUnitOfWork, companyDetailUnitOfWork);

                        // Starts a fresh body for the new group and writes the current row as its
                        // first table row.
                        mbody = emailSetup.EmailBody.Trim() + HtmlText(user.Trim()) + " on " + DateTime.Now.ToString(dtFormat) + "." + Convert.ToChar(13) + Convert.ToChar(13) + "<table><tr><td>Vendor ID</td><td>Vendor Name</td><td>Document Number</td><td>Document Date</td><td>Document Amount</td></tr><tr><td>";
                        mbody = mbody + HtmlText(email.VENDORID) + "</td><td>";
                        mbody = mbody + HtmlText(email.VENDNAME) + "</td><td>";
                        mbody = mbody + HtmlText(email.DOCNUMBR) + "</td><td>";
                        mbody = mbody + Convert.ToDateTime(email.DOCDATE.ToString()).ToString("d") + "</td><td>";
                        mbody = mbody + HtmlText(email.ORIGAMTSTR) + "</td></tr><tr><td>";
                        // The recipient, user and company are recorded from every row, so they
                        // always describe the group being built when it is flushed.
                        mailTo = email.EMail.Trim();
                        lastname = email.USERID.Trim();
                        lastcompany = email.INTERID.Trim();
                    }
                    else
                    {
                        mbody = mbody + HtmlText(email.VENDORID.Trim()) + "</td><td>";
                        mbody = mbody + HtmlText(email.VENDNAME) + "</td><td>";
                        mbody = mbody + HtmlText(email.DOCNUMBR) + "</td><td>";
                        mbody = mbody + Convert.ToDateTime(email.DOCDATE.ToString()).ToString("d") + "</td><td>";
                        mbody = mbody + HtmlText(email.ORIGAMTSTR) + "</td></tr><tr><td>";
                        mailTo = email.EMail.Trim();
                        lastname = email.USERID.Trim();
                        lastcompany = email.INTERID.Trim();
                    }
                    // These trackers are what the next row compares against to detect a group
                    // change.
                    nextname = email.USERID.Trim();
                    lastcompany0 = email.INTERID.Trim();
                }

                // Saves the last open group, since the loop only flushes a group when the next one
                // starts.
                if (mailTo != "")
                {
                    mbody = mbody + "</td></tr></table><br><br>" + emailSetup.eDM_Mail_Footer + " " + emailSetup.eDM_Email_Prefix.Trim() + approvalMainSetup.eDM_Server_Location.Trim() + "/" + approvalMainSetup.eDM_Main_Web_Location.Trim() + "/ <br>";
                    mbody = mbody.Replace("\\n\\r", "<br>");
                    mbody = mbody.Replace("\\b1", "<b>");
                    mbody = mbody.Replace("\\b2", "</b>");

                    saveEmailstoStored(lastcompany, user.Trim(), lastname, mailTo, subject, mbody, invoiceUnitOfWork, companyDetailUnitOfWork);
                }
            }
            return nextname;
        }

        /// <summary>
        /// Groups non-delayed rows by USERID, the same way the delayed pass does but ignoring
        /// company, and returns one EmailViewModel per user. Through the ref parameters it reports
        /// the last recipient address and user ID back to the caller.
        /// </summary>
        protected virtual EmailPackage SendNonDelayedEmail(string user, string nextname, EmailSetup emailSetup, string url, string serverName, string mailFrom, string subject, string attch, string dtFormat, ref string mailTo, ref string lastname)
        {                        
            //declare non delayed variables
            string mbody = emailSetup.EmailBody.Trim() + HtmlText(user.Trim()) + " on " +
                DateTime.Now.ToString(dtFormat) + "." + Convert.ToChar(13) + Convert.ToChar(13) + "<table><tr><td>Vendor ID</td><td>Vendor Name</td><td>Document Number</td><td>Document Date</td><td>Document Amount</td></tr><tr><td>";

            EmailPackage emailsPackage = new EmailPackage();

            //get emails to send
            IEnumerable<StoredEmails> emailsStored = getEmailsToSend(user, StoredEmail.NonDelayed);

            // An empty result returns an empty package and leaves the ref values unchanged.
            if (emailsStored.Count() > 0)
            {
                foreach (StoredEmails email in emailsStored)
                {
                    // A change of USERID after the first row closes the previous user's email. For
                    // rows A, A, B, the third row emits A's two-row email and starts B's.
                    if (nextname != email.USERID.Trim() & nextname != "")
                    {
                        mbody = mbody + "</td></tr></table><br><br>" + emailSetup.eDM_Mail_Footer.Trim();
                        mbody = mbody + " " + url + "/ <br>";
                        mbody = mbody.Replace("\\n\\r", "<br>");
                        mbody = mbody.Replace("\\b1", "<b>");
                        mbody = mbody.Replace("\\b2", "</b>");

                        // The sender is the fromAddress of the previous row, because mailFrom is
                        // only updated at the end of each iteration.
                        emailsPackage.Add(new EmailViewModel()
                        {
                            _server = serverName.Trim(),
                            _type = 1,
                            _fromMail = mailFrom,
                            _toMail = mailTo,
                            _name = nextname,
                            _body = mbody,
                            _subject = subject,
                            _attachment = attch,
                            EmailSetup = emailSetup
                        });

                        // Restarts the body with the header and the current row, so the row that
                        // triggered the flush is not lost.
                        mbody = emailSetup.EmailBody.Trim() + HtmlText(user.Trim()) + " on " + DateTime.Now.ToString(dtFormat) + "." + Convert.ToChar(13) + Convert.ToChar(13) + "<table><tr><td>Vendor ID</td><td>Vendor Name</td><td>Document Number</td><td>Document Date</td><td>Document Amount</td></tr><tr><td>";
                        mbody = mbody + HtmlText(email.VENDORID) + "</td><td>";
                        mbody = mbody + HtmlText(email.VENDNAME) + "</td><td>";
                        mbody = mbody + HtmlText(email.DOCNUMBR) + "</td><td>";
                        mbody = mbody + Convert.ToDateTime(email.DOCDATE.ToString()).ToString("d") + "</td><td>";
                        mbody = mbody + HtmlText(email.ORIGAMTSTR) + "</td></tr><tr><td>";
                        mailTo = email.EMail.Trim();
                        lastname = email.USERID.Trim();
                    }
                    else
                    {
                        mbody = mbody + HtmlText(email.VENDORID.Trim()) + "</td><td>";
                        mbody = mbody + HtmlText(email.VENDNAME) + "</td><td>";
                        mbody = mbody + HtmlText(email.DOCNUMBR) + "</td><td>";
                        mbody = mbody + Convert.ToDateTime(email.DOCDATE.ToString()).ToString("d") + "</td><td>";
                        mbody = mbody + HtmlText(email.ORIGAMTSTR) + "</td></tr><tr><td>";
                        mailTo = email.EMail.Trim();
                        lastname = email.USERID.Trim();
                    }
                    nextname = email.USERID.Trim();
                    // Only the final row's fromAddress is used as the sender of the last email.
                    mailFrom = email.fromAddress.Trim();
                }
                // Emits the last user's email, which no later USERID change would flush.
                if (mailTo != "")
                {
                    mbody = mbody + "</td></tr></table><br><br>" + emailSetup.eDM_Mail_Footer;
                    mbody = mbody + " " + url + "/ <br>";
                    mbody = mbody.Replace("\\n\\r", "<br>");
                    mbody = mbody.Replace("\\b1", "<b>");
                    mbody = mbody.Replace("\\b2", "</b>");

                    emailsPackage.Add(new EmailViewModel()
                    {
                        _server = serverName.Trim(),
                        _type = 1,
                        _fromMail = mailFrom,
                        _toMail = mailTo,
                        _name = nextname,
                        _body = mbody,
                        _subject = subject,
                        _attachment = attch,
                        EmailSetup = emailSetup
                    });
                }
            }
            return emailsPackage;
        }

        /// <summary>
        /// Sets the link indicator
        /// </summary>
        /// <param name="i">The link.</param>
        /// <returns>An Int</returns>
        public static int setlinkType(bool i)
        {
            // Returns 2 for true and 0 for false.
            int linkType = 0;
            if (i) linkType = 2;
            return linkType;
        }

        private static string HtmlText(object value)
        {
            // Convert.ToString turns null into an empty string, and the value is then HTML-encoded
            // before being put into the email markup.
            return WebUtility.HtmlEncode(Convert.ToString(value));
        }

        #endregion

        #region Email Data Methods
        public IEnumerable<EmailSetup> getDefaultMailSetup(EmailSetupType type)
        {
            // The query is deferred, and callers take the first match. DOCTYPE holds the numeric
            // value of the setup type.
            return (from em in context.EmailSetups
                    where em.DOCTYPE == (int)type
                    select em);
        }
        
        public IEnumerable<StoredEmails> getEmailsToSend(string user, StoredEmail sendType)
        {
            // Matches trimmed user IDs and the stored-email flag as a short. Sorting by USERID
            // then INTERID keeps each recipient's rows together, which the grouping loops depend
            // on.
            return (from ems in context.StoredEmails
                    where ems.eDM_User_ID.Trim() == user.Trim() && ems.storedEmail == (short)sendType
                    orderby ems.USERID, ems.INTERID
                    select ems);
        }

        /// <summary>
        /// Requisition variant; the email type is matched as a trimmed string instead of a numeric
        /// flag, with the same ordering.
        /// </summary>
        public IEnumerable<StoredEmailsReqs> getEmailsToSendReqs(string user, string sendType)
        {
            return (from ems in context.StoredEmailsReqs
                    where ems.eDM_User_ID.Trim() == user.Trim() & ems.eDM_Email_Type.Trim() == sendType.Trim()
                    orderby ems.USERID, ems.INTERID
                    select ems);
        }

        /// <summary>
        /// Same filter and ordering as the requisition variant, but over the expense table.
        /// </summary>
        public IEnumerable<StoredEmailsExps> getEmailsToSendExps(string user, string sendType)
        {
            return (from ems in context.StoredEmailsExps
                    where ems.eDM_User_ID.Trim() == user.Trim() & ems.eDM_Email_Type.Trim() == sendType.Trim()
                    orderby ems.USERID, ems.INTERID
                    select ems);
        }

        /// <summary>
        /// Same filter and ordering as the requisition variant, but over the sales table.
        /// </summary>
        public IEnumerable<StoredEmailsSales> getEmailsToSendSales(string user, string sendType)
        {
            return (from ems in context.StoredEmailsSales
                    where ems.eDM_User_ID.Trim() == user.Trim() & ems.eDM_Email_Type.Trim() == sendType.Trim()
                    orderby ems.USERID, ems.INTERID
                    select ems);
        }

        /// <summary>
        /// Resolves a list ID in the given company's database to its members' addresses, each
        /// followed by a semicolon, for example "a@x;b@x;". An empty list gives an empty string.
        /// </summary>
        internal string getEmailsfromList(string list, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork, string interid)
        {
            string emails ="";
            // Repoints the shared company unit of work at this company's database. Any later call
            // on it, by this or any other caller, uses that connection until it is changed again.
            companyDetailUnitOfWork.ConnectionString = invoiceUnitOfWork.InvoiceRepository.getConnection(interid.Trim());
            IEnumerable<eDM0002> results = companyDetailUnitOfWork.CompanyDetailRepositoryIII.getfromListID(list);
            foreach (eDM0002 result in results)
            {
                // Throws if a list member has no matching user row, because FirstOrDefault can
                // return null.
                emails = emails + invoiceUnitOfWork.SetupRepository.getusers(result.USERID.Trim()).FirstOrDefault().EMail.Trim() + ";";
            }
            return emails;
        }
        /// <summary>
        /// Writes a finished email into the stored-email table of the company named by interid, and
        /// returns the repository's success flag.
        /// </summary>
        internal bool saveEmailstoStored(string interid, string user, string eDMuser, string email, string header, string body, IInvoiceUnitOfWork invoiceUnitOfWork, ICompanyDetailUnitOfWork companyDetailUnitOfWork)
        {
            // Must run before saveStoredEmail so the row goes to the right company's database.
            companyDetailUnitOfWork.ConnectionString = invoiceUnitOfWork.InvoiceRepository.getConnection(interid.Trim());
            bool result = companyDetailUnitOfWork.CompanyDetailRepositoryIII.saveStoredEmail(user, eDMuser, email, header, body);
            return result;
        }

        #endregion
    }
}
