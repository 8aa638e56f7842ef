using System;
using System.Collections;
using System.IO;
using System.Net.Sockets;
using System.Security;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;


namespace QuariTo.PolicyPatrol.Email.Administration.Remoting
{
	/// <summary>
	/// Public enumeration containing the various authentication methods available
	/// </summary>
	public enum AuthenticationMethod { USERPASS, APOP, TRYBOTH };

	/// <summary>
	/// POP3 client that reads replies line by line. Connect must run before any command; Disconnect
	/// returns it to the unconnected state.
	/// </summary>
	public class POPClient
	{
		//Constants POP-Responses
		private const string RESPONSE_OK = "+OK";

		//Eventhandler
		
		public event System.EventHandler CommunicationBegan;
		public event System.EventHandler CommunicationOccured;
		public event System.EventHandler CommunicationLost;

		public event System.EventHandler AuthenticationBegan;
		public event System.EventHandler AuthenticationFinished;

		public event System.EventHandler MessageTransferBegan;
		public event System.EventHandler MessageTransferFinished;

		internal void OnCommunicationBegan(System.EventArgs e)
		{
			if (CommunicationBegan !=null)
				CommunicationBegan(this, e);
		}
		internal void OnCommunicationOccured(System.EventArgs e)
		{
			if (CommunicationOccured !=null)
				CommunicationOccured(this, e);
		}	
		internal void OnCommunicationLost(System.EventArgs e)
		{
			if (CommunicationLost !=null)
				CommunicationLost(this,e);
		}

		internal void OnAuthenticationBegan(System.EventArgs e)
		{
			if (AuthenticationBegan!=null)
				AuthenticationBegan(this,e);
		}
		internal void OnAuthenticationFinished(System.EventArgs e)
		{
			if (AuthenticationFinished!=null)
				AuthenticationFinished(this,e);
		}

		internal void OnMessageTransferBegan(System.EventArgs e)
		{
			if (MessageTransferBegan!=null)
				MessageTransferBegan(this,e);
		}
		internal void OnMessageTransferFinished(System.EventArgs e)
		{
			if (MessageTransferFinished!=null)
				MessageTransferFinished(this,e);
		}

		private TcpClient clientSocket=null;
		private StreamReader reader;
		private StreamWriter writer;

		/// <summary>
		/// Is client connected to a POP-server?
		/// </summary>
		public bool Connected
		{
			get {return _connected;}
		}

		private string _Error="";

		/// <summary>
		/// The timeouts and buffer sizes are applied to the socket only in Connect. Changing them
		/// later does not affect an open connection.
		/// </summary>
		private int _receiveTimeOut=60000;
		private int _sendTimeOut=60000;
		private int _receiveBufferSize=4090;
		private	int _sendBufferSize=4090;

		private string _aPOPTimestamp;
		private string _lastCommandResponse;
		private string _basePath=null;
		private bool _autoDecodeMSTNEF=true;
		private int _waitForResponseInterval=200;
		private int _receiveContentSleepInterval=100;
		private bool _connected=false;

		/// <summary>
		/// APOP-Timestamp
		/// </summary>
		public string APOPTimestamp
		{
			get	{return _aPOPTimestamp;}
		}

		/// <summary>
		/// Gets or sets the response-content fetch-sleep intervall in ms (without сsЁasypop-issueс)
		/// </summary>
		public int ReceiveContentSleepInterval
		{
			get	{return _receiveContentSleepInterval;}
			set {_receiveContentSleepInterval=value;}
		}

		/// <summary>
		/// Gets or sets the response wait intervall in ms
		/// </summary>
		public int WaitForResponseInterval
		{
			get	{return _waitForResponseInterval;}
			set {_waitForResponseInterval=value;}
		}

		/// <summary>
		/// Gets or sets whether Attachments (winmail.dat) should be decoded automatically
		/// </summary>
		public bool AutoDecodeMSTNEF
		{
			get	{return _autoDecodeMSTNEF;}
			set {_autoDecodeMSTNEF=value;}
		}

		/// <summary>
		/// Gets or sets the Basepath for the MSTNEF-Decoding
		/// </summary>
		public string BasePath
		{
			get	{return _basePath;}
			set {
				// The stored path always ends in a backslash, e.g. "C:\mail" becomes "C:\mail\". A
				// null value throws in EndsWith, which is swallowed, so the previous path stays.
				try
				{
					//Entsprechendes Anhдngen des Backslash
					if (value.EndsWith("\\")) 
						_basePath=value;
					else 
						_basePath=value+"\\";
				}
				catch{}
			 }
		}

