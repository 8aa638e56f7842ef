using System;
using System.Collections;
using System.IO;
using System.ServiceProcess;
using System.Threading;
using CodeBase;
using QuariTo.PolicyPatrol.Logging;

namespace QuariTo.PolicyPatrol.Email.POP3Downloader
{
	/// <summary>
	/// The POP3 downloader service: polls the enabled accounts of PP4_POP3 on their intervals and
	/// hands their messages to the pickup folder through POP3PollMA2.
	/// </summary>
	public class PPE_POP3DL : System.ServiceProcess.ServiceBase
	{
		private Thread threadPoll = null;
		private bool g_stop = false;

		public PPE_POP3DL()
		{
			this.ServiceName = "PPE_POP3DL";
		}

		// The main entry point for the process
		static void Main()
		{
			System.ServiceProcess.ServiceBase.Run(new System.ServiceProcess.ServiceBase[] { new PPE_POP3DL() });
		}

		/// <summary>
		/// Set things in motion so your service can do its work.
		/// </summary>
		protected override void OnStart(string[] args)
		{
			g_stop = false;
			threadPoll = new Thread(new ThreadStart(Poll));
			threadPoll.Start();
		}

		/// <summary>
		/// Stop this service.
		/// </summary>
		protected override void OnStop()
		{
			g_stop = true;
			if (threadPoll != null)
				threadPoll.Join(10000);
		}

		private void Poll()
		{
			LogUtils.LogToFile("POP3 downloader started");
			while (!g_stop)
			{
				try
				{
					PollAccounts();
				}
				catch(Exception e)
				{
					LogUtils.LogToFile("!!!ERROR!!! " + e.Message);
				}
				// the accounts are looked at every 10 seconds
				for (int i = 0; i < 100 && !g_stop; i++)
					Thread.Sleep(100);
			}
			LogUtils.LogToFile("POP3 downloader stopped");
		}

		/// <summary>
		/// One pass: each enabled account whose interval (SCH_INT minutes) has passed since its last
		/// poll is downloaded; its poll time, result, error and message counts are written back.
		/// </summary>
		public static void PollAccounts()
		{
			Code4 cb = new Code4();
			if (cb.connect("", "", "", "", "") != 0)
				return;

			Data4 data = new Data4(cb, MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_POP3.dbf"));
			if (cb.errorCode != 0)
			{
				cb.errorCode = 0;
				return;
			}

			Field4 fType		= new Field4(data, "TYPE");
			Field4 fEnable		= new Field4(data, "ENABLE");
			Field4 fHost		= new Field4(data, "HOST");
			Field4 fPort		= new Field4(data, "PORT");
			Field4 fUser		= new Field4(data, "USER");
			Field4 fPass		= new Field4(data, "PASS");
			Field4 fDest		= new Field4(data, "DEST");
			Field4 fHeadDest	= new Field4(data, "HEAD_DST");
			Field4 fSchedule	= new Field4(data, "SCHEDULE");
			Field4 fSchInt		= new Field4(data, "SCH_INT");
			Field4 fLeave		= new Field4(data, "LEAVE");
			Field4 fLastPoll	= new Field4(data, "LAST_POLL");
			Field4 fLastRes		= new Field4(data, "LAST_RES");
			Field4 fLastErr		= new Field4(data, "LAST_ERR");
			Field4 fLastMsg		= new Field4(data, "LAST_MSG");
			Field4 fTotMsg		= new Field4(data, "TOT_MSG");

			for (data.top(); data.eof() == 0; data.skip(1))
			{
				if (data.deleted() != 0 || fEnable.getInt() != 1)
					continue;

				string LastPoll = fLastPoll.str().Trim(' ', '\0');
				if (fSchedule.getInt() == 1 && LastPoll.Length == 14 &&
					DateTime.ParseExact(LastPoll, "yyyyMMddHHmmss", null).AddMinutes(fSchInt.getInt()) > DateTime.Now)
					continue;

				// types 1 and 8 hold the login encrypted, as the admin's account pages write it
				string User = fUser.str().Trim(' ', '\0');
				string Password = fPass.str().Trim(' ', '\0');
				if (fType.getInt() == 1 || fType.getInt() == 8)
				{
					User = Administration.Remoting.PPE_MonitoringCacheFolderRights.DecryptString(User);
					Password = Administration.Remoting.PPE_MonitoringCacheFolderRights.DecryptString(Password);
				}

				int Messages;
				string ErrorMessage;
				bool Result = PollAccount(fHost.str().Trim(' ', '\0'), fPort.getInt(), User, Password, fDest.str().Trim(' ', '\0'),
					fHeadDest.getInt() == 1, fLeave.getInt() == 1, out Messages, out ErrorMessage);

				data.lockAll();
				fLastPoll.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fLastRes.assignInt(Result ? 1 : 0);
				fLastErr.assign(ErrorMessage + "\0");
				fLastMsg.assignInt(Messages);
				fTotMsg.assignInt(fTotMsg.getInt() + Messages);
				data.unlock();
			}

			data.close();
		}

		/// <summary>
		/// Downloads the messages of one account into the pickup folder, one file per recipient,
		/// and deletes them on the server unless a copy is left there
		/// </summary>
		public static bool PollAccount(string Server, int Port, string User, string Password, string Destination, bool HeaderRecipients, bool LeaveCopy, out int Messages, out string ErrorMessage)
		{
			Messages = 0;
			string LogoffError;
			POP3PollMA2 pop3 = new POP3PollMA2(Server, (Int16)Port, User, Password, false, false, LeaveCopy);
			if (!pop3.Logon(out ErrorMessage))
			{
				LogUtils.LogToFile("Logon to " + Server + " failed: " + ErrorMessage);
				return false;
			}

			// A message left on the server is fetched once: the UIDLs fetched are kept in DataPath's
			// PP4_pop3uidl.txt (a file of this machine, left out of configuration exports), a line
			// "user@server uidl" each
			string UidlFile = MiscUtils.CreatePathFilename(MiscUtils.GetPPRegValue("DataPath", ""), "PP4_pop3uidl.txt");
			ArrayList Fetched = new ArrayList(LeaveCopy && File.Exists(UidlFile) ? File.ReadAllLines(UidlFile) : new string[0]);

			int Count;
			bool Result = pop3.GetMessageCount(out Count, out ErrorMessage);
			for (int i = 0; Result && i < Count; i++)
			{
				string Uidl = "";
				Result = !LeaveCopy || pop3.GetMessageUIDL(i, out Uidl, out ErrorMessage);
				if (!Result || Fetched.Contains(User + "@" + Server + " " + Uidl))
					continue;
				Result = pop3.SaveMessageToPickup(i, MiscUtils.GetPPRegValue("PickupPath", ""), "POP3", HeaderRecipients, Destination, !LeaveCopy, false, false, "", out ErrorMessage);
				if (Result)
					Messages++;
				if (Result && LeaveCopy)
					File.AppendAllText(UidlFile, User + "@" + Server + " " + Uidl + "\r\n");
			}

			pop3.Logoff(out LogoffError);
			pop3.Dispose();
			LogUtils.LogToFile(Server + " (" + User + "): " + Messages.ToString() + " message(s) downloaded" + (Result ? "" : ", " + ErrorMessage));
			return Result;
		}
	}
}
