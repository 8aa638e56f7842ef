// Stand-in for the DOM of MSXML (Microsoft XML core services), built as MSXML2 (version 3.0) and
// as MSXML (version 2.x): documents, elements and node lists over System.Xml, XSL transforms
// with System.Xml.Xsl. Like MSXML, a node inserted from another document moves into this one,
// and a query's prefixes name the namespaces the document uses.
#if MSXML2
namespace MSXML2
#else
namespace MSXML
#endif
{
	using System;
	using System.Collections;
	using System.IO;
	using System.Xml;
	using System.Xml.Xsl;

	#region Interfaces
	public interface IXMLDOMNode
	{
		string baseName { get; }
		IXMLDOMNodeList childNodes { get; }
		IXMLDOMNode firstChild { get; }
		object nodeValue { get; set; }
		string text { get; set; }
		string xml { get; }
		IXMLDOMNode appendChild(IXMLDOMNode newChild);
		IXMLDOMNode insertBefore(IXMLDOMNode newChild, object refChild);
		IXMLDOMNode selectSingleNode(string queryString);
		string transformNode(IXMLDOMNode stylesheet);
	}

	public interface IXMLDOMElement : IXMLDOMNode
	{
	}

	public interface IXMLDOMNodeList : IEnumerable
	{
		IXMLDOMNode get_item(int index);
	}

	public interface IXMLDOMDocument : IXMLDOMNode
	{
		bool async { get; set; }
		bool resolveExternals { get; set; }
		bool validateOnParse { get; set; }
		IXMLDOMElement documentElement { get; }
		IXMLDOMElement createElement(string tagName);
		bool load(object xmlSource);
		bool loadXML(string bstrXML);
	}

#if MSXML2
	public interface IXMLDOMDocument2 : IXMLDOMDocument
	{
	}

	public interface DOMDocument30 : IXMLDOMDocument2
	{
	}

	public class DOMDocument30Class : XMLDOMDocument, DOMDocument30
	{
	}
#else
	public interface DOMDocument : IXMLDOMDocument
	{
	}

	public class DOMDocumentClass : XMLDOMDocument, DOMDocument
	{
	}
#endif
	#endregion

	#region Nodes
	public class XMLDOMNode : IXMLDOMElement
	{
		internal XmlNode g_node;

		internal XMLDOMNode(XmlNode Node)
		{
			g_node = Node;
		}

		internal static IXMLDOMNode Wrap(XmlNode Node)
		{
			return Node == null ? null : new XMLDOMNode(Node);
		}

		internal XmlDocument Document
		{
			get { return g_node as XmlDocument ?? g_node.OwnerDocument; }
		}

		public virtual string baseName { get { return g_node.LocalName; } }
		public virtual IXMLDOMNodeList childNodes { get { return new XMLDOMNodeList(g_node.ChildNodes); } }
		public virtual IXMLDOMNode firstChild { get { return Wrap(g_node.FirstChild); } }
		public virtual string xml { get { return g_node.OuterXml; } }

		public virtual object nodeValue
		{
			get { return g_node.Value; }
			set { g_node.Value = Convert.ToString(value); }
		}

		public virtual string text
		{
			get { return g_node.InnerText; }
			set { g_node.InnerText = value; }
		}

		/// <summary>
		/// A node of another document is taken out of it and brought into this one.
		/// </summary>
		private XmlNode Adopt(IXMLDOMNode NewChild)
		{
			XMLDOMNode child = (XMLDOMNode)NewChild;
			if (child.Document != Document)
			{
				if (child.g_node.ParentNode != null)
					child.g_node.ParentNode.RemoveChild(child.g_node);
				child.g_node = Document.ImportNode(child.g_node, true);
			}
			return child.g_node;
		}

		public virtual IXMLDOMNode appendChild(IXMLDOMNode newChild)
		{
			return Wrap(g_node.AppendChild(Adopt(newChild)));
		}

		public virtual IXMLDOMNode insertBefore(IXMLDOMNode newChild, object refChild)
		{
			XmlNode node = Adopt(newChild);
			return Wrap(g_node.InsertBefore(node, refChild == null ? null : ((XMLDOMNode)refChild).g_node));
		}

		/// <summary>
		/// The prefixes of the query name the namespaces bound to them in the document.
		/// </summary>
		public virtual IXMLDOMNode selectSingleNode(string queryString)
		{
			XmlNamespaceManager namespaces = new XmlNamespaceManager(Document.NameTable);
			foreach (XmlNode node in Document.SelectNodes("//* | //@*"))
				if (node.Prefix.Length > 0 && node.Prefix != "xmlns" && namespaces.LookupNamespace(node.Prefix) == null)
					namespaces.AddNamespace(node.Prefix, node.NamespaceURI);
			return Wrap(g_node.SelectSingleNode(queryString, namespaces));
		}

		/// <summary>
		/// Transforms this node with the stylesheet and returns the result as text, in the output
		/// method of the stylesheet.
		/// </summary>
		public virtual string transformNode(IXMLDOMNode stylesheet)
		{
			XslCompiledTransform transform = new XslCompiledTransform();
			transform.Load(((XMLDOMNode)stylesheet).g_node, new XsltSettings(true, true), new XmlUrlResolver());
			StringWriter output = new StringWriter();
			using (XmlWriter writer = XmlWriter.Create(output, transform.OutputSettings))
				transform.Transform(g_node, null, writer);
			return output.ToString();
		}
	}

	public class XMLDOMNodeList : IXMLDOMNodeList
	{
		private XmlNodeList g_list;

		internal XMLDOMNodeList(XmlNodeList List)
		{
			g_list = List;
		}

		public virtual IXMLDOMNode get_item(int index)
		{
			return XMLDOMNode.Wrap(g_list.Item(index));
		}

		public virtual IEnumerator GetEnumerator()
		{
			ArrayList nodes = new ArrayList();
			foreach (XmlNode node in g_list)
				nodes.Add(XMLDOMNode.Wrap(node));
			return nodes.GetEnumerator();
		}
	}
	#endregion

	#region Documents
	public class XMLDOMDocument : XMLDOMNode, IXMLDOMDocument
	{
		public XMLDOMDocument() : base(new XmlDocument())
		{
		}

		public virtual bool async { get; set; } = true;
		public virtual bool resolveExternals { get; set; } = true;
		public virtual bool validateOnParse { get; set; } = true;

		public virtual IXMLDOMElement documentElement
		{
			get { return (IXMLDOMElement)Wrap(Document.DocumentElement); }
		}

		public virtual IXMLDOMElement createElement(string tagName)
		{
			return (IXMLDOMElement)Wrap(Document.CreateElement(tagName));
		}

		/// <summary>
		/// Loads a file or URL; false, with the document left empty, when it cannot be read,
		/// parsed or (with validateOnParse) validated against its DTD.
		/// </summary>
		public virtual bool load(object xmlSource)
		{
			return Parse(delegate(XmlReaderSettings settings) { return XmlReader.Create(Convert.ToString(xmlSource), settings); });
		}

		public virtual bool loadXML(string bstrXML)
		{
			return Parse(delegate(XmlReaderSettings settings) { return XmlReader.Create(new StringReader(bstrXML), settings); });
		}

		private bool Parse(Func<XmlReaderSettings, XmlReader> Open)
		{
			XmlReaderSettings settings = new XmlReaderSettings();
			settings.DtdProcessing = DtdProcessing.Parse;
			settings.XmlResolver = resolveExternals ? new XmlUrlResolver() : null;
			settings.ValidationType = validateOnParse ? ValidationType.DTD : ValidationType.None;
			settings.ValidationEventHandler += delegate(object sender, System.Xml.Schema.ValidationEventArgs e)
			{
				if (e.Severity == System.Xml.Schema.XmlSeverityType.Error)
					throw e.Exception;
			};
			XmlDocument document = new XmlDocument();
			try
			{
				using (XmlReader reader = Open(settings))
					document.Load(reader);
			}
			catch (Exception)
			{
				g_node = new XmlDocument();
				return false;
			}
			g_node = document;
			return true;
		}
	}
	#endregion
}
