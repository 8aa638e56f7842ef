// Stand-in for mshtml, the HTML document object model of the browser engine. No engine runs
// here: a document holds its body's HTML and the values of the editing commands given to it (as
// for text typed at the caret); its selection is the empty caret at the end of the body, where
// pasted HTML goes. The engine's drawing of a document, for the controls that host it
// (stubs/onlyconnect, stubs/AxSHDocVw), is the plainest one: the text of its body.
using System.Runtime.CompilerServices;

[assembly: InternalsVisibleTo("onlyconnect")]
[assembly: InternalsVisibleTo("AxSHDocVw")]

namespace mshtml
{
	using System;
	using System.Collections;
	using System.Drawing;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Windows.Forms;
	using HtmlAgilityPack;

	#region Interfaces
	public interface IHTMLDocument2
	{
		IHTMLElement body { get; }
		string designMode { get; set; }
		string readyState { get; }
		IHTMLSelectionObject selection { get; }
		bool execCommand(string cmdID, bool showUI, object value);
		object queryCommandValue(string cmdID);
	}

	public interface IHTMLElement
	{
		string innerHTML { get; set; }
	}

	public interface IHTMLElement2
	{
		void focus();
	}

	public interface IHTMLBodyElement
	{
		bool noWrap { get; set; }
	}

	public interface IHTMLSelectionObject
	{
		object createRange();
	}

	public interface IHTMLTxtRange
	{
		string text { get; }
		void pasteHTML(string html);
	}
	#endregion

	#region Document
	public class HTMLDocumentClass : IHTMLDocument2, IHTMLSelectionObject
	{
		private HTMLBodyClass g_body = new HTMLBodyClass();
		private Hashtable g_commands = new Hashtable(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// A document of the given HTML: the body holds what stands inside its body tag, or all
		/// of it when it has none. The document is complete at once.
		/// </summary>
		public HTMLDocumentClass(string Html)
		{
			Match body = Regex.Match(Html, "<body[^>]*>(.*)</body>", RegexOptions.IgnoreCase | RegexOptions.Singleline);
			g_body.innerHTML = body.Success ? body.Groups[1].Value : Html;
		}

		public virtual IHTMLElement body { get { return g_body; } }
		public virtual string designMode { get; set; } = "Inherit";
		public virtual string readyState { get { return "complete"; } }
		public virtual IHTMLSelectionObject selection { get { return this; } }

		public virtual object createRange()
		{
			return new HTMLTxtRangeClass(g_body);
		}

		/// <summary>
		/// A command with a value keeps that value; one without turns its state on or off.
		/// </summary>
		public virtual bool execCommand(string cmdID, bool showUI, object value)
		{
			if (value == null)
				g_commands[cmdID] = !(g_commands[cmdID] is bool && (bool)g_commands[cmdID]);
			else
				g_commands[cmdID] = value;
			return true;
		}

		/// <summary>
		/// The value or state the command was given; null for a command never given.
		/// </summary>
		public virtual object queryCommandValue(string cmdID)
		{
			return g_commands[cmdID];
		}
	}

	public class HTMLBodyClass : IHTMLElement, IHTMLElement2, IHTMLBodyElement
	{
		private string g_innerHTML = "";

		/// <summary>Raised when the body's HTML is set, so that its view draws it again.</summary>
		internal event EventHandler Changed;

		public virtual string innerHTML
		{
			get { return g_innerHTML; }
			set
			{
				g_innerHTML = value;
				if (Changed != null)
					Changed(this, EventArgs.Empty);
			}
		}

		public virtual bool noWrap { get; set; }

		public virtual void focus()
		{
		}
	}

	public class HTMLTxtRangeClass : IHTMLTxtRange
	{
		private HTMLBodyClass g_body;

		internal HTMLTxtRangeClass(HTMLBodyClass Body)
		{
			g_body = Body;
		}

		public virtual string text { get { return ""; } }

		public virtual void pasteHTML(string html)
		{
			g_body.innerHTML += html;
		}
	}
	#endregion

	#region View
	/// <summary>
	/// The engine's drawing of a document: the text of its body, read-only, one block (paragraph,
	/// line break, heading, table row, list item) a line and the cells of a row apart by a tab.
	/// It follows the body as its HTML is set.
	/// </summary>
	internal class HTMLView : TextBox
	{
		private const string Blocks = ",p,div,br,hr,h1,h2,h3,h4,h5,h6,table,tr,li,ul,ol,";

		internal HTMLView()
		{
			Multiline = true;
			ReadOnly = true;
			ScrollBars = ScrollBars.Vertical;
			BackColor = SystemColors.Window;
			Dock = DockStyle.Fill;
		}

		internal void Draw(HTMLDocumentClass Document)
		{
			HTMLBodyClass body = (HTMLBodyClass)Document.body;
			body.Changed += delegate { Draw(body); };
			Draw(body);
		}

		private void Draw(HTMLBodyClass Body)
		{
			HtmlAgilityPack.HtmlDocument html = new HtmlAgilityPack.HtmlDocument();
			html.LoadHtml(Body.innerHTML);
			StringBuilder text = new StringBuilder();
			AddText(html.DocumentNode, text);
			StringBuilder page = new StringBuilder();
			foreach (string line in Regex.Replace(text.ToString(), " *\t *", "\t").Split('\n'))
				if (line.Trim(' ', '\t').Length > 0)
					page.Append(line.Trim(' ', '\t')).Append("\r\n");
			Text = page.ToString();
		}

		private static void AddText(HtmlNode Node, StringBuilder Text)
		{
			if (Node.NodeType == HtmlNodeType.Text)
				Text.Append(Regex.Replace(HtmlEntity.DeEntitize(Node.InnerText), @"\s+", " "));
			if (Node.Name == "script" || Node.Name == "style")
				return;
			foreach (HtmlNode child in Node.ChildNodes)
				AddText(child, Text);
			if (Node.Name == "td" || Node.Name == "th")
				Text.Append('\t');
			else if (Blocks.Contains("," + Node.Name + ","))
				Text.Append('\n');
		}
	}
	#endregion
}
