/*
 * Downloads messages from a POP3 mailbox and drops each one as .eml files into a pickup folder. A
 * caller builds the object with server and account settings, calls Logon, then GetMessageCount,
 * and uses zero-based indexes with GetMessageUIDL and SaveMessageToPickup, then calls Logoff.
 * Every public method reports failure by returning false and setting an error string instead of
 * throwing. SaveMessageToPickup can convert the content before writing it, writes one file per
 * recipient, and can delete the message from the server afterwards.
 */
using System;
using System.ServiceProcess;
using System.IO;
using System.Threading; 
using Microsoft.Win32;
using System.Text;  
using QuariTo.PolicyPatrol.Logging;
using System.Runtime.InteropServices;

namespace QuariTo.PolicyPatrol.Email.POP3Downloader
{
	public class POP3PollMA2
	{
		// vars
		private Administration.Remoting.POPClient m_popclient = null;
		private string m_Server = "";
		private Int16 m_Port = 110;
		private string m_User = "";
		private string m_Password = "";	
		private bool m_SecurePwd = false;
		private bool m_UseSSL = false;


		/// <summary>
		/// Only server, port, user, password and the two flags are stored; the POP client is
		/// created here but not connected until Logon.
		/// </summary>
		public POP3PollMA2(string Server, Int16 Port, string User, string Password, bool SecurePassword, bool UseSSL, bool LeaveCopyOnServer)
		{
			// Save parameters
			m_Server = Server;
			m_Port = Port;
			m_User = User;
			m_Password = Password;
			m_SecurePwd = SecurePassword;
			m_UseSSL = UseSSL;
			m_popclient = new Administration.Remoting.POPClient();
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// Connects and then authenticates; an exception from either step returns false with its
		/// message.
		/// </summary>
		public bool Logon(out string ErrorMessage)
		{
			ErrorMessage =  "";
			try
			{
				m_popclient.Connect(m_Server, (int)m_Port);
				m_popclient.Authenticate(m_User, m_Password);
			}
			catch(Exception e)
			{
				// Failed
				ErrorMessage =  e.Message;
				return false;
			}	
			return true;
		}

		/// <summary>
		/// Any failure returns false but leaves ErrorMessage empty.
		/// </summary>
		public bool Logoff(out string ErrorMessage)
		{
			ErrorMessage =  "";
			try
			{
				m_popclient.Disconnect();
			}
			catch
			{
				return false;
			}
			return true;
		}

		public bool GetMessageCount(out int NoMsgs, out string ErrorMessage)
		{
			NoMsgs = 0;
			ErrorMessage = "";
			try
			{
				NoMsgs = m_popclient.GetMessageCount();
			}
			catch(Exception e)
			{
				ErrorMessage =  e.Message;
				return false;
			}
			return true;
		}

		/// <summary>
		/// Callers pass zero-based indexes, and POP3 numbers messages from 1, so index 0 asks the
		/// server for message 1.
		/// </summary>
		public bool GetMessageUIDL(int nMsgIndex, out string UIDL, out string ErrorMessage)
		{
			UIDL = "";
			ErrorMessage = "";
			try
			{
				UIDL = m_popclient.GetMessageUID(nMsgIndex + 1);
			}
			catch(Exception e)
			{
				ErrorMessage =  e.Message;
				return false;
			}
			return true;
		}


		/// <summary>
		/// If any recipient file fails to save, the method returns false before the delete step, so
		/// the message stays on the server.
		/// </summary>
		public bool SaveMessageToPickup(int nMsgIndex, string PickupPath, string FilePrefix, bool ExtractRecipientsFromHeader, string DefaultRecipients, bool DeleteAfterDownload, bool FixMsgCodePage, bool SaveCopyToFolder, string SaveToFolder, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				// Retrieve content
				string MessageContent = m_popclient.GetMessage(nMsgIndex + 1, false);
				if (MessageContent.Length > 0)
				{
					// The registry settings are read again for every message.
					if (MiscUtils.GetPPRegValue("POP3Debug", "0").Equals("1"))
					{
						// Add to log
						LogUtils.LogToFile("Got message content:" + MessageContent);
					}
					
					// The 7-bit conversion takes priority, and FixMsgCodePage is ignored when it
					// is enabled.
					if (MiscUtils.GetPPRegValue("POP3Ensure7bitContent", "0").Equals("1"))
					{
						MessageContent = Ensure7bitAscii(MessageContent);
						LogUtils.LogToFile("Got message content (after 7-bit convert) :" + MessageContent);
					}
					else
						if (FixMsgCodePage)
					{
						// Correct selected character code page
						MessageContent = FixMsgCodepage(MessageContent);
					}
						
					// If necessary, retrieve recipients from header
					string Recipients = "";
					if (ExtractRecipientsFromHeader)
					{
						MiscUtils.ExtractRecipientFromHeaders(MessageContent, out Recipients);
					}

					// If failed, or not user from header, then use default list
					if (Recipients.Length==0)
						Recipients = DefaultRecipients;

					// Extract recipient addresses
					string[] RecipientsArr = MiscUtils.GetEmailAddress(Recipients).Split(",".ToCharArray());

					// Save a file for each recipient
					string Receiver;
					string filename;
					foreach (string s1 in RecipientsArr)
					{
						Receiver = s1.Trim();
						// A new GUID in each file name stops files for the same message, or for
						// different messages, from overwriting each other.
						filename = MiscUtils.CreatePathFilename(PickupPath, FilePrefix + System.Guid.NewGuid().ToString()+".eml");
						if (SaveMessage(filename, Receiver, MessageContent, out ErrorMessage) == false)
							return false;
						LogUtils.LogToFile("Saved message: " + filename + " (Recipient:" + Receiver + ")");

						// Save copy to second folder, if selected
						if (SaveCopyToFolder)
						{
							LogUtils.LogToFile("Saving debug copy to folder: "+ SaveToFolder);
							if (!System.IO.Directory.Exists(SaveToFolder))
								System.IO.Directory.CreateDirectory(SaveToFolder);
							// The copy reuses the pickup file's name. Its result is not checked,
							// so a failed copy does not stop the loop.
							SaveMessage(MiscUtils.CreatePathFilename(SaveToFolder, MiscUtils.GetFilename(filename)), Receiver, MessageContent, out ErrorMessage);
						}
					}

					// Delete message
					if (DeleteAfterDownload)
					{
						// This runs only after all recipient files were written.
						m_popclient.DeleteMessage(nMsgIndex + 1);
					}
				}
				else
				{
					// No content
					ErrorMessage = "No message content";
					return false;
				}
			}
			catch(Exception e)
			{
				ErrorMessage =  e.Message;
				return false;
			}

			return true;
		}

