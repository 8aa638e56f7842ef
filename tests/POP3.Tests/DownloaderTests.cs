// 032 POP3 downloader: a pass of the service over the accounts made with the wizard fetches each
// account's messages from the test POP3 server into the pickup folder (one file per recipient,
// x-receiver and Received headers first, from the first byte, lines ended by CRLF, 8-bit bytes unchanged), deletes them on the server
// unless a copy is left, a left copy fetched once, and writes back the poll (a failed one, a refused login too, with its error);
// an account is polled again only when its interval has passed.
using System.Collections;
using System.IO;
using System.Linq;
using System.Text;
using CodeBase;
using Lists.Tests;
using Microsoft.Win32;
using QuariTo.PolicyPatrol.Email.POP3Downloader;
using Shared.Tests;
using Xunit;

namespace POP3.Tests
{
	[Collection("Lists")]
	public class DownloaderTests : POP3Test
	{
		/// <summary>
		/// The quoted display name holds a comma, so splitting the To header on commas alone would
		/// yield a bogus recipient.
		/// </summary>
		private const string First = "From: alice@example.org\r\nTo: \"Bob, Jr.\" <bob@example.com>, carol@example.com\r\nSubject: first\r\n\r\nHello\r\n";
		private const string Second = "From: alice@example.org\r\nTo: dave@example.com\r\nSubject: second\r\n\r\nBye\r\n";

		private readonly string g_pickup;