		/// <summary>
		/// How many milliseconds the connection to the POP-server must be silent to indicate a broken connection
		/// </summary>
		public int ReceiveTimeOut
		{
			get { return _receiveTimeOut; }
			set { _receiveTimeOut = value; }
		}
		/// <summary>
		/// How many milliseconds the connection to the POP-server must be silent to indicate a broken connection
		/// </summary>
		public int SendTimeOut
		{
			get { return _sendTimeOut; }
			set { _sendTimeOut = value; }
		}
		/// <summary>
		/// Gets or sets the size of the receiving-socket-buffer
		/// </summary>
		public int ReceiveBufferSize
		{
			get	{return _receiveBufferSize;}
			set {_receiveBufferSize=value;}
		}
		/// <summary>
		/// Gets or sets the size of the sending-socket-buffer
		/// </summary>
		public int SendBufferSize
		{
			get	{return _sendBufferSize;}
			set {_sendBufferSize=value;}
		}

		/// <summary>
		/// Waits until a condiction is met
		/// </summary>
		/// <param name="blnCondiction">Condiction to wait for</param>
		/// <param name="intInterval">Polling-intervall</param>
		private void WaitForResponse(bool blnCondiction,int intInterval)
		{
			if(intInterval==0)
				intInterval=WaitForResponseInterval;
			while(blnCondiction==false)
			{
				System.Threading.Thread.Sleep(intInterval);
			}
		}

		/// <summary>
		/// Waits until a readerstream has information to be read
		/// </summary>
		/// <param name="rdReader">StreamReader</param>
		/// <param name="intInterval">Polling-intervall</param>
		private void WaitForResponse(ref StreamReader rdReader,int intInterval)
		{
			// An interval of 0 falls back to WaitForResponseInterval, which is 200 ms by default.
			if(intInterval==0)
				intInterval=WaitForResponseInterval;
			while(rdReader.BaseStream.CanRead==false)
			{
				System.Threading.Thread.Sleep(intInterval);
			}
		}
		/// <summary>
		/// Waits until a readerstream has information to be read
		/// </summary>
		/// <remarks>Uses the predefined polling-intervall</remarks>
		/// <param name="rdReader">StreamReader</param>
		private void WaitForResponse(ref StreamReader rdReader)
		{
			DateTime start=DateTime.Now;
			while(rdReader.BaseStream.CanRead==false)
			{
				TimeSpan elapsed=DateTime.Now.Subtract(start);
				// Gives up after _receiveTimeOut ms without signalling. The following ReadLine
				// then relies on the socket's own timeout.
				if(elapsed.TotalMilliseconds>_receiveTimeOut)
				{
					return;
				}
				else
					System.Threading.Thread.Sleep(_waitForResponseInterval);
			}
		}

		/// <summary>
		/// Waits until a writerstream has information to be read
		/// </summary>
		/// <param name="wrWriter">StreamWriter</param>
		/// <param name="intInterval">Polling-intervall</param>
		private void WaitForResponse(ref StreamWriter wrWriter,int intInterval)
		{
			if(intInterval==0)
				intInterval=WaitForResponseInterval;
			while(wrWriter.BaseStream.CanWrite==false)
			{
				System.Threading.Thread.Sleep(intInterval);
			}
		}

		/// <summary>
		/// Extracts the APOP-Timestamp from the servers greeting message
		/// </summary>
		/// <param name="strResponse"></param>
		private void ExtractApopTimestamp(string strResponse)
		{
			// The greedy pattern spans from the first '<' to the last '>', e.g. "+OK hi
			// <12.34@srv>" yields "<12.34@srv>" with the brackets. With no match, the previous
			// value stays, which is null on first use.
			Match macTimestamp=Regex.Match(strResponse,"<.+>");
			if(macTimestamp.Success)
				_aPOPTimestamp=macTimestamp.Value;
		}

		/// <summary>
		/// Returns whether a response is positive or not
		/// </summary>
		/// <param name="strResponse"></param>
		/// <returns></returns>
		private bool IsOkResponse(string strResponse)
		{
			// "-ERR ..." gives false. A null or shorter-than-3 reply throws, which SendCommand
			// catches and turns into false.
			return strResponse.Substring(0,3)==RESPONSE_OK;
		}
	
