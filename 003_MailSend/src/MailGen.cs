using System;
using System.Net.Mail;

namespace MailSend
{
    class MailGen
    {
        /// <summary>
        /// Sends a message. Returns true once the SMTP server accepts it, false on any failure.
        /// The cc and bcc arguments are added as recipients when not empty.
        /// </summary>
        public bool Main(string MailServerName, string from, string to, string cc, string bcc, string subject, string body, string attachments)
        {

            try
            {

                MailMessage mail = new MailMessage(
                    from,
                    to,
                    subject,
                    body);
                mail.IsBodyHtml = true;
                if (!string.IsNullOrWhiteSpace(cc))
                {
                    mail.CC.Add(cc);
                }
                if (!string.IsNullOrWhiteSpace(bcc))
                {
                    mail.Bcc.Add(bcc);
                }


                if (attachments != null)
                {
                    attachments = attachments.Trim();
                    if (attachments.Length != 0)
                    {
                        string[] Attachementsarray;
                        Attachementsarray = attachments.Split(';');

                        // Each non-empty segment between semicolons, with surrounding spaces
                        // removed, must be an existing file path.
                        foreach (string attch in Attachementsarray)
                        {
                            string path = attch.Trim();
                            if (path.Length == 0)
                            {
                                continue;
                            }
                            Attachment inline = new Attachment(path);
                            mail.Attachments.Add(inline);
                        }
                    }
                }

                SmtpClient smtp = new SmtpClient();
                smtp.Host = MailServerName;
                smtp.Send(mail);
                return true;
            }
            catch
            {
                return false;
            }


        }

    }
}
