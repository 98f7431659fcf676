// Stand-in for the outside SMTP client library that MailManager uses (MailMessage, SmtpClient,
// SmtpClientException, MailEncodingType, MailSendPriority): only the members MailManager calls,
// handing the work on to the framework's System.Net.Mail.
using System;
using System.Collections;
using System.Text;

namespace Galviren
{
    public enum MailEncodingType
    {
        TEXT,
        HTML
    }

    public enum MailSendPriority
    {
        NORMAL
    }

    public class MailMessage
    {
        public string From { get; set; }
        public string To { get; set; }
        public string BCC { get; set; }
        public string Subject { get; set; }
        public string Message { get; set; }
        public MailEncodingType MailType { get; set; }
        public MailSendPriority MailPriority { get; set; }
        /// <summary>
        /// Paths of the files to attach.
        /// </summary>
        public ArrayList Attachments { get; set; }
    }

    public class SmtpClientException : Exception
    {
        public string ErrorMessage { get; private set; }

        public SmtpClientException(Exception cException) : base(cException.Message, cException)
        {
            ErrorMessage = cException.InnerException == null ? cException.Message : cException.Message + " " + cException.InnerException.Message;
        }
    }

    public class SmtpClient
    {
        private string msHost;
        private int miPort;
        public string UserName { get; set; }
        public string Password { get; set; }

        public SmtpClient(string sHost, int iPort)
        {
            msHost = sHost;
            miPort = iPort;
        }

        /// <summary>
        /// Sends the message; every failure is thrown as SmtpClientException.
        /// </summary>
        public void SendMail(MailMessage cMessage)
        {
            try
            {
                using (System.Net.Mail.MailMessage cMail = new System.Net.Mail.MailMessage())
                using (System.Net.Mail.SmtpClient cClient = new System.Net.Mail.SmtpClient(msHost, miPort))
                {
                    cMail.From = new System.Net.Mail.MailAddress(cMessage.From);
                    if (!string.IsNullOrEmpty(cMessage.To)) cMail.To.Add(cMessage.To);
                    if (!string.IsNullOrEmpty(cMessage.BCC)) cMail.Bcc.Add(cMessage.BCC);
                    cMail.Subject = cMessage.Subject;
                    cMail.SubjectEncoding = Encoding.UTF8;
                    cMail.Body = cMessage.Message;
                    cMail.BodyEncoding = Encoding.UTF8;
                    cMail.IsBodyHtml = cMessage.MailType == MailEncodingType.HTML;
                    cMail.Priority = System.Net.Mail.MailPriority.Normal;
                    if (cMessage.Attachments != null)
                    {
                        foreach (object oPath in cMessage.Attachments)
                        {
                            cMail.Attachments.Add(new System.Net.Mail.Attachment(oPath.ToString()));
                        }
                    }
                    cClient.Credentials = new System.Net.NetworkCredential(UserName, Password);
                    cClient.Send(cMail);
                }
            }
            catch (Exception cException)
            {
                throw new SmtpClientException(cException);
            }
        }
    }
}
