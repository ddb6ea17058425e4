/*
 * Sends HTML mail over SMTP in several variants and extracts a link code from a message body.
 * MailGenNew rewrites link markers in the body into anchor tags according to a link type fixed at
 * construction, can swap in a configured sender, then attaches files and sends. MailGenNewTest is
 * a reduced send with no body rewriting, and MailService adds port, SSL, credentials and IIS
 * pickup choices taken from its arguments and app settings. MailGenJalvaTo maps a company name cut
 * out of a body to a code inside a query-string fragment. Every send method catches all
 * exceptions, returns false and passes the message text back through its ref argument.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Mail;

namespace MailSend
{
    /// <summary>
    /// Holds a link type chosen at construction that decides how eMailGen rewrites the body; only
    /// the values 1 and 2 change it.
    /// </summary>
    public class MailGenNew
    {
        /// <summary>
        /// Public, so it can be changed between sends; any value other than 1 or 2 leaves bodies
        /// untouched.
        /// </summary>
        public int linkTypein;
        public MailGenNew(int linkType)
        {
            linkTypein = linkType;
        }
        /// <summary>
        /// Returns true once the SMTP server accepts the message. On any failure it returns false
        /// and reports the reason through error_msg. The cc and bcc arguments are added as
        /// recipients when not empty.
        /// </summary>
        public bool eMailGen(string MailServerName, string from, string to, string cc, string bcc, string subject, string body, string attachments, ref string error_msg)
        {
            try
            {
                if (linkTypein == 1)
                {
                    body = body.Replace("?Link=Requisitions", "?Link=Requisitions\">Link to Requisitions</A>");
                    body = body.Replace("?Link=Purchase Order Processing", "?Link=Purchase Order Processing\">Link to Admin</A>");
                    // With type 1 the Payables marker is rewritten to the Purchase Order
                    // Processing marker with the admin link text.
                    body = body.Replace("?Link=Payables", "?Link=Purchase Order Processing\">Link to Admin</A>");
                    // Type 1 also ends an anchor wherever PurchMgt/ appears, replacing that text
                    // with a quote and the admin link text.
                    body = body.Replace("PurchMgt/", " \">Link to Admin</A>");
                    body = body.Replace("http://", "<A HREF=\"http://");
                }
                // Type 2 gives each of the three markers its own link text and leaves PurchMgt/
                // alone.
                if (linkTypein == 2)
                {
                    body = body.Replace("?Link=Requisitions", "?Link=Requisitions\">Link to Requisitions</A>");
                    body = body.Replace("?Link=Purchase Order Processing", "?Link=Purchase Order Processing\">Link to Purchase Order Processing</A>");
                    body = body.Replace("?Link=Payables", "?Link=Payables\">Log into Invoice Approvals here</A>");
                    body = body.Replace("http://", "<A HREF=\"http://");
                }

                // Use a single configured From address when requested
                try
                {
                    // AppSettings.Get returns null for a missing key, so Trim throws and the empty
                    // catch leaves from unchanged; the same holds if SpecificFromAddress is
                    // missing. The flag is compared after ToUpper, so true, True and TRUE all
                    // switch it on.
                    string fromSpecial1 = System.Configuration.ConfigurationManager.AppSettings.Get("UseSpecificFromAddress").Trim();
                    if (fromSpecial1.ToUpper() == "TRUE")
                    {
                        from = System.Configuration.ConfigurationManager.AppSettings.Get("SpecificFromAddress").Trim();
                    }
                }
                catch
                {

                }
                MailMessage mail = new MailMessage(
                    from,
                    to,
                    subject,
                    body);
                mail.IsBodyHtml = true;
                // CC.Add with a string accepts a comma-separated list of addresses; a malformed
                // address throws and the method returns false.
                if (!string.IsNullOrWhiteSpace(cc))
                {
                    mail.CC.Add(cc);
                }
                if (!string.IsNullOrWhiteSpace(bcc))
                {
                    mail.Bcc.Add(bcc);
                }
                // Paths are separated by semicolons; empty segments are skipped and the spaces
                // around a path removed.
                if (attachments != null)
                {
                    attachments = attachments.Trim();
                    if (attachments.Length != 0)
                    {
                        string[] Attachementsarray;
                        Attachementsarray = attachments.Split(';');
                        foreach (string attch in Attachementsarray)
                        {
                            string path = attch.Trim();
                            if (path.Length == 0)
                            {
                                continue;
                            }
                            // The Attachment constructor opens the file at once, so a missing or
                            // unreadable path throws before anything is sent and the method
                            // returns false.
                            Attachment inline = new Attachment(path);
                            mail.Attachments.Add(inline);
                        }
                    }
                }
                // Only Host is set here; port and other settings stay at SmtpClient's defaults,
                // which the application's configuration can supply.
                SmtpClient smtp = new SmtpClient();
                smtp.Host = MailServerName;
                smtp.Send(mail);
                // The message, and with it the attachment file handles, is disposed only after a
                // successful send; the catch path doesn't dispose it.
                mail.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // With an inner exception error_msg is overwritten with both messages joined by a
                // semicolon; without one the text is appended to whatever the caller passed in, so
                // a caller wanting only this message should pass an empty string.
                if (ex.InnerException != null)
                {
                    error_msg = ("Email Message: " + ex.Message + ";" + ex.InnerException.Message);
                }
                else
                {
                    error_msg += ("Email Message: " + ex.Message);
                }

                return false;
            }
        }
    }

    /// <summary>
    /// Finds a company name in a message body and turns it into a link fragment holding a short
    /// code; the constructor keeps no state.
    /// </summary>
    public class MailGenJalvaTo
    {
        public MailGenJalvaTo()
        {
        }
        public string eMailGenntelAcct(string body)
        {
            string retString = "";
            string compCode = "";
            try
            {
                int compIndex = body.IndexOf("company :");
                int vendIndex = body.IndexOf("Vendor ID");
                // The name starts right after the nine-character label and ends 17 characters
                // before Vendor ID, since the end index works out to vendIndex - 17. With the
                // label at 10 and Vendor ID at 60, the cut starts at 19 and is 24 characters long,
                // ending at 42. If either marker is absent or the length goes negative, Substring
                // throws and the catch leaves compCode empty.
                string tmpCompName = body.Substring(compIndex + 9, (vendIndex - 1) - compIndex - 25);

                // Comparisons are exact and case-sensitive after trimming, trailing period
                // included; the names are distinct, so at most one branch sets compCode, and an
                // unmatched name leaves it empty.
                if (tmpCompName.Trim() == "RenleTro Demo.")
                {
                    compCode = "IATST";
                }
                if (tmpCompName.Trim() == "RenleTro.")
                {
                    compCode = "IAPRD";
                }
                if (tmpCompName.Trim() == "All American Commercial Title.")
                {
                    compCode = "AACTI";
                }
                if (tmpCompName.Trim() == "All American Title Company.")
                {
                    compCode = "AATCO";
                }
                if (tmpCompName.Trim() == "American Neurological Assn.")
                {
                    compCode = "LL002";
                }
                if (tmpCompName.Trim() == "American Soc of Ophthalmic Plastic & Reconstructive Surgery.")
                {
                    compCode = "ASOP2";
                }
                if (tmpCompName.Trim() == "American Society of Neuroimaging (ASN).")
                {
                    compCode = "ASN01";
                }
                if (tmpCompName.Trim() == "American Society of Neurorehabilitation.")
                {
                    compCode = "ASNR";
                }
                if (tmpCompName.Trim() == "Association for Chemoreception Sciences.")
                {
                    compCode = "ACHEM";
                }
                if (tmpCompName.Trim() == "Association of University Professors of Neurology.")
                {
                    compCode = "AUPN";
                }
                if (tmpCompName.Trim() == "Dalrirex Bank.")
                {
                    compCode = "BRICK";
                }
                if (tmpCompName.Trim() == "Heritage Bank NA.")
                {
                    compCode = "HERIT";
                }
                if (tmpCompName.Trim() == "Highland Bank.")
                {
                    compCode = "HIGHB";
                }
                if (tmpCompName.Trim() == "Intl Academy of Trial Lawyers.")
                {
                    compCode = "LL003";
                }
                if (tmpCompName.Trim() == "DORNEVEX Salon Spa Mid West.")
                {
                    compCode = "JUTMW";
                }
                if (tmpCompName.Trim() == "DORNEVEX Salon Spa Mid.")
                {
                    compCode = "JUTWE";
                }
                if (tmpCompName.Trim() == "L&L Management Services, Inc..")
                {
                    compCode = "LL001";
                }
                if (tmpCompName.Trim() == "Meta Blaine, Inc..")
                {
                    compCode = "METAB";
                }
                if (tmpCompName.Trim() == "Meta Roseville, Inc..")
                {
                    compCode = "METAR";
                }
                if (tmpCompName.Trim() == "Meta Stillwater, Inc..")
                {
                    compCode = "METAS";
                }
                if (tmpCompName.Trim() == "Meta Woodbury, Inc..")
                {
                    compCode = "METAW";
                }
                if (tmpCompName.Trim() == "Neurocritical Care Society.")
                {
                    compCode = "NCS01";
                }
                if (tmpCompName.Trim() == "North American Neuro-Opthalmology Society.")
                {
                    compCode = "NANOS";
                }
                if (tmpCompName.Trim() == "Organisation for Human Brain Mapping.")
                {
                    compCode = "OHBM";
                }
                if (tmpCompName.Trim() == "SELVOTRA, Inc..")
                {
                    compCode = "PMRSI";
                }
                if (tmpCompName.Trim() == "Recording Industry Association of America.")
                {
                    compCode = "RIAOA";
                }
                if (tmpCompName.Trim() == "Summit Orthopedics Ltd.")
                {
                    compCode = "ORTHO";
                }
                if (tmpCompName.Trim() == "The Tormezo Group LLC.")
                {
                    compCode = "TORMEZO";
                }
                if (tmpCompName.Trim() == "Total Comfort.")
                {
                    compCode = "TC001";
                }
                if (tmpCompName.Trim() == "Traditional Capital Bank.")
                {
                    compCode = "TCAPB";
                }
                if (tmpCompName.Trim() == "Prilatro Corporation.")
                {
                    compCode = "PRILATRO";
                }
                if (tmpCompName.Trim() == "Twin Cities ADI Coop Assoc, Inc..")
                {
                    compCode = "TCADI";
                }
                if (tmpCompName.Trim() == "Talmetix Corporation.")
                {
                    compCode = "VT001";
                }
                if (tmpCompName.Trim() == "Woodbury Ambulatory Surgery Center.")
                {
                    compCode = "WASCL";
                }

            }
            catch
            {

            }
            // Built even when nothing matched, giving "?Link=" followed directly by the comma
            // list; the two trailing spaces are part of the result.
            retString = "?Link=" + compCode.Trim() + ",200,400,200,400,4  ";
            return retString;

        }
    }

    /// <summary>
    /// Sends with from, to, subject, body and attachments only, with no body rewriting and no
    /// sender override.
    /// </summary>
    public class MailGenNewTest
    {
        public MailGenNewTest()
        {
        }
        public bool eMailGenTest(string MailServerName, string from, string to, string cc, string bcc, string subject, string body, string attachments, ref string retMsg)
        {
            try
            {
                MailMessage mail = new MailMessage(
                    from,
                    to,
                    subject,
                    body);
                mail.IsBodyHtml = true;
                if (attachments != null)
                {
                    attachments = attachments.Trim();
                    if (attachments.Length != 0)
                    {
                        string[] Attachementsarray;
                        Attachementsarray = attachments.Split(';');
                        // Segments are neither trimmed nor filtered here, so spaces around a path
                        // stay in it, and an empty segment from a doubled or trailing semicolon
                        // reaches the constructor, which throws and ends in false.
                        foreach (string attch in Attachementsarray)
                        {
                            Attachment inline = new Attachment(attch);
                            mail.Attachments.Add(inline);
                        }
                    }
                }
                SmtpClient smtp = new SmtpClient();
                smtp.Host = MailServerName;
                smtp.Send(mail);
                mail.Dispose();
                return true;
            }
            catch (Exception ex)
            {
                // Only the outer exception message is returned; retMsg is replaced, not appended
                // to.
                string retErrMsg = ex.Message;
                retMsg = retErrMsg;
                return false;
            }
        }
    }

    /// <summary>
    /// Sends through a configurable SMTP client whose port, SSL, credentials and delivery method
    /// come from the arguments and the ExtraValidations app setting.
    /// </summary>
    public class MailService

    {

        public MailService()
        {
        }

        #region Multipurpose email sending engine

        /// <summary>
        /// Returns true once the message is handed off and false with error_msg set otherwise. cc
        /// and bcc must each be one address here, because MailAddress parses a single address and a
        /// list makes it throw FormatException.
        /// </summary>
        public bool SendMail(string MailServerName, string from, bool UseDefaultCredentials, string User, String Password, string Domain, string to, string cc, string bcc, string subject, string body, string attachments, int mailPort, ref string error_msg)
        {

            // Copied before the try and used only as the client's host.
            string mailSetting = MailServerName;

            try
            {

                // The using block disposes the message, and the attachment streams it owns,
                // whether Send succeeds or throws.
                using (MailMessage mailMsg = new MailMessage(from, to, subject, body))
                {

                    if (cc != null && cc.Trim().Length > 0)
                    {
                        System.Net.Mail.MailAddress ccAddress = new System.Net.Mail.MailAddress(cc);
                        mailMsg.CC.Add(ccAddress);
                    }
                    if (bcc != null && bcc.Trim().Length > 0)
                    {
                        System.Net.Mail.MailAddress bccAddress = new System.Net.Mail.MailAddress(bcc);
                        mailMsg.Bcc.Add(bccAddress);
                    }
                    mailMsg.IsBodyHtml = true;

                    SmtpClient smtpMail = new SmtpClient();
                    smtpMail.Host = mailSetting;


                    #region 20110224 use best practices
                    smtpMail.Port = mailPort;

                    // A missing ExtraValidations key makes Trim throw, so the whole send fails
                    // with a null-reference message. Both checks are case-sensitive substring
                    // tests, so one value can hold both SSL and smtpIIS.
                    string extraValidation = System.Configuration.ConfigurationManager.AppSettings.Get("ExtraValidations").Trim();
                    if (extraValidation.Contains("SSL"))
                    {
                        smtpMail.EnableSsl = true;
                    }

                    #endregion 20110224 use best practices

                    // With default credentials the process's own Windows identity is used;
                    // otherwise User, Password and Domain form an explicit credential.
                    if (UseDefaultCredentials)
                    {
                        smtpMail.UseDefaultCredentials = true;
                    }
                    else
                    {
                        smtpMail.UseDefaultCredentials = false;
                        System.Net.NetworkCredential SMTPUserInfo = new System.Net.NetworkCredential(User, Password, Domain);
                        smtpMail.Credentials = SMTPUserInfo;
                    }

                    #region 20110224 use best practices
                    if (extraValidation.Contains("smtpIIS"))
                    {

                        // Pickup delivery writes the message into the IIS pickup folder instead of
                        // connecting, so host, port, SSL and credentials then play no part.
                        smtpMail.DeliveryMethod = SmtpDeliveryMethod.PickupDirectoryFromIis;
                    }
                    #endregion 20110224 use best practices


                    if (attachments != null)
                    {
                        attachments = attachments.Trim();
                        if (attachments.Length != 0)
                        {
                            string[] Attachementsarray;
                            Attachementsarray = attachments.Split(';');
                            // As in MailGenNewTest, segments are used untrimmed, and an empty one
                            // makes the Attachment constructor throw.
                            foreach (string attch in Attachementsarray)
                            {
                                Attachment inline = new Attachment(attch);
                                mailMsg.Attachments.Add(inline);
                            }
                        }
                    }

                    smtpMail.Send(mailMsg);

                }

                return true;

            }

            catch (Exception ex)
            {
                // error_msg is overwritten in each branch, so the caller's value never carries
                // over; inner and outer messages are joined with a semicolon.
                error_msg = ex.Message;
                if (ex.InnerException != null)
                {
                    error_msg = (ex.Message + ";" + ex.InnerException.Message);
                }
                else
                {
                    error_msg = (ex.Message);

                }
                return false;

            }

        }

        #endregion



    }
}
