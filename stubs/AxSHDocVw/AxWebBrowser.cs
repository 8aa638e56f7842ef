// Stand-in for AxSHDocVw, the Windows Forms wrapper of the browser control (an ActiveX control,
// which cannot be hosted here). It is a plain control holding the document it navigated to, an
// mshtml document (stubs/mshtml), shown as the engine draws it here: its text.
namespace AxSHDocVw
{
	using System;
	using System.ComponentModel;
	using System.Net;
	using System.Windows.Forms;

	public class DWebBrowserEvents2_CommandStateChangeEvent
	{
		public int command;
		public bool enable;

		public DWebBrowserEvents2_CommandStateChangeEvent(int command, bool enable)
		{
			this.command = command;
			this.enable = enable;
		}
	}

	public delegate void DWebBrowserEvents2_CommandStateChangeEventHandler(object sender, DWebBrowserEvents2_CommandStateChangeEvent e);

	public class AxWebBrowser : Control, ISupportInitialize
	{
		private mshtml.HTMLDocumentClass g_document = null;
		private readonly mshtml.HTMLView g_page = new mshtml.HTMLView();

		public event EventHandler DownloadComplete;
		public event DWebBrowserEvents2_CommandStateChangeEventHandler CommandStateChange;

		public AxWebBrowser()
		{
			Controls.Add(g_page);
		}

		public ContainerControl ContainingControl { get; set; }
		public AxHost.State OcxState { get; set; }

		public virtual object Document
		{
			get { return g_document; }
		}

		public virtual SHDocVw.tagREADYSTATE ReadyState
		{
			get { return g_document == null ? SHDocVw.tagREADYSTATE.READYSTATE_UNINITIALIZED : SHDocVw.tagREADYSTATE.READYSTATE_COMPLETE; }
		}

		/// <summary>
		/// Loads the page (about:blank is an empty one) into a new document and shows it, then
		/// reports the download complete.
		/// </summary>
		public virtual void Navigate(string URL, ref object Flags, ref object TargetFrameName, ref object PostData, ref object Headers)
		{
			string html = URL == "about:blank" ? "" : new WebClient().DownloadString(URL);
			g_document = new mshtml.HTMLDocumentClass(html);
			g_page.Draw(g_document);
			if (DownloadComplete != null)
				DownloadComplete(this, EventArgs.Empty);
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}
}