		public DownloaderTests(RegistryFixture fixture) : base(fixture)
		{
			using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"Software\QuariTo\Policy Patrol\5", true))
			{
				// PickupPath is set next to the data folder: a DataPath of C:\PP\Data gives
				// C:\PP\pickup.
				g_pickup = Path.Combine(Path.GetDirectoryName((string)key.GetValue("DataPath")), "pickup");
				key.SetValue("PickupPath", g_pickup);
			}
			Directory.CreateDirectory(g_pickup);
		}

		/// <summary>The pickup files' contents, by their x-receiver line.</summary>
		private Hashtable Pickup()
		{
			Hashtable files = new Hashtable();
			foreach (string file in Directory.GetFiles(g_pickup))
			{
				Assert.StartsWith("POP3", Path.GetFileName(file));
				Assert.EndsWith(".eml", file);
				string content = File.ReadAllText(file);
				// Files are keyed by their first line; a file with no CRLF makes Substring throw,
				// as IndexOf gives -1.
				string receiver = content.Substring(0, content.IndexOf("\r\n"));
				files[receiver] = content;
			}
			return files;
		}

		private Hashtable Poll()
		{
			// Only one account exists in these tests, so the first row is its poll.
			return (Hashtable)Rows("PP4_POP3", "LAST_POLL", "LAST_RES", "LAST_ERR", "LAST_MSG", "TOT_MSG")[0];
		}

		[Fact]
		public void APassDownloadsTheMessagesToThePickupFolderAndDeletesThem()
		{
			using (POP3Server server = new POP3Server("sales", "s3cret", First, Second))
			{
				CreateAccount("Sales", "127.0.0.1", server.Port, "sales", "s3cret", "inbox@corp.example", false, false);

				PPE_POP3DL.PollAccounts();

				Assert.Empty(server.Mailbox);
				string[] files = Directory.GetFiles(g_pickup);
				Assert.Equal(2, files.Length);
				foreach (string file in files)
				{
					string content = File.ReadAllText(file);
					Assert.StartsWith("x-receiver:inbox@corp.example", content);
					Assert.Contains("Received: from 127.0.0.1 by ", content);
					Assert.True(content.Contains(First) || content.Contains(Second));
				}
				Hashtable poll = Poll();
				// LAST_POLL is stamped as yyyyMMddHHmmss, 14 digits.
				Assert.Equal(14, ((string)poll["LAST_POLL"]).Length);
				Assert.Equal("1", poll["LAST_RES"]);
				Assert.Equal("2", poll["LAST_MSG"]);
				Assert.Equal("2", poll["TOT_MSG"]);

				// polled again only when its interval (60 minutes) has passed
				server.Mailbox.Add(Second);
				// The interval has not passed, so this pass leaves the new message on the server
				// and writes no file.
				PPE_POP3DL.PollAccounts();
				Assert.Single(server.Mailbox);
				Assert.Equal(2, Directory.GetFiles(g_pickup).Length);
			}
		}

		[Fact]
		public void HeaderRecipientsGetAFileEachAndACopyStaysOnTheServer()
		{
			using (POP3Server server = new POP3Server("sales", "s3cret", First))
			{
				CreateAccount("Sales", "127.0.0.1", server.Port, "sales", "s3cret", "inbox@corp.example", true, true);

				PPE_POP3DL.PollAccounts();

				Hashtable files = Pickup();
				// With header recipients on, bob and carol each get a file and the account's
				// target address gets none.
				Assert.Equal(2, files.Count);
				Assert.Contains(First, (string)files["x-receiver:bob@example.com"]);
				Assert.Contains(First, (string)files["x-receiver:carol@example.com"]);
				Assert.Equal(new[] { First }, server.Mailbox.ToArray());
				// Leaving a copy means no DELE is ever sent.
				Assert.DoesNotContain("DELE 1", server.Commands.ToArray());
			}
		}

		[Fact]
		public void ALeftCopyIsFetchedOnceOverTwoPolls()
		{
			using (POP3Server server = new POP3Server("sales", "s3cret", First, Second))
			{
				CreateAccount("Sales", "127.0.0.1", server.Port, "sales", "s3cret", "inbox@corp.example", false, true);
				PPE_POP3DL.PollAccounts();

				// the interval has passed and a third message came in
				Data4 data = new Data4(Computer.Codebase, "PP4_POP3");
				data.top();
				// Clearing the last poll makes the account due again without waiting 60 minutes.
				new Field4(data, "LAST_POLL").assign("\0");
				data.close();
				server.Mailbox.Add(First.Replace("first", "third"));
				PPE_POP3DL.PollAccounts();

				// Three files, not five: the copies of First and Second left on the server must
				// not be fetched a second time.
				Assert.Equal(3, Directory.GetFiles(g_pickup).Length);
				Assert.Contains("Subject: third", string.Join("", Directory.GetFiles(g_pickup).Select(File.ReadAllText)));
				Assert.Equal(3, server.Mailbox.Count);
				// LAST_MSG counts only this poll's messages.
				Assert.Equal("1", Poll()["LAST_MSG"]);
			}
		}

		[Fact]
		public void APickupFileBeginsWithItsXReceiverLineAndEndsLinesWithCRLF()
		{
			using (POP3Server server = new POP3Server("sales", "s3cret", Second))
			{
				CreateAccount("Sales", "127.0.0.1", server.Port, "sales", "s3cret", "inbox@corp.example", false, false);
				PPE_POP3DL.PollAccounts();

				string content = Encoding.ASCII.GetString(File.ReadAllBytes(Directory.GetFiles(g_pickup)[0]));
				Assert.StartsWith("x-receiver:inbox@corp.example\r\nReceived: from 127.0.0.1 by ", content);
				// Every LF must follow a CR. A leading LF is out of reach of this check, but the
				// file starts with its x-receiver line.
				Assert.DoesNotMatch("[^\r]\n", content);
			}
		}

		[Fact]
		public void EightBitBodiesReachThePickupFilesByteForByte()
		{
			Encoding latin1 = Encoding.GetEncoding("iso-8859-1");
			string latin = "From: alice@example.org\r\nTo: dave@example.com\r\nContent-Type: text/plain; charset=iso-8859-1\r\n\r\nGr\u00fc\u00dfe aus K\u00f6ln\r\n";
			// The UTF-8 bytes are carried as one latin1 char each, so the server sends them
			// unchanged: ü (0xFC in latin1) goes out as the two bytes C3 BC.
			string utf8 = latin1.GetString(Encoding.UTF8.GetBytes(latin.Replace("iso-8859-1", "utf-8")));
			using (POP3Server server = new POP3Server("sales", "s3cret", latin, utf8))
			{
				CreateAccount("Sales", "127.0.0.1", server.Port, "sales", "s3cret", "inbox@corp.example", false, false);
				PPE_POP3DL.PollAccounts();

				// Decoding with latin1 maps each byte to one char, so these checks compare bytes.
				string contents = string.Join("", Directory.GetFiles(g_pickup).Select(file => latin1.GetString(File.ReadAllBytes(file))));
				Assert.Contains(latin, contents);
				Assert.Contains(utf8, contents);
			}
		}

		[Fact]
		public void ARefusedLoginIsWrittenBackAsAFailedPoll()
		{
			using (POP3Server server = new POP3Server("sales", "s3cret", First))
			{
				// The account holds a wrong password, so the server refuses the login.
				CreateAccount("Sales", "127.0.0.1", server.Port, "sales", "wrong", "inbox@corp.example", false, false);

				PPE_POP3DL.PollAccounts();

				Assert.Empty(Directory.GetFiles(g_pickup));
				Assert.Single(server.Mailbox);
				Hashtable poll = Poll();
				Assert.Equal("0", poll["LAST_RES"]);
				Assert.Equal("Failed to authenticate", poll["LAST_ERR"]);
			}
		}

		[Fact]
		public void AServerThatCannotBeReachedIsWrittenBackAsAFailedPoll()
		{
			int port;
			using (POP3Server server = new POP3Server("sales", "s3cret"))
				port = server.Port;
			CreateAccount("Sales", "127.0.0.1", port, "sales", "s3cret", "inbox@corp.example", false, false);

			PPE_POP3DL.PollAccounts();

			Assert.Empty(Directory.GetFiles(g_pickup));
			Hashtable poll = Poll();
			Assert.Equal("0", poll["LAST_RES"]);
			Assert.Equal("0", poll["LAST_MSG"]);
			Assert.Equal("Failed to connect to server", poll["LAST_ERR"]);
		}
	}
}
