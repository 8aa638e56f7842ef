/*
 * Provides three read-only viewers for message content, each docked to fill its parent: HTML in an
 * HtmlEditor, RTF in a RichTextBox, and plain text in a multiline TextBox. The HTML viewer keeps
 * its content until LoadDocument is called, and it moves focus to a given control whenever the
 * editor reports a ready-state change. The RTF and text viewers print by copying their content
 * into a new RichTextBoxEx and running a PrintDocument. Its page handler asks that box to render
 * one page with EM_FORMATRANGE and keeps the index of the next character in a field between pages.
 * EndPrint then frees the cached formatting data.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucMessageDetailsHTML : System.Windows.Forms.UserControl
	{
		private onlyconnect.HtmlEditor txtHtml;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Control FocusControl = null;
		/// <summary>
		/// Stays unloaded until LoadDocument runs.
		/// </summary>
		private string Content = "";
		/// <summary>
		/// Set by the first LoadDocument, so later calls do not reload the editor.
		/// </summary>
		private bool ContentLoaded = false;

		public bool AlwaysShow = false;

		/// <summary>
		/// Stores the content without loading it into the editor. The caller must call LoadDocument
		/// to show it.
		/// </summary>
		public ucMessageDetailsHTML(string Content, System.Windows.Forms.Control FocusControl, bool AlwaysShow)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            ResourceUtils.UpdateFont(this);

			this.FocusControl = FocusControl;
			this.AlwaysShow = AlwaysShow;
			this.Content = Content;

			this.Dock = DockStyle.Fill;
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Loads the content only on the first call. If txtHtml.LoadDocument throws, the flag stays
		/// false, so the next call tries again.
		/// </summary>
		public void LoadDocument()
		{
			if (!ContentLoaded)
			{
				txtHtml.LoadDocument(Content);
			}

			ContentLoaded = true;
		}

		/// <summary>
		/// Fires on every ready-state change, not only when loading completes, and each time moves
		/// focus to FocusControl if one was given.
		/// </summary>
		private void txtHtml_ReadyStateChanged(object sender, onlyconnect.ReadyStateChangedEventArgs e)
		{
			if (FocusControl != null)
			{
				FocusControl.Focus();
			}
		}

		public void Print()
		{
			txtHtml.print(false);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.txtHtml = new onlyconnect.HtmlEditor();
			this.SuspendLayout();
			// 
			// txtHtml
			// 
			this.txtHtml.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHtml.DocumentEncoding = onlyconnect.EncodingType.UCS2LittleEndian;
			this.txtHtml.IsActivationEnabled = true;
			this.txtHtml.isActiveContentEnabled = false;
			this.txtHtml.IsAnsiStreamAlwaysUsed = false;
			this.txtHtml.IsContextMenuEnabled = true;
			this.txtHtml.IsDesignMode = false;
			this.txtHtml.Location = new System.Drawing.Point(0, 0);
			this.txtHtml.Name = "txtHtml";
			this.txtHtml.Size = new System.Drawing.Size(452, 240);
			this.txtHtml.TabIndex = 0;
			this.txtHtml.Text = "htmlEditor1";
			this.txtHtml.ReadyStateChanged += new onlyconnect.ReadyStateChangedHandler(this.txtHtml_ReadyStateChanged);
			// 
			// ucMessageDetailsHTML
			// 
			this.Controls.Add(this.txtHtml);
			this.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucMessageDetailsHTML";
			this.Size = new System.Drawing.Size(452, 240);
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class ucMessageDetailsRTF : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.RichTextBox txtRtf;
		private System.ComponentModel.Container components = null;
		private RichTextBoxEx myRichTextBoxEx = null;

		public bool AlwaysShow = false;
		/// <summary>
		/// Index of the first character the next page starts with. It is reset by BeginPrint and
		/// advanced by each PrintPage.
		/// </summary>
		private int m_nFirstCharOnPage = 0;

		/// <summary>
		/// Content must be RTF markup, because RichTextBox.Rtf throws ArgumentException for text
		/// that is not valid RTF.
		/// </summary>
		public ucMessageDetailsRTF(string Content, bool AlwaysShow)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            ResourceUtils.UpdateFont(this);
			this.AlwaysShow = AlwaysShow;
			this.txtRtf.Rtf = Content;
			this.Dock = DockStyle.Fill;
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Copies the RTF into a new RichTextBoxEx on each call, so the print uses its own box and
		/// not the one on screen. PrintDocument.Print then raises BeginPrint, PrintPage once per
		/// page, and EndPrint.
		/// </summary>
		public void Print()
		{
			myRichTextBoxEx = new RichTextBoxEx();
			myRichTextBoxEx.Rtf = txtRtf.Rtf;
			System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
			pd.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
			pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
			pd.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_EndPrint);
			pd.Print();
		}

		private void printDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Resets the start index so each print job begins at the first character.
			m_nFirstCharOnPage = 0;
		}

		private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// FormatRange returns the index of the first character that did not fit. For example,
			// with 5000 characters, page one might return 2200, so another page follows from 2200,
			// and the loop stops once 5000 is returned.
			m_nFirstCharOnPage = myRichTextBoxEx.FormatRange(false, e,  m_nFirstCharOnPage, myRichTextBoxEx.TextLength);
			if(m_nFirstCharOnPage < myRichTextBoxEx.TextLength)
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}

		private void printDoc_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Frees the formatting data the control cached during the page calls.
			myRichTextBoxEx.FormatRangeDone();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.txtRtf = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// txtRtf
			// 
			this.txtRtf.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtRtf.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRtf.Location = new System.Drawing.Point(0, 0);
			this.txtRtf.Name = "txtRtf";
			this.txtRtf.ReadOnly = true;
			this.txtRtf.Size = new System.Drawing.Size(452, 240);
			this.txtRtf.TabIndex = 0;
			this.txtRtf.Text = "";
			// 
			// ucMessageDetailsRTF
			// 
			this.Controls.Add(this.txtRtf);
			this.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucMessageDetailsRTF";
			this.Size = new System.Drawing.Size(452, 240);
			this.ResumeLayout(false);

		}
		#endregion
	}

	public class ucMessageDetailsText : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox txtHeaders;
		private System.ComponentModel.Container components = null;
		private RichTextBoxEx myRichTextBoxEx = null;

		public bool AlwaysShow = false;
		private int m_nFirstCharOnPage = 0;

		public ucMessageDetailsText(string Content, bool AlwaysShow)
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
            ResourceUtils.UpdateFont(this);
			this.AlwaysShow = AlwaysShow;
			// The content is shown as plain text.
			this.txtHeaders.Text = Content;
			this.Dock = DockStyle.Fill;
		}

		// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		public void Print()
		{
			// Only the Text is copied, so the print uses the new box's default formatting and not
			// this control's Courier New font.
			myRichTextBoxEx = new RichTextBoxEx();
			myRichTextBoxEx.Text = txtHeaders.Text;
			System.Drawing.Printing.PrintDocument pd = new System.Drawing.Printing.PrintDocument();
			pd.BeginPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_BeginPrint);
			pd.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
			pd.EndPrint += new System.Drawing.Printing.PrintEventHandler(this.printDoc_EndPrint);
			pd.Print();
		}

		private void printDoc_BeginPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Starts every print job at character 0.
			m_nFirstCharOnPage = 0;
		}

		private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Renders one page from the saved index. More pages are requested while the returned
			// index is below the text length.
			m_nFirstCharOnPage = myRichTextBoxEx.FormatRange(false, e,  m_nFirstCharOnPage, myRichTextBoxEx.TextLength);
			if(m_nFirstCharOnPage < myRichTextBoxEx.TextLength)
				e.HasMorePages = true;
			else
				e.HasMorePages = false;
		}

		private void printDoc_EndPrint(object sender, System.Drawing.Printing.PrintEventArgs e)
		{
			// Releases the cached formatting after the last page.
			myRichTextBoxEx.FormatRangeDone();
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.txtHeaders = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// txtHeaders
			// 
			this.txtHeaders.BackColor = System.Drawing.SystemColors.Window;
			this.txtHeaders.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtHeaders.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHeaders.Location = new System.Drawing.Point(0, 0);
			this.txtHeaders.Multiline = true;
			this.txtHeaders.Name = "txtHeaders";
			this.txtHeaders.ReadOnly = true;
			this.txtHeaders.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtHeaders.Size = new System.Drawing.Size(452, 240);
			this.txtHeaders.TabIndex = 0;
			this.txtHeaders.Text = "";
			// 
			// ucMessageDetailsText
			// 
			this.Controls.Add(this.txtHeaders);
			this.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucMessageDetailsText";
			this.Size = new System.Drawing.Size(452, 240);
			this.ResumeLayout(false);

		}
		#endregion
	}

	/// <summary>
	/// A RichTextBox that can render a range of its characters into a printer page through
	/// EM_FORMATRANGE.
	/// </summary>
	public class RichTextBoxEx : System.Windows.Forms.RichTextBox
	{
		private const int WM_USER = 0x0400;
		private const int EM_FORMATRANGE = WM_USER + 57;

		[System.Runtime.InteropServices.DllImport("user32.dll")]
		private static extern int SendMessage(IntPtr hWnd, 
			int msg, int wParam, IntPtr lParam);

		/// <summary>
		/// The sequential layouts make the marshaller copy the fields in the same order as the
		/// native RECT, CHARRANGE and FORMATRANGE structures, so the field order must not change.
		/// </summary>
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
		private struct STRUCT_RECT 
		{
			public int left, top, right, bottom;
		}
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
		private struct STRUCT_CHARRANGE 
		{
			public int cpMin;   // first character
			public int cpMax;   // last character
		}
		[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential)]
		private struct STRUCT_FORMATRANGE 
		{
			public IntPtr hdc;
			public IntPtr hdcTarget;
			public STRUCT_RECT rc;
			public STRUCT_RECT rcPage;
			public STRUCT_CHARRANGE chrg;
		}
		
		[System.Runtime.InteropServices.StructLayout(
			System.Runtime.InteropServices.LayoutKind.Sequential, 
			CharSet=System.Runtime.InteropServices.CharSet.Ansi)]
			private struct STRUCT_CHARFORMAT 
		{
			public int cbSize;
			public uint dwMask;
			public uint dwEffects;
			public Int32 yHeight;
			public Int32 yOffset;
			public Int32 crTextColor;
			public byte bCharSet;
			public byte bPitchAndFamily;
			[System.Runtime.InteropServices.MarshalAs(
				 System.Runtime.InteropServices.UnmanagedType.ByValArray, 
				 SizeConst=32)]
			public char[] szFaceName;
		}

		/// <summary>
		/// Converts the margin and page bounds from hundredths of an inch to twips, packs them with
		/// the printer DC and the character range into a FORMATRANGE in unmanaged memory, and sends
		/// EM_FORMATRANGE. It returns the index of the first character that did not fit. The same
		/// DC is used both to render and to measure.
		/// </summary>
		public int FormatRange(bool measureOnly, 
			System.Drawing.Printing.PrintPageEventArgs e,
			int charFrom, int charTo)
		{
			// Calculate margin rectangle in Twips.
			STRUCT_RECT rc;
			// For example, a one-inch top margin of 100 becomes 1440 twips.
			rc.top = HundredthInchToTwips(e.MarginBounds.Top);
			rc.bottom = HundredthInchToTwips(e.MarginBounds.Bottom);
			rc.left = HundredthInchToTwips(e.MarginBounds.Left);
			rc.right = HundredthInchToTwips(e.MarginBounds.Right);

			// Calculate total page rectangle in Twips.
			STRUCT_RECT rcPage;
			rcPage.top = HundredthInchToTwips(e.PageBounds.Top);
			rcPage.bottom = HundredthInchToTwips(e.PageBounds.Bottom);
			rcPage.left = HundredthInchToTwips(e.PageBounds.Left);
			rcPage.right = HundredthInchToTwips(e.PageBounds.Right);

			// Set up character range structure.
			STRUCT_CHARRANGE chrg;
			chrg.cpMin = charFrom;
			chrg.cpMax = charTo;

			// Set up format range structure for StartPage method.
			IntPtr hdc = e.Graphics.GetHdc();
			STRUCT_FORMATRANGE fmtrng;
			fmtrng.chrg = chrg;
			fmtrng.hdc = hdc;
			fmtrng.hdcTarget = hdc;
			fmtrng.rc = rc;
			fmtrng.rcPage = rcPage;

			int res = 0;
			int flags;
			// wParam 1 tells the control to draw, and 0 only measures how much fits.
			if(measureOnly)
				flags = 0;
			else
				flags = 1;

			// The structure is copied into CoTaskMem because the message needs a native pointer.
			// That memory is freed right after SendMessage returns.
			IntPtr lParam = System.Runtime.InteropServices.Marshal.
				AllocCoTaskMem(System.Runtime.InteropServices.Marshal.
				SizeOf(fmtrng));
			System.Runtime.InteropServices.Marshal.
				StructureToPtr(fmtrng, lParam, false);
			res = SendMessage(this.Handle, EM_FORMATRANGE, flags, lParam);
			System.Runtime.InteropServices.Marshal.FreeCoTaskMem(lParam);

			// release the DC so that other may use it!
			e.Graphics.ReleaseHdc(hdc);
			return res;
		}
		/// <summary>
		/// 1440 twips per inch makes 14.4 twips per hundredth, and the result is truncated. For
		/// example, 7 gives 100.8, which becomes 100.
		/// </summary>
		int HundredthInchToTwips(int n)
		{
			return (int)(n * 14.4);
		}

		/// <summary>
		/// Sends EM_FORMATRANGE with a null lParam, which makes the control free its cached
		/// formatting data. Call it once after the last page.
		/// </summary>
		public void FormatRangeDone()
		{
			IntPtr lParam = new System.IntPtr(0);
			SendMessage(this.Handle, EM_FORMATRANGE, 0, lParam);
		}
	}
}
