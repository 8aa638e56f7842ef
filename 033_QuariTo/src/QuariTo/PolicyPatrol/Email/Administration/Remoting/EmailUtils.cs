using System;
using System.Net.Mail;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Sends mail through the pickup folder of the mail server.
	/// </summary>
	public class EmailUtils
	{
		/// <summary>
		/// Mails a generated report file as an attachment: the message is written as an .eml file
		/// into the pickup folder (PickupPath). Returns false and logs the error on any failure.
		/// </summary>
		public static bool EmailReport(string Filename, string From, string To, string Cc, string Bcc, string Subject, string Body)
		{
			LogUtils.LogToFile("Emailing report '" + Filename + "' to '" + To + "'...");
			try
			{
				using (MailMessage msg = new MailMessage())
				{
					msg.From = new MailAddress(From);
					msg.To.Add(To.Replace(';', ','));
					if (Cc.Length > 0)
						msg.CC.Add(Cc.Replace(';', ','));
					if (Bcc.Length > 0)
						msg.Bcc.Add(Bcc.Replace(';', ','));
					msg.Subject = Subject;
					msg.Body = Body;
					Attachment attachment = new Attachment(Filename);
					attachment.Name = MiscUtils.GetFilename(Filename);
					msg.Attachments.Add(attachment);

					SmtpClient client = new SmtpClient();
					client.DeliveryMethod = SmtpDeliveryMethod.SpecifiedPickupDirectory;
					client.PickupDirectoryLocation = MiscUtils.GetPPRegValue("PickupPath", "");
					client.Send(msg);
					LogUtils.LogToFile("Report sent via pickup (" + client.PickupDirectoryLocation + ")...");
				}
				return true;
			}
			catch (Exception ex)
			{
				LogUtils.LogToFile(ex);
			}
			return false;
		}
	}
}
