// Stand-in for CDO.Message (CDO for Windows 2000's message object): a MIME message held by MimeKit,
// with its headers, plain and HTML bodies, body parts and a stream of its whole text.
using System;
using System.IO;
using System.Text;
using MimeKit;
using MimeKit.Text;

namespace CDO
{
	public interface IMessage
	{
		string From { get; set; }
		string To { get; set; }
		string CC { get; set; }
		string BCC { get; set; }
		string Subject { get; set; }
		DateTime SentOn { get; }
		string TextBody { get; set; }
		string HTMLBody { get; set; }
		bool AutoGenerateTextBody { get; set; }
		ADODB.Fields Fields { get; }
		IBodyPart BodyPart { get; }
		IDataSource DataSource { get; }
		ADODB.Stream GetStream();
	}

	public class Message : IMessage
	{
		#region Fields
		internal MimeMessage g_message = new MimeMessage();
		// A new message has no text until something is set or written into its stream.
		internal bool g_hasContent = false;
		private bool g_autoGenerateTextBody = true;
		private MessageFields g_fields;
		#endregion

		public Message()
		{
			g_fields = new MessageFields(this);
		}

		#region Headers
		private string GetHeader(HeaderId Id)
		{
			return g_message.Headers[Id] ?? "";
		}

		private void SetAddresses(HeaderId Id, InternetAddressList List, string Value)
		{
			g_hasContent = true;
			InternetAddressList parsed;
			List.Clear();
			if (string.IsNullOrEmpty(Value))
				g_message.Headers.Remove(Id);
			else if (InternetAddressList.TryParse(Value, out parsed))
				List.AddRange(parsed);
			else
				g_message.Headers[Id] = Value;
		}

		public string From
		{
			get { return GetHeader(HeaderId.From); }
			set { SetAddresses(HeaderId.From, g_message.From, value); }
		}

		public string To
		{
			get { return GetHeader(HeaderId.To); }
			set { SetAddresses(HeaderId.To, g_message.To, value); }
		}

		public string CC
		{
			get { return GetHeader(HeaderId.Cc); }
			set { SetAddresses(HeaderId.Cc, g_message.Cc, value); }
		}

		public string BCC
		{
			get { return GetHeader(HeaderId.Bcc); }
			set { SetAddresses(HeaderId.Bcc, g_message.Bcc, value); }
		}

		public string Subject
		{
			get { return g_message.Subject ?? ""; }
			set
			{
				g_hasContent = true;
				g_message.Subject = value;
			}
		}

		public DateTime SentOn
		{
			get { return g_message.Date.LocalDateTime; }
		}

		public ADODB.Fields Fields
		{
			get { return g_fields; }
		}
		#endregion

		#region Bodies
		public bool AutoGenerateTextBody
		{
			get { return g_autoGenerateTextBody; }
			set { g_autoGenerateTextBody = value; }
		}

		public string TextBody
		{
			get { return WithCrLf(g_message.TextBody); }
			set { SetBodies(value, HTMLBody); }
		}

		public string HTMLBody
		{
			get { return WithCrLf(g_message.HtmlBody); }
			set
			{
				// With AutoGenerateTextBody the plain body is made from the HTML one (an empty HTML
				// body leaves the plain body as it is).
				string text = TextBody;
				if (g_autoGenerateTextBody && !string.IsNullOrEmpty(value))
					text = HtmlToText(value);
				SetBodies(text, value);
			}
		}

		/// <summary>
		/// A body's text with the message's line ends (CR LF), as it stands in the .eml.
		/// </summary>
		private static string WithCrLf(string Text)
		{
			return Text == null ? "" : System.Text.RegularExpressions.Regex.Replace(Text, "\r?\n", "\r\n");
		}

		/// <summary>
		/// Rebuilds the message body from the plain and HTML text, keeping the attachments.
		/// </summary>
		private void SetBodies(string Text, string Html)
		{
			BodyBuilder builder = new BodyBuilder();
			if (!string.IsNullOrEmpty(Text))
				builder.TextBody = Text;
			if (!string.IsNullOrEmpty(Html))
				builder.HtmlBody = Html;
			foreach (MimeEntity attachment in g_message.Attachments)
				builder.Attachments.Add(attachment);
			g_message.Body = builder.ToMessageBody();
			g_hasContent = true;
		}

		private static string HtmlToText(string Html)
		{
			StringBuilder text = new StringBuilder();
			HtmlTokenizer tokenizer = new HtmlTokenizer(new StringReader(Html));
			HtmlToken token;
			bool skip = false;
			while (tokenizer.ReadNextToken(out token))
			{
				if (token.Kind == HtmlTokenKind.Data && !skip)
				{
					text.Append(System.Text.RegularExpressions.Regex.Replace(((HtmlDataToken)token).Data, @"\s+", " "));
				}
				else if (token.Kind == HtmlTokenKind.Tag)
				{
					HtmlTagToken tag = (HtmlTagToken)token;
					switch (tag.Id)
					{
						case HtmlTagId.Script:
						case HtmlTagId.Style:
						case HtmlTagId.Head:
							skip = !tag.IsEndTag;
							break;
						case HtmlTagId.Br:
						case HtmlTagId.P:
						case HtmlTagId.Div:
						case HtmlTagId.TR:
						case HtmlTagId.LI:
						case HtmlTagId.H1:
						case HtmlTagId.H2:
						case HtmlTagId.H3:
							if (tag.Id == HtmlTagId.Br || tag.IsEndTag)
								text.Append("\r\n");
							break;
					}
				}
			}
			return text.ToString().Trim();
		}

		public IBodyPart BodyPart
		{
			get { return new BodyPart(this, null); }
		}
		#endregion

		#region Streams
		public IDataSource DataSource
		{
			get { return new MessageDataSource(this); }
		}

		public ADODB.Stream GetStream()
		{
			MessageStream stream = new MessageStream(this);
			stream.Type = ADODB.StreamTypeEnum.adTypeText;
			stream.Charset = "us-ascii";
			if (g_hasContent)
				stream.SetBytes(ToBytes());
			return stream;
		}

		internal static FormatOptions EmlFormat()
		{
			FormatOptions options = FormatOptions.Default.Clone();
			options.NewLineFormat = NewLineFormat.Dos;
			return options;
		}

		internal byte[] ToBytes()
		{
			MemoryStream stm = new MemoryStream();
			g_message.WriteTo(EmlFormat(), stm);
			return stm.ToArray();
		}

		internal void Load(byte[] Buffer)
		{
			g_message = MimeMessage.Load(new MemoryStream(Buffer));
			g_hasContent = true;
		}

		/// <summary>
		/// The stream of the message's text: what is written into it and flushed becomes the message.
		/// </summary>
		private class MessageStream : ADODB.Stream
		{
			private Message g_owner;

			public MessageStream(Message Owner)
			{
				g_owner = Owner;
			}

			public override void Flush()
			{
				g_owner.Load(GetBytes());
			}
		}
		#endregion
	}

	public class MessageClass : Message
	{
	}
}
