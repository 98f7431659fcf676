/*
 * Sends e-mail through the SMTP settings given to the constructor. The string overload wraps its
 * text in a RichTextBox and forwards to the RichTextBox overload. That overload checks the
 * settings and the connection, builds the body as HTML or plain text, and hands the message to a
 * new thread. The thread connects, sends, and reports the outcome in a message box.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Galviren.Properties;

namespace Galviren
{
	public class MailManager
	{
		public List<Mail> Mails = new List<Mail>();
		private Settings mcSettings;
		public MailManager(Settings cSettings)
		{
			mcSettings = cSettings;

		}

		public bool CheckSMTPEMailParameters()
		{
			// The port must be positive and the host, account, password and from address
			// non-empty.
			if (mcSettings.iMailSMTPPort <= 0) return false;
			if (string.IsNullOrEmpty(mcSettings.sMailSMTPHost)) return false;
			if (string.IsNullOrEmpty(mcSettings.sMailSMTPAccount)) return false;
			if (string.IsNullOrEmpty(mcSettings.sMailSMTPPassword)) return false;
			if (string.IsNullOrEmpty(mcSettings.sMailFromSMTPAddress)) return false;
			return true;
		}
		#region EMail
		public void Send(string from, string to, string subject, bool bcc, string message, ArrayList attachment)
		{
			// The text is wrapped so the HTML setting can convert it the same way as formatted
			// input.
			RichTextBox messageControl = new RichTextBox();
			messageControl.Text = message;
			Send(from, to, subject, bcc, messageControl, attachment);
		}
		public void Send(string from, string to, string subject, bool bcc, RichTextBox message, ArrayList attachment)
		{
			// Both checks return silently, so callers get no sign that nothing was sent.
			if (!CheckSMTPEMailParameters()) return;
			if (!Internet.IsConnectedToInternet()) return;

			string strMessage = string.Empty;
			if (mcSettings.bMailHTML)
			{
				//Generate HTML Text from RichTextBox
				HTMLConvertFromRtf RTF2HTML = new HTMLConvertFromRtf();
				strMessage = RTF2HTML.Execute(message);
			}
			else
			{
				strMessage = message.Text;
			}

			//Send Mail
			MailMessage mail_msg = new MailMessage();
			mail_msg.From = from;
			// With bcc set, the recipient goes only into BCC and To stays unset.
			if (bcc) mail_msg.BCC = to;
			else mail_msg.To = to;
			mail_msg.Subject = subject;
			// The mail type follows the same setting that chose the body's conversion above.
			mail_msg.MailType = mcSettings.bMailHTML ? MailEncodingType.HTML : MailEncodingType.TEXT;
			mail_msg.MailPriority = MailSendPriority.NORMAL;
			mail_msg.Message = strMessage;
			mail_msg.Attachments = attachment;

			// Sending runs off the caller's thread, so Send returns before delivery.
			System.Threading.Thread mailThread = new System.Threading.Thread(new System.Threading.ParameterizedThreadStart(SendMail));
			mailThread.Start(mail_msg);
		}
		private void SendMail(object oMessage)
		{
			try
			{
				MailMessage mail_msg = (MailMessage)oMessage;
				SmtpClient SMTPClient = new SmtpClient(mcSettings.sMailSMTPHost, mcSettings.iMailSMTPPort);
				SMTPClient.UserName = mcSettings.sMailSMTPAccount;
				SMTPClient.Password = mcSettings.sMailSMTPPassword;

				SMTPClient.SendMail(mail_msg);
				MessageBox.Show(Resources.MailSent, Resources.MsgInformation, MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			catch (SmtpClientException ex)
			{
				// Only SmtpClientException is caught here.
				MessageBox.Show(ex.ErrorMessage, Resources.MsgError, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion
	}
}
