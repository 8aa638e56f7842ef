/*
 * Serves an email-monitoring console through .NET Remoting. It reads queued message pairs from a
 * folder and edits their XML control files. It hands messages on to pending and pickup folders,
 * restores mail into Exchange mailboxes, and manages store sinks, SMTP event bindings, registry
 * values and Windows services. A client sets Path and calls EnumerateMessages to fill m_Files and
 * reset m_Ctr. It then calls GetNextMessage or GetNextHistoryMessage until they return false;
 * those two fields are the state shared across calls. Most public methods catch exceptions and
 * return false, with the exception's Message in an out ErrorMessage.
 */
using System;
using System.IO;
using System.Xml;
using System.Collections;
using Microsoft.Win32;
using System.Text;
using System.Diagnostics;
using System.Web;
using System.ServiceProcess;
using System.Security.Principal;
using System.Security;
using System.Security.Permissions;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;

#pragma warning disable 0168
#pragma warning disable 0618

[assembly: SecurityPermission(SecurityAction.RequestMinimum, Execution=true)]

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>Exhange archive monitoring support</summary>
	public partial class Monitoring : MarshalByRefObject
	{
        /// <summary>
        /// Gives this remoted object a lease of one minute from creation, and each incoming call
        /// tops the remaining time back up to 30 seconds. An idle client therefore loses the object
        /// once the lease runs out without calls.
        /// </summary>
        public override Object InitializeLifetimeService()
        {           
            System.Runtime.Remoting.Lifetime.ILease lease =  (System.Runtime.Remoting.Lifetime.ILease)base.InitializeLifetimeService();
            // Mono hands a singleton made anew, once its lease has expired, that expired lease (its times
            // set already): renewed for its initial time, it serves the new object
            if (lease.CurrentState != System.Runtime.Remoting.Lifetime.LeaseState.Initial)
            {
                lease.Renew(lease.InitialLeaseTime);
                return lease;
            }
            // A lease only accepts new times while it is in the Initial state, which is why the
            // branch above renews the lease instead of assigning times.
            lease.InitialLeaseTime = TimeSpan.FromMinutes(1);
            lease.RenewOnCallTime = TimeSpan.FromSeconds(30);
            return lease;
        }

		#region Local Members

		/// <summary>
		/// Folder that EnumerateMessages scans. It is written only through the Path setter, which
		/// trims a trailing backslash.
		/// </summary>
		private string m_Path = "";
		/// <summary>
		/// Full paths found by the last successful EnumerateMessages, in the order the Get...Next
		/// methods hand them out. It is an array from the constructor or from GetFiles, never null.
		/// </summary>
		private string[] m_Files = null;
		/// <summary>
		/// Index of the next m_Files entry to hand out. Each successful enumeration resets it to 0,
		/// and each Get...Next call that finds an entry moves it on by one.
		/// </summary>
		private int m_Ctr = 0;
		/// <summary>
		/// ADO connection that EnumerateItemsAccess opens and GetItemCountAccess queries. It is
		/// closed and replaced on every new EnumerateItemsAccess and closed by the finalizer.
		/// </summary>
		private ADODB._Connection m_sqlconn = null;
		/// <summary>
		/// Recordset slot that EnumerateItemsAccess and the finalizer close when set, before they
		/// close the connection.
		/// </summary>
		private ADODB._Recordset m_sqlrecset = null;

		#endregion

		#region destructor
		/// <summary>
		/// Releases the ADO objects when the instance is collected. Each close sits in its own try,
		/// so a failure closing the recordset does not stop the connection from being closed.
		/// </summary>
		~Monitoring()
		{
			try
			{
				if(m_sqlrecset != null)
				{
					m_sqlrecset.Close();
				}
				m_sqlrecset = null;
			}
			catch{}
			try
			{
				if(m_sqlconn != null)
				{
					m_sqlconn.Close();
				}
				m_sqlconn = null;
			}
			catch{}
		}
		#endregion

		/// <summary>
		/// Initializes a new instance of the Monitoring class.
		/// </summary>
		public Monitoring()
		{
			// Starting with an empty list lets GetMessageCount report 0 and the Get...Next methods
			// return false before any enumeration has run.
			m_Files = new string[0];
		}

		/// <summary>
		/// Always returns true, so a caller learns only whether the remote call itself goes
		/// through.
		/// </summary>
		public bool VerifyConnection()
		{
			return true;
		}

		#region Path
		/// <summary>
		/// Trims one trailing backslash except on drive roots. For example, D:\Archive\ becomes
		/// D:\Archive, while C:\ (length 3) stays as given so it still names the root.
		/// </summary>
		public string Path 
		{
			get { return m_Path; }
			set 
			{
				m_Path = value;
				m_Path = this.Path;
				if(m_Path.EndsWith(@"\") && m_Path.Length > 3) 
					m_Path = m_Path.Substring(0, m_Path.Length - 1);
			}
		}
		#endregion

		#region EnumerateMessages
		/// <summary>
		/// Fills m_Files from m_Path and rewinds the cursor. It returns true on success, or false
		/// with the exception text when the folder cannot be listed, for example when it is missing
		/// or Path is empty.
		/// </summary>
		public bool EnumerateMessages(bool Sort, bool Messages, bool Events, out string ErrorMessage)
		{
			ErrorMessage = "";
			try 
			{
				// Messages alone lists the .pp files and Events alone lists the .pe files.
				if(Messages && !Events)
				{
					m_Files = Directory.GetFiles(m_Path, "*.pp");
				}
				else if (!Messages && Events)
				{
					m_Files = Directory.GetFiles(m_Path, "*.pe");
				}
				else
				{
					// Both flags set or both clear end up here, so the wildcard picks up the two
					// kinds together in one list.
					m_Files = Directory.GetFiles(m_Path, "*.p?");
				}

				// The paths pass through a SortedList and its keys are copied back from last to
				// first, so the list ends in descending order. For example, a.pp, c.pp, b.pp come
				// out as c.pp, b.pp, a.pp.
				if(Sort)
				{
					SortedList sl = new SortedList();
					foreach(string s in m_Files) sl.Add(s, null);			
					m_Files = new string[sl.Count];
					int ctr = 0;
					for(int i = sl.Count; i > 0; i --)
						m_Files[ctr ++] = sl.GetKey(i - 1).ToString();
				}

				// The cursor is reset only on success. When GetFiles throws, m_Files and m_Ctr
				// keep their earlier values.
				m_Ctr = 0;
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		#region GetMessageCount
		/// <summary>
		/// Reports the size of the last enumeration, not the current folder contents. Entries
		/// already handed out are still counted.
		/// </summary>
		public bool GetMessageCount (out int Count, out string ErrorMessage)
		{
			Count = 0;
			ErrorMessage = "";			
			try 
			{
				Count = m_Files.Length;
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		#region GetNextMessage

		/// <summary>
		/// Hands out the next XML/.eml pair from m_Files. A false return with an empty ErrorMessage
		/// means the list is exhausted, and false with text means an exception occurred.
		/// </summary>
		public bool GetNextMessage (out string XmlFilename, out string EmlFilename, out string xmlDocSource, out string ErrorMessage)
		{
			xmlDocSource = "";
			XmlFilename = "";
			EmlFilename = "";
			ErrorMessage = "";	
			try 
			{
				if(m_Ctr >= m_Files.Length)
				{
					return false;
				}

				XmlFilename = m_Files[m_Ctr];
				// The last two characters of the XML name are swapped for the body extension. For
				// example, D:\Q\abc.pp gives D:\Q\abc.eml, which assumes two-character extensions
				// such as .pp and .pe.
				EmlFilename = XmlFilename.Substring(0, XmlFilename.Length - 2) + "eml";
				// The cursor moves before any file is touched, so an entry that throws below is
				// skipped on the next call rather than retried.
				m_Ctr ++;

				// With a body present, the XML text is returned. If the XML file has vanished
				// since enumeration, the call still returns true with xmlDocSource empty.
				if(File.Exists(EmlFilename))
				{
					if(File.Exists(XmlFilename))
					{
						FileStream fs = new FileStream(XmlFilename,FileMode.Open, FileAccess.Read, FileShare.Read);
						StreamReader sr = new StreamReader(fs);
						xmlDocSource = sr.ReadToEnd();
						sr.Close();
						fs.Close();
					}
				}
				else
				{
					// An XML file without its .eml is treated as an orphan and removed, and a
					// failed delete is ignored. The call still returns true with both names set
					// and xmlDocSource empty, so callers must check the text.
					try
					{
						File.Delete(XmlFilename);
					}
					catch {}
				}
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}		
		#endregion
		#region GetNextHistoryMessage
		/// <summary>
		/// Walks the same cursor over m_Files as GetNextMessage but pairs nothing and deletes
		/// nothing. A file missing since enumeration yields true with empty text.
		/// </summary>
		public bool GetNextHistoryMessage (out string XmlFilename, out string xmlDocSource, out string ErrorMessage)
		{
			xmlDocSource = "";
			XmlFilename = "";
			ErrorMessage = "";

			try 
			{
				if(m_Ctr >= m_Files.Length)
				{
					return false;
				}

				XmlFilename = m_Files[m_Ctr];
				m_Ctr ++;

				if(File.Exists(XmlFilename))
				{
					FileStream fs = new FileStream(XmlFilename,FileMode.Open, FileAccess.Read, FileShare.Read);
					StreamReader sr = new StreamReader(fs);
					xmlDocSource = sr.ReadToEnd();
					sr.Close();
					fs.Close();
				}
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		#region GetHistoryMessage
		/// <summary>
		/// Reads one history file by name and does not use the cursor. filename wins when both
		/// exist, altfilename is the fallback, and when neither exists the call returns true with
		/// XmlFilename and xmlDocSource both empty.
		/// </summary>
		public bool GetHistoryMessage (string filename, string altfilename, out string XmlFilename, out string xmlDocSource, out string ErrorMessage)
		{
			xmlDocSource = "";
			XmlFilename = "";
			ErrorMessage = "";

			try 
			{
				if(File.Exists(filename))
				{
					XmlFilename = filename;
				}
				else if (File.Exists(altfilename))
				{
					XmlFilename = altfilename;
				}

				// XmlFilename is still empty here only when neither path exists, and that is what
				// skips the read.
				if (XmlFilename.Length > 0)
				{
					FileStream fs = new FileStream(XmlFilename,FileMode.Open, FileAccess.Read, FileShare.Read);
					StreamReader sr = new StreamReader(fs);
					xmlDocSource = sr.ReadToEnd();
					sr.Close();
					fs.Close();
				}
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
				
		#region EnumerateItemsAccess
		/// <summary>
		/// Replaces any previous ADO connection with one opened from ConnectionString.
		/// GetItemCountAccess depends on this call having succeeded first.
		/// </summary>
		public bool EnumerateItemsAccess(string ConnectionString, out string ErrorMessage)
		{
			ErrorMessage = "";
			try 
			{
				if(m_sqlrecset != null)
				{
					m_sqlrecset.Close();
				}
				m_sqlrecset = null;
			}
			catch{}

			try
			{
				if(m_sqlconn != null)
				{
					m_sqlconn.Close();
				}
				m_sqlconn = null;
			}
			catch{}

			try
			{
				// m_sqlconn is assigned before Open. After a failed Open it holds a connection
				// that is not open, and GetItemCountAccess then reports the ADO error.
				m_sqlconn = new ADODB.ConnectionClass();
				m_sqlconn.Open(ConnectionString,"","",0);
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		#region GetItemCountAccess
		/// <summary>
		/// Runs a COUNT(*) over one table on the connection from EnumerateItemsAccess. If that
		/// connection is null or closed, Open throws and the method returns false.
		/// </summary>
		public bool GetItemCountAccess (string Tablename, out int Count, out string ErrorMessage)
		{
			Count = 0;
			ErrorMessage = "";			
			try 
			{
				// Existing brackets are stripped and each dot-separated part is bracketed. For
				// example, dbo.Items becomes [dbo].[Items], and [Items] becomes [Items].
				string quotedTablename = "[" + Tablename.Replace("[", "").Replace("]", "").Replace(".", "].[") + "]";
				ADODB._Recordset sqlrecset = new ADODB.RecordsetClass();
				sqlrecset.Open("SELECT COUNT(*) AS CNT FROM " + quotedTablename, 
					m_sqlconn, 
					ADODB.CursorTypeEnum.adOpenKeyset, 
					ADODB.LockTypeEnum.adLockOptimistic, 
					0);
				// An empty result, or a CNT value that cannot be converted, leaves Count at 0
				// while the method still returns true.
				if(!sqlrecset.EOF)
				{
					try
					{
						Count = Convert.ToInt32(sqlrecset.Fields["CNT"].Value);
					}
					catch{}
				}
				sqlrecset.Close();
				sqlrecset = null;

				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		
		#region GetLocalMachineString
		/// <summary>
		/// Reads a string value from the product's fixed HKLM key and returns an empty string when
		/// it cannot. Both keys are closed in finally on every path.
		/// </summary>
		private string GetPP30String(string ValueName)
		{
			RegistryKey rkLM = Registry.LocalMachine;
			RegistryKey rkThisVersion = rkLM.OpenSubKey(@"Software\QuariTo\Policy Patrol\5");
			try
			{
				// A missing key leaves rkThisVersion null, so GetValue throws. The empty catch
				// turns that into an empty result, and it does the same for a value that is not a
				// string and fails the cast.
				object oResult = rkThisVersion.GetValue(ValueName);
				if(oResult != null)
					return(string)oResult;
			}
			catch{}
			finally
			{
				if(rkThisVersion != null)
					rkThisVersion.Close();
				if(rkLM != null)
					rkLM.Close();
			}
			return "";
		}
		/// <summary>
		/// Reads any value under an HKLM subkey as text. Non-string values come back through
		/// ToString, so a DWORD of 5 returns "5", and a missing key or value returns DefValue.
		/// </summary>
		public string GetLocalMachineCustomString(string Path, string ValueName, string DefValue)
		{
			string retval = DefValue;
			try
			{
				RegistryKey rkLM = Registry.LocalMachine;
				RegistryKey rkThisVersion = rkLM.OpenSubKey(Path);
				retval = rkThisVersion.GetValue(ValueName).ToString();
				if(retval == null)
					retval = "";

				rkThisVersion.Close();
				rkLM.Close();
			}
			catch 
			{
				;// Ignore exceptions
			}
			return retval;
		}
		#endregion
		#region SetLocalMachineCustomString
		/// <summary>
		/// Writes NewValue as a string value under an existing HKLM subkey. The key is not created,
		/// so a missing key, or missing write access, ends in false with no reason given.
		/// </summary>
		public bool SetLocalMachineCustomString(string Path, string ValueName, string NewValue)
		{
			try
			{
				RegistryKey rkLM = Registry.LocalMachine;
				RegistryKey rkThisVersion = rkLM.OpenSubKey(Path, true);
				rkThisVersion.SetValue(ValueName, NewValue);
				rkThisVersion.Close();
				rkLM.Close();
				return true;
			}
			catch 
			{
				;// Ignore exceptions
			}
			return false;
		}
		#endregion
		#region GetPPString
		/// <summary>
		/// Same lookup as GetLocalMachineCustomString against the product's fixed key: non-string
		/// values go through ToString, and a missing key or value gives DefValue.
		/// </summary>
		public string GetPPString(string ValueName, string DefValue)
		{
			string retval = DefValue;
			try
			{
				RegistryKey rkLM = Registry.LocalMachine;
				RegistryKey rkThisVersion = rkLM.OpenSubKey(@"Software\QuariTo\Policy Patrol\5");
				retval = rkThisVersion.GetValue(ValueName).ToString();
				if(retval == null)
					retval = "";

				rkThisVersion.Close();
				rkLM.Close();
			}
			catch 
			{
				;// Ignore exceptions
			}
			return retval;
		}
		#endregion
		#region SetPPString
		/// <summary>
		/// Writes a string value under the product's fixed key. It returns false, with no message,
		/// when the key is missing or cannot be opened for writing.
		/// </summary>
		public bool SetPPString(string ValueName, string NewValue)
		{
			try
			{
				RegistryKey rkLM = Registry.LocalMachine;
				RegistryKey rkThisVersion = rkLM.OpenSubKey(@"Software\QuariTo\Policy Patrol\5", true);
				rkThisVersion.SetValue(ValueName, NewValue);
				rkThisVersion.Close();
				rkLM.Close();
				return true;
			}
			catch 
			{
				;// Ignore exceptions
			}
			return false;
		}
		#endregion
		#region ChangeIsRead
		/// <summary>
		/// Flips the isRead flag on the root element of a message's XML control file and rewrites
		/// the file in place.
		/// </summary>
		public bool ChangeIsRead(string XmlFilename, bool IsRead, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				XmlDocument doc = new XmlDocument();
				// With no resolver, external DTDs and entities named in the file are not fetched
				// while loading. The other XML loaders in this class do the same.
				doc.XmlResolver = null;
				doc.Load(XmlFilename);
				// The attribute must already exist on the root. If it is absent, the indexer
				// yields null, the assignment throws, and the call returns false with the file
				// unchanged.
				doc.DocumentElement.Attributes["isRead"].Value = (IsRead ? "true" : "false");

				// FileMode.Create truncates the existing file before the document is written back,
				// and FileShare.Read still lets other readers open it meanwhile.
				FileStream fs = new FileStream(XmlFilename,FileMode.Create, FileAccess.Write, FileShare.Read);
				doc.Save(fs);
				fs.Close();

				return true;
			}
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion

		#region GetMessageStream
		/// <summary>
		/// Copies a message body file into a MemoryStream rewound to position 0, so a remote caller
		/// gets the whole content in one object.
		/// </summary>
		public bool GetMessageStream(string EmlFilename, out MemoryStream stm, out string ErrorMessage)
		{
			ErrorMessage = "";
			stm = null;
			try 
			{

				// FileShare.ReadWrite lets the body be read even while another process holds it
				// open for writing.
				FileStream fs = new FileStream(EmlFilename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
				Byte[] ab = new Byte[50000];
				stm = new MemoryStream((int)fs.Length);
				do
				{
					// Each pass copies at most 50000 bytes. A 120000-byte file is copied as 50000,
					// 50000 and 20000, and an empty file makes a single pass of 0 bytes.
					long buflen = fs.Length - fs.Position > ab.Length ? ab.Length : fs.Length - fs.Position;
					fs.Read(ab, 0, (int)buflen);
					stm.Write(ab, 0, (int)buflen);
				} while(fs.Position < fs.Length);
				fs.Close();
				stm.Position = 0;

				return true;
			} 
			catch(Exception mex) 
			{
				ErrorMessage = mex.Message;
			}
			return false;
		}
		#endregion
		#region GetHasNotifications
		/// <summary>
		/// Reads the notification and rule flags of the first recipient in a message's XML file.
		/// Every flag defaults to false when the matching element is absent.
		/// </summary>
		public bool GetHasNotifications(string XmlFilename, out bool AcceptNotification, out bool DeleteNotification, out bool MoveNotification, out bool ProcessedRules, out string ErrorMessage)
		{
			ErrorMessage = "";
			AcceptNotification = false;
			DeleteNotification = false;
			MoveNotification = false;
			ProcessedRules = false;
			try
			{
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(XmlFilename);

				XmlNodeList nlRecip = doc.SelectNodes("MESSAGE/RECIPIENT");
				// The loop body ends in break on every path, so only the first RECIPIENT element
				// is ever read.
				foreach(XmlElement elemRecip in nlRecip)
				{
					XmlElement elemRules = (XmlElement)elemRecip.SelectSingleNode("RULES");
					if(elemRules != null)
					{
						// ProcessedRules is set before the NOTIFICATIONS check, so it can come
						// back true while all three notification flags stay false.
						ProcessedRules = elemRules.Attributes["checked"].Value.Equals("true");
					}
					XmlElement elemNotifications = (XmlElement)elemRecip.SelectSingleNode("NOTIFICATIONS");
					if(elemNotifications == null)
						break;
					// Once NOTIFICATIONS exists, all three attributes must be present. A missing
					// one throws and the call returns false.
					AcceptNotification = elemNotifications.Attributes["accept"].Value.Equals("true");
					DeleteNotification = elemNotifications.Attributes["delete"].Value.Equals("true");
					MoveNotification = elemNotifications.Attributes["move"].Value.Equals("true");
					break;
				}
				return true;
			}
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion

		#region DeliverMessage
		/// <summary>
		/// Forwards to the full overload with an empty NotificationFrom and the current local time.
		/// </summary>
		public bool DeliverMessage(int nFromFolderID, string FromFolderName, string XmlFilename, bool bProcessRemainingRules, 
			bool bSendNotification, string Comment, bool IsFolderAction, 
			bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			out string ErrorMessage)
		{
			return DeliverMessage(nFromFolderID, FromFolderName, XmlFilename, bProcessRemainingRules, 
				bSendNotification, Comment, IsFolderAction, 
				"", SenderNotification, SenderNotificationID, 
				SenderManagerNotification, SenderManagerNotificationID, 
				RecipientNotification, RecipientNotificationID, 
				RecipientManagerNotification, RecipientManagerNotificationID,
				AdministratorNotification, AdministratorNotificationID,
				OtherNotification, OtherNotificationID, OtherNotificationAddress,
				DateTime.Now, out ErrorMessage);
		}

		/// <summary>
		/// Forwards to the full overload with an empty NotificationFrom and the given time.
		/// </summary>
		public bool DeliverMessage(int nFromFolderID, string FromFolderName, string XmlFilename, bool bProcessRemainingRules, 
			bool bSendNotification, string Comment, bool IsFolderAction, 
			bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			DateTime CurrentDateTime, out string ErrorMessage)
		{
			return DeliverMessage(nFromFolderID, FromFolderName, XmlFilename, bProcessRemainingRules, 
				bSendNotification, Comment, IsFolderAction, 
				"", SenderNotification, SenderNotificationID, 
				SenderManagerNotification, SenderManagerNotificationID, 
				RecipientNotification, RecipientNotificationID, 
				RecipientManagerNotification, RecipientManagerNotificationID,
				AdministratorNotification, AdministratorNotificationID,
				OtherNotification, OtherNotificationID, OtherNotificationAddress,
				CurrentDateTime, out ErrorMessage);
		}

		/// <summary>
		/// Forwards to the full overload with the current local time.
		/// </summary>
		public bool DeliverMessage(int nFromFolderID, string FromFolderName, string XmlFilename, bool bProcessRemainingRules, 
			bool bSendNotification, string Comment, bool IsFolderAction, 
			string NotificationFrom, bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			out string ErrorMessage)
		{
			return DeliverMessage(nFromFolderID, FromFolderName, XmlFilename, bProcessRemainingRules, 
				bSendNotification, Comment, IsFolderAction, 
				NotificationFrom, SenderNotification, SenderNotificationID, 
				SenderManagerNotification, SenderManagerNotificationID, 
				RecipientNotification, RecipientNotificationID, 
				RecipientManagerNotification, RecipientManagerNotificationID,
				AdministratorNotification, AdministratorNotificationID,
				OtherNotification, OtherNotificationID, OtherNotificationAddress,
				DateTime.Now, out ErrorMessage);
		}

		/// <summary>
		/// Releases a held message. It stamps the XML with the action and notification choices,
		/// saves it under the registry's pending folder with a _PPXML_ prefix, deletes the source
		/// XML, and moves the .eml into the pickup folder named inside the XML under the same
		/// prefix.
		/// </summary>
		public bool DeliverMessage(int nFromFolderID, string FromFolderName, string XmlFilename, bool bProcessRemainingRules, 
			bool bSendNotification, string Comment, bool IsFolderAction, 
			string NotificationFrom, bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			DateTime CurrentDateTime, out string ErrorMessage)
		{
			ErrorMessage = "";			
			try 
			{
				string pickuppath;
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(XmlFilename);
				// The root attributes mark the item as coming from a folder and as neither moved
				// nor deleted. Another component reads them from the pending copy.
				doc.DocumentElement.SetAttribute("fromFolder", "true");
				doc.DocumentElement.SetAttribute("fromFolderId", nFromFolderID.ToString());
				doc.DocumentElement.SetAttribute("fromFolderName", FromFolderName);
				doc.DocumentElement.SetAttribute("moveToFolder", "false");
				doc.DocumentElement.SetAttribute("deleteMessage", "false");				
				doc.DocumentElement.SetAttribute("folderAction", (IsFolderAction ? "true" : "false"));
								
				// Every recipient element gets the same settings. Elements a recipient lacks are
				// skipped, not created.
				XmlNodeList nlRecip = doc.SelectNodes("MESSAGE/RECIPIENT");
				foreach(XmlElement elemRecip in nlRecip)
				{
					XmlElement elemRules = (XmlElement)elemRecip.SelectSingleNode("RULES");
					if(elemRules != null)
					{
						elemRules.SetAttribute("procFollowingRules", (bProcessRemainingRules ? "true" : "false"));
					}			
					XmlElement elemNotifications = (XmlElement)elemRecip.SelectSingleNode("NOTIFICATIONS");
					if(elemNotifications != null)
					{
						// Declining to notify turns the accept flag off, and notifying with a
						// non-empty comment attaches the comment. Notifying without a comment
						// leaves the element as it was.
						if(!bSendNotification)
						{
							elemNotifications.SetAttribute("accept", "false");
						}
						else if(bSendNotification && Comment.Length > 0)
						{
							elemNotifications.SetAttribute("comment", Comment);
						}
					}
					// Folder notifications are written only for folder actions, and only where the
					// recipient already has a FOLDER_NOTIFICATIONS element.
					if(IsFolderAction)
					{
						XmlElement elemFolderNotifications = (XmlElement)elemRecip.SelectSingleNode("FOLDER_NOTIFICATIONS");
						if(elemFolderNotifications != null)
						{
							// Any one of the six kinds turns sending on and writes all six flags.
							// Id attributes are written only for the kinds that are on; those of
							// kinds that are off are neither written nor removed. With none
							// selected, only send is set to false.
							if(
								SenderNotification
								|| SenderManagerNotification 
								|| RecipientNotification
								|| RecipientManagerNotification
								|| AdministratorNotification
								|| OtherNotification
								)
							{
								elemFolderNotifications.SetAttribute("from", NotificationFrom);
								elemFolderNotifications.SetAttribute("send", "true");

								elemFolderNotifications.SetAttribute("sender", (SenderNotification ? "true" : "false"));
								if(SenderNotification)
								{
									elemFolderNotifications.SetAttribute("senderId", SenderNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("senderManager", (SenderManagerNotification ? "true" : "false"));
								if(SenderManagerNotification)
								{
									elemFolderNotifications.SetAttribute("senderManagerId", SenderManagerNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("recipient", (RecipientNotification ? "true" : "false"));
								if(RecipientNotification)
								{
									elemFolderNotifications.SetAttribute("recipientId", RecipientNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("recipientManager", (RecipientManagerNotification ? "true" : "false"));
								if(RecipientManagerNotification)
								{
									elemFolderNotifications.SetAttribute("recipientManagerId", RecipientManagerNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("administrator", (AdministratorNotification ? "true" : "false"));
								if(AdministratorNotification)
								{
									elemFolderNotifications.SetAttribute("administratorId", AdministratorNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("other", (OtherNotification ? "true" : "false"));
								if(OtherNotification)
								{
									elemFolderNotifications.SetAttribute("otherId", OtherNotificationID.ToString());
									elemFolderNotifications.SetAttribute("otherAddress", OtherNotificationAddress);
								}

								// The date is written as 14 digits, from the four-digit year
								// through the seconds, on a 24-hour clock.
								elemFolderNotifications.SetAttribute("folderActionDate", CurrentDateTime.ToString("yyyyMMddHHmmss"));
							}
							else
							{
								elemFolderNotifications.SetAttribute("send", "false");
							}
						}
					}
				}

				// Keeps everything after the last backslash. With no backslash, LastIndexOf gives
				// -1 and the whole name is kept.
				string basefilename = XmlFilename.Substring(XmlFilename.LastIndexOf(@"\") + 1);
				// The trailing backslash is trimmed for the existence check and added back once.
				// An empty registry value makes CreateDirectory throw, so the call fails before
				// any file has changed.
				string PendingPathFiles = GetPP30String("PendingPath");
				if(PendingPathFiles.EndsWith(@"\"))
					PendingPathFiles = PendingPathFiles.Substring(0, PendingPathFiles.Length - 1);
				if(!Directory.Exists(PendingPathFiles))
					Directory.CreateDirectory(PendingPathFiles);
				PendingPathFiles += @"\";
				// For example, abc.pp in the queue folder is saved as _PPXML_abc.pp in the pending
				// folder.
				string pendingfile = PendingPathFiles + "_PPXML_" + basefilename;
				FileStream fsPending = new FileStream(pendingfile,FileMode.Create, FileAccess.Write, FileShare.Read);
				doc.Save(fsPending);
				fsPending.Close();				

				// The source XML is deleted only after the pending copy is saved, so a failed save
				// leaves the original where it was.
				File.Delete(XmlFilename);

				// The pickup folder comes from the document's own root attribute, not from the
				// registry. A missing attribute reads as empty and becomes a single backslash,
				// which roots the destination at the current drive.
				pickuppath = doc.DocumentElement.GetAttribute("pickupPath");
				if(!pickuppath.EndsWith(@"\"))
					pickuppath += @"\";
				// Both the full path and the base name drop their two-character extension, so
				// D:\Q\abc.pp maps to D:\Q\abc.eml, which moves to the pickup folder as
				// _PPXML_abc.eml.
				string emlpath = XmlFilename.Substring(0, XmlFilename.Length - 2) + "eml";
				string basename = basefilename.Substring(0, basefilename.Length - 2) + "eml";

				string destpath = pickuppath + "_PPXML_" + basename;

				// If the move throws, the XML is already in the pending folder and gone from the
				// queue, while the .eml stays where it was. The call returns false in that state.
				File.Move(emlpath,destpath);

				doc = null;				
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion

		#region DeleteMessage
		/// <summary>
		/// Forwards to the full overload with an empty NotificationFrom and the current local time.
		/// </summary>
		public bool DeleteMessage(int nFromFolderID, string FromFolderName, string XmlFilename, 
			bool bSendNotification, string Comment, bool IsFolderAction, 
			bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			out string ErrorMessage)
		{
			return DeleteMessage(nFromFolderID, FromFolderName, XmlFilename, 
				bSendNotification, Comment, IsFolderAction, 
				"", SenderNotification, SenderNotificationID, 
				SenderManagerNotification, SenderManagerNotificationID, 
				RecipientNotification, RecipientNotificationID, 
				RecipientManagerNotification, RecipientManagerNotificationID,
				AdministratorNotification, AdministratorNotificationID,
				OtherNotification, OtherNotificationID, OtherNotificationAddress,
				DateTime.Now, out ErrorMessage);
		}

		/// <summary>
		/// Forwards to the full overload with an empty NotificationFrom and the given time.
		/// </summary>
		public bool DeleteMessage(int nFromFolderID, string FromFolderName, string XmlFilename, 
			bool bSendNotification, string Comment, bool IsFolderAction, 
			bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			DateTime CurrentDateTime, out string ErrorMessage)
		{
			return DeleteMessage(nFromFolderID, FromFolderName, XmlFilename, 
				bSendNotification, Comment, IsFolderAction, 
				"", SenderNotification, SenderNotificationID, 
				SenderManagerNotification, SenderManagerNotificationID, 
				RecipientNotification, RecipientNotificationID, 
				RecipientManagerNotification, RecipientManagerNotificationID,
				AdministratorNotification, AdministratorNotificationID,
				OtherNotification, OtherNotificationID, OtherNotificationAddress,
				CurrentDateTime, out ErrorMessage);
		}

		/// <summary>
		/// Forwards to the full overload with the current local time.
		/// </summary>
		public bool DeleteMessage(int nFromFolderID, string FromFolderName, string XmlFilename, 
			bool bSendNotification, string Comment, bool IsFolderAction, 
			string NotificationFrom, bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			out string ErrorMessage)
		{
			return DeleteMessage(nFromFolderID, FromFolderName, XmlFilename, 
				bSendNotification, Comment, IsFolderAction, 
				NotificationFrom, SenderNotification, SenderNotificationID, 
				SenderManagerNotification, SenderManagerNotificationID, 
				RecipientNotification, RecipientNotificationID, 
				RecipientManagerNotification, RecipientManagerNotificationID,
				AdministratorNotification, AdministratorNotificationID,
				OtherNotification, OtherNotificationID, OtherNotificationAddress,
				DateTime.Now, out ErrorMessage);
		}

		/// <summary>
		/// Discards a held message through the same pending and pickup hand-off as DeliverMessage.
		/// The flags mark deletion, recipients' RULES elements are left alone, and both files carry
		/// a _PPXML_PPDEL_ prefix.
		/// </summary>
		public bool DeleteMessage(int nFromFolderID, string FromFolderName, string XmlFilename, 
			bool bSendNotification, string Comment, bool IsFolderAction, 
			string NotificationFrom, bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			DateTime CurrentDateTime, out string ErrorMessage)
		{
			ErrorMessage = "";			
			try 
			{
				string pickuppath;
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(XmlFilename);	
				doc.DocumentElement.SetAttribute("fromFolder", "true");
				doc.DocumentElement.SetAttribute("fromFolderId", nFromFolderID.ToString());
				doc.DocumentElement.SetAttribute("fromFolderName", FromFolderName);
				doc.DocumentElement.SetAttribute("moveToFolder", "false");
				// deleteMessage is the only root flag that differs from delivery.
				doc.DocumentElement.SetAttribute("deleteMessage", "true");
				doc.DocumentElement.SetAttribute("folderAction", (IsFolderAction ? "true" : "false"));

				XmlNodeList nlRecip = doc.SelectNodes("MESSAGE/RECIPIENT");
				foreach(XmlElement elemRecip in nlRecip)
				{
					XmlElement elemNotifications = (XmlElement)elemRecip.SelectSingleNode("NOTIFICATIONS");
					if(elemNotifications != null)
					{
						// Declining to notify turns off the delete notification rather than the
						// accept one.
						if(!bSendNotification)
						{
							elemNotifications.SetAttribute("delete", "false");
						}
						else if(bSendNotification && Comment.Length > 0)
						{
							elemNotifications.SetAttribute("comment", Comment);
						}
					}
					if(IsFolderAction)
					{
						XmlElement elemFolderNotifications = (XmlElement)elemRecip.SelectSingleNode("FOLDER_NOTIFICATIONS");
						if(elemFolderNotifications != null)
						{
							if(
								SenderNotification
								|| SenderManagerNotification 
								|| RecipientNotification
								|| RecipientManagerNotification
								|| AdministratorNotification
								|| OtherNotification
								)
							{
								elemFolderNotifications.SetAttribute("from", NotificationFrom);
								elemFolderNotifications.SetAttribute("send", "true");

								elemFolderNotifications.SetAttribute("sender", (SenderNotification ? "true" : "false"));
								if(SenderNotification)
								{
									elemFolderNotifications.SetAttribute("senderId", SenderNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("senderManager", (SenderManagerNotification ? "true" : "false"));
								if(SenderManagerNotification)
								{
									elemFolderNotifications.SetAttribute("senderManagerId", SenderManagerNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("recipient", (RecipientNotification ? "true" : "false"));
								if(RecipientNotification)
								{
									elemFolderNotifications.SetAttribute("recipientId", RecipientNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("recipientManager", (RecipientManagerNotification ? "true" : "false"));
								if(RecipientManagerNotification)
								{
									elemFolderNotifications.SetAttribute("recipientManagerId", RecipientManagerNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("administrator", (AdministratorNotification ? "true" : "false"));
								if(AdministratorNotification)
								{
									elemFolderNotifications.SetAttribute("administratorId", AdministratorNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("other", (OtherNotification ? "true" : "false"));
								if(OtherNotification)
								{
									elemFolderNotifications.SetAttribute("otherId", OtherNotificationID.ToString());
									elemFolderNotifications.SetAttribute("otherAddress", OtherNotificationAddress);
								}

								elemFolderNotifications.SetAttribute("folderActionDate", CurrentDateTime.ToString("yyyyMMddHHmmss"));
							}
							else
							{
								elemFolderNotifications.SetAttribute("send", "false");
							}
						}
					}
				}

				string basefilename = "";
				// A name with no backslash loses its first two characters, so a drive-relative
				// C:abc.pp gives abc.pp.
				int ctr = XmlFilename.LastIndexOf(@"\");
				if(ctr != -1)
					basefilename = XmlFilename.Substring(XmlFilename.LastIndexOf(@"\") + 1);
				else
					basefilename = XmlFilename.Substring(2);
				string PendingPathFiles = GetPP30String("PendingPath");
				if(PendingPathFiles.EndsWith(@"\"))
					PendingPathFiles = PendingPathFiles.Substring(0, PendingPathFiles.Length - 1);
				if(!Directory.Exists(PendingPathFiles))
					Directory.CreateDirectory(PendingPathFiles);
				PendingPathFiles += @"\";
				// For example, abc.pp is saved as _PPXML_PPDEL_abc.pp, and its body later moves as
				// _PPXML_PPDEL_abc.eml.
				string pendingfile = PendingPathFiles + "_PPXML_PPDEL_" + basefilename;
				FileStream fsPending = new FileStream(pendingfile,FileMode.Create, FileAccess.Write, FileShare.Read);
				doc.Save(fsPending);
				fsPending.Close();	
			
				File.Delete(XmlFilename);

				pickuppath = doc.DocumentElement.GetAttribute("pickupPath");
				if(!pickuppath.EndsWith(@"\"))
					pickuppath += @"\";
				string emlpath = XmlFilename.Substring(0, XmlFilename.Length - 2) + "eml";
				string basename = basefilename.Substring(0, basefilename.Length - 2) + "eml";

				string destpath = pickuppath + "_PPXML_PPDEL_" + basename;

				// As in delivery, a failed move leaves the pending XML written and the queue XML
				// deleted, with the body still in the queue.
				File.Move(emlpath,destpath);
				doc = null;				
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		#region MoveMessage
		/// <summary>
		/// Forwards to the full overload with an empty NotificationFrom and the current local time.
		/// </summary>
		public bool MoveMessage(int nFromFolderID, string FromFolderName, string XmlFilename, int nToFolderID, string ToFolderName,
			bool bSendNotification, string Comment, bool IsFolderAction, 
			bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			out string ErrorMessage)
		{
			return MoveMessage(nFromFolderID, FromFolderName, XmlFilename, nToFolderID, ToFolderName,
				bSendNotification, Comment, IsFolderAction, 
				"", SenderNotification, SenderNotificationID, 
				SenderManagerNotification, SenderManagerNotificationID, 
				RecipientNotification, RecipientNotificationID, 
				RecipientManagerNotification, RecipientManagerNotificationID,
				AdministratorNotification, AdministratorNotificationID,
				OtherNotification, OtherNotificationID, OtherNotificationAddress,
				DateTime.Now, out ErrorMessage);
		}

		/// <summary>
		/// Forwards to the full overload with an empty NotificationFrom and the given time.
		/// </summary>
		public bool MoveMessage(int nFromFolderID, string FromFolderName, string XmlFilename, int nToFolderID, string ToFolderName,
			bool bSendNotification, string Comment, bool IsFolderAction, 
			bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			DateTime CurrentDateTime, out string ErrorMessage)
		{
			return MoveMessage(nFromFolderID, FromFolderName, XmlFilename, nToFolderID, ToFolderName,
				bSendNotification, Comment, IsFolderAction, 
				"", SenderNotification, SenderNotificationID, 
				SenderManagerNotification, SenderManagerNotificationID, 
				RecipientNotification, RecipientNotificationID, 
				RecipientManagerNotification, RecipientManagerNotificationID,
				AdministratorNotification, AdministratorNotificationID,
				OtherNotification, OtherNotificationID, OtherNotificationAddress,
				CurrentDateTime, out ErrorMessage);
		}

		/// <summary>
		/// Forwards to the full overload with the current local time.
		/// </summary>
		public bool MoveMessage(int nFromFolderID, string FromFolderName, string XmlFilename, int nToFolderID, string ToFolderName,
			bool bSendNotification, string Comment, bool IsFolderAction, 
			string NotificationFrom, bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			out string ErrorMessage)
		{
			return MoveMessage(nFromFolderID, FromFolderName, XmlFilename, nToFolderID, ToFolderName,
				bSendNotification, Comment, IsFolderAction, 
				NotificationFrom, SenderNotification, SenderNotificationID, 
				SenderManagerNotification, SenderManagerNotificationID, 
				RecipientNotification, RecipientNotificationID, 
				RecipientManagerNotification, RecipientManagerNotificationID,
				AdministratorNotification, AdministratorNotificationID,
				OtherNotification, OtherNotificationID, OtherNotificationAddress,
				DateTime.Now, out ErrorMessage);
		}

		/// <summary>
		/// Transfers a held message to another folder through the same pending and pickup hand-off
		/// as DeliverMessage. The target folder's id and name go into the XML, and the id also goes
		/// into both file prefixes.
		/// </summary>
		public bool MoveMessage(int nFromFolderID, string FromFolderName, string XmlFilename, int nToFolderID, string ToFolderName,
			bool bSendNotification, string Comment, bool IsFolderAction, 
			string NotificationFrom, bool SenderNotification, int SenderNotificationID, 
			bool SenderManagerNotification, int SenderManagerNotificationID, 
			bool RecipientNotification, int RecipientNotificationID, 
			bool RecipientManagerNotification, int RecipientManagerNotificationID,
			bool AdministratorNotification, int AdministratorNotificationID,
			bool OtherNotification, int OtherNotificationID, string OtherNotificationAddress,
			DateTime CurrentDateTime, out string ErrorMessage)
		{
			ErrorMessage = "";			
			try 
			{
				string pickuppath;
				XmlDocument doc = new XmlDocument();
				doc.XmlResolver = null;
				doc.Load(XmlFilename);	
				doc.DocumentElement.SetAttribute("fromFolder", "true");
				doc.DocumentElement.SetAttribute("fromFolderId", nFromFolderID.ToString());
				doc.DocumentElement.SetAttribute("fromFolderName", FromFolderName);
				// The target folder is recorded by id and by name next to the source folder.
				// Recipients' RULES elements are not touched in this path.
				doc.DocumentElement.SetAttribute("moveToFolder", "true");
				doc.DocumentElement.SetAttribute("moveToFolderId", nToFolderID.ToString());
				doc.DocumentElement.SetAttribute("moveToFolderName", ToFolderName);
				doc.DocumentElement.SetAttribute("deleteMessage", "false");
				doc.DocumentElement.SetAttribute("folderAction", (IsFolderAction ? "true" : "false"));

				XmlNodeList nlRecip = doc.SelectNodes("MESSAGE/RECIPIENT");
				foreach(XmlElement elemRecip in nlRecip)
				{
					XmlElement elemNotifications = (XmlElement)elemRecip.SelectSingleNode("NOTIFICATIONS");
					if(elemNotifications != null)
					{
						if(!bSendNotification)
						{
							// Declining to notify turns off the move notification.
							elemNotifications.SetAttribute("move", "false");
						}
						else if(bSendNotification && Comment.Length > 0)
						{
							elemNotifications.SetAttribute("comment", Comment);
						}
					}
					if(IsFolderAction)
					{
						XmlElement elemFolderNotifications = (XmlElement)elemRecip.SelectSingleNode("FOLDER_NOTIFICATIONS");
						if(elemFolderNotifications != null)
						{
							if(
								SenderNotification
								|| SenderManagerNotification 
								|| RecipientNotification
								|| RecipientManagerNotification
								|| AdministratorNotification
								|| OtherNotification
								)
							{
								elemFolderNotifications.SetAttribute("from", NotificationFrom);
								elemFolderNotifications.SetAttribute("send", "true");

								elemFolderNotifications.SetAttribute("sender", (SenderNotification ? "true" : "false"));
								if(SenderNotification)
								{
									elemFolderNotifications.SetAttribute("senderId", SenderNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("senderManager", (SenderManagerNotification ? "true" : "false"));
								if(SenderManagerNotification)
								{
									elemFolderNotifications.SetAttribute("senderManagerId", SenderManagerNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("recipient", (RecipientNotification ? "true" : "false"));
								if(RecipientNotification)
								{
									elemFolderNotifications.SetAttribute("recipientId", RecipientNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("recipientManager", (RecipientManagerNotification ? "true" : "false"));
								if(RecipientManagerNotification)
								{
									elemFolderNotifications.SetAttribute("recipientManagerId", RecipientManagerNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("administrator", (AdministratorNotification ? "true" : "false"));
								if(AdministratorNotification)
								{
									elemFolderNotifications.SetAttribute("administratorId", AdministratorNotificationID.ToString());
								}

								elemFolderNotifications.SetAttribute("other", (OtherNotification ? "true" : "false"));
								if(OtherNotification)
								{
									elemFolderNotifications.SetAttribute("otherId", OtherNotificationID.ToString());
									elemFolderNotifications.SetAttribute("otherAddress", OtherNotificationAddress);
								}

								elemFolderNotifications.SetAttribute("folderActionDate", CurrentDateTime.ToString("yyyyMMddHHmmss"));
							}
							else
							{
								elemFolderNotifications.SetAttribute("send", "false");
							}
						}
					}
				}

				string basefilename = XmlFilename.Substring(XmlFilename.LastIndexOf(@"\") + 1);
				string PendingPathFiles = GetPP30String("PendingPath");
				if(PendingPathFiles.EndsWith(@"\"))
					PendingPathFiles = PendingPathFiles.Substring(0, PendingPathFiles.Length - 1);
				if(!Directory.Exists(PendingPathFiles))
					Directory.CreateDirectory(PendingPathFiles);
				PendingPathFiles += @"\";
				// The target id is embedded in the name. With id 42, abc.pp is saved as
				// _PPXML__PPMOV42_abc.pp and its body moves as _PPXML__PPMOV42_abc.eml.
				string pendingfile = PendingPathFiles + "_PPXML__PPMOV" + nToFolderID + "_" + basefilename;
				FileStream fsPending = new FileStream(pendingfile,FileMode.Create, FileAccess.Write, FileShare.Read);
				doc.Save(fsPending);
				fsPending.Close();	


				File.Delete(XmlFilename);

				pickuppath = doc.DocumentElement.GetAttribute("pickupPath");
				if(!pickuppath.EndsWith(@"\"))
					pickuppath += @"\";
				
				string emlpath = XmlFilename.Substring(0, XmlFilename.Length - 2) + "eml";
				string basename = basefilename.Substring(0, basefilename.Length - 2) + "eml";

				string destpath = pickuppath + "_PPXML__PPMOV" + nToFolderID + "_" + basename;

				File.Move(emlpath,destpath);

				doc = null;

				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		
		#region Store Sink Event support
		#region RegisterStoreSink
		/// <summary>
		/// Creates an Exchange store event registration item named SinkName inside the folder at
		/// SinkPath, through the ExOLEDB provider with the given credentials.
		/// </summary>
		public bool RegisterStoreSink(string SinkName, string SinkPath, string Username, string Password, out string ErrorMessage)
		{
			ErrorMessage = "";
			bool exists = false;
			
			// The existence check runs first, so a second call finds the item and returns true
			// without writing. When the check itself fails, its ErrorMessage is returned.
			if(!StoreSinkExists(SinkName, SinkPath, Username, Password, out exists, out ErrorMessage))
				return false;
			if(exists) return true;

			try 
			{
				ADODB._Connection conn = new ADODB.ConnectionClass();
				ADODB._Record rec = new ADODB.RecordClass();
	
				conn.Provider = "ExOLEDB.DataSource";
				// Dropping one trailing slash makes the join below use exactly one slash, so
				// Folder/ and Sink give Folder/Sink.
				if(SinkPath.EndsWith("/")) SinkPath = SinkPath.Substring(0, SinkPath.Length - 1);
				conn.Open(SinkPath, Username, Password, (int)(ADODB.ConnectOptionEnum.adConnectUnspecified));
		
				// Creating the item and setting its fields happen in one transaction, which is
				// committed only after Fields.Update succeeds.
				conn.BeginTrans();
				try 
				{
					string Url = SinkPath + "/" + SinkName;

					rec.Open(Url, conn, ADODB.ConnectModeEnum.adModeReadWrite, ADODB.RecordCreateOptionsEnum.adCreateNonCollection, ADODB.RecordOpenOptionsEnum.adOpenRecordUnspecified, Username, Password);

					// The item is marked as an event registration that fires on save, handled by
					// the named sink class, scoped to the registration URL.
					rec.Fields["DAV:contentclass"].Value = "urn:content-class:storeeventreg";
					rec.Fields["http://schemas.microsoft.com/exchange/events/EventMethod"].Value = "onsave";
					rec.Fields["http://schemas.microsoft.com/exchange/events/SinkClass"].Value = "PP4_PubFolder.Async";
					rec.Fields["http://schemas.microsoft.com/exchange/events/Scope"].Value = Url;
					// The criteria limit the sink to items that are not hidden and whose content
					// class is a message.
					rec.Fields["http://schemas.microsoft.com/exchange/events/Criteria"].Value = "WHERE \"DAV:ishidden\" = FALSE and \"DAV:contentclass\" = 'urn:content-classes:message'";
					rec.Fields.Update();
					conn.CommitTrans();
					rec.Close();
				}
				catch(Exception exin)
				{
					// On any failure inside the transaction the work is rolled back and the
					// connection closed before the inner error is returned.
					conn.RollbackTrans();
					conn.Close();
					ErrorMessage = exin.Message;
					return false;
				}
				conn.Close();
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}

			return false;
		}
		#endregion

		#region RegisterStoreSinkWebDav
		/// <summary>
		/// Passes every argument through, with false for the one extra flag the longer overload
		/// takes.
		/// </summary>
		public bool RegisterStoreSinkWebDav(string SinkName, string SinkPath, bool UseCurrentCredentials, string Username, string Userdomain, string Password, bool UseNTLM, bool UseSSL, out string ErrorMessage)
		{
			ErrorMessage = "";
			return RegisterStoreSinkWebDav(SinkName,SinkPath,UseCurrentCredentials,Username,Userdomain,Password,UseNTLM,UseSSL,false,out ErrorMessage);
		}
		#endregion
		#region UnregisterStoreSink
		/// <summary>
		/// Deletes the registration item if it exists. An item that is already absent counts as
		/// success.
		/// </summary>
		public bool UnregisterStoreSink(string SinkName, string SinkPath, string Username, string Password, out string ErrorMessage)
		{
			ErrorMessage = "";
			bool exists = false;
			
			if(!StoreSinkExists(SinkName, SinkPath, Username, Password, out exists, out ErrorMessage))
				return false;
			if(!exists) return true;

			try 
			{
				ADODB._Connection conn = new ADODB.ConnectionClass();
				ADODB._Record rec = new ADODB.RecordClass();
	
				conn.Provider = "ExOLEDB.DataSource";
				if(SinkPath.EndsWith("/")) SinkPath = SinkPath.Substring(0, SinkPath.Length - 1);
				conn.Open(SinkPath, Username, Password, (int)(ADODB.ConnectOptionEnum.adConnectUnspecified));
		
				try
				{
					string Url = SinkPath + "/" + SinkName;
					// adFailIfNotExists makes the open throw rather than create the item, and
					// DeleteRecord then removes it. There is no transaction here, unlike
					// registration.
					rec.Open(Url, conn, ADODB.ConnectModeEnum.adModeReadWrite, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, ADODB.RecordOpenOptionsEnum.adOpenRecordUnspecified, Username, Password);
					rec.DeleteRecord(Url, false);
					rec.Close();
				}
				catch(Exception exin)
				{
					conn.Close();
					ErrorMessage = exin.Message;
					return false;
				}
				conn.Close();
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}

			return false;
		}
		#endregion
		#region StoreSinkExists
		/// <summary>
		/// Returns false only when the connection to SinkPath fails. Once connected, any failure to
		/// open the item, whether it is absent or access is refused, reads as Exists = false with a
		/// true result.
		/// </summary>
		public bool StoreSinkExists(string SinkName, string SinkPath, string Username, string Password, out bool Exists, out string ErrorMessage)
		{
			ErrorMessage = "";
			Exists = false;
			try 
			{
				ADODB._Connection conn = new ADODB.ConnectionClass();
				ADODB._Record rec = new ADODB.RecordClass();

				conn.Provider = "ExOLEDB.DataSource";
				if(SinkPath.EndsWith("/")) SinkPath = SinkPath.Substring(0, SinkPath.Length - 1);
				conn.Open(SinkPath, Username, Password, (int)(ADODB.ConnectOptionEnum.adConnectUnspecified));

				try
				{
					string Url = SinkPath + "/" + SinkName;
					rec.Open(Url, conn, ADODB.ConnectModeEnum.adModeReadWrite, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, ADODB.RecordOpenOptionsEnum.adOpenRecordUnspecified, Username, Password);
					rec.Close();
					Exists = true;
				}
				catch {}
				conn.Close();
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion

		#region ReadPublicFolderTree
		/// <summary>
		/// Lists the visible direct child folders of a public folder as href to display name. An
		/// empty Path starts from the domain's Public Folders root.
		/// </summary>
		public bool ReadPublicFolderTree(string Path, out Hashtable folders, out string ErrorMessage)
		{
			ErrorMessage = "";			
			folders = new System.Collections.Hashtable();
 
			try 
			{
				string CurrentPath = "";
				// The root is built from the local machine's Active Directory domain DNS name
				// under the backofficestorage namespace.
				if(Path.Length == 0)
				{
					ActiveDs.ADSystemInfo pinfo = new ActiveDs.ADSystemInfoClass();
					CurrentPath = "file://./backofficestorage/" + pinfo.DomainDNSName + "/Public Folders";
				}
				else
				{
					CurrentPath = Path;
				}
	
				ADODB._Record rec = new ADODB.RecordClass();
	
				rec.Open(CurrentPath, string.Empty, ADODB.ConnectModeEnum.adModeUnknown, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, ADODB.RecordOpenOptionsEnum.adOpenRecordUnspecified, string.Empty, string.Empty);
		
				// A shallow traversal returns only the immediate children. Hidden items are
				// filtered out in the query, and other content classes are filtered out in the
				// loop.
				string query =  "select  \"urn:schemas:mailheader:content-class\", \"DAV:href\", \"DAV:displayname\" from scope ('shallow traversal of \"" + CurrentPath + "\"')  WHERE \"DAV:ishidden\" = false";
				ADODB._Recordset rs = new ADODB.RecordsetClass();
				rs.Open(query, rec.ActiveConnection ,ADODB.CursorTypeEnum.adOpenUnspecified ,ADODB.LockTypeEnum.adLockUnspecified, 0);
	
				while(!rs.EOF)
				{ 
					if(rs.Fields["urn:schemas:mailheader:content-class"].Value.ToString().Equals("urn:content-classes:folder"))
					{
						// Rows are keyed by href, so the first display name seen for a URL is
						// kept.
						if(!folders.ContainsKey(rs.Fields["DAV:href"].Value.ToString()))
						{
							folders.Add(rs.Fields["DAV:href"].Value.ToString(), rs.Fields["DAV:displayname"].Value.ToString());
						}
					}
					rs.MoveNext();
				}
				
				rs.Close();
				rec.Close();
			} 
			catch(Exception ex) 
			{
				// folders is never null, but after an error it may hold the rows read before the
				// failure.
				ErrorMessage = ex.Message;
				return false;
			}

			return true;
		}
		#endregion

		#region GetADODomainName
		/// <summary>
		/// Returns the local machine's Active Directory domain DNS name, or false with the error
		/// when it cannot be read.
		/// </summary>
		public bool GetADODomainName(out string DomainName, out string ErrorMessage)
		{
			ErrorMessage = "";
			DomainName = "";
			try 
			{
				ActiveDs.ADSystemInfo pinfo = new ActiveDs.ADSystemInfoClass();
				DomainName = pinfo.DomainDNSName;
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}

		/// <summary>
		/// Rewrites a URL-encoded public folder path into the ExOLEDB file form. For example, a
		/// path ending in public/Team%20A becomes the domain's Public Folders root plus Team A/. A
		/// path without public/ gives an empty string.
		/// </summary>
		public string ConvertWebDavPathToADO(string WebDavPath)
		{
			string strADOPath = "";
			string strWebDavPath = HttpUtility.UrlDecode(WebDavPath);
			
			// The match ignores case, and only the text after the first public/ is kept.
			int nPos = strWebDavPath.ToLower().IndexOf("public/");
			if (nPos != -1)
			{
				strWebDavPath = strWebDavPath.Substring(nPos+7);
				
				ActiveDs.ADSystemInfo pinfo = new ActiveDs.ADSystemInfoClass();
				strADOPath ="file://./backofficestorage/" + pinfo.DomainDNSName + "/Public Folders/" + strWebDavPath;
				if (!strADOPath.EndsWith("/"))
				{
					strADOPath += "/";
				}
			}
			return strADOPath;
		}
		#endregion
		#region MapiInstalled
		/// <summary>
		/// Reports whether a MAPI session object can be created on this machine. Nothing is logged
		/// on.
		/// </summary>
		public bool MapiInstalled()
		{
			try 
			{
				MAPI.Session session = new MAPI.SessionClass();
			} 
			catch(Exception) 
			{
				return false;
			}
			return true;
		}
		#endregion
		#region DeleteJunkMailFolder
		/// <summary>
		/// Logs on to MailServer for Username and removes every inbox rule whose name equals
		/// RuleName, then saves the rule set. No matching rule still returns true.
		/// </summary>
		public bool DeleteJunkMailFolder(string MailServer, string Username, string RuleName, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				MAPI.Session session = new MAPI.SessionClass();
				// The empty profile and password arguments are paired with the server and mailbox
				// joined by a newline as the profile information.
				session.Logon("", "", false, true, true, true, MailServer + "\n" + Username);
				MAPI.Folder inbox = (MAPI.Folder)session.Inbox;
				MSExchange.Rules rules = new MSExchange.RulesClass();
				rules.Folder = inbox;
				foreach(MSExchange.Rule rule in rules)
				{
					// The comparison is ordinal and case-sensitive, and every rule with that exact
					// name is deleted.
					if(rule.Name.Equals(RuleName))
					{
						rules.Delete(rule.index);
					}
				}
				// Deletions take effect on the server only when Update saves the rule collection.
				rules.Update();
				session.Logoff();
				return true;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;

		}

		/// <summary>
		/// Same as the overload above, but logs on with an explicit account and password.
		/// </summary>
		public bool DeleteJunkMailFolder(string MailServer, string logonusername, string logonpassword, string Username, string RuleName, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				MAPI.Session session = new MAPI.SessionClass();
				session.Logon(logonusername, logonpassword, false, true, true, true, MailServer + "\n" + Username);
				MAPI.Folder inbox = (MAPI.Folder)session.Inbox;
				MSExchange.Rules rules = new MSExchange.RulesClass();
				rules.Folder = inbox;
				foreach(MSExchange.Rule rule in rules)
				{
					if(rule.Name.Equals(RuleName))
					{
						rules.Delete(rule.index);
					}
				}
				rules.Update();
				session.Logoff();
				return true;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;

		}
		#endregion
		#region GetPolicyPatrolStatus
		/// <summary>
		/// Reads which of the three SMTP sink bindings exist on the given virtual server instance
		/// and whether each is enabled. Missing bindings leave their pair of flags false.
		/// </summary>
		public bool GetPolicyPatrolStatus(int nInstance, out bool bInboundIsInstalled, out bool bInboundIsRunning, 
			out bool bPerRecipIsInstalled, out bool bPerRecipIsRunning,
			out bool bPostCatIsInstalled, out bool bPostCatIsRunning, out string ErrorMessage)
		{
			bInboundIsInstalled = false;
			bInboundIsRunning = false;
			bPerRecipIsInstalled = false;
			bPerRecipIsRunning = false;
			bPostCatIsInstalled = false;
			bPostCatIsRunning = false;
			ErrorMessage = "";
			try 
			{
				SEOLib.CEventUtil EvUtil = new SEOLib.CEventUtil();
					
				string SMTPSinkIID = "{fb65c4dc-e468-11d1-aa67-00c04fa345f6}";
				object SMTPSinkIIDAsVariant = SMTPSinkIID;

				string SMTPSinkCatID = "{1b3c0666-e470-11d1-aa67-00c04fa345f6}";
				// The instance number is turned into the GUID that keys that virtual server's
				// event source.
				string VirtualServerGUID = ((SEOLib.IEventUtil)EvUtil).GetIndexedGUID(SMTPSinkCatID, nInstance);				
				object VirtualServerGUIDAsVariant = VirtualServerGUID;

				SEOLib.CEventManager objEvMgr = new SEOLib.CEventManagerClass();
				SEOLib.IEventSourceType objSourceType = objEvMgr.SourceTypes.Item(ref SMTPSinkIIDAsVariant);
				SEOLib.IEventSource objSource = objSourceType.Sources.Item(ref VirtualServerGUIDAsVariant);

				SEOLib.IEventBindingManager objBindMgr = objSource.GetBindingManager ();
				SEOLib.IEventBindings objBindings;

				string state;

				string EventCatID = "{F6628C8D-0D5E-11d2-AA68-00C04FA35B82}"; // CDOEVENT_ASYNC_SMTPON_ARRIVALSINK
				objBindings = objBindMgr.get_Bindings(EventCatID); 
				// Two sink classes are recognised among the arrival bindings. When one is bound
				// more than once, the last binding's Enabled value is kept.
				foreach(SEOLib.IEventBinding binding in objBindings) 
				{
					state = binding.SinkClass;
					if(state.Equals("PP4_SMTPSink.Inbound"))
					{
						bInboundIsInstalled = true;
						bInboundIsRunning = binding.Enabled;
					}
					if(state.Equals("PP4_SMTPSink.PerRcpt"))
					{
						bPerRecipIsInstalled = true;
						bPerRecipIsRunning = binding.Enabled;
					}

				}
				
				EventCatID = "{76719654-05A6-11d2-9dfd-00C04FA322BA}"; // CDOEVENT_PRIORITIZE_SINK
				objBindings = objBindMgr.get_Bindings(EventCatID); 
				// The prioritize bindings are scanned the same way for the third sink class.
				foreach(SEOLib.IEventBinding binding in objBindings) 
				{
					state = binding.SinkClass;
					if(state.Equals("PP4_SMTPSink.PostCat"))
					{
						bPostCatIsInstalled = true;
						bPostCatIsRunning = binding.Enabled;
					}

				}

				if (System.Runtime.InteropServices.Marshal.IsComObject(EvUtil)) // the event utilities are COM objects only on a real IIS
				{
				System.Runtime.InteropServices.Marshal.ReleaseComObject(EvUtil);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(objEvMgr);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(objSourceType);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(objSource);
				System.Runtime.InteropServices.Marshal.ReleaseComObject(objBindMgr);
				}

				EvUtil = null;
				objEvMgr = null;
				objSourceType = null;
				objSource = null;
				objBindMgr = null;

				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		#region SetPolicyPatrolStatus
		/// <summary>
		/// Enables or disables every existing binding of the three sink classes on the given
		/// instance and saves each change. If none are bound, nothing changes and the result is
		/// still true.
		/// </summary>
		public bool SetPolicyPatrolStatus(int nInstance, bool Start, out string ErrorMessage)
		{
			ErrorMessage = "";
			try 
			{
				SEOLib.CEventUtil EvUtil = new SEOLib.CEventUtil();
					
				string SMTPSinkIID = "{fb65c4dc-e468-11d1-aa67-00c04fa345f6}";
				object SMTPSinkIIDAsVariant = SMTPSinkIID;

				string SMTPSinkCatID = "{1b3c0666-e470-11d1-aa67-00c04fa345f6}";
				string VirtualServerGUID = ((SEOLib.IEventUtil)EvUtil).GetIndexedGUID(SMTPSinkCatID, nInstance);				
				object VirtualServerGUIDAsVariant = VirtualServerGUID;

				SEOLib.CEventManager objEvMgr = new SEOLib.CEventManagerClass();
				SEOLib.IEventSourceType objSourceType = objEvMgr.SourceTypes.Item(ref SMTPSinkIIDAsVariant);
				SEOLib.IEventSource objSource = objSourceType.Sources.Item(ref VirtualServerGUIDAsVariant);

				SEOLib.IEventBindingManager objBindMgr = objSource.GetBindingManager ();
				SEOLib.IEventBindings objBindings;

				string state;

				string EventCatID = "{F6628C8D-0D5E-11d2-AA68-00C04FA35B82}"; // CDOEVENT_ASYNC_SMTPON_ARRIVALSINK
				objBindings = objBindMgr.get_Bindings(EventCatID); 
				foreach(SEOLib.IEventBinding binding in objBindings) 
				{
					state = binding.SinkClass;
					if(state.Equals("PP4_SMTPSink.Inbound"))
					{
						// Each binding is saved on its own, so a failure part way leaves the
						// earlier bindings already changed.
						binding.let_Enabled(Start);
						binding.Save();
					}
					if(state.Equals("PP4_SMTPSink.PerRcpt"))
					{
						binding.let_Enabled(Start);
						binding.Save();
					}
				}
				
				EventCatID = "{76719654-05A6-11d2-9dfd-00C04FA322BA}"; // CDOEVENT_PRIORITIZE_SINK
				objBindings = objBindMgr.get_Bindings(EventCatID); 
				foreach(SEOLib.IEventBinding binding in objBindings) 
				{
					state = binding.SinkClass;
					if(state.Equals("PP4_SMTPSink.PostCat"))
					{
						binding.let_Enabled(Start);
						binding.Save();
					}
				}
				 
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		#region RegisterPolicyPatrolSinks
		/// <summary>
		/// Adds whichever of the three sink bindings is missing on the given instance, created
		/// enabled. Bindings that already exist are left exactly as found, enabled or not.
		/// </summary>
		public bool RegisterPolicyPatrolSinks(int nInstance, string PickupFolder, out string ErrorMessage)
		{
			ErrorMessage = "";
			
			try 
			{
				bool bInboundIsInstalled = false;
				bool bInboundIsRunning = false;
				bool bPerRecipIsInstalled = false;
				bool bPerRecipIsRunning = false;
				bool bPostCatIsInstalled = false;
				bool bPostCatIsRunning = false;
				// The status query decides what to add. If it fails, the code falls through to
				// false with its ErrorMessage.
				if(GetPolicyPatrolStatus(nInstance, out bInboundIsInstalled, out bInboundIsRunning, out bPerRecipIsInstalled, out bPerRecipIsRunning, out bPostCatIsInstalled, out bPostCatIsRunning, out ErrorMessage))
				{
					SEOLib.CEventUtil EvUtil = new SEOLib.CEventUtil();
					
					string SMTPSinkIID = "{fb65c4dc-e468-11d1-aa67-00c04fa345f6}";
					object SMTPSinkIIDAsVariant = SMTPSinkIID;

					string SMTPSinkCatID = "{1b3c0666-e470-11d1-aa67-00c04fa345f6}";
					string VirtualServerGUID = ((SEOLib.IEventUtil)EvUtil).GetIndexedGUID(SMTPSinkCatID, nInstance);
					object VirtualServerGUIDAsVariant = VirtualServerGUID;

					SEOLib.CEventManager objEvMgr = new SEOLib.CEventManagerClass();
					SEOLib.IEventSourceType objSourceType = objEvMgr.SourceTypes.Item(ref SMTPSinkIIDAsVariant);
					SEOLib.IEventSource objSource = objSourceType.Sources.Item(ref VirtualServerGUIDAsVariant);
					SEOLib.IEventBindingManager objBindMgr = objSource.GetBindingManager ();

					SEOLib.IEventBindings objBindings;
					string EventCatID = "{F6628C8D-0D5E-11d2-AA68-00C04FA35B82}"; // CDOEVENT_ASYNC_SMTPON_ARRIVALSINK
					objBindings = objBindMgr.get_Bindings(EventCatID);
					if(!bInboundIsInstalled)
					{
						// Each binding gets display name, sink class and enabled state before its
						// properties are filled and it is saved.
						SEOLib.IEventBinding binding = objBindings.Add(string.Empty);
						binding.let_DisplayName("PP4_SBSink");
						binding.let_SinkClass("PP4_SMTPSink.Inbound");
						binding.let_Enabled(true);

						// Source properties carry a priority of 0 and a rule of MAIL here, and
						// RCPT for the per-recipient binding below.
						SEOLib.IEventPropertyBag sp = binding.SourceProperties;
						object vp = (object)0;
						object vp2 = "MAIL";
						sp.Add("Priority", ref vp);
						sp.Add("Rule", ref vp2);

						// The sink learns its virtual server through SMTPVS, set to the same
						// instance number.
						SEOLib.IEventPropertyBag pb = binding.SinkProperties;
						object vk1 = (object)nInstance;
						pb.Add("SMTPVS", ref vk1);

						binding.Save();
					}


					if(!bPerRecipIsInstalled)
					{
						SEOLib.IEventBinding binding = objBindings.Add(string.Empty);
						binding.let_DisplayName("PP4_RcptSink");
						binding.let_SinkClass("PP4_SMTPSink.PerRcpt");
						binding.let_Enabled(true);

						SEOLib.IEventPropertyBag sp = binding.SourceProperties;
						object vp = (object)0;
						object vp2 = "RCPT";
						sp.Add("Priority", ref vp);
						sp.Add("Rule", ref vp2);

						SEOLib.IEventPropertyBag pb = binding.SinkProperties;
						object vk1 = (object)nInstance;
						pb.Add("SMTPVS", ref vk1);

						binding.Save();
					}


					objBindings = objBindMgr.get_Bindings("{76719654-05A6-11d2-9dfd-00C04FA322BA}");
					if(!bPostCatIsInstalled)
					{
						SEOLib.IEventBinding binding = objBindings.Add(string.Empty);
						binding.let_DisplayName("PP4_PostCatSink");
						binding.let_SinkClass("PP4_SMTPSink.PostCat");
						binding.let_Enabled(true);

						SEOLib.IEventPropertyBag sp = binding.SourceProperties;
						object vp = (object)0;
						sp.Add("Priority", ref vp);

						SEOLib.IEventPropertyBag pb = binding.SinkProperties;
						// The post-categorizer binding also receives PickupFolder as its
						// PickupPath property.
						object vk1 = (object)PickupFolder;
						object vk2 = (object)nInstance;
						pb.Add("PickupPath", ref vk1);
						pb.Add("SMTPVS", ref vk2);

						binding.Save();
					}
					return true;
				}
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		#endregion

		#region GetFileList
		/// <summary>
		/// Lists files in Path matching Filter. files is null when the call fails.
		/// </summary>
		public bool GetFileList(string Path, string Filter, out string[] files, out string ErrorMessage)
		{
			files = null;
			ErrorMessage = "";
			try
			{
				files = Directory.GetFiles(Path, Filter);
				return true;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		#region FileExists
		/// <summary>
		/// Returns false both when the file is absent and when the check throws. Only in the second
		/// case is ErrorMessage set.
		/// </summary>
		public bool FileExists(string Filename, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				return File.Exists(Filename);
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		#endregion
		#region GetFileStream
		/// <summary>
		/// Loads a whole file into a MemoryStream positioned at 0. The file is opened read-only and
		/// shared for reading.
		/// </summary>
		public bool GetFileStream(string Filename, out MemoryStream stm, out string ErrorMessage)
		{
			stm = null;
			ErrorMessage = "";
			try 
			{
				FileStream fs = new FileStream(Filename, FileMode.Open, FileAccess.Read, FileShare.Read);
				Byte[] ab = new Byte[fs.Length];
				fs.Read(ab, 0, (int)fs.Length);
				fs.Close();
				stm = new MemoryStream(ab);
				return true;
			} 
			catch(Exception mex) 
			{
				ErrorMessage = mex.Message;
			}
			return false;		
		}

		#endregion
		#region SaveFile
		/// <summary>
		/// Replaces Filename with the text in Data.
		/// </summary>
		public bool SaveFile(string Filename, string Data, out string ErrorMessage)
		{
			ErrorMessage = "";
			try 
			{

				if(File.Exists(Filename)) File.Delete(Filename);
				FileStream fs = new FileStream(Filename, FileMode.Create, FileAccess.Write, FileShare.Read);
				// A StreamWriter built on a stream writes UTF-8 without a byte-order mark, and
				// closing it also closes fs.
				StreamWriter sw = new StreamWriter(fs);
				sw.Write(Data);
				sw.Close();
				fs.Close();
				return true;
			} 
			catch(Exception mex) 
			{
				ErrorMessage = mex.Message;
			}
			return false;		
		}
		#endregion
		#region SaveFileStream
		/// <summary>
		/// Rewinds stm first, so the whole stream is written regardless of where the caller left
		/// it. An existing file is truncated and overwritten.
		/// </summary>
		public bool SaveFileStream(string Filename, MemoryStream stm, out string ErrorMessage)
		{
			ErrorMessage = "";
			try 
			{

				stm.Position = 0;
				FileStream fs = new FileStream(Filename, FileMode.Create, FileAccess.Write, FileShare.Read);
				Byte[] ab = new Byte[stm.Length];
				stm.Read(ab, 0, (int)stm.Length);
				fs.Write(ab, 0 , ab.Length);
				fs.Close();
				return true;
			} 
			catch(Exception mex) 
			{
				ErrorMessage = mex.Message;
			}
			return false;		
		}
		#endregion
		#region CreateFolder
		/// <summary>
		/// Trims one trailing backslash and creates the folder with any missing parents. An
		/// existing folder also returns true.
		/// </summary>
		public bool CreateFolder(string Path, out string ErrorMessage)
		{
			ErrorMessage = "";
			try 
			{
				if(Path.EndsWith(@"\")) Path = Path.Substring(0, Path.Length - 1);
				if(!Directory.Exists(Path))
					Directory.CreateDirectory(Path);
				return true;
			} 
			catch(Exception mex) 
			{
				ErrorMessage = mex.Message;
			}
			return false;		
		}
		#endregion
		
		#region TestPOP3Settings
		/// <summary>
		/// Logs on and straight back off with POP3DL. The first step that reports failure ends the
		/// call with false and that step's message.
		/// </summary>
		public bool TestPOP3Settings(string Server, int Port, string Username, string Password, out string ErrorMessage)
		{
			ErrorMessage = "";
			try 
			{
				POP3DL pop3dl = new POP3DL(Server, Port, Username, Password);
				if(!pop3dl.Logon(out ErrorMessage))
					return false;

				if(!pop3dl.Logoff(out ErrorMessage))
					return false;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
				return false;
			}
			return true;
		}
		#endregion
		#region FolderExists
		/// <summary>
		/// Returns false for a missing folder and for any error, with no message.
		/// </summary>
		public bool FolderExists(string FolderPath)
		{
			try
			{
				return Directory.Exists(FolderPath);
			}
			catch{};
			return false;
		}
		#endregion

		#region RestoreEmailIS
		/// <summary>
		/// Restores a message into a mailbox through the restore component. The stream is written
		/// to a temporary .eml file under the registry's TempPath, which is handed over by path and
		/// then deleted.
		/// </summary>
		public bool RestoreEmailIS(string mailboxname, MemoryStream emlstm, out string ErrorMessage)
		{
			ErrorMessage = "";
						
			exchange_restoreLib.IMailboxRestore restore = null;
			try
			{
				restore = new exchange_restoreLib.MailboxRestoreClass();
				restore.OpenMailBox(mailboxname);

				string mtempname = GetPP30String("TempPath");
				// The file name is a GUID with its dashes removed, 32 hex digits plus .eml, so
				// concurrent restores get distinct names.
				mtempname += (mtempname.EndsWith("\\") ? "" : "\\") + Guid.NewGuid().ToString().Replace("-","") + ".eml";
				
				FileStream fs = new FileStream(mtempname, FileMode.Create, FileAccess.Write);
				Byte[] ab = new Byte[50000];
				emlstm.Position = 0;
				// The stream is rewound and copied in blocks of at most 50000 bytes. An empty
				// stream makes one pass of 0 bytes.
				do
				{
					long buflen = emlstm.Length - emlstm.Position > ab.Length ? ab.Length : emlstm.Length - emlstm.Position;
					emlstm.Read(ab, 0, (int)buflen);
					fs.Write(ab, 0, (int)buflen);
				} while(emlstm.Position < emlstm.Length);
				fs.Close();

				restore.RestoreMail(mtempname);				

				File.Delete(mtempname);
				restore.CloseMailBox();
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
				try
				{
					if(restore != null)
					{
						// When the restore object exists, its own error source and code are
						// appended to the message, for example (IMailboxRestore L:2 C:5).
						int source = 0, code = 0;
						restore.GetErrorInfo(ref source, ref code);
						ErrorMessage += "(IMailboxRestore L:" + source + " C:" + code +")";
					}
				}catch{}
			}
			return false;
		}
		#endregion
		#region RestoreEmailISEx
		/// <summary>
		/// Same restore path as RestoreEmailIS, taking the message as a byte array wrapped in a
		/// MemoryStream.
		/// </summary>
		public bool RestoreEmailISEx(string mailboxname, byte[] emailBuf, out string ErrorMessage)
		{
			ErrorMessage = "";
						
			MemoryStream emlstm = null;
			exchange_restoreLib.IMailboxRestore restore = null;
			try
			{
				emlstm = new MemoryStream(emailBuf);
				restore = new exchange_restoreLib.MailboxRestoreClass();
				restore.OpenMailBox(mailboxname);

				string mtempname = GetPP30String("TempPath");
				mtempname += (mtempname.EndsWith("\\") ? "" : "\\") + Guid.NewGuid().ToString().Replace("-","") + ".eml";
				
				FileStream fs = new FileStream(mtempname, FileMode.Create, FileAccess.Write);
				Byte[] ab = new Byte[50000];
				emlstm.Position = 0;
				do
				{
					long buflen = emlstm.Length - emlstm.Position > ab.Length ? ab.Length : emlstm.Length - emlstm.Position;
					emlstm.Read(ab, 0, (int)buflen);
					fs.Write(ab, 0, (int)buflen);
				} while(emlstm.Position < emlstm.Length);
				fs.Close();

				restore.RestoreMail(mtempname);				

				File.Delete(mtempname);
				restore.CloseMailBox();
				return true;
			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
				try
				{
					if(restore != null)
					{
						int source = 0, code = 0;
						restore.GetErrorInfo(ref source, ref code);
						ErrorMessage += "(IMailboxRestore L:" + source + " C:" + code +")";
					}
				}catch{}
			}
			return false;
		}
		#endregion

		#region RestoreEmailISADO
 
		/// <summary>
		/// Returns true only when both a connection and a record open succeed at Path/FolderName.
		/// Any failure, including bad credentials, reads as not existing.
		/// </summary>
		private bool RestoreEmailFolderExistsADO(string Path, string FolderName, string Username, string Password)
		{
			bool bResult = false;
			ADODB._Connection cn = null;
			ADODB._Record rec = null;
			try
			{
				cn = new ADODB.ConnectionClass();
				cn.Provider = "ExOLEDB.DataSource";
				
				
				cn.Open(Path + "/" + FolderName, Username, Password, 0);
				rec = new ADODB.RecordClass();
				rec.Open(Path + "/" + FolderName, cn, ADODB.ConnectModeEnum.adModeRead, ADODB.RecordCreateOptionsEnum.adFailIfNotExists, ADODB.RecordOpenOptionsEnum.adOpenRecordUnspecified, Username, Password);

				rec.Close();
				rec=null;
				cn.Close();
				cn = null;

				bResult = true;
			}
			catch(Exception ex)
			{
			}
			return bResult;
		}

 
		/// <summary>
		/// Ensures Path/FolderName exists as a mailbox folder and returns true when it already
		/// existed or was created. Any failure returns false with no detail.
		/// </summary>
		private bool CreateRestoreEmailFolderADO(string Path, 
			string FolderName, 
			string Username, 
			string Password)
		{
			bool bResult = false;
 
			ADODB._Connection cn = null;
			ADODB._Record rec = null;
			try
			{
				if(!RestoreEmailFolderExistsADO(Path, FolderName, Username, Password))
				{
					cn = new ADODB.ConnectionClass();
					cn.Provider = "ExOLEDB.DataSource";
					// The connection is opened at the parent path so the child collection can be
					// created under it.
					cn.Open(Path, Username, Password, (int)(ADODB.ConnectOptionEnum.adConnectUnspecified));

					rec = new ADODB.RecordClass();
					rec.Open(Path + "/" + FolderName, 
						cn, 
						ADODB.ConnectModeEnum.adModeReadWrite, 
						ADODB.RecordCreateOptionsEnum.adCreateCollection, 
						ADODB.RecordOpenOptionsEnum.adOpenRecordUnspecified, 
						Username, Password);

					// The new collection is marked with the folder content class before
					// Fields.Update writes it.
					rec.Fields["DAV:contentclass"].Value = "urn:content-classes:folder";

					rec.Fields.Update();

					rec.Close();
					rec=null;
					cn.Close();
					cn = null;
				}
				bResult = true;
			}
			catch(Exception ex)
			{
			}
			return bResult;
		}

		/// <summary>
		/// Same as the overload above, but on failure it builds a message with the exception, the
		/// path and each entry in the connection's ADO Errors collection.
		/// </summary>
		private bool CreateRestoreEmailFolderADO(string Path, 
			string FolderName, 
			string Username, 
			string Password,
			out string ErrorMessage)
		{
 			ErrorMessage = "";
			bool bResult = false;
			ADODB._Connection cn = null;
			ADODB._Record rec = null;
			try
			{
				if(!RestoreEmailFolderExistsADO(Path, FolderName, Username, Password))
				{
					cn = new ADODB.ConnectionClass();
					cn.Provider = "ExOLEDB.DataSource";
					cn.Open(Path, Username, Password, (int)(ADODB.ConnectOptionEnum.adConnectUnspecified));
					rec = new ADODB.RecordClass();
					rec.Open(Path + "/" + FolderName, 
						cn, 
						ADODB.ConnectModeEnum.adModeReadWrite, 
						ADODB.RecordCreateOptionsEnum.adCreateCollection, 
						ADODB.RecordOpenOptionsEnum.adOpenRecordUnspecified, 
						Username, Password);
					

					rec.Fields["DAV:contentclass"].Value = "urn:content-classes:folder";

					rec.Fields.Update();
										
					rec.Close();
					rec=null;
					cn.Close();
					cn = null;
				}
				bResult = true;
			}
			catch(Exception ex)
			{
				// A failure in the existence check is swallowed inside that check, so this message
				// only ever comes from the create step.
				ErrorMessage = "Failed to create mailbox folder.\n\nError:" + ex.Message + "\n\nPath:" + Path;
				try
				{
					if(cn != null && cn.Errors != null)
					{
						ErrorMessage += "\nADO Errors:\n";
						foreach(ADODB.Error e in cn.Errors)
						{
							ErrorMessage += e.Number + "(" + e.Description + ")\n";
						}
					}
				}catch{
							ErrorMessage += "\nADO Errors: (Failed to enumerate errors))\n";
					  }
			}
			return bResult;
		}
		/// <summary>
		/// Restores an email into a folder of the mailbox through the Exchange OLE DB provider,
		/// creating the folder first when it does not exist.
		/// </summary>
		public bool RestoreEmailISADO(string mailboxname, string RestoreFolderName, string OverrideDomainName, string Username, string Password, byte[] emailBuf, out bool RepromptForCeredentials, out string ErrorMessage)
		{
			ErrorMessage = "";
			RepromptForCeredentials = false;
			ADODB._Connection adoConnection = null;
			CDO.IItem emailItem = null;
			ADODB._Stream emailItemStream = null;
			ActiveDs.ADSystemInfo pinfo = null;
			string path = "";
			string orgpath = "";
			bool LoggedOn=false;
			try
			{
				pinfo = new ActiveDs.ADSystemInfoClass();
				// The mailbox URL is built from the override domain when one is given, otherwise
				// from the machine's domain. For example, mailbox sales in a domain gives the
				// backofficestorage URL for that domain plus /mbx/sales.
				path= "file://./backofficestorage/" +
					(OverrideDomainName.Length > 0 ? OverrideDomainName : pinfo.DomainDNSName)+ "/mbx/" + mailboxname;
				// The restore folder URL always ends in one slash, whether or not
				// RestoreFolderName did.
				orgpath = path + "/" + RestoreFolderName + ((RestoreFolderName.EndsWith("/")) ? "" : "/");
				// When the folder cannot be ensured, the method returns false with that message
				// and leaves RepromptForCeredentials false.
				if(CreateRestoreEmailFolderADO(path, RestoreFolderName, Username, Password, out ErrorMessage))
				{
				adoConnection = new ADODB.ConnectionClass();
				adoConnection.Provider = "ExOLEDB.DataSource";
				adoConnection.Open(orgpath, Username, Password, 0);

				emailItem = new CDO.ItemClass();

				// The raw message bytes go into the new CDO item's stream in binary mode before
				// the item is saved.
				emailItemStream = emailItem.GetStream();
				emailItemStream.Type = ADODB.StreamTypeEnum.adTypeBinary;

				emailItemStream.Write(emailBuf);
				// SetEOS cuts off anything past the written bytes, and the rewind leaves the
				// stream at the start before saving.
				emailItemStream.SetEOS();
				emailItemStream.Flush();
				emailItemStream.Position = 0;
				// SaveToContainer gives the item a generated name inside the folder, and
				// adCreateOverwrite lets it replace an item of the same name.
				emailItem.DataSource.SaveToContainer(path + "/" + RestoreFolderName + ((RestoreFolderName.EndsWith("/")) ? "" : "/"), (object)adoConnection,
					(ADODB.ConnectModeEnum.adModeReadWrite),
					(ADODB.RecordCreateOptionsEnum.adCreateOverwrite),
					0,
					Username, Password);
					
				// A subject ending in }.eml, in any case, is cleared and the item saved again.
				if(emailItem.Fields[@"urn:schemas:httpmail:subject"].Value != null && emailItem.Fields[@"urn:schemas:httpmail:subject"].Value.ToString().ToLower().EndsWith("}.eml"))
				{
					emailItem.Fields[@"urn:schemas:httpmail:subject"].Value = "";
					emailItem.Fields.Update();
					emailItem.DataSource.Save();
				}

				emailItemStream = null;
				emailItem = null;

				adoConnection.Close();
				adoConnection = null;
				}
				else
				{		
					return false;
				}
				return true;
			}
			catch(Exception ex)
			{
				// Every exception after the folder step asks the caller to prompt for credentials
				// again. The message carries the folder URL and any ADO errors.
				RepromptForCeredentials = true;
				ErrorMessage = ex.Message + "\n\nPath:" + orgpath;
				try
				{
					if(adoConnection != null && adoConnection.Errors != null)
					{
						ErrorMessage += "\nADO Errors:\n";
						foreach(ADODB.Error e in adoConnection.Errors)
						{
							ErrorMessage += e.Number + "(" + e.Description + ")\n";
						}
					}
				}catch{
							ErrorMessage += "\nADO Errors: (Failed to enumerate errors))\n";
					  }
			}
			return false;
		}
		/// <summary>
		/// This will check for the existance of a mailbox
		/// </summary>
		public bool MailboxExistsIS(string mailboxname)
		{
			exchange_restoreLib.IMailboxRestore restore = null;
			try
			{
				// Opening and closing the mailbox is the whole test, and any exception means
				// false.
				restore = new exchange_restoreLib.MailboxRestoreClass();
				restore.OpenMailBox(mailboxname);
				restore.CloseMailBox();
				return true;
			} 
			catch{}
			return false;
		}
		/// <summary>
		/// This will check for a mailbox via the email address
		/// </summary>
		public bool EmailMailboxExistsIS(string emailaddress, out string ADSPath)
		{
			bool exists = false;
			ADSPath = "";

			try
			{
				

				// The person record is looked up by the mailto: form of the address, read-only,
				// failing if there is none.
				CDO.Person p = new CDO.PersonClass();
				p.DataSource.Open("mailto:" + emailaddress, null,
					ADODB.ConnectModeEnum.adModeRead,
					ADODB.RecordCreateOptionsEnum.adFailIfNotExists,
					ADODB.RecordOpenOptionsEnum.adOpenRecordUnspecified,
					"", "");


				// A non-empty homeMDB value is taken as proof of a mailbox. A missing record or
				// property leaves the result false.
				exists = p.Fields["homeMDB"].Value.ToString().Length > 0;
				p = null;
			}
			catch{}
			return exists;
		}
		/// <summary>
		/// Gets the alias for the email address specified
		/// </summary>
		/// <param name="emailaddress">Email address to found account for</param>
		/// <param name="Alias">Account alias</param>
		/// <returns>Whether operation was successful</returns>
		public bool GetEmailAlias(string emailaddress, out string Alias)
		{
			Alias = "";
			try
			{

				CDO.Person p = new CDO.PersonClass();
				p.DataSource.Open("mailto:" + emailaddress, null,
					ADODB.ConnectModeEnum.adModeRead,
					ADODB.RecordCreateOptionsEnum.adFailIfNotExists,
					ADODB.RecordOpenOptionsEnum.adOpenRecordUnspecified,
					"", "");


				// The alias is the mailNickname of the matched person. Any lookup failure returns
				// false with Alias empty.
				Alias = p.Fields["mailNickname"].Value.ToString();
				p = null;
				return true;

			}
			catch{}
			return false;
		}
		#region Active Directory helpers

		private string GetNamingContextEx(string szComputer)
		{
			string strDNC;

			System.DirectoryServices.DirectoryEntry root = new System.DirectoryServices.DirectoryEntry();
			try
			{
				if (szComputer == "")
				{
					root.Path = "LDAP://rootDSE";
					strDNC = "LDAP://" + root.Properties["defaultNamingContext"][0].ToString();
				}
				else
				{
					root.Path = "LDAP://" + szComputer + "/rootDSE";
					strDNC = "LDAP://" + szComputer + @"/" + root.Properties["defaultNamingContext"][0].ToString();
				}
			}
			catch
			{
				// Any bind or lookup failure gives an empty string, and finally still closes and
				// disposes the entry.
				return "";
			}
			finally
			{
				if(root != null)
				{
					root.Close();
					root.Dispose();
				}
			}
			return strDNC;
		}

		/// <summary>
		/// Escapes the characters that are special in an LDAP filter value, so user input cannot
		/// change the filter. For example, a*b(c) becomes a\2ab\28c\29. Null and empty values are
		/// returned unchanged.
		/// </summary>
		private static string EscapeLdapFilterValue(string value)
		{
			if(string.IsNullOrEmpty(value))
				return value;
			StringBuilder sb = new StringBuilder();
			foreach(char c in value)
			{
				switch(c)
				{
					case '\\': sb.Append(@"\5c"); break;
					case '*': sb.Append(@"\2a"); break;
					case '(': sb.Append(@"\28"); break;
					case ')': sb.Append(@"\29"); break;
					case '\0': sb.Append(@"\00"); break;
					default: sb.Append(c); break;
				}
			}
			return sb.ToString();
		}
		#endregion Active Directory helpers

		/// <summary>
		/// This will check for the existance of a mailbox via Active directory
		/// </summary>
		public bool MailboxExistsAD(string mailboxname)
		{
			bool bResult = false;
			try
			{
				System.DirectoryServices.DirectorySearcher searcher = new System.DirectoryServices.DirectorySearcher();
				System.DirectoryServices.DirectoryEntry root = new System.DirectoryServices.DirectoryEntry();

				root.Path = GetNamingContextEx("");
				searcher.SearchRoot = root;

				searcher.SearchScope = System.DirectoryServices.SearchScope.Subtree;

				// An @ in the name switches the match from the mailbox alias to the mail address.
				if(mailboxname.IndexOf("@") != -1)
				{
					// homeMDB=* keeps only mailbox-enabled entries. For example, sales gives
					// (&(homeMDB=*)(mailNickname=sales)).
					searcher.Filter = "(&(homeMDB=*)(mail=" + EscapeLdapFilterValue(mailboxname) + "))";
				}
				else
				{
					searcher.Filter = "(&(homeMDB=*)(mailNickname=" + EscapeLdapFilterValue(mailboxname) + "))";
				}
				
				// Any hit at all counts, and every failure, including a failed naming-context
				// lookup, yields false.
				System.DirectoryServices.SearchResultCollection results = searcher.FindAll();
				if(results.Count > 0)
				{
					bResult = true;
				}
				root.Close();
				searcher.Dispose();
				root.Dispose();
			}
			catch
			{
			}
			return bResult;
		}
		/// <summary>
		/// This will retrieve the alias
		/// </summary>
		public bool GetEmailAliasAD(string EmailAddress, out string Mailbox)
		{
			Mailbox = "";
			try
			{
				System.DirectoryServices.DirectorySearcher searcher = new System.DirectoryServices.DirectorySearcher();
				System.DirectoryServices.DirectoryEntry root = new System.DirectoryServices.DirectoryEntry();

				root.Path = GetNamingContextEx("");
				searcher.SearchRoot = root;

				searcher.SearchScope = System.DirectoryServices.SearchScope.Subtree;

				string escapedAddress = EscapeLdapFilterValue(EmailAddress);
				// A user matches on the primary mail address or on an smtp: entry in
				// proxyAddresses, which also covers secondary addresses.
				searcher.Filter = "(&(objectClass=user)" 
					+ "(|" 
					+ "(mail=" + escapedAddress + ")"
					+ "(proxyAddresses=smtp:" + escapedAddress + ")" 
					+ "))";

				searcher.PropertiesToLoad.Add("mailNickname");

				System.DirectoryServices.SearchResultCollection results = searcher.FindAll();
				// The first result carrying mailNickname wins, and the method returns true only
				// when an alias was found.
				foreach(System.DirectoryServices.SearchResult result in results) 
				{
					if(result.Properties.Contains("mailNickname")) 
					{
						Mailbox = result.Properties["mailNickname"][0].ToString();
						break;
					} 
				}
				root.Close();
				searcher.Dispose();
				root.Dispose();
			}
			catch
			{
			}
			return Mailbox.Length > 0;
		}
		#endregion

		#region RestoreEmailPickup
		/// <summary>
		/// Re-injects a message by writing it to the registry's pickup folder with an x-receiver
		/// header line first. The first Message-ID gets a fresh prefix so the copy carries a new,
		/// distinct id.
		/// </summary>
		public bool RestoreEmailPickup(string XReceiver, MemoryStream emlstm, out string ErrorMessage)
		{
			ErrorMessage = "";

			try
			{
				string mtempname = GetPP30String("PickupPath");
				// Files are named with a fixed prefix plus 32 hex digits from a new GUID and the
				// .eml extension.
				mtempname += (mtempname.EndsWith("\\") ? "" : "\\") + "__PP2__PPRESTORE__" + Guid.NewGuid().ToString().Replace("-","") + ".eml";

				FileStream fs = new FileStream(mtempname, FileMode.Create, FileAccess.Write);

				byte[] buf = null;

				bool fFoundMsgID = false;

				// The header line is encoded with the system default ANSI code page.
				buf = System.Text.Encoding.Default.GetBytes("x-receiver:" + XReceiver +"\r\n");
				fs.Write(buf, 0, buf.Length);

				buf = new byte[50000];
				emlstm.Position = 0;
				do
				{
					long buflen = emlstm.Length - emlstm.Position > buf.Length ? buf.Length : emlstm.Length - emlstm.Position;
					emlstm.Read(buf, 0, (int)buflen);

					int nFind = -1;

					if(!fFoundMsgID)
					{

						// The search runs only on the first block of up to 50000 bytes. A
						// Message-ID beyond it, or split across the block boundary, is left
						// unchanged.
						nFind = FindInBuffer(buf, "\r\nMessage-ID:");
						fFoundMsgID = true;
					}
					// From the match the code skips spaces and an opening angle bracket, then
					// writes a prefix there and the rest of the block after it.
					if(nFind != -1)
					{
						while(buf[nFind] == ' ') nFind ++;

						if(buf[nFind] == '<')
							nFind ++;

						fs.Write(buf, 0, nFind);
						// For example, Message-ID: <abc@host> becomes Message-ID: <PP followed by
						// 32 hex digits and an underscore, then abc@host>.
						byte[] guid = System.Text.Encoding.Default.GetBytes("PP" + Guid.NewGuid().ToString().Replace("-","") + "_");
						fs.Write(guid, 0, guid.Length);
						fs.Write(buf, nFind, (int)buflen - nFind);
					}
					else
					{
						fs.Write(buf, 0, (int)buflen);
					}
				} while(emlstm.Position < emlstm.Length);

				fs.Close();

				return true;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;
		}
		/// <summary>
		/// Same pickup write as RestoreEmailPickup, from a byte array. When StripMsgID is set, the
		/// first Message-ID header line is removed instead of rewritten.
		/// </summary>
		public bool RestoreEmailPickupEx(string XReceiver, byte[] emailBuf, bool StripMsgID, out string ErrorMessage)
		{
			ErrorMessage = "";
			MemoryStream emlstm = null;
			
			try
			{
				emlstm = new MemoryStream(emailBuf);

				string mtempname = GetPP30String("PickupPath");
				mtempname += (mtempname.EndsWith("\\") ? "" : "\\") + "__PP2__PPRESTORE__" + Guid.NewGuid().ToString().Replace("-","") + ".eml";

				FileStream fs = new FileStream(mtempname, FileMode.Create, FileAccess.Write);

				byte[] buf = null;

				bool fFoundMsgID = false;

				buf = System.Text.Encoding.Default.GetBytes("x-receiver:" + XReceiver +"\r\n");
				fs.Write(buf, 0, buf.Length);

				// Starting with the flag already set skips the search entirely when stripping is
				// off.
				fFoundMsgID = !StripMsgID;

				buf = new byte[50000];
				emlstm.Position = 0;
				do
				{
					long buflen = emlstm.Length - emlstm.Position > buf.Length ? buf.Length : emlstm.Length - emlstm.Position;
					emlstm.Read(buf, 0, (int)buflen);

					int nFind = -1;

					if(!fFoundMsgID)
					{

						nFind = FindInBuffer(buf, "\r\nMessage-ID:");
						fFoundMsgID = true;
					}
					if(nFind != -1)
					{
						// FindInBuffer returns the index just past the colon, and the pattern is
						// 13 characters long, so subtracting 13 lands on the CR that ends the
						// previous line. Everything before it is written.
						nFind -= 13;// x\r\nMessage-ID:
						fs.Write(buf, 0, nFind);

						// The scan moves past that CR to the next CR, the one that ends the
						// Message-ID line. Writing from there keeps a single line break and drops
						// the header.
						while(buf[++nFind] != 13) {}

						fs.Write(buf, nFind, (int)buflen - nFind);
					}
					else
					{
						fs.Write(buf, 0, (int)buflen);
					}
				} while(emlstm.Position < emlstm.Length);


				fs.Close();

				return true;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}

			return false;
		}

		/// <summary>
		/// Searches for szFind, ignoring case, treating each byte as one character. It returns the
		/// index just after the match, or -1 when there is none.
		/// </summary>
		private int FindInBuffer(byte[] buf, string szFind)
		{
			string lowerFind = szFind.ToLower();
			int nFoundLength = 0;
			for(int ctr = 0;ctr < buf.Length;ctr ++)
			{

				// On a mismatch the count drops back to zero, and the full array length is
				// scanned, not just the bytes read into it.
				if(new string((char)buf[ctr], 1).ToLower()[0] == lowerFind[nFoundLength])
					nFoundLength ++;
				else
					nFoundLength = 0;

				if(nFoundLength >= szFind.Length)
				{					
					// For example, with a 13-character pattern whose last character sits at index
					// 40, the result is 41.
					return ctr +1;
				}
			}
			return -1;
		}
		#endregion
		
		#region AssignPublicFolderRights
		/// <summary>
		/// Adds an owner-level entry for ServiceAccountName to a public folder's security
		/// descriptor over WebDAV. The connection uses UserName and Password.
		/// </summary>
		public bool AssignPublicFolderRights(string ExAdminPath, string ServiceAccountName, string UserName, string Password, out string ErrorMessage)
		{
			ErrorMessage = "";
			
			try
			{
				return AddOwnerACE(ExAdminPath, ServiceAccountName, UserName, Password, out ErrorMessage);
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;			
		}

		/// <summary>
		/// Builds an add document holding one allowed and one denied entry for the same account,
		/// with the two masks passed in as text.
		/// </summary>
		private string AddAce(string UserName, string HexAllow, string HexDeny)
		{
			String strAce = "";

			strAce = "<?xml version=\"1.0\"?>\r\n"
				+ "    <add xmlns:S='http://schemas.microsoft.com/security/'>\r\n"
				+ "         <S:access_allowed_ace S:inherited=\"0\">\r\n"
				+ "            <S:access_mask>" + HexAllow + "</S:access_mask>\r\n"
				+ "            <S:sid>\r\n"
				+ "               <S:type>user</S:type>\r\n"
				+ "               <S:nt4_compatible_name>" + UserName + "</S:nt4_compatible_name>\r\n"
				+ "            </S:sid>\r\n"
				+ "         </S:access_allowed_ace>\r\n"
				+ "         <S:access_denied_ace S:inherited=\"0\">\r\n"
				+ "            <S:access_mask>" + HexDeny + "</S:access_mask>\r\n"
				+ "            <S:sid>\r\n"
				+ "               <S:nt4_compatible_name>" + UserName + "</S:nt4_compatible_name>\r\n"
				+ "            </S:sid>\r\n"
				+ "         </S:access_denied_ace>\r\n"
				+ "    </add>\r\n";
			return strAce;
		}

		/// <summary>
		/// Fetches the folder's descriptor, puts the new entries at the front of its three entry
		/// lists and writes it back. It returns early with true when an allowed entry with mask
		/// 1fc9bf for the account is already in effect.
		/// </summary>
		private bool AddOwnerACE(string Path, 
			string AccountName, 
			string UserName, 
			string Password, out string ErrorMessage)
		{
			ErrorMessage = "";
			try 
			{
				MSXML.XMLHTTPRequest xmlhttp = new MSXML.XMLHTTPRequestClass();
				MSXML.DOMDocument xmldoc, xmlRequest, xmlAce;
				MSXML.IXMLDOMNode securityDesc;

				MSXML.IXMLDOMNode effectiveAces;
				MSXML.IXMLDOMNode subContainerAces;
				MSXML.IXMLDOMNode subItemAces;

				string xmlOut;

				xmldoc = null;
				xmlRequest = null;
				xmlAce = null;

				effectiveAces = null;
				subContainerAces = null;
				subItemAces = null;
				

				xmlOut = "";

				// A synchronous PROPFIND with Depth 0 asks for the descriptor of the folder itself
				// only.
				xmlhttp.open("PROPFIND", Path, 
					false, UserName, Password);
				xmlhttp.setRequestHeader("Content-Type", "text/xml");
				xmlhttp.setRequestHeader("Depth", "0");
		  
				xmlOut = @"<?xml version='1.0'?><a:propfind xmlns:a='DAV:'><a:prop xmlns:ex='http://schemas.microsoft.com/exchange/security/'><ex:descriptor/></a:prop></a:propfind>";

				xmlhttp.send(xmlOut);

				xmldoc = (MSXML.DOMDocument)xmlhttp.responseXML;

				// This update body receives the fetched descriptor and is later sent back with
				// PROPPATCH.
				xmlOut = @"<?xml version='1.0'?><a:propertyupdate xmlns:a='DAV:' xmlns:e='http://schemas.microsoft.com/exchange/security/'><a:set><a:prop><e:descriptor></e:descriptor></a:prop></a:set></a:propertyupdate>";

				xmlRequest = new MSXML.DOMDocumentClass();
				xmlRequest.loadXML(xmlOut);
		
				securityDesc = xmlRequest.documentElement.selectSingleNode("//e:descriptor");

				// The fetched security_descriptor node is placed inside the update body, so the
				// edits below change the copy that gets sent.
				securityDesc.appendChild(xmldoc.documentElement.selectSingleNode("//S:security_descriptor"));

				// The effective list and the two inheritable lists, for subfolders and for items,
				// each receive their own pair of entries.
				effectiveAces = xmlRequest.documentElement.selectSingleNode("//S:effective_aces");
				subContainerAces = xmlRequest.documentElement.selectSingleNode("//S:subcontainer_inheritable_aces");
				subItemAces = xmlRequest.documentElement.selectSingleNode("//S:subitem_inheritable_aces");

				xmlAce = new MSXML.DOMDocumentClass();
				string strName = "";
				string strAccess = "";
				// For each allowed entry, the loop reads its mask text and its account name,
				// stopping once both are known.
				foreach(MSXML.IXMLDOMNode n in effectiveAces.childNodes)
				{
					strName = "";
					strAccess = "";
					if(n.baseName.ToLower().Equals("access_allowed_ace"))
					{
						foreach(MSXML.IXMLDOMNode mn in n.childNodes)
						{
							if(mn.baseName.ToLower().Equals("access_mask"))
							{
								strAccess = mn.childNodes.get_item(0).nodeValue.ToString();
							}
							else if(mn.baseName.ToLower().Equals("sid"))
							{
								foreach(MSXML.IXMLDOMNode mn2 in mn.childNodes)
								{
									if(mn2.baseName.ToLower().Equals("nt4_compatible_name"))
									{
										strName = mn2.childNodes.get_item(0).nodeValue.ToString();
										break;
									}									
								}
							}
							if(strName.Length > 0 && strAccess.Length > 0)
								break;
						}
					}
					// Name and mask are compared ignoring case. A match means the grant is already
					// present, so nothing is written.
					if(strName.ToLower().Equals(AccountName.ToLower()) && strAccess.ToLower().Equals("1fc9bf"))
					{
						return true;
					}
				}

				// The denied entry is inserted first and the allowed entry before it, so each list
				// starts with allowed then denied. A fresh document is loaded for every list
				// because inserting moves the nodes out of it.
				xmlAce.loadXML(AddAce(AccountName, "1FC9BF", "0"));

				xmlAce.async = false;
				securityDesc = xmlAce.documentElement.selectSingleNode(@"S:access_denied_ace");
				effectiveAces.insertBefore(securityDesc, effectiveAces.firstChild);
				securityDesc = xmlAce.documentElement.selectSingleNode(@"S:access_allowed_ace");
				effectiveAces.insertBefore(securityDesc, effectiveAces.firstChild);

				xmlAce.loadXML(AddAce(AccountName, "1FC9BF", "0"));
				xmlAce.async = false;
				securityDesc = xmlAce.documentElement.selectSingleNode(@"S:access_denied_ace");
				subContainerAces.insertBefore(securityDesc, subContainerAces.firstChild);
				securityDesc = xmlAce.documentElement.selectSingleNode(@"S:access_allowed_ace");
				subContainerAces.insertBefore(securityDesc, subContainerAces.firstChild);

				// Items below the folder get a different allowed mask from the folder and its
				// subfolders.
				xmlAce.loadXML(AddAce(AccountName, "1F0FBF", "0"));
				securityDesc = xmlAce.documentElement.selectSingleNode(@"S:access_denied_ace");
				subItemAces.insertBefore(securityDesc, subItemAces.firstChild);
				securityDesc = xmlAce.documentElement.selectSingleNode(@"S:access_allowed_ace");
				subItemAces.insertBefore(securityDesc, subItemAces.firstChild);


				xmlhttp.open("PROPPATCH", Path, false, 
					UserName, Password);
				xmlhttp.setRequestHeader("Content-Type", "text/xml");
				xmlhttp.setRequestHeader("Depth", "0");
				xmlhttp.send(xmlRequest.documentElement.xml);
				// Any status outside 200–299 is reported as its code and text, and counts as
				// failure.
				if(xmlhttp.status < 200 || xmlhttp.status >= 300)
				{
					ErrorMessage = xmlhttp.status + " " + xmlhttp.statusText;
					return false;
				}

			} 
			catch(Exception ex) 
			{
				ErrorMessage = ex.Message;
				return false;
			}
			return true;
		}
		#endregion

		#region GetFullyQualifiedComputerName
		public string GetFullyQualifiedComputerName()
		{
			// Resolves the name LocalHost through DNS and returns the host name from that entry.
			return System.Net.Dns.GetHostByName("LocalHost").HostName;
		}
		#endregion
		#region Services

		public bool ServiceExists(string ServiceName)
		{
			// will throw exception if doesnt exist, exists regardless of status
			try
			{
				ServiceController sc = new ServiceController(ServiceName);	
				sc.Refresh();
				ServiceControllerStatus scs = sc.Status;
				return true;
			}
			catch{}

			return false;
		}

		/// <summary>
		/// Starts the service only when it is fully stopped and waits up to one minute for it to
		/// reach Running. Any other state returns true without action.
		/// </summary>
		public bool StartService(string ServiceName, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				ServiceController sc = new ServiceController(ServiceName);	
				sc.Refresh();
				if(sc.Status == ServiceControllerStatus.Stopped)
				{
					sc.Start();
					// If Running is not reached within the minute, WaitForStatus throws and the
					// call returns false. The start request has still been sent.
					sc.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 1, 00));
				}
				return true;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;

		}

		/// <summary>
		/// Stops the service only when it is running and waits up to one minute for Stopped. Any
		/// other state returns true without action.
		/// </summary>
		public bool StopService(string ServiceName, out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				ServiceController sc = new ServiceController(ServiceName);	
				sc.Refresh();
				if(sc.Status == ServiceControllerStatus.Running)
				{
					sc.Stop();
					sc.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 1, 00));
				}
				return true;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;

		}

		/// <summary>
		/// Runs iisreset with /START and waits up to 180000 ms. It returns true once the wait ends,
		/// whatever the exit code and whether the process finished.
		/// </summary>
		public bool StartIIS(out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				Process p = Process.Start(
					"IISRESET.EXE", "/START");
				p.WaitForExit(3 * 60 * 1000);
				
				return true;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;

		}

		/// <summary>
		/// Runs iisreset with /STOP with the same three-minute wait. Only a failure to launch the
		/// process gives false.
		/// </summary>
		public bool StopIIS(out string ErrorMessage)
		{
			ErrorMessage = "";
			try
			{
				Process p = Process.Start(
					"IISRESET.EXE", "/STOP");
				p.WaitForExit(3 * 60 * 1000);
				
				return true;
			}
			catch(Exception ex)
			{
				ErrorMessage = ex.Message;
			}
			return false;

		}

		#endregion

	}
}
