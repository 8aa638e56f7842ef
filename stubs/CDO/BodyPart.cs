// Stand-in for CDO's IBodyPart: one MIME entity of a message (the message itself for the root part),
// with its media type, file name, child parts and streams of its encoded text and decoded content.
using System;
using System.Collections;
using System.IO;
using MimeKit;

namespace CDO
{
	public interface IBodyPart
	{
		string ContentMediaType { get; }
		string FileName { get; }
		IBodyParts BodyParts { get; }
		ADODB.Stream GetStream();
		ADODB.Stream GetDecodedContentStream();
	}

	public interface IBodyParts : IEnumerable
	{
	}

	internal class BodyPart : IBodyPart
	{
		private Message g_message;
		private MimeEntity g_entity;

		/// <summary>
		/// Entity null is the root part: the message with its own headers.
		/// </summary>
		public BodyPart(Message Message, MimeEntity Entity)
		{
			g_message = Message;
			g_entity = Entity;
		}

		internal MimeEntity Entity
		{
			get { return g_entity ?? g_message.g_message.Body; }
		}

		public string ContentMediaType
		{
			get { return Entity == null ? "text/plain" : Entity.ContentType.MimeType; }
		}

		public string FileName
		{
			get
			{
				MimePart part = Entity as MimePart;
				return part == null ? "" : (part.FileName ?? "");
			}
		}

		public IBodyParts BodyParts
		{
			get
			{
				BodyPartList list = new BodyPartList();
				Multipart multipart = Entity as Multipart;
				if (multipart != null)
				{
					foreach (MimeEntity child in multipart)
						list.Add(new BodyPart(g_message, child));
				}
				return list;
			}
		}

		private static ADODB.Stream NewStream(byte[] Buffer, ADODB.StreamTypeEnum Type, string Charset)
		{
			ADODB.Stream stream = new ADODB.StreamClass();
			stream.Type = Type;
			stream.Charset = Charset;
			stream.SetBytes(Buffer);
			return stream;
		}

		public ADODB.Stream GetStream()
		{
			byte[] buffer;
			if (g_entity == null)
			{
				buffer = g_message.ToBytes();
			}
			else
			{
				MemoryStream stm = new MemoryStream();
				g_entity.WriteTo(Message.EmlFormat(), stm);
				buffer = stm.ToArray();
			}
			return NewStream(buffer, ADODB.StreamTypeEnum.adTypeText, "us-ascii");
		}

		public ADODB.Stream GetDecodedContentStream()
		{
			string charset = Entity == null ? null : Entity.ContentType.Charset;
			return NewStream(DecodedBytes(), ADODB.StreamTypeEnum.adTypeBinary, charset ?? "us-ascii");
		}

		/// <summary>
		/// The part's content with its transfer encoding undone; an attached message's whole text.
		/// </summary>
		internal byte[] DecodedBytes()
		{
			MemoryStream stm = new MemoryStream();
			MimePart part = Entity as MimePart;
			MessagePart message = Entity as MessagePart;
			if (part != null && part.Content != null)
				part.Content.DecodeTo(stm);
			else if (message != null)
				message.Message.WriteTo(Message.EmlFormat(), stm);
			return stm.ToArray();
		}

		private class BodyPartList : ArrayList, IBodyParts
		{
		}
	}
}
