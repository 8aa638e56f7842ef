// Stand-in for onlyconnect's HtmlEditor, an HTML view and editing control built on the browser
// engine, which cannot be hosted here. It is a plain control holding the HTML it is given as an
// mshtml document (stubs/mshtml); the page is not drawn and nothing is sent to a printer.
namespace onlyconnect
{
	using System;
	using System.Windows.Forms;

	public enum EncodingType
	{
		Unicode,
		UCS2LittleEndian
	}

	public class ReadyStateChangedEventArgs : EventArgs
	{
		private string g_readyState;

		public ReadyStateChangedEventArgs(string ReadyState)
		{
			g_readyState = ReadyState;
		}

		public string ReadyState
		{
			get { return g_readyState; }
		}
	}

	public delegate void ReadyStateChangedHandler(object sender, ReadyStateChangedEventArgs e);

	public class HtmlEditor : Control
	{
		private mshtml.HTMLDocumentClass g_document = new mshtml.HTMLDocumentClass("");

		public event ReadyStateChangedHandler ReadyStateChanged;

		public EncodingType DocumentEncoding { get; set; }
		public bool IsActivationEnabled { get; set; }
		public bool isActiveContentEnabled { get; set; }
		public bool IsAnsiStreamAlwaysUsed { get; set; }
		public bool IsContextMenuEnabled { get; set; }
		public bool IsDesignMode { get; set; }

		public mshtml.IHTMLDocument2 Document
		{
			get { return g_document; }
		}

		/// <summary>
		/// Holds the HTML as the document, which is complete at once.
		/// </summary>
		public void LoadDocument(string Html)
		{
			g_document = new mshtml.HTMLDocumentClass(Html);
			if (ReadyStateChanged != null)
				ReadyStateChanged(this, new ReadyStateChangedEventArgs(g_document.readyState));
		}

		public void print(bool Prompt)
		{
		}
	}
}
