/*
 * Holds one message's sender, subject, date, size and body; a new instance starts with empty text,
 * zero size and the current time.
 */
using System;
using System.Windows.Forms;
using Galviren.Properties;

namespace Galviren
{
	public class Mail
	{
		public string Sender { get; set; }
		public string Subject { get; set; }
		public DateTime Date { get; set; }
		public int Size { get; set; }
		public string Body { get; set; }
		public Mail()
		{
			this.Sender = string.Empty;
			this.Subject = string.Empty;
			this.Size = 0;
			this.Date = System.DateTime.Now;
			this.Body = string.Empty;

		}
	}
}
