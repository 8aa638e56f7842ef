// Tests of 034's monitoring cache on real files and tables: a quarantine folder of .eml files with
// their .pp XML side files, deliver and delete to the pickup/pending folders, the sender whitelist
// (PP4_FILTER_ELEMS) and a user's folder rights (PP4_USERS, PP4_MONITOR_RIGHTS, PP4_ADMIN_USER_RIGHTS).
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Xml;
using CodeBase;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.Administration.Remoting;
using Xunit;

namespace Remoting.Tests
{
	/// <summary>One registry (Mono keeps it in files) for the test process, in a temp folder.</summary>
	[CollectionDefinition("Registry")]
	public class RegistryCollection : ICollectionFixture<RegistryFixture>
	{
	}

	public class RegistryFixture : IDisposable
	{
		public readonly string Root = Path.Combine(Path.GetTempPath(), "pp-remoting-" + Guid.NewGuid().ToString("N"));

		public RegistryFixture()
		{
			Directory.CreateDirectory(Root);
			Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Root, "registry"));
		}

		public void Dispose()
		{
			Directory.Delete(Root, true);
		}
	}

	[Collection("Registry")]
	public class MonitoringCacheFolderTests : IDisposable
	{
		/// <summary>
		/// The folder id that OpenFolder registers the quarantine folder under. The rights rows in
		/// CreateRightsTables and the fromFolderId check after a delivery use the same number, so
		/// they must stay equal.
		/// </summary>
		private const int FolderID = 7;
		private readonly string g_db, g_quarantine, g_pickup, g_pending, g_logs;
		/// <summary>
		/// Set only by OpenFolder and disposed by the test's Dispose. It stays null in tests that
		/// never open the folder, which is why Dispose checks it first.
		/// </summary>
		private PPE_MonitoringCacheFolders g_folders = null;

		/// <summary>
		/// Each test gets a fresh data folder with db, quarantine, pickup, pending and logs
		/// subfolders, points the product's registry key at them, and puts two message pairs into
		/// quarantine. The GetMessageCount assertions rely on each of the two recipients having
		/// exactly one message.
		/// </summary>
		public MonitoringCacheFolderTests(RegistryFixture fixture)
		{
			// The cache lower-cases folder paths, so the data folder name is lower case.
			string data = Path.Combine(fixture.Root, Guid.NewGuid().ToString("N"));
			g_db = Path.Combine(data, "db");
			g_quarantine = Path.Combine(data, "quarantine");
			g_pickup = Path.Combine(data, "pickup");
			g_pending = Path.Combine(data, "pending");
			g_logs = Path.Combine(data, "logs");
			foreach (string dir in new string[] { g_db, g_quarantine, g_pickup, g_pending, g_logs })
				Directory.CreateDirectory(dir);

			// CreateSubKey opens the key if an earlier test in this process made it, so the five
			// values are overwritten for every test. LogPath and AuditLogPath both name the logs
			// folder, which is where the audit test reads its log file.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"Software\QuariTo\Policy Patrol\5"))
			{
				key.SetValue("DataPath", g_db);
				key.SetValue("PickupPath", g_pickup);
				key.SetValue("PendingPath", g_pending);
				key.SetValue("LogPath", g_logs);
				key.SetValue("AuditLogPath", g_logs);
			}

			WriteMessage("m1", "alice@example.com", "bob@example.org", "Quarterly figures", "203.0.113.5");
			WriteMessage("m2", "carol@example.net", "dave@example.org", "Cheap watches", "198.51.100.7");
		}

		public void Dispose()
		{
			if (g_folders != null)
				g_folders.Dispose();
		}

		#region helpers
		/// <summary>
		/// Writes the pair the cache reads: name.eml with the x-sender/x-receiver envelope lines,
		/// then the headers and a body, and name.pp whose MESSAGE element holds the metadata, one
		/// recipient and one triggered rule named "Spam words". Sender and recipient are pasted in
		/// without escaping, so they must be text that stays valid inside an XML attribute.
		/// </summary>
		private void WriteMessage(string name, string sender, string recipient, string subject, string ip)
		{
			File.WriteAllText(Path.Combine(g_quarantine, name + ".eml"),
				"x-sender:" + sender + "\r\nx-receiver:" + recipient + "\r\nMessage-ID: <" + name + "@example.com>\r\n" +
				"From: <" + sender + ">\r\nTo: <" + recipient + ">\r\nSubject: " + subject + "\r\n\r\nHello.\r\n");
			// The subject attribute is left empty and the subject travels only in subjectBase64,
			// as UTF-16 bytes. The first test's Subject assertion therefore checks that the cache
			// decodes the base64 form. Of the two dates, the one in "date" is the one the first
			// test expects as DateProcessed.
			File.WriteAllText(Path.Combine(g_quarantine, name + ".pp"),
				"<MESSAGE hasAttachments=\"false\" dateSent=\"20240102030405\" date=\"20240102040506\" sizeKB=\"1\" isRead=\"false\"" +
				" ip=\"" + ip + "\" subject=\"\" subjectBase64=\"" + Convert.ToBase64String(Encoding.Unicode.GetBytes(subject)) + "\">" +
				"<SENDER email=\"" + sender + "\"/><RECIPIENT email=\"" + recipient + "\"><RULES><RULE name=\"Spam words\" ruleTriggered=\"true\"/></RULES></RECIPIENT></MESSAGE>");
		}

		/// <summary>The quarantine folder as the remote manager registers it, once its first scan is done.</summary>
		private PPE_MonitoringCacheFolder OpenFolder()
		{
			// Keeping the set in the field lets the test's Dispose stop it, even when the
			// assertion below fails.
			g_folders = new PPE_MonitoringCacheFolders();
			PPE_MonitoringCacheFolder folder = g_folders.Add(FolderID, "Spam", "Quarantined spam", g_quarantine, "", "", "", TimeSpan.FromHours(1), null);
			// Add returns before its first scan is done, so the loop polls FolderHasInitalized
			// every 50 ms for at most 200 tries, about ten seconds. The assertion then fails the
			// test instead of letting it run on a half-read folder.
			for (int i = 0; i < 200 && !folder.FolderHasInitalized; i++)
				Thread.Sleep(50);
			Assert.True(folder.FolderHasInitalized);
			return folder;
		}

		/// <summary>
		/// errOff set to 1 makes CodeBase report errors through return codes instead of showing
		/// them. Each table helper opens its own Code4 this way and closes its table before the
		/// code under test opens it by path.
		/// </summary>
		private static Code4 NewCode4()
		{
			Code4 cb = new Code4();
			cb.errOff = 1;
			return cb;
		}

		/// <summary>
		/// Makes an empty PP4_FILTER_ELEMS table with the fields and the two tags (primary key and
		/// DATA2) that the filter lookups use. Tests call it before any filter code runs, because
		/// the table has to exist on disk first.
		/// </summary>
		private void CreateFilterTable()
		{
			Code4 cb = NewCode4();
			Field4info fields = new Field4info(ref cb);
			fields.add("FLT_ID", 'N', 10, 0, 1);
			fields.add("DATA", 'W', 200, 0, 1);
			fields.add("DATA2", 'C', 100, 0, 1);
			fields.add("DATA_HASH", 'N', 15, 0, 1);
			fields.add("DATA_HASH2", 'N', 15, 0, 1);
			fields.add("ALT_HASH", 'C', 41, 0, 1);
			fields.add("ALT_HASH2", 'C', 41, 0, 1);
			fields.add("DATA_REGEX", 'W', 250, 0, 1);
			fields.add("IS_REGEX", 'N', 1, 0, 1);
			fields.add("HAS_WLDCRD", 'N', 1, 0, 1);
			fields.add("CASE_SENS", 'N', 1, 0, 1);
			fields.add("MULTI_CNT", 'N', 1, 0, 1);
			fields.add("SCORE", 'N', 10, 0, 1);
			Tag4info tags = new Tag4info(cb);
			tags.add("TAG_PK", "FLT_ID", "", 0, 0);
			tags.add("TAG_DATA2", "DATA2", "", 0, 0);
			Data4 data = new Data4();
			data.create(ref cb, Path.Combine(g_db, "PP4_FILTER_ELEMS"), ref fields, ref tags);
			data.close();
		}

		/// <summary>FLT_ID:DATA2 of every live row of the filter elements table.</summary>
		private string[] FilterRows()
		{
			Code4 cb = NewCode4();
			Data4 data = new Data4(cb, Path.Combine(g_db, "PP4_FILTER_ELEMS"));
			Field4 fltid = new Field4(data, "FLT_ID");
			Field4 data2 = new Field4(data, "DATA2");
			System.Collections.ArrayList rows = new System.Collections.ArrayList();
			for (int rc = data.top(); rc == 0; rc = data.skip())
				if (data.deleted() == 0)
					rows.Add(fltid.getInt() + ":" + data2.str().Trim());
			data.close();
			return (string[])rows.ToArray(typeof(string));
		}

		/// <summary>
		/// Appends one row with only FLT_ID and DATA2 set. blank clears the record first, so the
		/// hash and flag fields stay empty. The domain test uses it to seed a bare domain entry.
		/// </summary>
		private void AddFilterRow(int FilterID, string Data2)
		{
			Code4 cb = NewCode4();
			Data4 data = new Data4(cb, Path.Combine(g_db, "PP4_FILTER_ELEMS"));
			data.appendStart();
			data.blank();
			new Field4(data, "FLT_ID").assignInt(FilterID);
			new Field4(data, "DATA2").assign(Data2);
			data.append();
			data.close();
		}

		/// <summary>PP4_USERS (layout of 045), PP4_MONITOR_RIGHTS (025) and PP4_ADMIN_USER_RIGHTS (046), one row each.</summary>
		private void CreateRightsTables(int UserID, string Email, string MonitorRights, string AdminRights)
		{
			Code4 cb = NewCode4();
			Field4info fields = new Field4info(ref cb);
			fields.add("USER_ID", 'N', 10, 0, 1);
			fields.add("TYPE", 'N', 1, 0, 1);
			fields.add("EMAIL", 'C', 500, 0, 1);
			fields.add("PATH", 'W', 1000, 0, 1);
			Tag4info tags = new Tag4info(cb);
			tags.add("TAG_PK", "USER_ID", "", 0x14, 0);
			tags.add("TAG_EMAIL", "EMAIL", "", 0, 0);
			Data4 users = new Data4();
			users.create(ref cb, Path.Combine(g_db, "PP4_USERS"), ref fields, ref tags);
			users.appendStart();
			users.blank();
			new Field4(users, "USER_ID").assignInt(UserID);
			new Field4(users, "EMAIL").assign(Email);
			users.append();
			users.close();

			fields = new Field4info(ref cb);
			fields.add("RIGHT_ID", 'N', 10, 0, 1);
			fields.add("FOLDER_ID", 'N', 10, 0, 1);
			fields.add("USER_ID", 'N', 10, 0, 1);
			fields.add("USER_TYPE", 'N', 1, 0, 1);
			fields.add("RIGHTS", 'C', 50, 0, 1);
			tags = new Tag4info(cb);
			tags.add("TAG_PK", "RIGHT_ID", "", 20, 0);
			tags.add("TAG_FOLDER", "FOLDER_ID", "", 0, 0);
			Data4 monitor = new Data4();
			monitor.create(ref cb, Path.Combine(g_db, "PP4_MONITOR_RIGHTS"), ref fields, ref tags);
			// Passing null leaves the table with no row at all, which is how the fallback test
			// gives the user no folder rights of his own.
			if (MonitorRights != null)
			{
				monitor.appendStart();
				monitor.blank();
				new Field4(monitor, "RIGHT_ID").assignInt(1);
				new Field4(monitor, "FOLDER_ID").assignInt(FolderID);
				new Field4(monitor, "USER_ID").assignInt(UserID);
				new Field4(monitor, "USER_TYPE").assignInt(0);
				new Field4(monitor, "RIGHTS").assign(EncryptRights(MonitorRights));
				monitor.append();
			}
			monitor.close();

			fields = new Field4info(ref cb);
			fields.add("AD_RGHT_ID", 'I', 0, 0, 1);
			fields.add("AD_USR_ID", 'I', 0, 0, 1);
			fields.add("FOLDER_ID", 'I', 0, 0, 1);
			fields.add("RIGHTS", 'C', 50, 0, 1);
			tags = new Tag4info(cb);
			tags.add("PK_TAG", "AD_RGHT_ID", "", 20, 0);
			tags.add("FOLDER_TAG", "FOLDER_ID", "", 0, 0);
			Data4 admin = new Data4();
			admin.create(ref cb, Path.Combine(g_db, "PP4_ADMIN_USER_RIGHTS"), ref fields, ref tags);
			admin.appendStart();
			admin.blank();
			new Field4(admin, "AD_RGHT_ID").assignInt(1);
			new Field4(admin, "AD_USR_ID").assignInt(0);
			new Field4(admin, "FOLDER_ID").assignInt(FolderID);
			new Field4(admin, "RIGHTS").assign(EncryptRights(AdminRights));
			admin.append();
			admin.close();
		}

		/// <summary>
		/// A rights string as the console stores it (046 PP_Folder: 10 filler characters, the flags
		/// View, Deliver, Move, Delete, Owner, then "11111"), encrypted as 046 Security.EncryptString
		/// does with the product's key fields as they stand.
		/// </summary>
		private static string EncryptRights(string Flags)
		{
			// Flags is read in the order View, Deliver, Move, Delete, Owner. For example, "10010"
			// becomes "abcdefghij10010" followed by "11111", which is 20 ASCII bytes. The cipher
			// pads this to two 16-byte blocks, 32 bytes, and base64 turns those into 44
			// characters, which fits the 50-character RIGHTS field.
			byte[] plain = Encoding.ASCII.GetBytes("abcdefghij" + Flags + "11111");
			MemoryStream ms = new MemoryStream();
			CryptoStream cs = new CryptoStream(ms, new RijndaelManaged().CreateEncryptor(new byte[32], new byte[16]), CryptoStreamMode.Write);
			cs.Write(plain, 0, plain.Length);
			// Writes the padded last block into ms. Without this call, ToArray would return the
			// data without its final block.
			cs.FlushFinalBlock();
			return Convert.ToBase64String(ms.ToArray());
		}

		/// <summary>
		/// Loads a side file from the pending folder by name. A missing file throws, and that fails
		/// the test.
		/// </summary>
		private XmlDocument Pending(string name)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(Path.Combine(g_pending, name));
			return doc;
		}
		#endregion

		[Fact]
		public void FolderReadsMessagesFromEmlAndXmlSideFiles()
		{
			PPE_MonitoringCacheFolder folder = OpenFolder();

			// Exactly the two constructor messages are found. Recipient addresses come back as one
			// string, which here holds a single address.
			Assert.Equal(2, folder.Messages.Count);
			PPE_MonitoringCacheMessage msg = folder.Messages.GetByFilename("m1.eml");
			Assert.Equal("alice@example.com", msg.MessageSender.EmailAddress);
			Assert.Equal("bob@example.org", msg.MessageRecipients.EmailAddresses);
			Assert.Equal("Quarterly figures", msg.Subject);
			Assert.Equal(new DateTime(2024, 1, 2, 4, 5, 6), msg.DateProcessed);
			Assert.Equal(new string[] { "Spam words" }, msg.RulesTriggered);
			// Everyone sees both messages, a recipient only his own.
			Assert.Equal(2, folder.GetMessageCount(new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress)));
			// The user is given with a capital letter while the stored recipient is lower case, so
			// the count of one shows that the recipient match ignores case.
			Assert.Equal(1, folder.GetMessageCount(new PPE_MonitoringCacheUser("Dave@example.org")));
			Assert.Equal(0, folder.GetMessageCount(new PPE_MonitoringCacheUser("eve@example.org")));
		}

		[Fact]
		public void DeliverHandsMessageToPickupAndPending()
		{
			PPE_MonitoringCacheFolder folder = OpenFolder();
			PPE_MonitoringCacheMessage msg = folder.Messages.GetByFilename("m1.eml");

			// A successful delivery copies the message into pickup and its side file into pending,
			// both with a "_PPXML_" prefix. It stamps the side file with deleteMessage false, the
			// folder id and the user name, and sets procFollowingRules on the rules. It removes
			// both quarantine files and drops the count from two to one.
			Assert.True(folder.Deliver(msg, "127.0.0.1", "admin", false));

			Assert.True(File.Exists(Path.Combine(g_pickup, "_PPXML_m1.eml")));
			XmlDocument doc = Pending("_PPXML_m1.pp");
			Assert.Equal("false", doc.DocumentElement.GetAttribute("deleteMessage"));
			Assert.Equal(FolderID.ToString(), doc.DocumentElement.GetAttribute("fromFolderId"));
			Assert.Equal("admin", doc.DocumentElement.GetAttribute("userName"));
			Assert.Equal("true", ((XmlElement)doc.SelectSingleNode("MESSAGE/RECIPIENT/RULES")).GetAttribute("procFollowingRules"));
			Assert.False(File.Exists(Path.Combine(g_quarantine, "m1.eml")));
			Assert.False(File.Exists(Path.Combine(g_quarantine, "m1.pp")));
			Assert.Equal(1, folder.GetMessageCount(new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress)));
		}

		[Fact]
		public void DeleteHandsMessageOverMarkedForDeletion()
		{
			PPE_MonitoringCacheFolder folder = OpenFolder();
			PPE_MonitoringCacheMessage msg = folder.Messages.GetByFilename("m2.eml");

			// Delete takes the same route as Deliver but uses a "_PPXML_PPDEL_" prefix and
			// deleteMessage true. It also flags the message object DeliveredOrDeleted, so the
			// recipient's count falls to zero.
			Assert.True(folder.Delete(msg, "127.0.0.1", "admin", false));

			Assert.True(File.Exists(Path.Combine(g_pickup, "_PPXML_PPDEL_m2.eml")));
			Assert.Equal("true", Pending("_PPXML_PPDEL_m2.pp").DocumentElement.GetAttribute("deleteMessage"));
			Assert.False(File.Exists(Path.Combine(g_quarantine, "m2.eml")));
			Assert.True(msg.DeliveredOrDeleted);
			Assert.Equal(0, folder.GetMessageCount(new PPE_MonitoringCacheUser("dave@example.org")));
		}

		[Fact]
		public void DeliveryAuditRowKeepsItsColumnsWhenTheSenderLineHoldsATab()
		{
			// "x-sender:<tab>erin@example.com"
			WriteMessage("m3", "\terin@example.com", "frank@example.org", "Budget plan", "192.0.2.9");
			// The sender value starts with a tab. Written unchanged into the tab-separated audit
			// row, it would shift every later column one place. The row must keep its column
			// count, with the trimmed sender at index 7, the recipient at 8 and the subject at 9.
			PPE_MonitoringCacheFolder folder = OpenFolder();

			Assert.True(folder.Deliver(folder.Messages.GetByFilename("m3.eml"), "127.0.0.1", "admin", false));

			// the header row and the delivery's row, each of 11 columns
			string[] rows = File.ReadAllLines(Path.Combine(g_logs, "PPE_AUDIT" + DateTime.Now.ToString("yyyyMMdd") + ".log"));
			Assert.Equal(2, rows.Length);
			string[] columns = rows[1].Split('\t');
			Assert.Equal(11, columns.Length);
			Assert.Equal("erin@example.com", columns[7].Trim());
			Assert.Equal("frank@example.org", columns[8]);
			Assert.Equal("Budget plan", columns[9]);
		}

		[Fact]
		public void DeliverFailsAndKeepsMessageWhenPickupAlreadyHoldsIt()
		{
			PPE_MonitoringCacheFolder folder = OpenFolder();
			// A file that is already in pickup under the delivery name makes Deliver return false.
			// The existing file keeps its text, both quarantine files stay, and the count stays at
			// two, so no part of the delivery is left behind.
			File.WriteAllText(Path.Combine(g_pickup, "_PPXML_m1.eml"), "earlier copy");

			Assert.False(folder.Deliver(folder.Messages.GetByFilename("m1.eml"), "127.0.0.1", "admin", false));

			Assert.True(File.Exists(Path.Combine(g_quarantine, "m1.eml")));
			Assert.True(File.Exists(Path.Combine(g_quarantine, "m1.pp")));
			Assert.Equal("earlier copy", File.ReadAllText(Path.Combine(g_pickup, "_PPXML_m1.eml")));
			Assert.Equal(2, folder.GetMessageCount(new PPE_MonitoringCacheUser(PPE_MonitoringCacheUserTypeEnum.EveryoneAddress)));
		}

		[Fact]
		public void DeliverWithWhitelistAddsSenderOnce()
		{
			CreateFilterTable();
			PPE_MonitoringCacheFolder folder = OpenFolder();

			// With the whitelist flag set, Deliver adds the sender under filter 1000003. A second
			// add of the same address in mixed case finds the existing row (exists is true) and
			// adds nothing, so the filter match ignores case.
			Assert.True(folder.Deliver(folder.Messages.GetByFilename("m1.eml"), "127.0.0.1", "admin", true, false, true, false));

			Assert.Equal(new string[] { "1000003:alice@example.com" }, FilterRows());
			bool exists;
			Assert.True(MonitoringDataUtils.AddEmailToFilter("Alice@Example.com", 1000003, out exists));
			Assert.True(exists);
			Assert.Single(FilterRows());
			// The same address on the blacklist is another entry.
			Assert.True(MonitoringDataUtils.AddEmailToFilter("alice@example.com", 1000001, out exists));
			Assert.False(exists);
			Assert.Equal(2, FilterRows().Length);
		}

		[Fact]
		public void WhitelistedDomainCoversItsAddresses()
		{
			CreateFilterTable();
			// A bare domain row under 1000003 covers every address at that domain. Adding an
			// address there reports that it exists and writes no row, and ExistsInFilter says the
			// hit came from the domain, not the address. An address at another domain gets no
			// match.
			AddFilterRow(1000003, "example.com");

			bool exists, email, domain, wildcard;
			Assert.True(MonitoringDataUtils.AddEmailToFilter("alice@example.com", 1000003, out exists));
			Assert.True(exists);
			Assert.Single(FilterRows());
			Assert.True(MonitoringDataUtils.ExistsInFilter("alice@example.com", 1000003, out email, out domain, out wildcard));
			Assert.False(email);
			Assert.True(domain);
			Assert.False(MonitoringDataUtils.ExistsInFilter("alice@example.net", 1000003, out email, out domain, out wildcard));
		}

		[Fact]
		public void FolderRightsAreReadForUser()
		{
			CreateRightsTables(12, "bob@example.org", "10010", "11111");
			PPE_MonitoringCacheFolder folder = OpenFolder();

			// The user is looked up in different case from the stored row. "10010" read as View,
			// Deliver, Move, Delete, Owner grants only View and Delete.
			PPE_MonitoringCacheFolderRights rights = folder.Rights("Bob@Example.org");

			Assert.True(rights.View);
			Assert.False(rights.Deliver);
			Assert.False(rights.Move);
			Assert.True(rights.Delete);
			Assert.False(rights.Owner);
		}

		[Fact]
		public void FolderRightsFallBackToAdministratorRightsOnlyForKnownUsers()
		{
			CreateRightsTables(12, "bob@example.org", null, "11000");
			PPE_MonitoringCacheFolder folder = OpenFolder();

			// With no monitor-rights row of his own, the known user gets the administrator row
			// "11000", that is View and Deliver only.
			PPE_MonitoringCacheFolderRights rights = folder.Rights("bob@example.org");
			Assert.True(rights.View);
			Assert.True(rights.Deliver);
			Assert.False(rights.Delete);

			// This address has no PP4_USERS row, so it gets no rights even though an administrator
			// row exists for the folder.
			PPE_MonitoringCacheFolderRights stranger = folder.Rights("eve@example.org");
			Assert.False(stranger.View);
			Assert.False(stranger.Deliver);
		}
	}
}
