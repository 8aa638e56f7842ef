/*
 * A user control that edits one document as HTML, rich text or plain text, with a single toolbar
 * whose actions go to whichever editor tab is active. The EditorFormat setter decides which of the
 * two tab pages are shown by moving them between a visible and a hidden tab control.
 * ShowHideToolbarOptions then enables only the tools that suit the active tab, the HTML sub-view
 * and the format. The HTML side is a web browser control that is switched into design mode once
 * its blank page loads, and this control registers itself as that browser's UI handler. Editing
 * events call UpdateToolbarSelection, which copies the selection's formatting into the toolbar
 * while the suspendupdate flag stops the toolbar's own handlers from writing it back. Text read or
 * written through HtmlText has its body headers stripped, about: prefixes removed from links and
 * non-ASCII characters turned into numeric entities.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Reflection;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using System.IO;
using System.Threading;
using System.Runtime.InteropServices;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls.MenuBar;
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI.Controls.TabStrip;
using Xceed.Editors;
using ComboBoxItem = Xceed.SmartUI.Controls.ToolBar.ComboBoxItem;
using QuariTo.PolicyPatrol.UI.Resources;
using SHDocVw;
using mshtml;


namespace QuariTo.PolicyPatrol.UI
{
	/// <summary>
	/// Implements IDocHostUIHandler so the browser can call back into this control for context
	/// menus and key handling. txtHtml_DownloadComplete registers the control as the handler once
	/// the document exists.
	/// </summary>
	public class MultiEditor : System.Windows.Forms.UserControl, IDocHostUIHandler
	{
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ContextMenu menuClipboard;
		private System.Windows.Forms.MenuItem menuItemUndo;
		private System.Windows.Forms.MenuItem menuItemSep1;
		private System.Windows.Forms.MenuItem menuItemCut;
		private System.Windows.Forms.MenuItem menuItemCopy;
		private System.Windows.Forms.MenuItem menuItemPaste;
		private System.Windows.Forms.MenuItem menuItemDelete;
		private System.Windows.Forms.MenuItem menuItemSep2;
		private System.Windows.Forms.MenuItem menuItemSelAll;
		/// <summary>
		/// Invisible tab control that holds whichever tab pages the current editor format does not
		/// show. Pages are moved here rather than discarded, so their editors and contents survive
		/// a format change.
		/// </summary>
		private System.Windows.Forms.TabControl tcHidden;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboFont;
		private System.Windows.Forms.ImageList imagelistToolbar;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.MixedTool toolColor;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolBold;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolItalic;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolUnderline;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolInsertImage;
		private Xceed.SmartUI.Controls.ToolBar.MixedTool toolInsertField;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboEditorFormat;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolCopyTo;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolImport;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolExport;
		private System.Windows.Forms.TabPage tabpageHtml;
		private System.Windows.Forms.TabPage tabpageRtf;
		/// <summary>
		/// Browser control used as the WYSIWYG HTML editor. Its document is put into design mode in
		/// txtHtml_DownloadComplete, and all formatting goes through execCommand on that document.
		/// </summary>
		private AxSHDocVw.AxWebBrowser txtHtml;
		private Xceed.SmartUI.Controls.TabStrip.SmartTabStrip tsHtml;
		private System.Windows.Forms.RichTextBox txtRtf;
		private Xceed.SmartUI.Controls.TabStrip.Tab tabHtml;
		private Xceed.SmartUI.Controls.TabStrip.Tab tabHtmlSource;
		private System.Windows.Forms.TextBox txtHtmlSource;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboHtmlSize;
		private Xceed.SmartUI.Controls.ToolBar.ComboBoxTool comboRtfSize;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolInsertLink;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool3;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolWordWrap;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool4;
		private System.Windows.Forms.TabControl tcMainOld;
		/// <summary>
		/// Visible tab control. It holds only the pages that the EditorFormat setter adds back, so
		/// its SelectedTab decides which editor every toolbar and menu action targets.
		/// </summary>
		private resTabControl tcMain;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolTidy;

		/// <summary>
		/// InitializeComponent must run first because every step below uses the controls it
		/// creates. The blank navigation produces the document that DownloadComplete later makes
		/// editable, and InitComboLists then fills the toolbar lists and picks their defaults.
		/// </summary>
		public MultiEditor() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Update resource UI
			ResourceUtils.UpdateFont(this);
			comboFont.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_COMBOFONT_TOOLTIP");
			comboHtmlSize.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_COMBOFONTSIZE_TOOLTIP");
			comboRtfSize.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_COMBOFONTSIZE_TOOLTIP");
			toolColor.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOLFONTCOLOR_TOOLTIP");
			toolBold.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOLBOLD_TOOLTIP");
			toolItalic.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOLITALIC_TOOLTIP");
			toolUnderline.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOLUNDERLINE_TOOLTIP");
			toolInsertField.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOINSETFIELD_TOOLTIP");
			toolInsertImage.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOINSETIMAGE_TOOLTIP");
			toolInsertLink.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOINSETLINK_TOOLTIP");
			comboEditorFormat.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOIEDITORFORMAT_TOOLTIP");
			toolWordWrap.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOIWORDWRAP_TOOLTIP");
			toolCopyTo.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOICOPYTO_TOOLTIP");
			toolImport.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOIIMPORT_TOOLTIP");
			toolExport.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOIEXPORT_TOOLTIP");
			toolTidy.ToolTipText = ResourceUtils.GetString("MULTIEDITOR_TOOITIDY_TOOLTIP");
			// Page captions end in ten spaces. The EditorFormat setter adds the same padding when
			// it relabels tabpageRtf, so any change here should be made there as well.
			tabpageHtml.Text = ResourceUtils.GetString("MULTIEDITOR_TABHTML") + "          ";
			tabpageRtf.Text = ResourceUtils.GetString("MULTIEDITOR_TABRTFPLAIN") + "          ";
			tabHtml.Text = ResourceUtils.GetString("MULTIEDITOR_TABSUBHTML");
			tabHtmlSource.Text = ResourceUtils.GetString("MULTIEDITOR_TABSUBHTMLSOURCE");
			menuItemUndo.Text = ResourceUtils.GetString("MULTIEDITOR_MENUUNDO");
			menuItemCut.Text = ResourceUtils.GetString("MULTIEDITOR_MENUCUT");
			menuItemCopy.Text = ResourceUtils.GetString("MULTIEDITOR_MENUCOPY");
			menuItemPaste.Text = ResourceUtils.GetString("MULTIEDITOR_MENUPASTE");
			menuItemDelete.Text = ResourceUtils.GetString("MULTIEDITOR_MENUDELETE");
			menuItemSelAll.Text = ResourceUtils.GetString("MULTIEDITOR_MENUSELECTALL");

			// Initialize editors
			txtHtmlSource.Dock = DockStyle.Fill;
			// oNull holds Missing.Value, which fills the optional COM parameters of Navigate. The
			// blank page gives the browser a document whose body the rest of the class reads and
			// writes.
			txtHtml.Navigate("about:blank",ref oNull,ref oNull,ref oNull,ref oNull);
			InitComboLists();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Public Properties
		private const int S_OK = 0;
		private const int S_FALSE = 1;

		/// <summary>
		/// Passed by reference wherever a COM call has optional arguments that should be left
		/// unset.
		/// </summary>
		private object oNull = Missing.Value;
		/// <summary>
		/// Passed to the image and link dialogs' constructors when they are opened. It defaults to
		/// true.
		/// </summary>
		private bool canbrowseforfile = true;

		public bool CanBrowseForFile {
			get { return canbrowseforfile; }
			set { canbrowseforfile = value; }
		}

		/// <summary>
		/// The getter casts the selected item's position straight to PP4EditorFormat, so the order
		/// of items added in InitComboLists must match the enum's values. For example, position 1,
		/// the HTML-plain entry, must read back as PP4EditorFormatHtmlPlain.
		/// </summary>
		public PP4EditorFormat EditorFormat  {
			get { return (PP4EditorFormat)comboEditorFormat.SelectedItem.Index; }
			set {
				// The combo is updated first because the switch below reads EditorFormat back from
				// it. The loop that follows ends because adding a page to tcHidden removes it from
				// tcMain, which parks every page before the chosen ones are added back.
				comboEditorFormat.SelectedItem = comboEditorFormat.Items[(int)value];

				// Reset editor layout
				while (tcMain.TabPages.Count > 0) {tcHidden.TabPages.Add(tcMain.TabPages[0]);}

				// Set editor layout
				switch(EditorFormat) {
					case PP4EditorFormat.PP4EditorFormatHtml:
						tcMain.TabPages.Add(tabpageHtml);
						break;

					// HTML plus plain text: the second page is relabelled as plain and its text
					// box gets a 10-point monospace font. Both its whole text and its current
					// selection get that font, so typed text matches.
					case PP4EditorFormat.PP4EditorFormatHtmlPlain:
						tcMain.TabPages.Add(tabpageHtml);
						tcMain.TabPages.Add(tabpageRtf);
						tabpageRtf.Text = ResourceUtils.GetString("MULTIEDITOR_TABPLAIN") + "          ";
						txtRtf.Font = new Font(FontFamily.GenericMonospace.GetName(0),10);
						txtRtf.SelectionFont = txtRtf.Font;
						break;

					// HTML plus rich text keeps the rich text box's current font, which
					// InitComboLists sets to Times New Roman at 10 points when that font is
					// installed.
					case PP4EditorFormat.PP4EditorFormatHtmlRtf:
						tcMain.TabPages.Add(tabpageHtml);
						tcMain.TabPages.Add(tabpageRtf);
						tabpageRtf.Text = ResourceUtils.GetString("MULTIEDITOR_TABRTFPLAIN") + "          ";
						break;

					// Plain text only: the HTML page stays parked in tcHidden, so SelectedEditor
					// can only report the RTF editor or none.
					case PP4EditorFormat.PP4EditorFormatPlain:
						tcMain.TabPages.Add(tabpageRtf);
						tabpageRtf.Text = ResourceUtils.GetString("MULTIEDITOR_TABPLAIN") + "          ";
						txtRtf.Font = new Font(FontFamily.GenericMonospace.GetName(0),10);
						txtRtf.SelectionFont = txtRtf.Font;
						break;
				}

				// Show, hide toolbar options
				ShowHideToolbarOptions();
			}
		}

		/// <summary>
		/// Item 0 of the format combo is the HTML-plus-RTF entry, so this shows or hides only that
		/// choice.
		/// </summary>
		public bool HtmlRtfFormatVisible {
			get { return comboEditorFormat.Items[0].Visible ; }
			set { comboEditorFormat.Items[0].Visible = value ; }
		}

		public bool EditorFormatVisible {
			get { return comboEditorFormat.Visible ; }
			set { comboEditorFormat.Visible = value ; }
		}

		/// <summary>
		/// Recognises the active page by its Name string, which InitializeComponent sets to
		/// "tabpageHtml" or "tabpageRtf". Renaming a page would make this return PP4EditorNone.
		/// </summary>
		public PP4Editors SelectedEditor {
			get {
				if (tcMain.SelectedTab == null) {
					return PP4Editors.PP4EditorNone;
				} else {
					switch(tcMain.SelectedTab.Name) {
						case("tabpageHtml"):	return PP4Editors.PP4EditorHtml;
						case("tabpageRtf"):		return PP4Editors.PP4EditorRtf;
					}
				}

				// Shouldn't get here
				return PP4Editors.PP4EditorNone;
			}
			// Any value other than the two editors clears the selection, which the getter then
			// reports as PP4EditorNone.
			set {
				switch(value) {
					case PP4Editors.PP4EditorHtml:
						tcMain.SelectedTab = tabpageHtml;
						break;

					case PP4Editors.PP4EditorRtf:
						tcMain.SelectedTab = tabpageRtf;
						break;

					default:
						tcMain.SelectedTab = null;
						break;
				}
			}
		}

		/// <summary>
		/// Compares the tab strip's selected item with the two tab objects by reference. With no
		/// selection, or with any other item, it reports PP4HtmlEditorsNone.
		/// </summary>
		public PP4HtmlEditors SelectedHtmlEditor {
			get {
				if (tsHtml.SelectedItem == null) {
					return PP4HtmlEditors.PP4HtmlEditorsNone;
				} else if (tsHtml.SelectedItem == tabHtml) {
					return PP4HtmlEditors.PP4HtmlEditorsHtmlEdit;
				} else if (tsHtml.SelectedItem == tabHtmlSource) {
					return PP4HtmlEditors.PP4HtmlEditorsHtmlSourceEdit;
				} else {
					return PP4HtmlEditors.PP4HtmlEditorsNone;
				}
			}
			set {
				switch(value) {
					case PP4HtmlEditors.PP4HtmlEditorsHtmlEdit:
						tsHtml.SelectedItem = tabHtml;
						break;

					case PP4HtmlEditors.PP4HtmlEditorsHtmlSourceEdit:
						tsHtml.SelectedItem = tabHtmlSource;
						break;

					default:
						tsHtml.SelectedItem = null;
						break;
				}
			}
		}

		/// <summary>
		/// Reads from whichever HTML view is active, waiting first for the browser document. Any
		/// exception, for example when there is no document or body yet, yields an empty string.
		/// </summary>
		public string HtmlText {
			get {
				// Wait for HTML editor
				WaitForHtmlReadyState();
				try {
					PP4HtmlEditors htmleditor = this.SelectedHtmlEditor;
					// From the source view the text has its headers stripped and its about: link
					// prefixes removed, but it is not entity-encoded.
					if (htmleditor == PP4HtmlEditors.PP4HtmlEditorsHtmlSourceEdit) {
						// Strip headers, fix enternal links
						return StripAboutBlank(MyStripHtmlHeaders(txtHtmlSource.Text));
					} else {
						// body of HTML document only
						if ((((txtHtml.Document as IHTMLDocument2).body).innerHTML) == null) {
							// hack to eliminate blank, nonempty lines with a "blank" document
							return("");
						} else {
							// Strip headers, eliminate high ascii, fix enternal links
							return MyHtmlEncode(StripAboutBlank(MyStripHtmlHeaders(((txtHtml.Document as IHTMLDocument2).body).innerHTML)));
						}
					}
				} catch {
					// do nothing
				}
				return "";
			}
			// Writes into the active view through the same header, about: and entity pipeline. Any
			// failure is swallowed, so the editor simply keeps its old content.
			set {
				// Wait for HTML editor
				WaitForHtmlReadyState();
				try {
					PP4HtmlEditors htmleditor = this.SelectedHtmlEditor;
					if (htmleditor == PP4HtmlEditors.PP4HtmlEditorsHtmlSourceEdit) {
						// Strip headers, convert high ascii to pseudo ascii
						txtHtmlSource.Text = MyHtmlEncode(StripAboutBlank(MyStripHtmlHeaders(value)));
					} else {
						// body of HTML document only
						(txtHtml.Document as IHTMLDocument2).body.innerHTML = MyHtmlEncode(StripAboutBlank(MyStripHtmlHeaders(value)));
					}
				} catch {
					// do nothing
				}
			}
		}

		public string RtfText {
			get { return txtRtf.Rtf; }
			// Windows' rich edit reads the RTF up to its closing brace and takes the \par before it as
			// the document's end; Mono's keeps a NUL after the brace and that \par as text ahead of
			// what is typed, so both are left out.
			set {
				// Worked example: "{\rtf1 Hi\par\r\n}\0" loses the trailing NUL. The last \par is
				// followed only by whitespace and "}", so it is removed, giving "{\rtf1 Hi\r\n}".
				// If other text follows the last \par, the string is passed on unchanged.
				string rtf = value.TrimEnd('\0');
				int i = rtf.LastIndexOf("\\par");
				txtRtf.Rtf = (i >= 0 && rtf.Substring(i + 4).Trim() == "}") ? rtf.Remove(i, 4) : rtf;
			}
		}

		public string PlainText {
			get { return txtRtf.Text; }
			set { txtRtf.Text = value; }
		}

		/// <summary>
		/// Mirrors the toolbar check. When the tool raises CheckedChanged,
		/// toolWordWrap_CheckedChanged applies the setting to all three editors at once.
		/// </summary>
		public bool WordWrap {
			get { return toolWordWrap.Checked ; }
			set { toolWordWrap.Checked = value ; }
		}

		/// <summary>
		/// Pumps the message queue with a 10 ms sleep per pass until the browser reports complete.
		/// Because DoEvents runs pending events, other handlers, including this control's own, may
		/// run while a caller waits here.
		/// </summary>
		public void WaitForHtmlReadyState() {
			while (txtHtml.ReadyState != tagREADYSTATE.READYSTATE_COMPLETE) {
				Application.DoEvents();
				Thread.Sleep(10);
			}
		}

		/// <summary>
		/// Builds one popup per entry in FieldCategories, holding a child item per key of that
		/// entry's SortedList. Each popup is inserted at position 0, so categories A then B appear
		/// as B above A, above any items already there. Nothing is cleared first, so a second call
		/// adds its categories again.
		/// </summary>
		public void SetFieldMenu(PP4FieldNamesList FieldNames) {
			try {
				PopupMenuItem PopupMenu;
				SortedList    SList;
				Xceed.SmartUI.Controls.MenuBar.MenuItem ChildMenu;

				foreach(DictionaryEntry DE in FieldNames.FieldCategories) {
					
					// First Level
					PopupMenu = new PopupMenuItem(DE.Key.ToString());

					// Second Level
					SList = (SortedList)DE.Value;
					// Each category's value must be a SortedList. If the cast fails, the catch
					// below ends the loop, and categories already inserted stay in the menu.
					foreach(DictionaryEntry DEChild in SList) {
						ChildMenu = new Xceed.SmartUI.Controls.MenuBar.MenuItem(DEChild.Key.ToString());
						ChildMenu.Click += new SmartItemClickEventHandler(this.MenuInsertFieldsChild_Click);
						PopupMenu.Items.Add(ChildMenu);
					}

					// Add First Level to Menu
					toolInsertField.Items.Insert(0,PopupMenu);
				}
			} catch {
				// do nothing
			}
		}
		#endregion		

		#region Hidden Properties

		/// <summary>
		/// Raw body of the design-mode document, used only when switching between the HTML
		/// sub-views. Unlike HtmlText it keeps any body tags inside the content and does no header
		/// stripping.
		/// </summary>
		private string HtmlEditorText {
			get {
				// Wait for html editor
				WaitForHtmlReadyState();
				try {
					// Entity-encodes first and then removes about: link prefixes. An empty string
					// is returned if the document is not usable.
					return(StripAboutBlank(MyHtmlEncode(((txtHtml.Document as IHTMLDocument2).body).innerHTML)));
				} catch {
					// do nothing
				}
				return("");
			}
			set {
				// Wait for html editor
				WaitForHtmlReadyState();
				try {
					(txtHtml.Document as IHTMLDocument2).body.innerHTML = StripAboutBlank(value);
				} catch {
					// do nothing
				}
			}
		}

		/// <summary>
		/// Source box text with about: link prefixes removed in both directions. Together with
		/// HtmlEditorText, it carries content between the two HTML sub-views.
		/// </summary>
		private string HtmlSourceText {
			get { return StripAboutBlank(txtHtmlSource.Text); }
			set { txtHtmlSource.Text = StripAboutBlank(value); }
		}
		#endregion
		
		#region Inits

		/// <summary>
		/// Fills every toolbar list and sets its default selection. The constructor calls this
		/// after InitializeComponent and after the resource strings are applied.
		/// </summary>
		private void InitComboLists() {
			// Build font list
			Graphics g = this.CreateGraphics();
			System.Drawing.Text.InstalledFontCollection fonts = new System.Drawing.Text.InstalledFontCollection();
			foreach (System.Drawing.FontFamily f in fonts.Families) {
				SmartItem newitem = new ComboBoxItem(f.GetName(0));
				comboFont.Items.Add(newitem);
						
				// Matching ignores case. When Times New Roman is present it becomes the selected
				// font and the rich text box's 10-point font.
				if (comboFont.Items[comboFont.Items.Count-1].Text.ToLower().Equals("times new roman")) {
					comboFont.SelectedItem = comboFont.Items[comboFont.Items.Count-1];
					txtRtf.Font = new Font(comboFont.SelectedItem.Text,10);
				}

				// fix the width of the combo box
				int DesiredWidth = Convert.ToInt32(g.MeasureString(newitem.Text, comboFont.Font).Width + 20);
				// Example: a name that measures 140.4 pixels gives 160, which widens the combo
				// from its designer width of 150. Narrower names never shrink it.
				if (this.comboFont.Width < DesiredWidth) this.comboFont.Width = DesiredWidth;
			}


			// Build html size
			comboHtmlSize.Items.Clear();
			comboHtmlSize.Items.Add("1");
			comboHtmlSize.Items.Add("2");
			comboHtmlSize.Items.Add("3");
			comboHtmlSize.Items.Add("4");
			comboHtmlSize.Items.Add("5");
			comboHtmlSize.Items.Add("6");
			comboHtmlSize.Items.Add("7");
			// Position 2 is "3", the default HTML font size.
			comboHtmlSize.SelectedItem = comboHtmlSize.Items[2];

			// Build rtf size
			comboRtfSize.Items.Clear();
			comboRtfSize.Items.Add("6");
			comboRtfSize.Items.Add("7");
			comboRtfSize.Items.Add("8");
			comboRtfSize.Items.Add("9");
			comboRtfSize.Items.Add("10");
			comboRtfSize.Items.Add("11");
			comboRtfSize.Items.Add("12");
			comboRtfSize.Items.Add("13");
			comboRtfSize.Items.Add("14");
			comboRtfSize.Items.Add("15");
			comboRtfSize.Items.Add("16");
			comboRtfSize.Items.Add("20");
			comboRtfSize.Items.Add("24");
			comboRtfSize.Items.Add("28");
			comboRtfSize.Items.Add("32");
			comboRtfSize.Items.Add("36");
			comboRtfSize.Items.Add("48");
			comboRtfSize.Items.Add("60");
			comboRtfSize.Items.Add("72");
			// Position 4 is "10", which matches the 10-point font set on the rich text box.
			comboRtfSize.SelectedItem = comboRtfSize.Items[4];

			// Build color menu
			for (int i=0;i<15;i++) {
				// Fifteen captionless items. Their positions 0 to 14 are the only link to a
				// colour, and MenuColors_Paint and MenuColors_Click must use the same
				// position-to-colour order.
				toolColor.Items.Add(new Xceed.SmartUI.Controls.MenuBar.MenuItem(""));
				toolColor.Items[toolColor.Items.Count-1].Paint += new SmartItemPaintEventHandler(this.MenuColors_Paint);
				toolColor.Items[toolColor.Items.Count-1].Click += new SmartItemClickEventHandler(this.MenuColors_Click);
			}

			comboEditorFormat.Items.Clear();
			comboEditorFormat.Items.Add(ResourceUtils.GetString("MULTIEDITOR_STYLE_HTMLRTF"));
			comboEditorFormat.Items.Add(ResourceUtils.GetString("MULTIEDITOR_STYLE_HTMLPLAIN"));
			comboEditorFormat.Items.Add(ResourceUtils.GetString("MULTIEDITOR_STYLE_HTMLONLY"));
			comboEditorFormat.Items.Add(ResourceUtils.GetString("MULTIEDITOR_STYLE_PLAINONLY"));
			// Position 0 is the HTML-plus-RTF format, so a newly built control starts in that
			// layout.
			comboEditorFormat.SelectedItem = comboEditorFormat.Items[0];
		}
		#endregion

		#region  Functions

		/// <summary>
		/// Replaces every UTF-16 code unit above 127 with a decimal numeric entity and copies all
		/// other characters unchanged. For example, "né" becomes "n&amp;#233;".
		/// </summary>
		private string MyHtmlEncode(string Html) {
			StringBuilder output = new StringBuilder();
			foreach(char c in Html.ToCharArray()) {
				if (c > 127) {
					output.Append("&#");
					output.Append((int)c);
					output.Append(";");
				} else {
					output.Append(c);
				}
			}
			return output.ToString();
		}

		/// <summary>
		/// Returns only the text between the end of the opening body tag and the closing body tag,
		/// searching without regard to case. When either tag is missing, or when the cut throws,
		/// the input is returned unchanged.
		/// </summary>
		private string MyStripHtmlHeaders(string Html) {
			if (Html.ToLower().IndexOf("<body") != -1 && Html.ToLower().IndexOf("</body") != -1) {
				try {
					string tmp = Html.Substring(Html.ToLower().IndexOf("<body"));
					// Skips past the first '>' after "<body", so attributes are dropped too. For
					// example, "<html><BODY bgcolor=x>Hi</BODY></html>" yields "Hi".
					tmp = tmp.Substring(tmp.IndexOf(">")+1);
					tmp = tmp.Substring(0,tmp.ToLower().IndexOf("</body"));
					return tmp;
				} catch {
					// do nothing
				}
			}
			return Html;
		}

		/// <summary>
		/// Removes the about: prefixes that the browser adds to relative or fragment links.
		/// Matching is case-sensitive and applies only to double-quoted href values.
		/// </summary>
		private string StripAboutBlank(string Html) {
			string tmp = Html;
			tmp = tmp.Replace("href=\"about:blank","href=\"");
			// Must run after the about:blank replacement. Otherwise href="about:blank#top" would
			// become href="blank#top" instead of href="#top". Likewise, href="about:page.htm"
			// becomes href="page.htm".
			tmp = tmp.Replace("href=\"about:","href=\"");
			return tmp;
		}

		/// <summary>
		/// Returns the command's value as text, such as a font name or an HTML size like "3". An
		/// empty string is returned when the query throws, including when the value is null and
		/// ToString cannot be called.
		/// </summary>
		private string HtmlQueryCommandStr(string Query) {
			string Result = "";
			try {
				Result = (((txtHtml.Document as IHTMLDocument2).queryCommandValue(Query))).ToString();
				if (Result == null) {Result = "";}
			} catch {
				// do nothing
			}
			return Result;
		}

		/// <summary>
		/// Works only when the command's value is a boxed bool. A null or any other value lands in
		/// the catch and reads as false.
		/// </summary>
		private bool HtmlQueryCommandBool(string Query) {
			bool Result = false;
			try {
				Result = (bool)((txtHtml.Document as IHTMLDocument2).queryCommandValue(Query));
			} catch {
				// do nothing
			}
			return Result;
		}

		/// <summary>
		/// Runs the command without showing UI. The result is true when execCommand did not throw,
		/// whatever the command itself did.
		/// </summary>
		private bool HtmlExecCommand(string Param, string Value) {
			try {
				(txtHtml.Document as IHTMLDocument2).execCommand(Param,false,Value);
				return true;
			} catch {
				// do nothing
			}
			return false;
		}

		/// <summary>
		/// Before focusing the body, it moves the form's AcceptButton into tmpAcceptButton and
		/// clears it, so Enter goes to the editor instead of pressing that button. txtHtml_Leave
		/// puts the button back.
		/// </summary>
		private bool HtmlFocus() {
			try {
				if (this.FindForm().AcceptButton != null) {
					tmpAcceptButton = (WinButton)(this.FindForm().AcceptButton);
					this.FindForm().AcceptButton = null;
					Application.DoEvents();
				}
				((txtHtml.Document as IHTMLDocument2).body as IHTMLElement2).focus();
				return true;
			} catch {
				// do nothing
			}
			return false;
		}

		/// <summary>
		/// Replaces the current selection, or inserts at the caret, with the given markup. It
		/// returns false if the document or selection is not available.
		/// </summary>
		private bool HtmlPaste(string Text) {
			try {
				((txtHtml.Document as IHTMLDocument2).selection.createRange() as IHTMLTxtRange).pasteHTML(Text);
				return true;
			} catch {
				// do nothing
			}
			return false;
		}

		/// <summary>
		/// True only when the selection range contains at least one character of text.
		/// </summary>
		private bool HtmlHasSelection() {
			try {
				return(((txtHtml.Document as IHTMLDocument2).selection.createRange() as IHTMLTxtRange).text.Length > 0);
			} catch {
				// do nothing
			}
			return false;
		}

		/// <summary>
		/// Sets the body's noWrap to the opposite of Wrap, so wrapping on means noWrap off.
		/// </summary>
		private bool HtmlSetWordWrap(bool Wrap) {
			try {
				((txtHtml.Document as IHTMLDocument2).body as IHTMLBodyElement).noWrap = !Wrap;
				return true;
			} catch {
				// do nothing
			}
			return false;
		}

		/// <summary>
		/// Sets visibility and enabled state for every format tool from the active tab, the HTML
		/// sub-view and the format. With no tab selected, nothing changes.
		/// </summary>
		private void ShowHideToolbarOptions() {
			switch(SelectedEditor) {
				case(PP4Editors.PP4EditorHtml):

					// Shared components
					comboHtmlSize.Visible = true;
					comboRtfSize.Visible = false;
					toolImport.Enabled = true;
					toolExport.Enabled = true;
					toolInsertField.Enabled = true;
					toolInsertImage.Enabled = true;
					toolInsertLink.Enabled = true;

					// Formatting tools work only in the design view. The source view keeps
					// insertion, import, export and Tidy but disables fonts, colours and styles.
					if (this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlEdit) {
						comboFont.Enabled = true;
						comboHtmlSize.Enabled = true;
						toolColor.Enabled = true;
						toolBold.Enabled = true;
						toolItalic.Enabled = true;
						toolUnderline.Enabled = true;
						// Copy-to needs a second editor to copy into, which exists only in the two
						// combined formats.
						toolCopyTo.Enabled = (this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlRtf || this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlPlain);
						toolTidy.Enabled = true;
					} else {
						comboFont.Enabled = false;
						comboHtmlSize.Enabled = false;
						toolColor.Enabled = false;
						toolBold.Enabled = false;
						toolItalic.Enabled = false;
						toolUnderline.Enabled = false;
						toolCopyTo.Enabled = false;
						toolTidy.Enabled = true;
					}

					break;

				// The RTF page never takes links or Tidy. Rich formatting depends on the format,
				// because the same page serves as the plain-text editor.
				case(PP4Editors.PP4EditorRtf):

					// Shared components
					comboHtmlSize.Visible = false;
					comboRtfSize.Visible = true;
					toolInsertLink.Enabled = false;
					toolTidy.Enabled = false;

					switch (this.EditorFormat) {
						// Only the HTML-plus-RTF format treats this page as rich text, so every
						// formatting and insertion tool is enabled.
						case(PP4EditorFormat.PP4EditorFormatHtmlRtf):

								comboFont.Enabled = true;
								comboRtfSize.Enabled = true;
								toolColor.Enabled = true;
								toolBold.Enabled = true;
								toolItalic.Enabled = true;
								toolUnderline.Enabled = true;
								toolInsertImage.Enabled = true;
								toolInsertField.Enabled = true;
								toolCopyTo.Enabled = true;
								toolImport.Enabled = true;
								toolExport.Enabled = true;
								break;

						// Plain-text use keeps field insertion and import/export, but disables
						// fonts, colours, styles and images.
						default:

								comboFont.Enabled = false;
								comboRtfSize.Enabled = false;
								toolColor.Enabled = false;
								toolBold.Enabled = false;
								toolItalic.Enabled = false;
								toolUnderline.Enabled = false;
								toolInsertImage.Enabled = false;
								toolInsertField.Enabled = true;
								toolCopyTo.Enabled = (this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlRtf || this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlPlain);
								toolImport.Enabled = true;
								toolExport.Enabled = true;
								break;
					}
					break;
			}
		}

		/// <summary>
		/// True while UpdateToolbarSelection is pushing editor state into the toolbar. The combo
		/// and check handlers return early while it is set, so reflecting a selection never
		/// reapplies formatting to it.
		/// </summary>
		bool suspendupdate = false;

		/// <summary>
		/// Reads the formatting at the current selection and copies it into the font, size and
		/// style tools. It touches only enabled tools and surrounds the work with suspendupdate.
		/// </summary>
		private void UpdateToolbarSelection() {
			suspendupdate = true;

			// Fontname
			if (this.comboFont.Enabled) {
				string FontName = "";
				try {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						// HTML reports the font name through queryCommandValue, and RTF through
						// the selection's font. Both are lowercased because the match below
						// ignores case. With no match, the combo shows no selection.
						FontName = this.HtmlQueryCommandStr("FontName").ToLower();
					} else {
						FontName = this.txtRtf.SelectionFont.Name.ToLower();
					}

					bool Matched = false;
					foreach(ComboBoxItem CBI in this.comboFont.Items) {
						if (CBI.Text.ToLower().Equals(FontName)) {
							this.comboFont.SelectedItem = CBI;
							Matched = true;
							break;
						}
					}
					if (!Matched) {
						this.comboFont.SelectedItem = null;
					}
				} catch {
					// do nothing
				}
			}

			// Html Size
			if (this.comboHtmlSize.Visible && this.comboHtmlSize.Enabled && this.SelectedEditor == PP4Editors.PP4EditorHtml) {
				// Matches the string value, for example "3", against the seven size items. A value
				// outside 1 to 7 clears the combo.
				string FontSize = this.HtmlQueryCommandStr("FontSize");
				bool Matched = false;
				foreach(ComboBoxItem CBI in this.comboHtmlSize.Items) {
					if (CBI.Text.ToLower().Equals(FontSize)) {
						this.comboHtmlSize.SelectedItem = CBI;
						Matched = true;
						break;
					}
				}
				if (!Matched) {
					this.comboHtmlSize.SelectedItem = null;
				}
			}

			// Rtf Size
			if (this.comboRtfSize.Visible && this.comboRtfSize.Enabled && this.SelectedEditor == PP4Editors.PP4EditorRtf && this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlRtf) {
				try {
					// Point sizes are rounded to whole numbers before matching. For example, 9.75
					// becomes "10" and selects that item, while 10.5 becomes "10" under banker's
					// rounding.
					string FontSize = Convert.ToInt32(this.txtRtf.SelectionFont.Size).ToString();
					bool Matched = false;
					foreach(ComboBoxItem CBI in this.comboRtfSize.Items) {
						if (CBI.Text.ToLower().Equals(FontSize)) {
							this.comboRtfSize.SelectedItem = CBI;
							Matched = true;
							break;
						}
					}
					if (!Matched) {
						this.comboRtfSize.SelectedItem = null;
					}
				} catch {
					// do nothing
				}
			}
		
			// Bold
			try {
				// Each style check reads from the editor that owns the active tab. An exception,
				// such as a null selection font, leaves that tool as it was.
				if (toolBold.Enabled && this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					toolBold.Checked = this.HtmlQueryCommandBool("bold");
				} else if (toolBold.Enabled && this.SelectedEditor == PP4Editors.PP4EditorRtf) {
					toolBold.Checked = this.txtRtf.SelectionFont.Bold;
				}
			} catch {
				// do nothing
			}

			// Italic
			try {
				if (toolItalic.Enabled && this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					toolItalic.Checked = this.HtmlQueryCommandBool("italic");
				} else if (toolItalic.Enabled && this.SelectedEditor == PP4Editors.PP4EditorRtf) {
					toolItalic.Checked = this.txtRtf.SelectionFont.Italic;
				}
			} catch {
				// do nothing
			}

			// Underline
			try {
				if (toolUnderline.Enabled && this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					toolUnderline.Checked = this.HtmlQueryCommandBool("underline");
				} else if (toolUnderline.Enabled && this.SelectedEditor == PP4Editors.PP4EditorRtf) {
					toolUnderline.Checked = this.txtRtf.SelectionFont.Underline;
				}
			} catch {
				// do nothing
			}

			suspendupdate = false;
		}
		#endregion		
		
		#region  Events, Menus
		/// <summary>
		/// Runs after each download completes, including the blank page loaded by the constructor.
		/// It hooks this control in as the document's UI handler and turns on design mode, which
		/// makes the body editable.
		/// </summary>
		private void txtHtml_DownloadComplete(object sender, System.EventArgs e) {
			try {
				IHTMLDocument2 htmldoc = (IHTMLDocument2)(txtHtml.Document);
				((ICustomDoc )htmldoc).SetUIHandler(this);
				htmldoc.designMode = "On";
			} catch {
				// do nothing
			}
		}
		
		/// <summary>
		/// Takes over the form's accept button in the same way as HtmlFocus, then refreshes the
		/// toolbar whenever the browser reports a change in command state.
		/// </summary>
		private void txtHtml_CommandStateChange(object sender, AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEvent e) {
			if (this.FindForm().AcceptButton != null) {
				tmpAcceptButton = (WinButton)(this.FindForm().AcceptButton);
				this.FindForm().AcceptButton = null;
				Application.DoEvents();
			}
			this.UpdateToolbarSelection();
		}

		private void txtRtf_TextChanged(object sender, System.EventArgs e) {
			this.UpdateToolbarSelection();
		}

		private void txtRtf_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.UpdateToolbarSelection();
		}

		private void txtRtf_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
			this.UpdateToolbarSelection();
		}

		private void txtRtf_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			this.UpdateToolbarSelection();
		}

		private void txtRtf_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			
			// Hotkeys for rtf
			if (e.Modifiers == Keys.Control) {
				if (e.KeyCode == Keys.B) {
					this.toolBold.Checked = !this.toolBold.Checked;
				} else if (e.KeyCode == Keys.I) {
					this.toolItalic.Checked = !this.toolItalic.Checked;
				} else if (e.KeyCode == Keys.U) {
					this.toolUnderline.Checked = !this.toolUnderline.Checked;
				}
			}
			this.UpdateToolbarSelection();
		}

		#region  Events, Menus - Colors (Menu)
		/// <summary>
		/// For bounds of (0,0,100,22), the outline is (31,6,63,9) and the fill is (32,7,62,8). The
		/// fill sits one pixel inside the outline, and the left 30 pixels of the item are left
		/// undrawn. Each colour is picked by the item's position.
		/// </summary>
		private void MenuColors_Paint(object sender, Xceed.SmartUI.SmartItemPaintEventArgs e) {
			try {
				Rectangle r = new Rectangle(e.Bounds.X+30+1, e.Bounds.Y+1+5, e.Bounds.Width-30-2-5, e.Bounds.Height-3-5-5);
				e.SmartPaint.DrawRectangle(Color.Black, r);

				SmartItem item = e.Item;
				if (item.Index == 0) {
					e.Graphics.FillRectangle(Brushes.Black, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 1) {
					e.Graphics.FillRectangle(Brushes.Maroon, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 2) {
					e.Graphics.FillRectangle(Brushes.Green, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 3) {
					e.Graphics.FillRectangle(Brushes.Olive, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 4) {
					e.Graphics.FillRectangle(Brushes.Navy, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 5) {
					e.Graphics.FillRectangle(Brushes.Purple, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 6) {
					e.Graphics.FillRectangle(Brushes.Teal, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 7) {
					e.Graphics.FillRectangle(Brushes.Gray, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 8) {
					e.Graphics.FillRectangle(Brushes.Silver, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 9) {
					e.Graphics.FillRectangle(Brushes.Red, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 10) {
					e.Graphics.FillRectangle(Brushes.Lime, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 11) {
					e.Graphics.FillRectangle(Brushes.Yellow, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 12) {
					e.Graphics.FillRectangle(Brushes.Blue, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 13) {
					e.Graphics.FillRectangle(Brushes.Fuchsia, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				} else if (item.Index == 14) {
					e.Graphics.FillRectangle(Brushes.Aqua, e.Bounds.X+32, e.Bounds.Y+7, e.Bounds.Width-32-6, e.Bounds.Height-14);
				}
			} catch {
				// do nothing
			}
		}

		/// <summary>
		/// Uses the same position-to-colour order as MenuColors_Paint. HTML gets the colour's name
		/// through ForeColor, and any other tab sets the rich text selection colour.
		/// </summary>
		private void MenuColors_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			if (!toolColor.Enabled) {return;}
			try {
				SmartItem item = e.Item;
				if (item.Index == 0) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","black");
					} else {
						this.txtRtf.SelectionColor = Color.Black;
					}
				} else if (item.Index == 1) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","maroon");
					} else {
						this.txtRtf.SelectionColor = Color.Maroon;
					}
				} else if (item.Index == 2) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","green");
					} else {
						this.txtRtf.SelectionColor = Color.Green;
					}
				} else if (item.Index == 3) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","olive");
					} else {
						this.txtRtf.SelectionColor = Color.Olive;
					}
				} else if (item.Index == 4) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","navy");
					} else {
						this.txtRtf.SelectionColor = Color.Navy;
					}
				} else if (item.Index == 5) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","purple");
					} else {
						this.txtRtf.SelectionColor = Color.Purple;
					}
				} else if (item.Index == 6) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","teal");
					} else {
						this.txtRtf.SelectionColor = Color.Teal;
					}
				} else if (item.Index == 7) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","gray");
					} else {
						this.txtRtf.SelectionColor = Color.Gray;
					}
				} else if (item.Index == 8) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","silver");
					} else {
						this.txtRtf.SelectionColor = Color.Silver;
					}
				} else if (item.Index == 9) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","red");
					} else {
						this.txtRtf.SelectionColor = Color.Red;
					}
				} else if (item.Index == 10) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","lime");
					} else {
						this.txtRtf.SelectionColor = Color.Lime;
					}
				} else if (item.Index == 11) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","yellow");
					} else {
						this.txtRtf.SelectionColor = Color.Yellow;
					}
				} else if (item.Index == 12) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","blue");
					} else {
						this.txtRtf.SelectionColor = Color.Blue;
					}
				} else if (item.Index == 13) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","fuchsia");
					} else {
						this.txtRtf.SelectionColor = Color.Fuchsia;
					}
				} else if (item.Index == 14) {
					if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
						this.HtmlExecCommand("ForeColor","aqua");
					} else {
						this.txtRtf.SelectionColor = Color.Aqua;
					}
				}
			} catch {
				// do nothing
			}
		}
		#endregion
		
		#region Events, Menus - Insert Field (Menu)
		/// <summary>
		/// Wraps the item's caption in "%[]" and "[]%", so "Sender" becomes "%[]Sender[]%". The
		/// result is pasted as markup in the design view and typed over the selection in the source
		/// view and the RTF box.
		/// </summary>
		private void MenuInsertFieldsChild_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				string FieldName = "%[]" + e.Item.Text + "[]%";
				if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					if (this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlEdit) {
						this.HtmlPaste(FieldName);
					} else {
						txtHtmlSource.SelectedText = FieldName;
					}
				} else {
					txtRtf.SelectedText = FieldName;
				}
			} catch {
				// do nothing
			}
		}
		#endregion

		#region Events, Menus - Clipboard Menu
		/// <summary>
		/// Cut, Copy and Delete are enabled only when the active editor has selected text. Undo,
		/// Paste and Select All are always left enabled.
		/// </summary>
		private void menuClipboard_Popup(object sender, System.EventArgs e) {
			bool Selected = false;
			try {
				switch(this.SelectedEditor) {
					case PP4Editors.PP4EditorHtml:
						if (this.HtmlHasSelection()) {Selected = true;}
						break;

					case PP4Editors.PP4EditorRtf:
						if (txtRtf.SelectedText.Length > 0) {Selected = true;}
						break;
				}
			} catch {
				// do nothing
			}
			menuItemCut.Enabled = Selected;
			menuItemCopy.Enabled = Selected;
			menuItemDelete.Enabled = Selected;
		}

		private void menuItemUndo_Click(object sender, System.EventArgs e) {
			try {
				switch(this.SelectedEditor) {
					case PP4Editors.PP4EditorHtml:
						this.HtmlExecCommand("undo",null);
						break;

					case PP4Editors.PP4EditorRtf:
						txtRtf.Undo();
						break;
				}
			} catch {
			}
		}

		private void menuItemCut_Click(object sender, System.EventArgs e) {
			try {
				switch(this.SelectedEditor) {
					case PP4Editors.PP4EditorHtml:
						this.HtmlExecCommand("cut",null);
						break;

					case PP4Editors.PP4EditorRtf:
						txtRtf.Cut();
						break;
				}
			} catch {
			}
		}

		private void menuItemCopy_Click(object sender, System.EventArgs e) {
			try {
				switch(this.SelectedEditor) {
					case PP4Editors.PP4EditorHtml:
						this.HtmlExecCommand("copy",null);
						break;

					case PP4Editors.PP4EditorRtf:
						txtRtf.Copy();
						break;
				}
			} catch {
			}
		}

		private void menuItemPaste_Click(object sender, System.EventArgs e) {
			try {
				switch(this.SelectedEditor) {
					case PP4Editors.PP4EditorHtml:
						this.HtmlExecCommand("paste",null);
						break;

					case PP4Editors.PP4EditorRtf:
						txtRtf.Paste();
						break;
				}
			} catch {
			}
		}

		private void menuItemDelete_Click(object sender, System.EventArgs e) {
			try {
				switch(this.SelectedEditor) {
					case PP4Editors.PP4EditorHtml:
						this.HtmlExecCommand("delete",null);
						break;

					case PP4Editors.PP4EditorRtf:
						// The rich text box has no delete call, so replacing the selection with an
						// empty string removes it.
						txtRtf.SelectedText = "";
						break;
				}
			} catch {
			}
		}

		private void menuItemSelAll_Click(object sender, System.EventArgs e) {
			try {
				switch(this.SelectedEditor) {
					case PP4Editors.PP4EditorHtml:
						this.HtmlExecCommand("selectall",null);
						break;

					case PP4Editors.PP4EditorRtf:
						txtRtf.SelectAll();
						break;
				}
			} catch {
			}
		}

		#endregion
		
		#region Events, Menus - HTML Sub Tab (Edit, Source)
		/// <summary>
		/// Switching sub-views copies the content across, so edits made in one view survive in the
		/// other. No selection hides both views.
		/// </summary>
		private void tsHtml_SelectedItemChanged(object sender, System.EventArgs e) {
			try {
				if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					if (tsHtml.SelectedItem == null) {
						txtHtml.Visible = false;
						txtHtmlSource.Visible = false;
					} else if (tsHtml.SelectedItem == tabHtml) {
						// The source text must be written into the design view before it is shown,
						// and the reverse happens below for the source view.
						this.HtmlEditorText = this.HtmlSourceText;
						txtHtml.Visible = true;
						txtHtmlSource.Visible = false;
						this.HtmlFocus();
					} else {
						this.HtmlSourceText = this.HtmlEditorText;
						txtHtml.Visible = false;
						txtHtmlSource.Visible = true;
						txtHtmlSource.Focus();
					}
				}

				// Show, hide toolbar options
				ShowHideToolbarOptions();
			} catch {
				// do nothing
			}
		}
		#endregion

		#region Events, Menus - Editor Tab (Html, Rtf)

		/// <summary>
		/// Moves focus into the editor of the newly shown page, using the current HTML sub-view,
		/// then refreshes which tools apply.
		/// </summary>
		private void tcMain_SelectedIndexChanged(object sender, System.EventArgs e) {
			try {
				switch(this.SelectedEditor) {
					case(PP4Editors.PP4EditorHtml):
						if (this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlSourceEdit) {
							txtHtmlSource.Focus();
						} else {
							this.HtmlFocus();
						}
						break;

					case(PP4Editors.PP4EditorRtf):
						txtRtf.Focus();
						break;
				}

				// Show, hide toolbar options
				ShowHideToolbarOptions();
			} catch {
				// do nothing
			}
		}
		#endregion

		#region Events, Menus - Font Types, Colors - Shared
		/// <summary>
		/// Returns early while the toolbar is being synchronised. HTML applies FontName to the
		/// selection, while RTF builds a new font that keeps the selection's size and style. A
		/// selection spanning several fonts can have a null SelectionFont, and the catch absorbs
		/// that.
		/// </summary>
		private void comboFont_SelectedItemChanged(object sender, System.EventArgs e) {
			try {
				if (!comboFont.Enabled) {return;}
				if (suspendupdate) {return;}

				if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					this.HtmlExecCommand("FontName",comboFont.SelectedItem.Text);
				} else if (this.SelectedEditor == PP4Editors.PP4EditorRtf) {
					// Only the family changes here. Size and style are copied from the current
					// selection font.
					txtRtf.SelectionFont = new Font(comboFont.SelectedItem.Text,txtRtf.SelectionFont.Size,txtRtf.SelectionFont.Style);
				}
			} catch {
				// do nothing
			}
		}

		private void comboHtmlSize_SelectedItemChanged(object sender, System.EventArgs e) {
			try {
				if (!comboHtmlSize.Enabled || !comboHtmlSize.Visible || this.SelectedEditor != PP4Editors.PP4EditorHtml || comboHtmlSize.SelectedItem == null) {return;}
				if (suspendupdate) {return;}

				this.HtmlExecCommand("FontSize",comboHtmlSize.SelectedItem.Text);
			} catch {
				// do nothing
			}
		}

		private void comboRtfSize_SelectedItemChanged(object sender, System.EventArgs e) {
			try {
				if (!comboRtfSize.Enabled || !comboRtfSize.Visible || this.SelectedEditor != PP4Editors.PP4EditorRtf || comboRtfSize.SelectedItem == null) {return;}
				if (suspendupdate) {return;}

				// The item text is parsed as a float, for example "12" becomes 12f. Family and
				// style are kept from the current selection.
				txtRtf.SelectionFont = new Font(txtRtf.SelectionFont.FontFamily, Convert.ToSingle(comboRtfSize.SelectedItem.Text), txtRtf.SelectionFont.Style);
			} catch {
				// do nothing
			}
		}

		/// <summary>
		/// A click on the button itself opens the colour list, and the colour is applied by
		/// MenuColors_Click.
		/// </summary>
		private void toolColor_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			toolColor.OpenDropDown();
		}

		private void toolInsertField_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			toolInsertField.OpenDropDown();
		}
		#endregion

		#region Events, Menus - Font, Style, Size - For HTML ONLY, For RTF Only
		/// <summary>
		/// In HTML the bold command toggles the selection, so the check state is not read. In RTF
		/// the Bold flag is added or removed according to Checked. The suspendupdate guard stops a
		/// toolbar refresh from toggling the text.
		/// </summary>
		private void toolBold_CheckedChanged(object sender, System.EventArgs e) {
			try {
				if (suspendupdate) {return;}

				if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					this.HtmlExecCommand("bold",null);
				} else if (toolBold.Checked) {
					txtRtf.SelectionFont = new Font(txtRtf.SelectionFont, txtRtf.SelectionFont.Style | FontStyle.Bold);
				} else {
					txtRtf.SelectionFont = new Font(txtRtf.SelectionFont, txtRtf.SelectionFont.Style & ~FontStyle.Bold);
				}
			} catch {
				// do nothing
			}
		}

		private void toolItalic_CheckedChanged(object sender, System.EventArgs e) {
			try {
				if (suspendupdate) {return;}

				if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					this.HtmlExecCommand("italic",null);
				} else if (toolItalic.Checked) {
					txtRtf.SelectionFont = new Font(txtRtf.SelectionFont, txtRtf.SelectionFont.Style | FontStyle.Italic);
				} else {
					txtRtf.SelectionFont = new Font(txtRtf.SelectionFont, txtRtf.SelectionFont.Style & ~FontStyle.Italic);
				}
			} catch {
				// do nothing
			}
		}

		private void toolUnderline_CheckedChanged(object sender, System.EventArgs e) {
			try {
				if (suspendupdate) {return;}

				if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					this.HtmlExecCommand("underline",null);
				} else if (toolUnderline.Checked) {
					txtRtf.SelectionFont = new Font(txtRtf.SelectionFont, txtRtf.SelectionFont.Style | FontStyle.Underline);
				} else {
					txtRtf.SelectionFont = new Font(txtRtf.SelectionFont, txtRtf.SelectionFont.Style & ~FontStyle.Underline);
				}
			} catch {
				// do nothing
			}
		}
		#endregion

		#region Event, Menu - Insert Images, Link, Format - HTML Only, RTF ONLY
		/// <summary>
		/// HTML gets an img tag pasted into the design view or typed into the source view. RTF gets
		/// a bitmap pasted through the clipboard.
		/// </summary>
		private void toolInsertImage_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {

				if (!toolInsertImage.Enabled) {return;}



				// Html Only
				if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					Misc.frmAddImage frmaddimage = new Misc.frmAddImage(this.CanBrowseForFile);
					if (frmaddimage.ShowDialog(this) == DialogResult.OK) {
						string Alt = "";
						if (frmaddimage.AltText.Length > 0) {Alt = " Alt=\"" + frmaddimage.AltText + "\" ";}
						// Example: source logo.gif, border 0 and no alt text give <img
						// src="logo.gif" Border="0" >. The Alt attribute is included only when the
						// dialog returns text.
						string ImgHTML = "<img src=\"" + frmaddimage.ImageSrc + "\" Border=\"" + frmaddimage.BorderWidth + "\" " + Alt + ">";

						if (this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlEdit) {
							this.HtmlFocus();
							this.HtmlPaste(ImgHTML);
						} else {
							txtHtmlSource.SelectedText = ImgHTML;
						}
					}

				// Rtf Only
				} else if (this.SelectedEditor == PP4Editors.PP4EditorRtf) {
					OpenFileDialog openfile = new OpenFileDialog();
					openfile.Multiselect = false;
					openfile.CheckFileExists = true;
					openfile.CheckPathExists = true;
					openfile.Filter = ResourceUtils.GetString("MULTIEDITOR_FILTER_PICTURES");
					if (openfile.ShowDialog(this) == DialogResult.OK) {
						// The clipboard is saved, replaced with the bitmap for Paste, then
						// restored. If restoring fails, the image stays on the clipboard.
						Bitmap Img = new Bitmap(openfile.FileName);
						IDataObject Clip = Clipboard.GetDataObject();
						Clipboard.SetDataObject(Img);
						txtRtf.Paste();
						try {Clipboard.SetDataObject(Clip);} catch {/* do nothing */}

					}
				}
			} catch {
				// do nothing
			}
		}

		/// <summary>
		/// The link tool is enabled only on the HTML page, so the tag goes to the design view by
		/// pasting or to the source view by typing.
		/// </summary>
		private void toolInsertLink_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				if (!toolInsertLink.Enabled) {return;}

				Misc.frmAddLink frmaddlink = new Misc.frmAddLink(this.CanBrowseForFile);
				if (frmaddlink.ShowDialog(this) == DialogResult.OK) {
					// Example: source a.htm, description Home and title Start give <a href="a.htm"
					// Title="Home" >Start</a>.
					string LinkHTML = "<a href=\"" + frmaddlink.LinkSrc + "\" Title=\"" + frmaddlink.LinkDescription + "\" >" + frmaddlink.LinkTitle + "</a>";
					if (this.SelectedHtmlEditor == PP4HtmlEditors.PP4HtmlEditorsHtmlEdit) {
						this.HtmlFocus();
						this.HtmlPaste(LinkHTML);
					} else {
						txtHtmlSource.SelectedText = LinkHTML;
					}
				}
			} catch {
				// do nothing
			}
		}
		#endregion

		#region Event,Menu - EditorFormat Event, Html Fix, Wordwrap
		/// <summary>
		/// Applies the chosen format through the EditorFormat setter, which rebuilds the tabs and
		/// toolbar.
		/// </summary>
		private void comboEditorFormat_SelectedItemChanged(object sender, System.EventArgs e) {
			try {
				this.EditorFormat = (PP4EditorFormat)comboEditorFormat.SelectedItem.Index;
			} catch {
				// do nothing
			}
		}

		/// <summary>
		/// One switch governs all three editors. The browser body gets noWrap, and both text boxes
		/// get WordWrap.
		/// </summary>
		private void toolWordWrap_CheckedChanged(object sender, System.EventArgs e) {
			try {
				this.HtmlSetWordWrap(toolWordWrap.Checked);
				txtHtmlSource.WordWrap = toolWordWrap.Checked;
				txtRtf.WordWrap = toolWordWrap.Checked;
			} catch {
				// do nothing
			}
		}
		#endregion

		#region Events, Menus - Html Fix (To get standardized linebreaks), Import, Export Buttons
		/// <summary>
		/// Copies all content from the active editor into the other one through the clipboard. It
		/// first asks for confirmation if the target already has text, and restores the user's
		/// clipboard afterwards.
		/// </summary>
		private void toolCopyTo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			try {
				if (!toolCopyTo.Enabled) {return;}

				if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {

					if (this.PlainText.Length > 0) {
						if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("MULTIEDITOR_COPYTO_REPLACERTF") , ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {return;}
					}

					IDataObject Clip = Clipboard.GetDataObject();
					this.HtmlFocus();
					this.HtmlExecCommand("selectall",null);
					this.HtmlExecCommand("copy",null);
					this.HtmlExecCommand("unselect",null);
					txtRtf.Clear();
					txtRtf.Paste();
					// Assigning Text to itself drops the pasted formatting, so the plain-text
					// formats end up with plain text.
					if (this.EditorFormat != PP4EditorFormat.PP4EditorFormatHtmlRtf) {txtRtf.Text = txtRtf.Text;}
					try {Clipboard.SetDataObject(Clip);} catch {/* do nothing */}

				} else if (this.SelectedEditor == PP4Editors.PP4EditorRtf) {

					if (this.HtmlText.Length > 0) {
						if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("MULTIEDITOR_COPYTO_REPLACEHTML") ,ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) != DialogResult.Yes) {return;}
					}

					IDataObject Clip = Clipboard.GetDataObject();
					txtRtf.SelectAll();
					txtRtf.Copy();
					txtRtf.SelectionLength = 0;
					// Select-all followed by paste replaces the whole HTML document with the
					// copied rich text.
					this.HtmlExecCommand("selectall",null);
					this.HtmlExecCommand("paste",null);
					try {Clipboard.SetDataObject(Clip);} catch {/* do nothing */}

				}
			} catch {
				// do nothing
			}
		}

		/// <summary>
		/// Reads the whole file with the system's default ANSI encoding into HtmlText, RtfText or
		/// PlainText, according to the tab and format. Any error shows a message with the file
		/// name.
		/// </summary>
		private void toolImport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			OpenFileDialog openfile = new OpenFileDialog();
			openfile.Multiselect = false;
			openfile.CheckFileExists = true;
			openfile.CheckPathExists = true;
			try {
				if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					openfile.Filter = ResourceUtils.GetString("MULTIEDITOR_FILTER_IMPORT_HTML");
					if (openfile.ShowDialog(this) == DialogResult.OK) {
						FileStream fs = File.OpenRead(openfile.FileName);
						StreamReader sreader = new StreamReader(fs, System.Text.Encoding.Default);
						this.HtmlText = sreader.ReadToEnd();
						sreader.Close();
						fs.Close();
					}
				} else if (this.SelectedEditor == PP4Editors.PP4EditorRtf) {
					if (this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlRtf) {
						openfile.Filter = ResourceUtils.GetString("MULTIEDITOR_FILTER_IMPORT_RTF");
						if (openfile.ShowDialog(this) == DialogResult.OK) {
							FileStream fs = File.OpenRead(openfile.FileName);
							StreamReader sreader = new StreamReader(fs, System.Text.Encoding.Default);
							this.RtfText = sreader.ReadToEnd();
							sreader.Close();
							fs.Close();
						}
					} else {
						openfile.Filter = ResourceUtils.GetString("MULTIEDITOR_FILTER_IMPORT_PLAIN");
						if (openfile.ShowDialog(this) == DialogResult.OK) {
							FileStream fs = File.OpenRead(openfile.FileName);
							StreamReader sreader = new StreamReader(fs, System.Text.Encoding.Default);
							this.PlainText = sreader.ReadToEnd();
							sreader.Close();
							fs.Close();
						}
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("MULTIEDITOR_IMPORT_ERROR" , openfile.FileName , ex.Message ), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK , MessageBoxIcon.Error );
			}
		}

		/// <summary>
		/// Writes HtmlText, RtfText or PlainText, with a matching default file name, according to
		/// the tab and format. StreamWriter on a stream writes UTF-8, and FileMode.Create
		/// overwrites an existing file after the dialog's prompt.
		/// </summary>
		private void toolExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			SaveFileDialog savefile = new SaveFileDialog();
			savefile.CheckPathExists = true;
			savefile.OverwritePrompt = true;
			try {
				if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
					savefile.Filter = ResourceUtils.GetString("MULTIEDITOR_FILTER_EXPORT_HTML");
					savefile.FileName = "untitled.htm";
					if (savefile.ShowDialog(this) == DialogResult.OK) {
						FileStream fs = new FileStream(savefile.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
						StreamWriter swriter = new StreamWriter(fs);
						swriter.Write(this.HtmlText);
						swriter.Close();
						fs.Close();
					}
				} else {
					if (this.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlRtf) {
						savefile.Filter = ResourceUtils.GetString("MULTIEDITOR_FILTER_EXPORT_RTF");
						savefile.FileName = "untitled.rtf";
						if (savefile.ShowDialog(this) == DialogResult.OK) {
							FileStream fs = new FileStream(savefile.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
							StreamWriter swriter = new StreamWriter(fs);
							swriter.Write(this.RtfText);
							swriter.Close();
							fs.Close();
						}
					} else {
						savefile.Filter = ResourceUtils.GetString("MULTIEDITOR_FILTER_EXPORT_PLAIN");
						savefile.FileName = "untitled.txt";
						if (savefile.ShowDialog(this) == DialogResult.OK) {
							FileStream fs = new FileStream(savefile.FileName, FileMode.Create, FileAccess.Write, FileShare.None);
							StreamWriter swriter = new StreamWriter(fs);
							swriter.Write(this.PlainText);
							swriter.Close();
							fs.Close();
						}
					}
				}
			} catch (Exception ex) {
				MessageBox.Show(this.FindForm(), ResourceUtils.GetString("MULTIEDITOR_EXPORT_ERROR" , savefile.FileName , ex.Message ), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK , MessageBoxIcon.Error );
			}
		}
		#endregion

		#region Events, Menus - Update Ok Keyboard
		/// <summary>
		/// The form's accept button while the HTML editor has focus. Set by txtHtml_Enter,
		/// HtmlFocus and CommandStateChange, and restored by txtHtml_Leave. The form's AcceptButton
		/// must be a WinButton for the casts that store it.
		/// </summary>
		private WinButton tmpAcceptButton = null;
		/// <summary>
		/// Clears the form's accept button so Enter inserts a line in the browser instead of
		/// pressing that button.
		/// </summary>
		private void txtHtml_Enter(object sender, System.EventArgs e) {
			if (this.FindForm().AcceptButton != null) {
				tmpAcceptButton = (WinButton)(this.FindForm().AcceptButton);
				this.FindForm().AcceptButton = null;
				Application.DoEvents();
			}
		}

		/// <summary>
		/// Restores the button saved on entry. Until focus leaves the browser, the form has no
		/// accept button.
		/// </summary>
		private void txtHtml_Leave(object sender, System.EventArgs e) {
			if (tmpAcceptButton != null) {
				this.FindForm().AcceptButton = tmpAcceptButton;
			}
		}
		#endregion

		#region Events, Menus - Tabs Workaround
		private void tcMain_SelectedIndexChanging(object sender, TabPageChangeEventArgs e) {
		
		}
		#endregion

		#region Events, Menus - Misc
		/// <summary>
		/// Passes HtmlText through Tidy with line wrapping turned off and writes the result back.
		/// The HtmlText setter strips the headers Tidy adds, so only the body returns to the
		/// editor.
		/// </summary>
		private void toolTidy_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e) {
			if (this.SelectedEditor == PP4Editors.PP4EditorHtml) {
				TidyCOM.TidyObject tidy = new TidyCOM.TidyObject();
				tidy.Options.Wrap = 0;
				this.HtmlText = tidy.TidyMemToMem(this.HtmlText);
			}
		}

		/// <summary>
		/// Turns the browser's point into this control's coordinates by subtracting the Left and
		/// Top of each ancestor up to the top-level form, then moving up 20 pixels. Example:
		/// (500,400) with a parent at (10,30) and a form at (100,100) gives (390,250).
		/// </summary>
		public void ShowContextMenu(uint dwID, ref tagPOINT ppt, [MarshalAs(UnmanagedType.IUnknown)] object pcmdtReserved, [MarshalAs(UnmanagedType.IDispatch)] object pdispReserved) {
			Point menupoint = new Point(ppt.x, ppt.y);

			Control ctl = this.Parent;
			if(ctl!=null) {
				do {
					menupoint.X -= ctl.Left;
					menupoint.Y -= ctl.Top;
					ctl = ctl.Parent;
				} while (ctl!=null);
				menupoint.Y -= 20;
			}
			menuClipboard.Show(this,menupoint);
		}

		/// <summary>
		/// The interop layer returns the thrown exception's HRESULT to the browser, so this member
		/// answers S_FALSE and takes no action. The members below do the same, apart from
		/// TranslateAccelerator's special case.
		/// </summary>
		public void GetHostInfo(ref DOCHOSTUIINFO pInfo) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void ShowUI(uint dwID, [MarshalAs(UnmanagedType.Interface)] IntPtr pActiveObject, [MarshalAs(UnmanagedType.Interface)] IntPtr pCommandTarget, [MarshalAs(UnmanagedType.Interface)] IntPtr pFrame, [MarshalAs(UnmanagedType.Interface)] IntPtr pDoc) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void HideUI() {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void UpdateUI() {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void EnableModeless(int fEnable) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void OnDocWindowActivate(int fActivate) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void OnFrameWindowActivate(int fActivate) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void ResizeBorder(ref tagRECT prcBorder, [MarshalAs(UnmanagedType.Interface)] IntPtr pUIWindow, int fRameWindow) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		/// <summary>
		/// When the message field equals 9, four non-breaking spaces are pasted at the caret and
		/// the call returns normally. Every other message is declined with S_FALSE.
		/// </summary>
		public void TranslateAccelerator(ref tagMSG lpmsg, ref Guid pguidCmdGroup, uint nCmdID) {
			if (lpmsg.message == 9) {
				IHTMLDocument2 htmldoc = (txtHtml.Document as IHTMLDocument2);
				IHTMLTxtRange range = htmldoc.selection.createRange() as IHTMLTxtRange;
				range.pasteHTML("&nbsp;&nbsp;&nbsp;&nbsp;");
			} else {
				throw new System.Runtime.InteropServices.COMException("", S_FALSE);
			}
		}

		public void GetOptionKeyPath(ref string pchKey, uint dw) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void GetDropTarget([MarshalAs(UnmanagedType.Interface)] IntPtr pDropTarget, [MarshalAs(UnmanagedType.Interface)] ref IntPtr ppDropTarget) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void GetExternal(ref object ppDispatch) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void TranslateUrl(uint dwTranslate, ref ushort pchURLIn, IntPtr ppchURLOut) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}

		public void FilterDataObject(System.Windows.Forms.IDataObject pDO, ref System.Windows.Forms.IDataObject ppDORet) {throw new System.Runtime.InteropServices.COMException("", S_FALSE);}
		#endregion
		#endregion
		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MultiEditor));
			this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.comboFont = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
			this.comboHtmlSize = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
			this.comboRtfSize = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
			this.toolColor = new Xceed.SmartUI.Controls.ToolBar.MixedTool();
			this.toolBold = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
			this.toolItalic = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
			this.toolUnderline = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolInsertImage = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolInsertLink = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolInsertField = new Xceed.SmartUI.Controls.ToolBar.MixedTool();
			this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.comboEditorFormat = new Xceed.SmartUI.Controls.ToolBar.ComboBoxTool();
			this.toolWordWrap = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
			this.separatorTool3 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolCopyTo = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolImport = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolExport = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool4 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolTidy = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.imagelistToolbar = new System.Windows.Forms.ImageList(this.components);
			this.menuClipboard = new System.Windows.Forms.ContextMenu();
			this.menuItemUndo = new System.Windows.Forms.MenuItem();
			this.menuItemSep1 = new System.Windows.Forms.MenuItem();
			this.menuItemCut = new System.Windows.Forms.MenuItem();
			this.menuItemCopy = new System.Windows.Forms.MenuItem();
			this.menuItemPaste = new System.Windows.Forms.MenuItem();
			this.menuItemDelete = new System.Windows.Forms.MenuItem();
			this.menuItemSep2 = new System.Windows.Forms.MenuItem();
			this.menuItemSelAll = new System.Windows.Forms.MenuItem();
			this.tcHidden = new System.Windows.Forms.TabControl();
			this.tcMainOld = new System.Windows.Forms.TabControl();
			this.tabpageHtml = new System.Windows.Forms.TabPage();
			this.txtHtmlSource = new System.Windows.Forms.TextBox();
			this.txtHtml = new AxSHDocVw.AxWebBrowser();
			this.tsHtml = new Xceed.SmartUI.Controls.TabStrip.SmartTabStrip(this.components);
			this.tabHtml = new Xceed.SmartUI.Controls.TabStrip.Tab();
			this.tabHtmlSource = new Xceed.SmartUI.Controls.TabStrip.Tab();
			this.tabpageRtf = new System.Windows.Forms.TabPage();
			this.txtRtf = new System.Windows.Forms.RichTextBox();
			this.tcMain = new resTabControl();
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).BeginInit();
			this.tabpageHtml.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtHtml)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tsHtml)).BeginInit();
			this.tabpageRtf.SuspendLayout();
			this.tcMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// smartToolBar1
			// 
			this.smartToolBar1.BackColor = System.Drawing.SystemColors.Window;
			this.smartToolBar1.Items.AddRange(new object[] {
															   this.comboFont,
															   this.comboHtmlSize,
															   this.comboRtfSize,
															   this.toolColor,
															   this.toolBold,
															   this.toolItalic,
															   this.toolUnderline,
															   this.separatorTool1,
															   this.toolInsertImage,
															   this.toolInsertLink,
															   this.toolInsertField,
															   this.separatorTool2,
															   this.comboEditorFormat,
															   this.toolWordWrap,
															   this.separatorTool3,
															   this.toolCopyTo,
															   this.toolImport,
															   this.toolExport,
															   this.separatorTool4,
															   this.toolTidy});
			this.smartToolBar1.ItemsImageList = this.imagelistToolbar;
			this.smartToolBar1.Location = new System.Drawing.Point(0, 0);
			this.smartToolBar1.Name = "smartToolBar1";
			this.smartToolBar1.Size = new System.Drawing.Size(784, 26);
			this.smartToolBar1.TabIndex = 0;
			this.smartToolBar1.Text = "smartToolBar1";
			// 
			// comboFont
			// 
			this.comboFont.Name = "comboFont";
			this.comboFont.Tag = null;
			this.comboFont.Width = 150;
			this.comboFont.SelectedItemChanged += new System.EventHandler(this.comboFont_SelectedItemChanged);
			// 
			// comboHtmlSize
			// 
			this.comboHtmlSize.Name = "comboHtmlSize";
			this.comboHtmlSize.Tag = null;
			this.comboHtmlSize.Width = 50;
			this.comboHtmlSize.SelectedItemChanged += new System.EventHandler(this.comboHtmlSize_SelectedItemChanged);
			// 
			// comboRtfSize
			// 
			this.comboRtfSize.Name = "comboRtfSize";
			this.comboRtfSize.Tag = null;
			this.comboRtfSize.Width = 50;
			this.comboRtfSize.SelectedItemChanged += new System.EventHandler(this.comboRtfSize_SelectedItemChanged);
			// 
			// toolColor
			// 
			this.toolColor.ImageIndex = 0;
			this.toolColor.Name = "toolColor";
			this.toolColor.Tag = null;
			this.toolColor.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolColor_Click);
			// 
			// toolBold
			// 
			this.toolBold.ImageIndex = 1;
			this.toolBold.Name = "toolBold";
			this.toolBold.Tag = null;
			this.toolBold.CheckedChanged += new System.EventHandler(this.toolBold_CheckedChanged);
			// 
			// toolItalic
			// 
			this.toolItalic.ImageIndex = 2;
			this.toolItalic.Name = "toolItalic";
			this.toolItalic.Tag = null;
			this.toolItalic.CheckedChanged += new System.EventHandler(this.toolItalic_CheckedChanged);
			// 
			// toolUnderline
			// 
			this.toolUnderline.ImageIndex = 3;
			this.toolUnderline.Name = "toolUnderline";
			this.toolUnderline.Tag = null;
			this.toolUnderline.CheckedChanged += new System.EventHandler(this.toolUnderline_CheckedChanged);
			// 
			// separatorTool1
			// 
			this.separatorTool1.Name = "separatorTool1";
			this.separatorTool1.Tag = null;
			// 
			// toolInsertImage
			// 
			this.toolInsertImage.Image = ((System.Drawing.Image)(resources.GetObject("toolInsertImage.Image")));
			this.toolInsertImage.Name = "toolInsertImage";
			this.toolInsertImage.Tag = null;
			this.toolInsertImage.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolInsertImage_Click);
			// 
			// toolInsertLink
			// 
			this.toolInsertLink.ImageIndex = 11;
			this.toolInsertLink.Name = "toolInsertLink";
			this.toolInsertLink.Tag = null;
			this.toolInsertLink.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolInsertLink_Click);
			// 
			// toolInsertField
			// 
			this.toolInsertField.Image = ((System.Drawing.Image)(resources.GetObject("toolInsertField.Image")));
			this.toolInsertField.Name = "toolInsertField";
			this.toolInsertField.Tag = null;
			this.toolInsertField.UseMnemonic = false;
			this.toolInsertField.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolInsertField_Click);
			// 
			// separatorTool2
			// 
			this.separatorTool2.Name = "separatorTool2";
			this.separatorTool2.Tag = null;
			// 
			// comboEditorFormat
			// 
			this.comboEditorFormat.Name = "comboEditorFormat";
			this.comboEditorFormat.Tag = null;
			this.comboEditorFormat.Width = 110;
			this.comboEditorFormat.SelectedItemChanged += new System.EventHandler(this.comboEditorFormat_SelectedItemChanged);
			// 
			// toolWordWrap
			// 
			this.toolWordWrap.Checked = true;
			this.toolWordWrap.ImageIndex = 10;
			this.toolWordWrap.Name = "toolWordWrap";
			this.toolWordWrap.Tag = null;
			this.toolWordWrap.CheckedChanged += new System.EventHandler(this.toolWordWrap_CheckedChanged);
			// 
			// separatorTool3
			// 
			this.separatorTool3.Name = "separatorTool3";
			this.separatorTool3.Tag = null;
			// 
			// toolCopyTo
			// 
			this.toolCopyTo.Image = ((System.Drawing.Image)(resources.GetObject("toolCopyTo.Image")));
			this.toolCopyTo.Name = "toolCopyTo";
			this.toolCopyTo.Tag = null;
			this.toolCopyTo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolCopyTo_Click);
			// 
			// toolImport
			// 
			this.toolImport.Image = ((System.Drawing.Image)(resources.GetObject("toolImport.Image")));
			this.toolImport.Name = "toolImport";
			this.toolImport.Tag = null;
			this.toolImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolImport_Click);
			// 
			// toolExport
			// 
			this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
			this.toolExport.Name = "toolExport";
			this.toolExport.Tag = null;
			this.toolExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolExport_Click);
			// 
			// separatorTool4
			// 
			this.separatorTool4.Name = "separatorTool4";
			this.separatorTool4.Tag = null;
			// 
			// toolTidy
			// 
			this.toolTidy.Image = ((System.Drawing.Image)(resources.GetObject("toolTidy.Image")));
			this.toolTidy.Name = "toolTidy";
			this.toolTidy.Tag = null;
			this.toolTidy.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolTidy_Click);
			// 
			// imagelistToolbar
			// 
			this.imagelistToolbar.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistToolbar.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistToolbar.ImageStream")));
			this.imagelistToolbar.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// menuClipboard
			// 
			this.menuClipboard.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						  this.menuItemUndo,
																						  this.menuItemSep1,
																						  this.menuItemCut,
																						  this.menuItemCopy,
																						  this.menuItemPaste,
																						  this.menuItemDelete,
																						  this.menuItemSep2,
																						  this.menuItemSelAll});
			this.menuClipboard.Popup += new System.EventHandler(this.menuClipboard_Popup);
			// 
			// menuItemUndo
			// 
			this.menuItemUndo.Index = 0;
			this.menuItemUndo.Text = "undo";
			this.menuItemUndo.Click += new System.EventHandler(this.menuItemUndo_Click);
			// 
			// menuItemSep1
			// 
			this.menuItemSep1.Index = 1;
			this.menuItemSep1.Text = "-";
			// 
			// menuItemCut
			// 
			this.menuItemCut.Index = 2;
			this.menuItemCut.Text = "cut";
			this.menuItemCut.Click += new System.EventHandler(this.menuItemCut_Click);
			// 
			// menuItemCopy
			// 
			this.menuItemCopy.Index = 3;
			this.menuItemCopy.Text = "copy";
			this.menuItemCopy.Click += new System.EventHandler(this.menuItemCopy_Click);
			// 
			// menuItemPaste
			// 
			this.menuItemPaste.Index = 4;
			this.menuItemPaste.Text = "paste";
			this.menuItemPaste.Click += new System.EventHandler(this.menuItemPaste_Click);
			// 
			// menuItemDelete
			// 
			this.menuItemDelete.Index = 5;
			this.menuItemDelete.Text = "delete";
			this.menuItemDelete.Click += new System.EventHandler(this.menuItemDelete_Click);
			// 
			// menuItemSep2
			// 
			this.menuItemSep2.Index = 6;
			this.menuItemSep2.Text = "-";
			// 
			// menuItemSelAll
			// 
			this.menuItemSelAll.Index = 7;
			this.menuItemSelAll.Text = "select all";
			this.menuItemSelAll.Click += new System.EventHandler(this.menuItemSelAll_Click);
			// 
			// tcHidden
			// 
			this.tcHidden.Location = new System.Drawing.Point(764, 4);
			this.tcHidden.Name = "tcHidden";
			this.tcHidden.SelectedIndex = 0;
			this.tcHidden.Size = new System.Drawing.Size(12, 16);
			this.tcHidden.TabIndex = 2;
			this.tcHidden.Visible = false;
			// 
			// tcMainOld
			// 
			this.tcMainOld.Location = new System.Drawing.Point(16, 36);
			this.tcMainOld.Name = "tcMainOld";
			this.tcMainOld.SelectedIndex = 0;
			this.tcMainOld.Size = new System.Drawing.Size(204, 162);
			this.tcMainOld.TabIndex = 3;
			this.tcMainOld.Visible = false;
			this.tcMainOld.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
			// 
			// tabpageHtml
			// 
			this.tabpageHtml.Controls.AddRange(new System.Windows.Forms.Control[] {
																					  this.txtHtmlSource,
																					  this.txtHtml,
																					  this.tsHtml});
			this.tabpageHtml.Location = new System.Drawing.Point(4, 25);
			this.tabpageHtml.Name = "tabpageHtml";
			this.tabpageHtml.Size = new System.Drawing.Size(776, 353);
			this.tabpageHtml.TabIndex = 0;
			this.tabpageHtml.Text = "html          ";
			// 
			// txtHtmlSource
			// 
			this.txtHtmlSource.AcceptsReturn = true;
			this.txtHtmlSource.AcceptsTab = true;
			this.txtHtmlSource.AutoSize = false;
			this.txtHtmlSource.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtHtmlSource.HideSelection = false;
			this.txtHtmlSource.Location = new System.Drawing.Point(664, 24);
			this.txtHtmlSource.MaxLength = 0;
			this.txtHtmlSource.Multiline = true;
			this.txtHtmlSource.Name = "txtHtmlSource";
			this.txtHtmlSource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtHtmlSource.Size = new System.Drawing.Size(88, 68);
			this.txtHtmlSource.TabIndex = 2;
			this.txtHtmlSource.Text = "";
			this.txtHtmlSource.Visible = false;
			// 
			// txtHtml
			// 
			this.txtHtml.ContainingControl = this;
			this.txtHtml.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtHtml.Enabled = true;
			this.txtHtml.Location = new System.Drawing.Point(0, 0);
			this.txtHtml.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("txtHtml.OcxState")));
			this.txtHtml.Size = new System.Drawing.Size(776, 332);
			this.txtHtml.TabIndex = 1;
			this.txtHtml.Enter += new System.EventHandler(this.txtHtml_Enter);
			this.txtHtml.DownloadComplete += new System.EventHandler(this.txtHtml_DownloadComplete);
			this.txtHtml.CommandStateChange += new AxSHDocVw.DWebBrowserEvents2_CommandStateChangeEventHandler(this.txtHtml_CommandStateChange);
			this.txtHtml.Leave += new System.EventHandler(this.txtHtml_Leave);
			// 
			// tsHtml
			// 
			this.tsHtml.BackColor = System.Drawing.SystemColors.Window;
			this.tsHtml.Cursor = System.Windows.Forms.Cursors.Default;
			this.tsHtml.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsHtml.Items.AddRange(new object[] {
														this.tabHtml,
														this.tabHtmlSource});
			this.tsHtml.Location = new System.Drawing.Point(0, 332);
			this.tsHtml.Name = "tsHtml";
			this.tsHtml.Size = new System.Drawing.Size(776, 21);
			this.tsHtml.TabIndex = 1;
			this.tsHtml.Text = "tsHtml";
			this.tsHtml.SelectedItemChanged += new System.EventHandler(this.tsHtml_SelectedItemChanged);
			// 
			// tabHtml
			// 
			this.tabHtml.Name = "tabHtml";
			this.tabHtml.Tag = null;
			this.tabHtml.Text = "tabHtml";
			// 
			// tabHtmlSource
			// 
			this.tabHtmlSource.Name = "tabHtmlSource";
			this.tabHtmlSource.Tag = null;
			this.tabHtmlSource.Text = "tabHtmlSource";
			// 
			// tabpageRtf
			// 
			this.tabpageRtf.Controls.AddRange(new System.Windows.Forms.Control[] {
																					 this.txtRtf});
			this.tabpageRtf.Location = new System.Drawing.Point(4, 25);
			this.tabpageRtf.Name = "tabpageRtf";
			this.tabpageRtf.Size = new System.Drawing.Size(776, 353);
			this.tabpageRtf.TabIndex = 1;
			this.tabpageRtf.Text = "rtf/plain          ";
			// 
			// txtRtf
			// 
			this.txtRtf.AcceptsTab = true;
			this.txtRtf.AutoWordSelection = true;
			this.txtRtf.ContextMenu = this.menuClipboard;
			this.txtRtf.DetectUrls = false;
			this.txtRtf.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtRtf.HideSelection = false;
			this.txtRtf.Location = new System.Drawing.Point(0, 0);
			this.txtRtf.Name = "txtRtf";
			this.txtRtf.Size = new System.Drawing.Size(776, 353);
			this.txtRtf.TabIndex = 0;
			this.txtRtf.Text = "";
			this.txtRtf.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRtf_KeyDown);
			this.txtRtf.MouseDown += new System.Windows.Forms.MouseEventHandler(this.txtRtf_MouseDown);
			this.txtRtf.TextChanged += new System.EventHandler(this.txtRtf_TextChanged);
			this.txtRtf.MouseUp += new System.Windows.Forms.MouseEventHandler(this.txtRtf_MouseUp);
			this.txtRtf.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtRtf_KeyUp);
			// 
			// tcMain
			// 
			this.tcMain.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.tabpageHtml,
																				 this.tabpageRtf});
			this.tcMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tcMain.Location = new System.Drawing.Point(0, 26);
			this.tcMain.Name = "tcMain";
			this.tcMain.SelectedIndex = 0;
			this.tcMain.Size = new System.Drawing.Size(784, 382);
			this.tcMain.TabIndex = 4;
			this.tcMain.SelectedIndexChanging += new QuariTo.PolicyPatrol.UI.SelectedTabPageChangeEventHandler(this.tcMain_SelectedIndexChanging);
			this.tcMain.SelectedIndexChanged += new System.EventHandler(this.tcMain_SelectedIndexChanged);
			// 
			// MultiEditor
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.tcMain,
																		  this.tcMainOld,
																		  this.tcHidden,
																		  this.smartToolBar1});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "MultiEditor";
			this.Size = new System.Drawing.Size(784, 408);
			((System.ComponentModel.ISupportInitialize)(this.smartToolBar1)).EndInit();
			this.tabpageHtml.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtHtml)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tsHtml)).EndInit();
			this.tabpageRtf.ResumeLayout(false);
			this.tcMain.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