		/// <summary>
		/// Returns the content of a positive response
		/// </summary>
		/// <returns></returns>
		private string GetResponseContent()
		{
			// Strips only "+OK" and keeps the leading space: "+OK 2 320" gives " 2 320".
			return this._lastCommandResponse.Substring(3,this._lastCommandResponse.Length-3);
		}

		/// <summary>
		/// Sends a POP3-command to the POP-Server
		/// </summary>
		/// <param name="strCommand"></param>
		/// <param name="blnSilent"></param>
		/// <returns></returns>
		private bool SendCommand(string strCommand,bool blnSilent)
		{
			// Cleared first so a failed send cannot leave the previous command's reply behind.
			_lastCommandResponse="";
			try
			{
				if(this.writer.BaseStream.CanWrite==true)
				{
					this.writer.WriteLine(strCommand);
					this.writer.Flush();

					WaitForResponse(ref this.reader);
					this._lastCommandResponse=this.reader.ReadLine();
					// Only the status line is read. Any multi-line body stays in the reader for
					// the caller.
					return this.IsOkResponse(this._lastCommandResponse);
				}
				return false;
			}
			catch(Exception e)
			{
				// In silent mode an earlier _Error is kept; Disconnect uses this for QUIT.
				if(!blnSilent)
				{
					this._Error=strCommand+":"+e.Message;
				}
				return false;
			}
		}
		/// <summary>
		/// Sends a POP3-command to the POP-Server
		/// </summary>
		/// <remarks>Error-reporting is not silent</remarks>
		/// <param name="strCommand"></param>
		/// <returns></returns>
		private bool SendCommand(string strCommand)
		{
			return this.SendCommand(strCommand,false);
		}

		/// <summary>
		/// Gets a integer-value from the response
		/// </summary>
		/// <param name="strCommand"></param>
		/// <returns></returns>
		private int SendCommandIntResponse(string strCommand)
		{
			int intReturn=0;
			if(this.SendCommand(strCommand))
			{
				try
				{
					// "+OK 2 320" gives 2. A refused command or a missing or non-numeric field
					// gives 0, which matches an empty mailbox.
					intReturn=int.Parse(_lastCommandResponse.Split(' ')[1]);
				}
				catch{}	//Nur intReturn als 0 behandeln
			}
			return intReturn;
		}

		/// <summary>
		/// Initializes a new POP-client
		/// </summary>
		public POPClient()
		{
		}

		/// <summary>
		/// Initializes a POP-client and connects it with a POP-server
		/// </summary>
		/// <param name="strHost">POP-server address</param>
		/// <param name="intPort">POP3-Port (110)</param>
		/// <param name="strlogin">Login</param>
		/// <param name="strPassword">Passwort</param>
		public POPClient(string strHost,int intPort,string strlogin,string strPassword,AuthenticationMethod authenticationMethod)
		{
			// Connect throws only when the TCP connect fails. A negative greeting disconnects
			// quietly, so the failure shows up as the authentication exception.
			this.Connect(strHost,intPort);
			this.Authenticate(strlogin,strPassword,authenticationMethod);
		}

		///<summary>
		///Connects to a POP-server
		///</summary>
		///<param name="strHost">POP-server address</param>
		///<param name="intPort">POP3-Port (110)</param>
		public void Connect(string strHost,int intPort)
		{
			OnCommunicationBegan(System.EventArgs.Empty);
			this.clientSocket			=new TcpClient();
			this.clientSocket.ReceiveTimeout=this._receiveTimeOut;
			this.clientSocket.SendTimeout=this._sendTimeOut;
			this.clientSocket.ReceiveBufferSize=this._receiveBufferSize;
			this.clientSocket.SendBufferSize=this.SendBufferSize;
			try
			{
				this.clientSocket.Connect(strHost,intPort);
			}
			catch
			{
				// Disconnect still clears the fields and raises CommunicationLost before this
				// exception is thrown.
				this.Disconnect();
				throw new Exception("Failed to connect to server");
			}
			// Windows' ANSI code page, as 032 writes the pickup files: every byte of a message comes back unchanged
			this.reader					=new StreamReader(this.clientSocket.GetStream(),Encoding.GetEncoding("Windows-1252"),true);
			// The writer uses StreamWriter's default UTF-8, so non-ASCII characters in commands go
			// out as UTF-8 bytes.
			this.writer					=new StreamWriter(this.clientSocket.GetStream());
			this.writer.AutoFlush		=true;
			
			WaitForResponse(ref this.reader,WaitForResponseInterval);
			// The greeting is read before any command because it carries the APOP timestamp.
			string strResponse=this.reader.ReadLine();

			if (this.IsOkResponse(strResponse))
			{
				this.ExtractApopTimestamp(strResponse);
				this._connected=true;
				OnCommunicationOccured(System.EventArgs.Empty);
			}
			else
			{
				this.Disconnect();
			}
		}
		/// <summary>
		/// Frees client and streams
		/// </summary>
		public void Disconnect()
		{
			try
			{
				// Short 500 ms limits keep QUIT from blocking long on a dead link.
				this.clientSocket.ReceiveTimeout=500;
				this.clientSocket.SendTimeout=500;

				//QUIT-Befehl versenden mit Fehlerunterdrьckung
				SendCommand("QUIT",true);

				this.clientSocket.ReceiveTimeout=this._receiveTimeOut;
				this.clientSocket.SendTimeout=this._sendTimeOut;


				this.reader.Close();
				this.writer.Close();
				this.clientSocket.GetStream().Close();
				this.clientSocket.Close();
			}
			catch{}	//Ausnahmebehandlung jedesmal gesondert zu aufwendig, daher einmalig Somealls
			finally
			{
				// The fields are cleared even when an earlier Disconnect already nulled them. That
				// makes repeated calls harmless, but each call raises CommunicationLost.
				this.reader=null;
				this.writer=null;
				this.clientSocket=null;
				this._connected=false;
			}
				OnCommunicationLost(System.EventArgs.Empty);
		}