		/// <summary>
		/// Round-trips the message through a temporary file, an ADODB text stream with the
		/// Windows-1252 charset, and a CDO message. The text that CDO writes back is returned.
		/// </summary>
		private string FixMsgCodepage(string MessageContent)
		{
			try
			{
				// The temporary folder comes from the TempPath registry value and defaults to c:\.
				string TempFilename = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("TempPath", "c:\\"), System.Guid.NewGuid().ToString());
				if (MiscUtils.SaveFile(TempFilename, MessageContent))
				{
					// Load and save with converted charset
					bool done = false;
					int Attempts = 0;
					CDO.Message oMessage = new CDO.Message();
					CDO.IDataSource ds = null;
					ADODB.Stream bs = new ADODB.Stream();
					bs.Open(System.Type.Missing, ADODB.ConnectModeEnum.adModeUnknown, ADODB.StreamOpenOptionsEnum.adOpenStreamUnspecified, "", "");
					bs.Type = ADODB.StreamTypeEnum.adTypeBinary;
					bs.Type = ADODB.StreamTypeEnum.adTypeText;
					bs.Charset = "Windows-1252";
					// The post-increment check allows up to 101 passes, with a 100 ms pause after
					// each failure. If every pass fails, the original content is returned.
					do 
					{
						try 
						{
							bs.LoadFromFile(TempFilename);
							oMessage.AutoGenerateTextBody = false;
							ds = (CDO.IDataSource)oMessage.DataSource;
							ds.OpenObject(bs, "_Stream");
							string From = oMessage.From;
							bs.Close();

							// Save message back to the stream
							bs.Open(System.Type.Missing, ADODB.ConnectModeEnum.adModeUnknown, ADODB.StreamOpenOptionsEnum.adOpenStreamUnspecified, "", "");
							bs.Type = ADODB.StreamTypeEnum.adTypeBinary;
							bs.Type = ADODB.StreamTypeEnum.adTypeText;
							bs.Charset = "Windows-1252";
							ds.SaveToObject(bs, "_Stream");
							bs.Position = 0;
							string NewMsg = bs.ReadText(-1);
							bs.Close();
							if (Marshal.IsComObject(bs))
								Marshal.ReleaseComObject(bs);
							bs = null;
							ds = null;
							if (Marshal.IsComObject(oMessage))
								Marshal.ReleaseComObject(oMessage);
							oMessage = null;
							// Remove temporary file
							System.IO.File.Delete(TempFilename);
							done = true;
							// An empty result from CDO falls back to the unconverted content.
							if (NewMsg.Length == 0)
								return MessageContent;
							else
								return NewMsg;
						}
						catch
						{
							// Failed, wait and try again
							System.Threading.Thread.Sleep(100);
							done = false;
						}
						if (done)
							break;
					} while (Attempts++ < 100);
				}
				return MessageContent;
			}
			catch
			{
				return MessageContent;
			}
		}

