/*
 * Downloads mail from a POP3 server over a TCP connection, sending ASCII command lines. Callers
 * run Logon first, then ReadMessageList to fill the message list, then GetUidl or ReadMessageEx by
 * list position, and Logoff last. Every public method catches exceptions and reports failure as a
 * false return plus an error message. The list holds server message numbers in the order LIST
 * returned them. Single-line replies go through the line reader, while message bodies are read as
 * raw bytes from the network stream.
 */
using System;
using System.Collections;
using System.Text;
using System.IO;
using System.Net.Sockets;

namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	public class POP3DL
	{
		private string Server="";
		private int Port=110;
		private string User="";
		private string Password="";
		private TcpClient client=null;
		private NetworkStream readerbin=null;
		private StreamReader reader=null;
		private StreamWriter writer=null;
		/// <summary>
		/// Holds POP3Message entries appended by ReadMessageList; the MessageCtr arguments of the
		/// other methods index this list, not the server's numbering.
		/// </summary>
		private ArrayList Messages=null;
		public int MessageCount
		{
			get
			{
				return Messages.Count;
			}
		}

		public POP3DL(string Server,int Port,string Username,string Password)
		{
			client=new TcpClient();
			// Sixty-second limits: a read or write that stalls longer fails, and the public
			// methods turn that failure into an error message.
			client.ReceiveTimeout=60000;
			client.SendTimeout=60000;

			this.Server=Server;
			this.Port=Port;
			this.User=Username;
			this.Password=Password;

			Messages=new ArrayList();
		}

		public bool Logon(out string ErrorMessage)
		{
			ErrorMessage="";
			try
			{
				string result="";

				client.Connect(this.Server,this.Port);
				readerbin=client.GetStream();
				reader=new StreamReader(readerbin,Encoding.ASCII);
				writer=new StreamWriter(readerbin,Encoding.ASCII);

				// The greeting line is read and set aside so that the next reply read belongs to
				// USER.
				GetResult(out result);

				if(!sendCommand("USER " + User,out result)) 
				{
					ErrorMessage="Invalid user name (" + result.Replace("\r\n","") + ")";
					return false;
				}
				if(!sendCommand("PASS "+Password,out result)) 
				{
					ErrorMessage="Invalid password (" + result.Replace("\r\n","") + ")";
					return false;
				}

				return true;

			}
			catch(Exception e)
			{
				ErrorMessage=e.Message;
			}

			return false;

		}

		public bool Logoff(out string ErrorMessage)
		{
			ErrorMessage="";
			try
			{
				string c1="QUIT";
				string sl=null;
				// The QUIT reply is not inspected; the socket is closed either way.
				this.sendCommand(c1,out sl);

				client.Close();

				return true;


			}
			catch(Exception e)
			{
				ErrorMessage=e.Message;
			}

			return false;

		}

		public bool ReadMessageList(out string ErrorMessage)
		{
			ErrorMessage="";
			try
			{
				string buf="";
				if(!sendCommand("LIST",out buf)) 
				{
					ErrorMessage="Failed to read message list (" + buf.Replace("\r\n","") + ")";
					return false;
				}
					
				// sendCommand already consumed the +OK status line, so this reads the listing that
				// follows, up to the terminating dot line.
				GetResultMultiLine(out buf);
					
				// Splitting on both CR and LF leaves empty strings between them, which the length
				// check skips. For "1 120\r\n2 340", the text before the first space of each line
				// is parsed, adding messages 1 and 2.
				string[] x=buf.Split("\r\n".ToCharArray());
				int Fnr;
				POP3Message Nachricht;
					
				foreach(string t in x)
				{
					if(t.Length>0)
						if ( (!t.StartsWith("+")) && (!t.StartsWith(".")) )
							if ( t.IndexOf(" ") != -1 )
							{
								Fnr=Convert.ToInt32(t.Substring(0, t.IndexOf(" ")));
								Nachricht=new POP3Message(Fnr);
								Messages.Add(Nachricht);
							}
				}
				return true;
			}
			catch(Exception e)
			{
				ErrorMessage=e.Message;
			}

			return false;
		}

		public bool GetUidl(int MessageCtr, out string szUidl, out string ErrorMessage)
		{
			szUidl="";
			ErrorMessage="";
			try
			{
				string buf=""; // Response
				if(!sendCommand("UIDL "+((POP3Message)Messages[MessageCtr]).ID.ToString(),out buf)) 
				{
					ErrorMessage="Failed to read message uidl (" + buf.Replace("\r\n","") + ")";
					return false;
				}

				// For a reply "+OK 2 abc123", the text from the last space on gives " abc123", and
				// the Trim below leaves "abc123". A reply with no space is used whole.
				buf=buf.Trim();
				int lIndex=buf.LastIndexOf(" ");
				if(lIndex != -1)
				{
					// There was an OK+space on the response
					szUidl=buf.Substring(lIndex);
				}
				else
				{
					// There was no OK+space on the response
					szUidl=buf;
				}
				szUidl=szUidl.Trim();
				szUidl=szUidl.Replace("\r","");
				szUidl=szUidl.Replace("\n","");

				return true;

			}
			catch(Exception e)
			{
				ErrorMessage=e.Message;
			}

			return false;
		}

		public bool ReadMessageEx(int MessageCtr,bool DeleteMessage,out byte[] MessageData, out string ErrorMessage)
		{
			MessageData=null;
			ErrorMessage="";

			try
			{
				string buf="";

				// Only the command is written here; GetResultBin later drops the status line by
				// skipping bytes up to the first line feed.
				if(!sendCommand("RETR " + ((POP3Message)Messages[MessageCtr]).ID.ToString()) ) 
				{
					ErrorMessage="Failed to send RETR command";
					return false;
				}
	
				bool Success=GetResultBin(true, out MessageData, out ErrorMessage);

				if(!Success)
				{
					ErrorMessage="Failed to read message data (" + ErrorMessage + ")";
					return false;
				}
	
				if(DeleteMessage)
				{
					// DELE only marks the message; under POP3 the server removes it at QUIT, and
					// this reply's status is ignored.
					sendCommand("DELE " + ((POP3Message)Messages[MessageCtr]).ID.ToString(),out buf);
				}

				return true;
			}
			catch(Exception e)
			{
				ErrorMessage=e.Message;
			}

			return false;
		}
		
		private bool sendCommand(string command)
		{
			try
			{
				writer.WriteLine(command);
				writer.Flush();
				return true;
			}
			catch
			{
			}
			return false;
		}
		/// <summary>
		/// Writes the command, flushes it, and returns whether the reply line is positive; any
		/// exception yields false.
		/// </summary>
		private bool sendCommand(string command,out string result)
		{
			result="";
			try
			{
				writer.WriteLine(command);
				writer.Flush();
				return GetResult(out result);
			}
			catch
			{
			}
			return false;
		}

		/// <summary>
		/// A reply is positive when it starts with +OK after leading whitespace is trimmed. At end
		/// of stream ReadLine returns null, so Trim throws and callers catch it.
		/// </summary>
		private bool GetResult(out string r)
		{
			string buf=reader.ReadLine();
			r=buf;
			return (r.Trim().StartsWith("+OK"));
		}

		/// <summary>
		/// Collects lines with CRLF restored until a line of exactly ".", which is dropped, or
		/// until an empty line or end of stream. If the first line is empty or ".", nothing more is
		/// read.
		/// </summary>
		private void GetResultMultiLine(out string r)
		{
			string buf="";
			buf= reader.ReadLine();
			r=buf + "\r\n";
			if ( (buf.Length>0) && (!buf.Equals(".")) )
			{
				while (buf != null)
				{
					buf=reader.ReadLine();
					if(buf != null)
					{
						if(buf.Length==0)
							break;
						if(buf.Equals("."))
							return;
						r=r + buf + "\r\n";
					}
				}
			}
		}

		/// <summary>
		/// Reads a dot-terminated reply as raw bytes, optionally drops its status line, and removes
		/// dot-stuffing; it returns false if the connection closes early or the body is empty.
		/// </summary>
		private bool GetResultBin(bool TrimFirstLine,out byte[] buf, out string e)
		{
			buf=null;
			e="";
			try
			{
				ArrayList ar=new ArrayList();
				int r=0;
				byte[] b=new byte[100];
				string s="";
				bool bSkip=false;

				do
				{
					r=readerbin.Read(b,0,b.Length);
					if(r<=0)
					{
						e="Connection closed before end of message";
						return false;
					}
					for(int i=0;i<r;i++)
					{
						// With TrimFirstLine, every byte up to and including the first LF is
						// dropped, and all later bytes are kept.
						if(TrimFirstLine)
						{
							if(!bSkip)
							{
								if(b[i] == 0x0A)
								{
									bSkip=true;
								}
							}
							else
							{
								ar.Add(b[i]);
							}
						}
						else
						{
							ar.Add(b[i]);
						}
					}
					// s only serves to detect the end. "body\r\n.\r\n" becomes "body\n.\n", trims
					// to "body\n.", and ends with "\n.", so the loop stops.
					s+=Encoding.ASCII.GetString(b,0,r);

					s=s.Replace("\r\n","\n");
				}while(s.TrimEnd("\n ".ToCharArray()).EndsWith("\n.")==false);
				

				ArrayList outp=new ArrayList();
				// The first byte counts as a line start. A line-start dot followed by CR, LF or
				// the end of the data is the terminator; any other leading dot is removed, so
				// "..abc" becomes ".abc".
				bool lineStart=true;
				for(int i=0;i<ar.Count;i++)
				{
					byte c=(byte)ar[i];
					if(lineStart && c==0x2E)
					{
						if(i+1>=ar.Count || (byte)ar[i+1]==0x0D || (byte)ar[i+1]==0x0A)
							break;
						lineStart=false;
						continue;
					}
					outp.Add(c);
					lineStart=(c==0x0A);
				}
				ar=outp;

				// An empty body leaves buf null and returns false with e still empty.
				if(ar.Count>0)
				{
					buf=(byte[])ar.ToArray(System.Type.GetType("System.Byte"));
					return true;
				}
			}
			catch(Exception x)
			{
				e=x.Message;
			}

			return false;
		}

	}
}