		/// <summary>
		/// Frees the POP3-client before object departs the memory
		/// </summary>
		~POPClient()
		{
			// Handlers of CommunicationLost may therefore run on the finalizer thread.
			this.Disconnect();
		}

		/// <summary>
		/// Authenticates at a POP-server with username/password via USER
		/// </summary>
		/// <param name="strlogin">Login</param>
		/// <param name="strPassword">Password</param>
		public void Authenticate(string strlogin,string strPassword)
		{
			this.Authenticate(strlogin,strPassword,AuthenticationMethod.USERPASS);
		}

		/// <summary>
		/// Authenticates at a POP-server with username/password via USER or APOP
		/// </summary>
		/// <param name="strlogin">Login</param>
		/// <param name="strPassword">Password</param>
		/// <param name="authenticationMethod">Auth-Protocol to be used</param>
		public void Authenticate(string strlogin,string strPassword,AuthenticationMethod authenticationMethod)
		{
			if (authenticationMethod==AuthenticationMethod.USERPASS)
			{
				this.AuthenticateUsingUSER(strlogin, strPassword);
			}
			else if (authenticationMethod==AuthenticationMethod.APOP)
			{
				this.AuthenticateUsingAPOP(strlogin, strPassword);
			}
			else if (authenticationMethod==AuthenticationMethod.TRYBOTH)
			{
				// TRYBOTH runs only USER/PASS here. Its failure is rethrown with the generic
				// message.
				try
				{
					this.AuthenticateUsingUSER(strlogin, strPassword);
				}
				catch
				{
					throw new Exception(
						"Failed to authenticate"
						);
				}
			}
		}

		/// <summary>
		/// Authenticates at a POP-server with username/password via USER
		/// </summary>
		/// <param name="strlogin">Login</param>
		/// <param name="strPassword">Password</param>
		private void AuthenticateUsingUSER(string strlogin,string strPassword)
		{
			OnAuthenticationBegan(System.EventArgs.Empty);

			// Each step throws on a non-OK reply. AuthenticationFinished fires only after PASS
			// succeeds.
			if(!this.SendCommand("USER " + strlogin))
				throw new Exception("Failed to authenticate");

			WaitForResponse(ref this.writer,WaitForResponseInterval);

			if(!this.SendCommand("PASS " + strPassword))
				throw new Exception("Failed to authenticate");
			OnAuthenticationFinished(System.EventArgs.Empty);
		}

		/// <summary>
		/// Authenticates at a POP-Server with username/password via APOP
		/// </summary>
		/// <param name="strlogin">Login</param>
		/// <param name="strPassword">Password</param>
		private void AuthenticateUsingAPOP(string strlogin,string strPassword)
		{
			OnAuthenticationBegan(System.EventArgs.Empty);

			// The digest covers the timestamp, brackets included, then the password. A null
			// timestamp concatenates as empty, so then only the password is hashed.
			if(!this.SendCommand("APOP " + strlogin + " "+this.GetMD5HashHex(this._aPOPTimestamp + strPassword)))
				throw new Exception("Failed to authenticate");
			OnAuthenticationFinished(System.EventArgs.Empty);
		}

