// Stand-in for PP4_RedoLib's attachment list (IRedoAttachment4): a MIME part of the message, whose
// Data is an ADODB stream of its decoded content, or an attachment taken from a TNEF part, whose Data
// is its TNEF attribute.
using System;
using System.Collections;
using System.IO;
using MimeKit;

namespace PP4_RedoLib
{
	public enum RedoAttachmentType
	{
		rtyBodyPart = 0,
		rtyTnefAttachment = 1
	}

	public interface IRedoAttachment4
	{
		string DisplayName { get; }
		string Name { get; }
		string Extension { get; }
		RedoAttachmentType AttachmentType { get; }
		object Data { get; }
	}

	public interface IRedoAttachments4
	{
		int Count { get; }
		IRedoAttachment4 this[int Index] { get; }
	}

	internal class RedoAttachments : ArrayList, IRedoAttachments4
	{
		IRedoAttachment4 IRedoAttachments4.this[int Index]
		{
			get { return (IRedoAttachment4)this[Index]; }
		}
	}

	internal class RedoAttachment : IRedoAttachment4
	{
		private CDO.Message g_message;
		private MimeEntity g_entity;
		private string g_name;
		private TnefAttribute g_tnefData;

		public RedoAttachment(CDO.Message Message, MimeEntity Entity)
		{
			g_message = Message;
			g_entity = Entity;
			MimePart part = Entity as MimePart;
			MessagePart message = Entity as MessagePart;
			if (part != null && part.FileName != null)
				g_name = part.FileName;
			else if (message != null && message.Message != null)
				g_name = (message.Message.Subject ?? "message") + ".eml";
			else
				g_name = "attachment." + Entity.ContentType.MediaSubtype;
		}

		public RedoAttachment(string Name, byte[] Data)
		{
			g_name = Name;
			g_tnefData = new TnefAttribute(Data);
		}

		public string DisplayName
		{
			get { return g_name; }
		}

		/// <summary>
		/// The name that the part's Content-Type gives (DisplayName also looks at its
		/// Content-Disposition).
		/// </summary>
		public string Name
		{
			get { return g_entity == null ? g_name : (g_entity.ContentType.Name ?? ""); }
		}

		public string Extension
		{
			get { return Path.GetExtension(g_name).TrimStart('.'); }
		}

		public RedoAttachmentType AttachmentType
		{
			get { return g_tnefData == null ? RedoAttachmentType.rtyBodyPart : RedoAttachmentType.rtyTnefAttachment; }
		}

		public object Data
		{
			get
			{
				if (g_tnefData != null)
					return g_tnefData;
				return new CDO.BodyPart(g_message, g_entity).GetDecodedContentStream();
			}
		}
	}
}
