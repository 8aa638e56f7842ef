// Stand-in for ADODB.Stream (ADO's Stream object): a byte buffer that is read and written as bytes,
// or as text in the stream's Charset, and saved to or loaded from a file.
using System;
using System.IO;
using System.Text;

namespace ADODB
{
	public interface _Stream
	{
		int Size { get; }
		int Position { get; set; }
		StreamTypeEnum Type { get; set; }
		string Charset { get; set; }
		void Open(object Source, ConnectModeEnum Mode, StreamOpenOptionsEnum Options, string UserName, string Password);
		void Close();
		void Write(object Buffer);
		void CopyTo(_Stream DestStream, int CharNumber);
		void Flush();
		void SetEOS();
		void SaveToFile(string FileName, SaveOptionsEnum Options);
		void LoadFromFile(string FileName);
		string ReadText(int NumChars);
		void WriteText(string Data, StreamWriteEnum Options);
	}

	public class Stream : _Stream
	{
		#region Fields
		private MemoryStream g_data = new MemoryStream();
		private StreamTypeEnum g_type = StreamTypeEnum.adTypeText;
		private string g_charset = "Unicode";
		#endregion

		#region Properties
		public int Size
		{
			get { return (int)g_data.Length; }
		}

		public int Position
		{
			get { return (int)g_data.Position; }
			set { g_data.Position = value; }
		}

		public StreamTypeEnum Type
		{
			get { return g_type; }
			set { g_type = value; }
		}

		public string Charset
		{
			get { return g_charset; }
			set { g_charset = value; }
		}
		#endregion

		#region Open / Close
		public void Open(object Source, ConnectModeEnum Mode, StreamOpenOptionsEnum Options, string UserName, string Password)
		{
			// Only an empty stream in memory is opened (Source is Missing in every caller).
			g_data = new MemoryStream();
		}

		public void Close()
		{
			g_data = new MemoryStream();
		}

		public virtual void Flush()
		{
		}

		public void SetEOS()
		{
			g_data.SetLength(g_data.Position);
		}
		#endregion

		#region Binary
		public void Write(object Buffer)
		{
			byte[] buf = (byte[])Buffer;
			g_data.Write(buf, 0, buf.Length);
		}

		public void CopyTo(_Stream DestStream, int CharNumber)
		{
			if (g_type == StreamTypeEnum.adTypeText)
			{
				DestStream.WriteText(ReadText(CharNumber), StreamWriteEnum.adWriteChar);
			}
			else
			{
				int count = (int)(g_data.Length - g_data.Position);
				if (CharNumber >= 0 && CharNumber < count)
					count = CharNumber;
				byte[] buf = new byte[count];
				g_data.Read(buf, 0, count);
				DestStream.Write(buf);
			}
		}
		#endregion

		#region Text
		private bool IsUnicode
		{
			get { return string.Equals(g_charset, "Unicode", StringComparison.OrdinalIgnoreCase); }
		}

		private Encoding CharsetEncoding()
		{
			if (IsUnicode)
				return new UnicodeEncoding(false, false);
			return Encoding.GetEncoding(g_charset);
		}

		public string ReadText(int NumChars)
		{
			Encoding enc = CharsetEncoding();
			byte[] buf = g_data.GetBuffer();
			int start = (int)g_data.Position;
			int length = (int)g_data.Length;
			// A Unicode stream starts with its byte order mark, which is not part of the text.
			if (IsUnicode && start == 0 && length >= 2 && buf[0] == 0xFF && buf[1] == 0xFE)
				start = 2;
			string text = enc.GetString(buf, start, length - start);
			if (NumChars >= 0 && NumChars < text.Length)
			{
				text = text.Substring(0, NumChars);
				g_data.Position = start + enc.GetByteCount(text);
			}
			else
			{
				g_data.Position = length;
			}
			return text;
		}

		public void WriteText(string Data, StreamWriteEnum Options)
		{
			if (IsUnicode && g_data.Position == 0)
				g_data.Write(new byte[] { 0xFF, 0xFE }, 0, 2);
			byte[] buf = CharsetEncoding().GetBytes(Data);
			g_data.Write(buf, 0, buf.Length);
		}
		#endregion

		#region Files
		public void SaveToFile(string FileName, SaveOptionsEnum Options)
		{
			File.WriteAllBytes(FileName, GetBytes());
		}

		public void LoadFromFile(string FileName)
		{
			SetBytes(File.ReadAllBytes(FileName));
		}
		#endregion

		#region Bytes for the CDO and PP4_RedoLib stand-ins
		internal byte[] GetBytes()
		{
			return g_data.ToArray();
		}

		/// <summary>
		/// The stream's bytes from Position on, with text in a Unicode stream turned into UTF-8 so
		/// that a MIME parser can read it.
		/// </summary>
		internal byte[] GetMimeBytes()
		{
			if (g_type == StreamTypeEnum.adTypeText && IsUnicode)
				return Encoding.UTF8.GetBytes(ReadText(-1));
			byte[] buf = new byte[g_data.Length - g_data.Position];
			g_data.Read(buf, 0, buf.Length);
			return buf;
		}

		internal void SetBytes(byte[] Buffer)
		{
			g_data = new MemoryStream();
			g_data.Write(Buffer, 0, Buffer.Length);
			g_data.Position = 0;
		}
		#endregion
	}

	public class StreamClass : Stream
	{
	}
}
