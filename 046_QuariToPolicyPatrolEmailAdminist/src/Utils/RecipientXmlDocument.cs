using System.Xml;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// RecipientXmlDocument.
	/// </summary>
	public class RecipientXmlDocument
	{
		/// <summary>
		/// Holds either a ready XmlDocument or raw XML text, and parses the text only on first
		/// access.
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
				// Built lazily from g_xmldata. With the filename-only constructor the data is "",
				// so LoadXml throws here. The document is never read from the file name.
				if (g_xmlDocument == null)
				{
					g_xmlDocument = new XmlDocument();
					g_xmlDocument.XmlResolver = null;
					g_xmlDocument.LoadXml(g_xmldata);
				}
				return g_xmlDocument;
			}
		}
	}
}
