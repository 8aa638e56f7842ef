// Stand-in for onlyconnect's HtmlEditor, an HTML view and editing control built on the browser
// engine, which cannot be hosted here. It is a plain control holding the HTML it is given as an
// mshtml document (stubs/mshtml), which shows and prints the document as the engine draws it
// here: its text.
namespace onlyconnect
{
	using System;
	using System.Drawing;
	using System.Drawing.Printing;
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
		private readonly mshtml.HTMLView g_page = new mshtml.HTMLView();

		public event ReadyStateChangedHandler ReadyStateChanged;

		public EncodingType DocumentEncoding { get; set; }
		public bool IsActivationEnabled { get; set; }
		public bool isActiveContentEnabled { get; set; }
		public bool IsAnsiStreamAlwaysUsed { get; set; }
		public bool IsContextMenuEnabled { get; set; }
		public bool IsDesignMode { get; set; }

		public HtmlEditor()
		{
			Controls.Add(g_page);
		}

		public mshtml.IHTMLDocument2 Document
		{
			get { return g_document; }
		}

		/// <summary>
		/// Holds and shows the HTML as the document, which is complete at once.
		/// </summary>
		public void LoadDocument(string Html)
		{
			g_document = new mshtml.HTMLDocumentClass(Html);
			g_page.Draw(g_document);
			if (ReadyStateChanged != null)
				ReadyStateChanged(this, new ReadyStateChangedEventArgs(g_document.readyState));
		}

		/// <summary>
		/// Prints the page as shown on the default printer or, with Prompt, on the one chosen.
		/// </summary>
		public void print(bool Prompt)
		{
			PrintDocument document = new PrintDocument();
			document.PrintPage += delegate(object sender, PrintPageEventArgs e)
			{
				e.Graphics.DrawString(g_page.Text, Font, Brushes.Black, e.MarginBounds);
			};
			PrintDialog dialog = new PrintDialog();
			dialog.Document = document;
			try
			{
				if (!Prompt || dialog.ShowDialog(FindForm()) == DialogResult.OK)
					document.Print();
			}
			catch (InvalidPrinterException e)
			{
				MessageBox.Show(FindForm(), e.Message);
			}
		}
	}
}
