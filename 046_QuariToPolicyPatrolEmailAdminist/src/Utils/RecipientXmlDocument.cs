using System.Xml;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// RecipientXmlDocument.
	/// </summary>
	public class RecipientXmlDocument
	{
		/// <summary>
		/// Holds a ready XmlDocument, raw XML text or only the file name, and parses the text (or
		/// reads the file) only on first access.
		/// </summary>
		private string g_xmlFilename = "";
		private string g_xmldata = "";
		private XmlDocument g_xmlDocument = null;

		public RecipientXmlDocument(string XmlFilename)
		{
			g_xmlFilename = XmlFilename;
		}

		public RecipientXmlDocument(string XmlFilename, XmlDocument xmlDocument)
		{
			g_xmlFilename = XmlFilename;
			g_xmlDocument = xmlDocument;
		}

		public RecipientXmlDocument(string XmlFilename, string xmlDdata)
		{
			g_xmlFilename = XmlFilename;
			g_xmldata = xmlDdata;
		}

		public string xmlFilename
		{
			get
			{
				return g_xmlFilename;
			}
		}

		public XmlDocument xmlDocument
		{
			get
			{
				// Built lazily from g_xmldata, or read from the file when there is no data (the
				// filename-only constructor).
				if (g_xmlDocument == null)
				{
					g_xmlDocument = new XmlDocument();
					g_xmlDocument.XmlResolver = null;
					if (g_xmldata.Length == 0) g_xmlDocument.Load(g_xmlFilename); else g_xmlDocument.LoadXml(g_xmldata);
				}
				return g_xmlDocument;
			}
		}
	}
}
