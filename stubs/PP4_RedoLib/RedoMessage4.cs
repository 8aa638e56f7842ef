// Stand-in for PP4_RedoLib's RedoMessage4 (COM MIME message library): a CDO message loaded from an
// .eml file or written through its stream, its TNEF parts, its attachment list and its bodies.
using System;
using System.Collections;
using System.IO;
using MimeKit;

namespace PP4_RedoLib
{
	public interface IRedoMessage4
	{
		object CdoMessage { get; }
		bool HasTnef { get; }
		bool HasAttachments { get; }
		IRedoAttachments4 Attachments { get; }
		void LoadFromFile(string FileName);
		void CheckForTnef();
		void DecodeTnef();
		ITnefObject4 DecodeTnefEx(object BodyPart);
		void CreateAttachmentStructure(bool DecodedTnef, bool EmbeddedParts);
		void GetBodyContent(bool Rtf, bool Html, bool PlainText, out string Body);
	}

	public class RedoMessage4Class : IRedoMessage4
	{
		#region Fields
		private CDO.MessageClass g_cdo = new CDO.MessageClass();
		private bool g_hasTnef = false;
		// TNEF objects decoded by DecodeTnef, by the MIME part they came from.
		private Hashtable g_tnef = new Hashtable();
		private RedoAttachments g_attachments = null;
		#endregion

		public object CdoMessage
		{
			get { return g_cdo; }
		}

		public void LoadFromFile(string FileName)
		{
			g_cdo.Load(File.ReadAllBytes(FileName));
			g_attachments = null;
		}

		#region TNEF
		private static bool IsTnef(MimeEntity Entity)
		{
			string type = Entity.ContentType.MimeType.ToLower();
			return type == "application/ms-tnef" || type == "application/vnd.ms-tnef";
		}

		public bool HasTnef
		{
			get { return g_hasTnef; }
		}

		public void CheckForTnef()
		{
			g_hasTnef = false;
			foreach (MimeEntity part in g_cdo.g_message.BodyParts)
			{
				if (IsTnef(part))
					g_hasTnef = true;
			}
		}

		public void DecodeTnef()
		{
			foreach (MimeEntity part in g_cdo.g_message.BodyParts)
			{
				if (IsTnef(part) && !g_tnef.ContainsKey(part))
					g_tnef[part] = new TnefObject(new CDO.BodyPart(g_cdo, part));
			}
			g_attachments = null;
		}

		public ITnefObject4 DecodeTnefEx(object BodyPart)
		{
			return new TnefObject((CDO.IBodyPart)BodyPart);
		}
		#endregion

		#region Attachments
		public bool HasAttachments
		{
			get { return Attachments.Count > 0; }
		}

		public IRedoAttachments4 Attachments
		{
			get
			{
				if (g_attachments == null)
					CreateAttachmentStructure(true, false);
				return g_attachments;
			}
		}

		/// <summary>
		/// Lists the message's attachments: every part that is not a plain or HTML body. With
		/// DecodedTnef a TNEF part decoded by DecodeTnef gives its own attachments in its place;
		/// with EmbeddedParts an attached message gives the attachments inside it as well.
		/// </summary>
		public void CreateAttachmentStructure(bool DecodedTnef, bool EmbeddedParts)
		{
			g_attachments = new RedoAttachments();
			AddAttachments(g_cdo.g_message.Body, DecodedTnef, EmbeddedParts);
		}

		private void AddAttachments(MimeEntity Entity, bool DecodedTnef, bool EmbeddedParts)
		{
			if (Entity is Multipart)
			{
				foreach (MimeEntity child in (Multipart)Entity)
					AddAttachments(child, DecodedTnef, EmbeddedParts);
			}
			else if (Entity is MessagePart)
			{
				g_attachments.Add(new RedoAttachment(g_cdo, Entity));
				if (EmbeddedParts)
					AddAttachments(((MessagePart)Entity).Message.Body, DecodedTnef, EmbeddedParts);
			}
			else if (Entity is MimePart)
			{
				MimePart part = (MimePart)Entity;
				if (DecodedTnef && g_tnef.ContainsKey(part))
					g_attachments.AddRange(((TnefObject)g_tnef[part]).Attachments);
				else if (part.IsAttachment || part.FileName != null || !(part is TextPart))
					g_attachments.Add(new RedoAttachment(g_cdo, part));
			}
		}
		#endregion

		public void GetBodyContent(bool Rtf, bool Html, bool PlainText, out string Body)
		{
			Body = "";
			if (Html)
			{
				Body = g_cdo.HTMLBody;
			}
			else if (PlainText)
			{
				Body = g_cdo.TextBody;
			}
			else if (Rtf)
			{
				foreach (TnefObject tnef in g_tnef.Values)
				{
					if (!tnef.BodiesDecoded)
						tnef.DecodeBodies();
					foreach (TnefProperty body in tnef.Bodies)
					{
						if (body.IsRtf)
							Body = body.Text;
					}
				}
			}
		}
	}
}
