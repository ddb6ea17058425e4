using System;
using System.Net.Mail;

namespace MailSend
{
    class MailGen
    {
        /// <summary>
        /// Sends a message and ignores every failure, so the caller cannot tell whether it was
        /// sent. The cc and bcc arguments are not used.
        /// </summary>
        public void Main(string MailServerName, string from, string to, string cc, string bcc, string subject, string body, string attachments)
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

                        // Each segment between semicolons must be an existing file path. An empty
                        // segment throws and abandons the send silently.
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
            }
            catch
            {

            }


        }

    }
}
