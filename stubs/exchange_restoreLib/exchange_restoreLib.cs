// Stand-in for exchange_restoreLib, the helper that restores a message (.eml file) into an
// Exchange mailbox through the information store. No Exchange server is reachable here: the
// messages restored into each mailbox are kept in memory for the life of the process.
namespace exchange_restoreLib
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Runtime.InteropServices;

	public interface IMailboxRestore
	{
		void OpenMailBox(string MailboxName);
		void RestoreMail(string Filename);
		void CloseMailBox();
		void GetErrorInfo(ref int Source, ref int Code);
	}

	public class MailboxRestoreClass : IMailboxRestore
	{
		// Restored messages of each mailbox, by mailbox name.
		private static Hashtable g_mailboxes = new Hashtable();
		private ArrayList g_mailbox = null;
		private int g_errorSource = 0;
		private int g_errorCode = 0;

		public virtual void OpenMailBox(string MailboxName)
		{
			lock (g_mailboxes)
			{
				if (g_mailboxes.ContainsKey(MailboxName.ToLower()) == false)
					g_mailboxes[MailboxName.ToLower()] = new ArrayList();
				g_mailbox = (ArrayList)g_mailboxes[MailboxName.ToLower()];
			}
		}

		/// <summary>
		/// Adds the message file's content to the open mailbox.
		/// </summary>
		public virtual void RestoreMail(string Filename)
		{
			g_errorSource = 2;
			if (g_mailbox == null)
			{
				g_errorCode = unchecked((int)0x80040111);
				throw new COMException("No mailbox is open.", g_errorCode);
			}
			byte[] message = File.ReadAllBytes(Filename);
			lock (g_mailbox)
				g_mailbox.Add(message);
			g_errorSource = 0;
		}

		public virtual void CloseMailBox()
		{
			g_mailbox = null;
		}

		/// <summary>
		/// Where the last call failed (2 = restoring the message) and its error code; 0 and 0 after
		/// a success.
		/// </summary>
		public virtual void GetErrorInfo(ref int Source, ref int Code)
		{
			Source = g_errorSource;
			Code = g_errorCode;
		}
	}
}
