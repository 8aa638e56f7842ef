// A POP3 server of the tests' own on 127.0.0.1 (a free port from 9110 on): one mailbox, one login, served
// one connection at a time with USER, PASS, STAT, LIST, UIDL, RETR, DELE, NOOP, RSET and QUIT;
// deletions take effect at QUIT, as RFC 1939 has it. Each char of a message goes out as one byte (iso-8859-1).
using System;
using System.Collections;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace POP3.Tests
{
	public class POP3Server : IDisposable
	{
		/// <summary>
		/// Both lists are shared between the serving thread and the test thread, hence
		/// synchronized.
		/// </summary>
		public readonly ArrayList Mailbox = ArrayList.Synchronized(new ArrayList());
		public readonly ArrayList Commands = ArrayList.Synchronized(new ArrayList());
		private readonly TcpListener g_listener;
		private readonly string g_user;
		private readonly string g_password;
		private readonly Thread g_thread;

		public POP3Server(string user, string password, params string[] messages)
		{
			g_user = user;
			g_password = password;
			Mailbox.AddRange(messages);
			// a free port below 10000: the accounts table keeps a port in four digits
			for (int port = 9110; g_listener == null; port++)
			{
				try
				{
					g_listener = new TcpListener(IPAddress.Loopback, port);
					g_listener.Start();
				}
				catch (SocketException)
				{
					g_listener = null;
				}
			}
			g_thread = new Thread(Serve);
			// A background thread cannot keep the test process alive if Serve hangs.
			g_thread.IsBackground = true;
			g_thread.Start();
		}

		public int Port
		{
			get { return ((IPEndPoint)g_listener.LocalEndpoint).Port; }
		}

		private void Serve()
		{
			try
			{
				while (true)
				{
					using (TcpClient client = g_listener.AcceptTcpClient())
					{
						// A client that goes silent ends its session after 10 s with an
						// IOException, freeing the server for the next connection.
						client.ReceiveTimeout = 10000;
						try
						{
							Session(client.GetStream());
						}
						catch (IOException)
						{
						}
					}
				}
			}
			catch (SocketException)
			{
				// the listener was stopped
			}
			catch (ObjectDisposedException)
			{
			}
			catch (InvalidOperationException)
			{
			}
		}

		private void Session(NetworkStream stream)
		{
			StreamReader reader = new StreamReader(stream, Encoding.ASCII);
			// Chars 0-255 go out as one byte each, so a message's chars are its bytes on the wire.
			StreamWriter writer = new StreamWriter(stream, Encoding.GetEncoding("iso-8859-1"));
			writer.NewLine = "\r\n";
			writer.AutoFlush = true;
			writer.WriteLine("+OK POP3 test server ready");

			string user = null;
			bool authorized = false;
			ArrayList deleted = new ArrayList();
			string line;
			while ((line = reader.ReadLine()) != null)
			{
				Commands.Add(line);
				string[] words = line.Split(' ');
				string command = words[0].ToUpper();
				// A missing or non-numeric argument gives 0, which is never valid.
				int n = words.Length > 1 ? ParseNumber(words[1]) : 0;
				// Message numbers are 1-based; a number marked for deletion is no longer valid.
				bool valid = n >= 1 && n <= Mailbox.Count && !deleted.Contains(n);

				if (command == "QUIT")
				{
					// Deletions apply only for a logged-in session; a QUIT before login removes
					// nothing.
					if (authorized)
					{
						deleted.Sort();
						// Removing from the highest number down keeps the lower indexes in place:
						// deleted {1, 3} removes index 2, then 0.
						for (int i = deleted.Count - 1; i >= 0; i--)
							Mailbox.RemoveAt((int)deleted[i] - 1);
					}
					writer.WriteLine("+OK bye");
					return;
				}
				if (command == "USER")
				{
					user = words.Length > 1 ? words[1] : "";
					writer.WriteLine("+OK");
				}
				else if (command == "PASS")
				{
					// The password is the rest of the line after "PASS ", so it may hold spaces.
					authorized = user == g_user && line.Length > 5 && line.Substring(5) == g_password;
					writer.WriteLine(authorized ? "+OK logged in" : "-ERR invalid login");
				}
				else if (!authorized)
					writer.WriteLine("-ERR not logged in");
				else if (command == "STAT")
				{
					int count = 0, size = 0;
					for (int i = 1; i <= Mailbox.Count; i++)
						if (!deleted.Contains(i))
						{
							count++;
							// Under latin1, chars equal octets, so STAT's size is the message's
							// byte count.
							size += ((string)Mailbox[i - 1]).Length;
						}
					writer.WriteLine("+OK " + count + " " + size);
				}
				else if ((command == "LIST" || command == "UIDL") && words.Length == 1)
				{
					writer.WriteLine("+OK");
					for (int i = 1; i <= Mailbox.Count; i++)
						if (!deleted.Contains(i))
							writer.WriteLine(i + " " + (command == "LIST" ? ((string)Mailbox[i - 1]).Length.ToString() : "uid" + i));
					writer.WriteLine(".");
				}
				else if (command == "LIST" || command == "UIDL")
					writer.WriteLine(valid ? "+OK " + n + " " + (command == "LIST" ? ((string)Mailbox[n - 1]).Length.ToString() : "uid" + n) : "-ERR no such message");
				else if (command == "RETR")
				{
					if (!valid)
					{
						writer.WriteLine("-ERR no such message");
						continue;
					}
					writer.WriteLine("+OK message follows");
					foreach (string l in ((string)Mailbox[n - 1]).Replace("\r\n", "\n").Split('\n'))
						writer.WriteLine(l.StartsWith(".") ? "." + l : l);
					writer.WriteLine(".");
				}
				else if (command == "DELE")
				{
					if (valid)
						deleted.Add(n);
					writer.WriteLine(valid ? "+OK deleted" : "-ERR no such message");
				}
				else if (command == "RSET")
				{
					// RSET clears the marks, so messages marked with DELE survive the QUIT.
					deleted.Clear();
					writer.WriteLine("+OK");
				}
				else if (command == "NOOP")
					writer.WriteLine("+OK");
				else
					writer.WriteLine("-ERR unknown command");
			}
		}

		private static int ParseNumber(string s)
		{
			int n;
			return int.TryParse(s, out n) ? n : 0;
		}

		public void Dispose()
		{
			// Stopping the listener makes AcceptTcpClient throw, which ends Serve; the join is
			// bounded to 5 s.
			g_listener.Stop();
			g_thread.Join(5000);
		}
	}
}
