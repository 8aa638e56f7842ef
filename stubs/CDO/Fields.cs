// Stand-in for the Fields collection of a CDO message (ADODB.Fields named by URN): the
// "urn:schemas:mailheader:<name>" fields are the message's headers.
using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace CDO
{
	internal class MessageFields : ADODB.Fields
	{
		private const string MailHeader = "urn:schemas:mailheader:";
		private Message g_owner;
		// Values appended or set, written into the headers by Update.
		private Hashtable g_pending = new Hashtable(StringComparer.OrdinalIgnoreCase);

		public MessageFields(Message Owner)
		{
			g_owner = Owner;
		}

		/// <summary>
		/// Only mail header names are found here; a CDO message's Fields also holds other schemas,
		/// such as urn:schemas:httpmail.
		/// </summary>
		private static string HeaderName(object Index)
		{
			string name = Index.ToString();
			if (!name.StartsWith(MailHeader, StringComparison.OrdinalIgnoreCase))
				throw new COMException("Item cannot be found in the collection corresponding to the requested name or ordinal.", unchecked((int)0x800A0CC1));
			return name.Substring(MailHeader.Length);
		}

		public override ADODB.Field this[object Index]
		{
			get { return new MessageField(this, HeaderName(Index)); }
		}

		public override void Append(string Name, ADODB.DataTypeEnum Type, int DefinedSize, ADODB.FieldAttributeEnum Attrib, object FieldValue)
		{
			g_pending[HeaderName(Name)] = FieldValue;
		}

		public override void Update()
		{
			foreach (DictionaryEntry field in g_pending)
			{
				if (field.Value == null)
					g_owner.g_message.Headers.Remove((string)field.Key);
				else
					g_owner.g_message.Headers[(string)field.Key] = field.Value.ToString();
			}
			g_pending.Clear();
			g_owner.g_hasContent = true;
		}

		public override void Resync(ADODB.ResyncEnum ResyncValues)
		{
			g_pending.Clear();
		}

		private class MessageField : ADODB.Field
		{
			private MessageFields g_fields;
			private string g_header;

			public MessageField(MessageFields Fields, string Header)
			{
				g_fields = Fields;
				g_header = Header;
			}

			public override object Value
			{
				get
				{
					if (g_fields.g_pending.ContainsKey(g_header))
						return g_fields.g_pending[g_header];
					return g_fields.g_owner.g_message.Headers[g_header];
				}
				set { g_fields.g_pending[g_header] = value; }
			}
		}
	}
}