		/// <summary>
		/// Replaces each character above 127 with "=" and its hex code, while other characters pass
		/// through unchanged. For example, 'é' (233) becomes "=E9". A character above 255 gives
		/// more digits, such as U+20AC giving "=20AC".
		/// </summary>
		private string Ensure7bitAscii(string MessageContent)
		{
			StringBuilder ModifiedMess = new StringBuilder();
			int x;
			for (int f=0; f < MessageContent.Length; f ++)
			{
				char c = MessageContent[f];
				if (c > 127)
				{
					x = (int)c;
					ModifiedMess.Append("=" + x.ToString("X2"));
				}
				else
					ModifiedMess.Append(c);
			}
			return ModifiedMess.ToString();
		}

		/// <summary>
		/// Each file starts with an x-receiver line naming one recipient, followed by a Received
		/// trace line naming the POP server and this machine, and then the message content
		/// unchanged.
		/// </summary>
		private bool SaveMessage(string Filename, string XReceiver, string MessageContent, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				FileStream ms = new System.IO.FileStream(Filename,System.IO.FileMode.Create, System.IO.FileAccess.Write);
				// Windows' ANSI code page (no byte-order mark) and CRLF, as the other pickup files are written
				StreamWriter sw1 = new System.IO.StreamWriter(ms, System.Text.Encoding.GetEncoding("Windows-1252"));
				sw1.NewLine = "\r\n";
				sw1.WriteLine("x-receiver:"+ XReceiver);
				sw1.WriteLine("Received: from "+ m_Server + " by " + System.Environment.MachineName + 
							  " with Policy Patrol POP3 downloader (5.0);\r\n\t" + 
							  System.DateTime.Now.ToString("ddd, d MMM yyyy HH:mm:ss zz00"));
				sw1.Write(MessageContent);
				sw1.Close();
				ms.Close();
			}
			catch(Exception e)
			{
				ErrorMessage = e.Message;
				return false;
			}
			return true;
		}

	}
}
