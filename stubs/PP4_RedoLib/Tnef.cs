// Stand-in for PP4_RedoLib's TNEF objects (ITnefObject4 and its properties, values and attributes):
// a winmail.dat part decoded through MimeKit's TNEF reader into its bodies and attachments.
using System;
using System.Collections;
using System.IO;
using System.Text;
using MimeKit;
using MimeKit.Tnef;

namespace PP4_RedoLib
{
	public interface ITnefObject4
	{
		object BelongsTo { get; }
		bool BodiesDecoded { get; }
		ITnefProperties4 MessageBodies { get; }
		void DecodeBodies();
	}

	public interface ITnefProperties4
	{
		int Count { get; }
		ITnefProperty4 this[int Index] { get; }
	}

	public interface ITnefProperty4
	{
		object Children { get; }
	}

	public interface ITnefPropertyValues4
	{
		int Count { get; }
		ITnefPropertyValue4 this[int Index] { get; }
	}

	public interface ITnefPropertyValue4
	{
		object DecodedValue { get; }
		int DecodedValueLength { get; }
	}

	public interface ITnefAttribute4
	{
		object Value { get; }
		int ValueLength { get; }
	}

	internal class TnefObject : ITnefObject4
	{
		private CDO.IBodyPart g_bodyPart;
		private bool g_bodiesDecoded = false;
		private TnefProperties g_bodies = new TnefProperties();
		private ArrayList g_attachments = null;

		public TnefObject(CDO.IBodyPart BodyPart)
		{
			g_bodyPart = BodyPart;
		}

		public object BelongsTo
		{
			get { return g_bodyPart; }
		}

		public bool BodiesDecoded
		{
			get { return g_bodiesDecoded; }
		}

		public ITnefProperties4 MessageBodies
		{
			get { return g_bodies; }
		}

		internal ArrayList Bodies
		{
			get { return g_bodies; }
		}

		/// <summary>
		/// The attachments carried in the TNEF data.
		/// </summary>
		internal ArrayList Attachments
		{
			get
			{
				if (g_attachments == null)
					Decode();
				return g_attachments;
			}
		}

		public void DecodeBodies()
		{
			Decode();
			g_bodiesDecoded = true;
		}

		private void Decode()
		{
			g_bodies.Clear();
			g_attachments = new ArrayList();
			TnefPart tnef = new TnefPart();
			tnef.Content = new MimeContent(new MemoryStream(((CDO.BodyPart)g_bodyPart).DecodedBytes()));
			foreach (MimeEntity entity in tnef.ExtractAttachments())
			{
				MimePart part = entity as MimePart;
				if (part == null)
					continue;
				MemoryStream stm = new MemoryStream();
				part.Content.DecodeTo(stm);
				if (part is TextPart && !part.IsAttachment)
					g_bodies.Add(new TnefProperty(stm.ToArray(), ((TextPart)part).IsRichText));
				else
					g_attachments.Add(new RedoAttachment(part.FileName ?? "attachment.dat", stm.ToArray()));
			}
		}
	}

	internal class TnefProperties : ArrayList, ITnefProperties4
	{
		ITnefProperty4 ITnefProperties4.this[int Index]
		{
			get { return (ITnefProperty4)this[Index]; }
		}
	}

	/// <summary>
	/// A body of the TNEF message (RTF, HTML or plain text) with its one value.
	/// </summary>
	internal class TnefProperty : ITnefProperty4, ITnefPropertyValues4, ITnefPropertyValue4
	{
		private byte[] g_value;
		private bool g_rtf;

		public TnefProperty(byte[] Value, bool Rtf)
		{
			g_value = Value;
			g_rtf = Rtf;
		}

		internal bool IsRtf
		{
			get { return g_rtf; }
		}

		internal string Text
		{
			get { return Encoding.Default.GetString(g_value); }
		}

		public object Children
		{
			get { return this; }
		}

		public int Count
		{
			get { return 1; }
		}

		public ITnefPropertyValue4 this[int Index]
		{
			get { return this; }
		}

		public object DecodedValue
		{
			get { return g_value; }
		}

		public int DecodedValueLength
		{
			get { return g_value.Length; }
		}
	}

	internal class TnefAttribute : ITnefAttribute4
	{
		private byte[] g_value;

		public TnefAttribute(byte[] Value)
		{
			g_value = Value;
		}

		public object Value
		{
			get { return g_value; }
		}

		public int ValueLength
		{
			get { return g_value.Length; }
		}
	}
}