		/// <summary>
		/// Gets the parameters of a response like "+OK 12 342", which doesn't
		/// have a OK-textresult
		/// </summary>
		/// <remarks>
		/// Only the first spaceseparated substring containing text is considered
		/// an OK-textresult and not returned to the caller. A strong sign that
		/// there's been an error.
		/// </remarks>
		/// <param name="input"></param>
		/// <returns></returns>
		private string[] GetParameters(string input)
		{
			// "+OK 2 320" gives {"2","320"}; an input without spaces gives an empty array.
			String[] strArr=input.Split(' ');
			String[] strReturn=new string[strArr.Length-1];
			Array.Copy(strArr,1,strReturn,0,strArr.Length-1);
			return strReturn;
		}

		/// <summary>
		/// Gets the amount of email on the server
		/// </summary>
		/// <returns></returns>
		public int GetMessageCount()
		{
			return this.SendCommandIntResponse("STAT");
		}

		/// <summary>
		/// Marks a message with a specific index for deletion.
		/// Messagge is fully deleted after QUIT has been sent
		/// </summary>
		/// <param name="intMessageIndex">Index of the message to be marked for deletion</param>
		/// <returns></returns>
		public bool DeleteMessage(int intMessageIndex)
		{
			// intMessageIndex is the server's 1-based message number.
			return this.SendCommand("DELE " + intMessageIndex.ToString());
		}

		/// <summary>
		/// Marks all messages for deletion
		/// Messagge is fully deleted after QUIT has been sent
		/// </summary>
		/// <returns></returns>
		public bool DeleteAllMessages()
		{
			int intMessages=GetMessageCount();
			// Marks from the highest number down to 1. It stops at the first refusal; marks
			// already set stay until RSET, and QUIT deletes them.
			for(int i=intMessages;i>0;i--)
			{
				if(!DeleteMessage(i))
					return false;
			}
			return true;
		}
		
		/// <summary>
		/// Sends a quit-command to the pop server
		/// All messages marked for deletion are deleted
		/// </summary>
		/// <returns></returns>
		public bool QUIT()
		{
			return this.SendCommand("QUIT");
		}

		/// <summary>
		/// Server idle command (POP-command)
		/// </summary>
		/// <returns></returns>
		public bool NOOP()
		{
			return this.SendCommand("NOOP");
		}

		/// <summary>
		/// Removes any deletion flags added to the current session (POP-command)
		/// </summary>
		/// <returns></returns>
		public bool RSET()
		{
			return this.SendCommand("RSET");
		}

		/// <summary>
		/// Sends a user-command to the pop-server. POPClient wants to identify itself (POP-command)
		/// </summary>
		/// <returns></returns>
		public bool USER()
		{
			// Sends a bare "USER" with no name.
			return this.SendCommand("USER");
		}

		/// <summary>
		/// Gets the UID of a message with a given index
		/// </summary>
		/// <param name="intMessageNumber"></param>
		/// <returns></returns>
		public string GetMessageUID(int intMessageNumber)
		{
			string[] arrParameters=null;
			// A refused UIDL leaves arrParameters null, so the return line throws. Otherwise "+OK
			// 2 uid" gives {"2","uid"} and index 1 is the UID.
			if(this.SendCommand("UIDL " + intMessageNumber.ToString()))
				arrParameters=this.GetParameters(this._lastCommandResponse);
			return arrParameters[1];
		}

		/// <summary>
		/// Gets the whole list of UIDL's of the server as an arraylist
		/// </summary>
		/// <returns></returns>
		public ArrayList GetMessageUIDs()
		{
			ArrayList arrList=new ArrayList();
			if(this.SendCommand("UIDL"))
			{
				// Listing lines are "n uid" up to a lone ".". If the connection closes, ReadLine
				// returns null and Split throws.
				string strReceived=this.reader.ReadLine();
				while(strReceived!=".")
				{
					arrList.Add(strReceived.Split(' ')[1]);
					strReceived=this.reader.ReadLine();
				}
				return arrList;
			}
			else
				return null;
		}

		/// <summary>
		/// Gets the whole list of message IDList the server as an arraylist
		/// </summary>
		/// <returns></returns>
		public ArrayList LIST()
		{
			ArrayList arrList=new ArrayList();
			if(this.SendCommand("LIST"))
			{
				string strReceived=this.reader.ReadLine();
				while(strReceived!=".")
				{
					// Adds the second field of each line, e.g. "1 320" adds 320.
					arrList.Add(int.Parse(strReceived.Split(' ')[1]));
					strReceived=this.reader.ReadLine();
				}
				return arrList;
			}
			else
				return null;
		}

