// Stand-in for mshtml, the HTML document object model of the browser engine. No engine runs
// here: a document holds its body's HTML and the values of the editing commands given to it (as
// for text typed at the caret); its selection is the empty caret at the end of the body, where
// pasted HTML goes.
namespace mshtml
{
	using System;
	using System.Collections;
	using System.Text.RegularExpressions;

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
		public virtual string innerHTML { get; set; } = "";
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
}