		/// <summary>
		/// Gets the size of the message at the given position
		/// </summary>
		/// <param name="intMessageNumber"></param>
		/// <returns></returns>
		public int LIST(int intMessageNumber)
		{
			// Returns the reply's second field, e.g. "+OK 2 320" gives 2.
			return SendCommandIntResponse("LIST "+intMessageNumber.ToString());
		}

		/// <summary>
		/// Reads a content from the body of the response using the reader stream
		/// </summary>
		/// <remarks>
		/// This doesn't work if the client tries to read the response before it is transferred completely.
		/// A SleepTimer must be included to suppress CPU overflowing which would kill the client nearly instantly
		/// </remarks>
		/// <param name="intContentLength"></param>
		/// <returns></returns>
		private string ReceiveContent(int intContentLength)
		{
			string strReceived=null;

			StringBuilder strbldResponse=new StringBuilder();
			//Warten, bis der Stream bereit ist zu lesen
			WaitForResponse(ref this.reader,this.WaitForResponseInterval);

			strReceived=this.reader.ReadLine();
			int intLoop=0;
			int intRecievedBytes=0;
			// Lines are collected up to a lone "." with "\r\n" restored. Dot-stuffed lines are
			// kept as received, and the final "." is appended too.
			while(strReceived!=".")
			{
				strbldResponse.Append(strReceived + "\r\n");
				intLoop++;
				intRecievedBytes+=strReceived.Length + "\r\n".Length;
				WaitForResponse(ref this.reader,1);
				strReceived=this.reader.ReadLine();
				// Sleeps 1 ms every _receiveContentSleepInterval lines, 100 by default. A value of
				// 0 divides by zero, and FetchMessage turns that into null.
				if(intLoop%this._receiveContentSleepInterval==0)
					System.Threading.Thread.Sleep(1);
			}
			//Die letzte Zeile noch anhдngen
			strbldResponse.Append(strReceived + "\r\n");
			return strbldResponse.ToString();
		}

		/// <summary>
		/// Gets the specified message by emailindex from the POP-Server
		/// </summary>
		/// <param name="intNumber"></param>
		/// <param name="blnOnlyHeader"></param>
		/// <returns></returns>
		public string GetMessage(int intNumber,bool blnOnlyHeader)
		{
			OnMessageTransferBegan(System.EventArgs.Empty);

			string strResult="";

			// A header-only fetch sends e.g. "TOP 3 0".
			strResult=FetchMessage((blnOnlyHeader ? "TOP " + intNumber.ToString() + " 0" : "RETR " + intNumber.ToString()),blnOnlyHeader);

			OnMessageTransferFinished(System.EventArgs.Empty);
			return strResult;
		}

		/// <summary>
		/// This method is used to fetch email's.
		/// </summary>
		/// <param name="strCommand">strCommand can be POP command's RETR or TOP</param>
		/// <param name="blnOnlyHeader"></param>
		/// <returns></returns>
		public string FetchMessage(string strCommand,bool blnOnlyHeader)
		{
			if(!SendCommand(strCommand)) return null;
			else
			{
				// Any exception while reading the body, such as a closed connection, returns null,
				// the same as a refused command.
				try
				{
					int intContentLength=-1;
					string strResult=ReceiveContent(intContentLength);

					return strResult;
				}
				catch
				{
					return null;
				}
			}
		}

		/// <summary>
		/// Hashes the given string input with the MD5-Algorithm
		/// </summary>
		/// <remarks>Used to hash the server's timestamp and the password together before transfering it to the server during APOP-Authentication</remarks>
		/// <param name="input"></param>
		/// <returns></returns>
		private string GetMD5HashHex(string input)
		{
			// Step 1, calculate MD5 hash from input
			MD5 md5=new MD5CryptoServiceProvider();
			DESCryptoServiceProvider des= new DESCryptoServiceProvider();
			// The count is input.Length in characters. It covers all bytes only when
			// Encoding.Default uses one byte per character.
			byte[] hash= md5.ComputeHash(System.Text.Encoding.Default.GetBytes(input),0,input.Length);

			// Step 2, convert byte array to hex string
			string s="";
			for(int i=0;i<hash.Length;i++)
				s+=Uri.HexEscape((char)hash[i]);
			s=s.Replace("%","");
			s=s.ToLower();

			return s;
		}
	}
}
