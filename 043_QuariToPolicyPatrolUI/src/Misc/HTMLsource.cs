/*
 * A modal dialog that shows the body part of an HTML document as plain text for hand editing. A
 * caller passes the whole document to loadHTML, shows the form, and after OK reads the edited text
 * back with getSource. That text is only the body content. A toolbar (copy, cut, paste, word wrap)
 * and a context menu (undo, cut, copy, paste, delete, select all) both act on the single text box.
 * OK and Cancel close the form through their DialogResult values, which are set in
 * InitializeComponent.
 */
using System;
using System.Drawing;
using Microsoft.Win32;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Editors;
using Xceed.SmartUI;
using Xceed.SmartUI.UIStyle;
using Xceed.SmartUI.Controls.ToolBar;


using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.UI.Misc
{
	public class HTMLsource : System.Windows.Forms.Form
	{
		
		public HTMLsource()
		{
			// Controls exist only after this call, so every caption assignment below must come
			// after it.
			InitializeComponent();

			ResourceUtils.UpdateFont( this );

			// word wrap is on by default
			ctWordWrap.Checked = true;

			//resources
			this.Text = ResourceUtils.GetString( "PP_UICOMPONENTS_EDITOR_HTMLSOURCE_CAPTION" );
			// The designer texts are resource keys used as placeholders. The shown strings are
			// replaced here from the resource table.
			lblTitle.Text = ResourceUtils.GetString( "PP_UICOMPONENTS_EDITOR_HTMLSOURCE_CAPTION" );

			//menu
			menuUndo.Text = ResourceUtils.GetString( "PP_UICOMPONENTS_EDITOR_MENU_UNDO" );
			menuCut.Text = ResourceUtils.GetString( "PP_UICOMPONENTS_EDITOR_MENU_CUT" );
			menuCopy.Text = ResourceUtils.GetString( "PP_UICOMPONENTS_EDITOR_MENU_COPY" );
			menuPaste.Text = ResourceUtils.GetString( "PP_UICOMPONENTS_EDITOR_MENU_PASTE" );
			menuDelete.Text = ResourceUtils.GetString( "PP_UICOMPONENTS_EDITOR_MENU_DELETE" );
			menuSelectAll.Text = ResourceUtils.GetString( "PP_UICOMPONENTS_EDITOR_MENU_SELECTALL" );

			btnOK.Text = ResourceUtils.GetString( "BTN_OK" );
			btnCancel.Text = ResourceUtils.GetString( "BTN_CANCEL" );
			btnHelp.Text = ResourceUtils.GetString( "BTN_HELP" );
		}

		/// <summary>
		/// Keeps only what lies between the opening body tag and the closing body tag. For
		/// "&lt;html&gt;&lt;BODY bgcolor=x&gt;Hi&lt;/body&gt;&lt;/html&gt;", the lower-cased search
		/// finds "&lt;body" at 6, cutting after the next "&gt;" leaves
		/// "Hi&lt;/body&gt;&lt;/html&gt;", and cutting before "&lt;/body" leaves "Hi". Without a
		/// "&lt;body" or a "&lt;/body" tag, IndexOf returns -1 and Substring throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public void loadHTML( string html )
		{
			string body = html.Substring( html.ToLower().IndexOf( "<body" ) );
					
			// removing <body>
			body = body.Substring( body.IndexOf( ">" ) + 1 );
					
			// removing </body> and other code that may be after the body
			body = body.Substring( 0, body.ToLower().IndexOf( "</body" ) );
					
			this.tbHTMLsource.Text = body;
			// Puts the caret at the start so no text is selected when the dialog opens.
			this.tbHTMLsource.Select( 0, 0 );
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Returns the edited body fragment only. Whatever stood outside the body tags in the
		/// loaded document is not part of it.
		/// </summary>
		public string getSource()
		{
			return this.tbHTMLsource.Text;
		}

		private void toolCopy_Click( object sender, Xceed.SmartUI.SmartItemClickEventArgs e )
		{
			// Passing true keeps the copied text on the clipboard after the application exits.
			Clipboard.SetDataObject( this.tbHTMLsource.SelectedText, true );
		}

		private void toolCut_Click( object sender, SmartItemClickEventArgs e )
		{
			Clipboard.SetDataObject( this.tbHTMLsource.SelectedText, true );
			// Assigning an empty string removes the selection after it has been copied.
			this.tbHTMLsource.SelectedText = "";
		}

		private void toolPaste_Click( object sender, SmartItemClickEventArgs e )
		{
			// Declares an IDataObject to hold the data returned from the clipboard. - 
			// Retrieves the data from the clipboard. - 
			IDataObject iData = Clipboard.GetDataObject();
        
			// Reads the clipboard only in text form and replaces the current selection, or inserts
			// at the caret when nothing is selected.
			this.tbHTMLsource.SelectedText = ( string )iData.GetData( DataFormats.StringFormat );
		}

		private void ctWordWrap_Click( object sender, Xceed.SmartUI.SmartItemClickEventArgs e )
		{
			// Copies the tool's checked state into the text box, so the toggle and the wrapping
			// stay in step.
			if ( this.ctWordWrap.Checked )
				this.tbHTMLsource.WordWrap = true;
			else
				this.tbHTMLsource.WordWrap = false;
		}

		private void menuUndo_Click( object sender, System.EventArgs e )
		{
			this.tbHTMLsource.Undo();
		}

		private void menuCut_Click( object sender, System.EventArgs e )
		{
			this.tbHTMLsource.Cut();
		}

		private void menuCopy_Click( object sender, System.EventArgs e )
		{
			this.tbHTMLsource.Copy();
		}

		private void MenuPaste_Click( object sender, System.EventArgs e )
		{
			this.tbHTMLsource.Paste();
		}

		private void menuDelete_Click( object sender, System.EventArgs e )
		{
			// Removes the selection without putting it on the clipboard, unlike cut.
			this.tbHTMLsource.SelectedText = "";
		}

		private void menuSelectAll_Click( object sender, System.EventArgs e )
		{
			this.tbHTMLsource.SelectAll();
		}

		#region Code généré par le Concepteur Windows Form
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar smartToolBar1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolCopy;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolCut;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPaste;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private System.Windows.Forms.TextBox tbHTMLsource;
		private System.Windows.Forms.ImageList imgList;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool ctWordWrap;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.Windows.Forms.Panel panelClientBottom;
		private System.Windows.Forms.ContextMenu menuEditor;
		private System.Windows.Forms.MenuItem menuUndo;
		private System.Windows.Forms.MenuItem menuSep1;
		private System.Windows.Forms.MenuItem menuCut;
		private System.Windows.Forms.MenuItem menuCopy;
		private System.Windows.Forms.MenuItem menuSep2;
		private System.Windows.Forms.MenuItem menuDelete;
		private System.Windows.Forms.MenuItem menuSelectAll;
		private System.Windows.Forms.MenuItem menuPaste;
		/// <summary>
		/// Owns the toolbar and image list, so Dispose frees them along with the form.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Méthode requise pour la prise en charge du concepteur - ne modifiez pas
		/// le contenu de cette méthode avec l'éditeur de code.
		/// </summary>
		private void InitializeComponent()
		{
    this.components = new System.ComponentModel.Container();
    System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(HTMLsource));
    this.smartToolBar1 = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
    this.toolCopy = new Xceed.SmartUI.Controls.ToolBar.Tool(0);
    this.toolCut = new Xceed.SmartUI.Controls.ToolBar.Tool(1);
    this.toolPaste = new Xceed.SmartUI.Controls.ToolBar.Tool(2);
    this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
    this.ctWordWrap = new Xceed.SmartUI.Controls.ToolBar.CheckTool(3);
    this.imgList = new System.Windows.Forms.ImageList(this.components);
    this.tbHTMLsource = new System.Windows.Forms.TextBox();
    this.menuEditor = new System.Windows.Forms.ContextMenu();
    this.menuUndo = new System.Windows.Forms.MenuItem();
    this.menuSep1 = new System.Windows.Forms.MenuItem();
    this.menuCut = new System.Windows.Forms.MenuItem();
    this.menuCopy = new System.Windows.Forms.MenuItem();
    this.menuPaste = new System.Windows.Forms.MenuItem();
    this.menuDelete = new System.Windows.Forms.MenuItem();
    this.menuSep2 = new System.Windows.Forms.MenuItem();
    this.menuSelectAll = new System.Windows.Forms.MenuItem();
    this.panelDesc = new System.Windows.Forms.Panel();
    this.lblTitle = new System.Windows.Forms.Label();
    this.picCaption = new System.Windows.Forms.PictureBox();
    this.panelCaption_sep1 = new System.Windows.Forms.Panel();
    this.panelCaption_sep2 = new System.Windows.Forms.Panel();
    this.panelClient = new System.Windows.Forms.Panel();
    this.panelClientBottom = new System.Windows.Forms.Panel();
    this.panelButtons = new System.Windows.Forms.Panel();
    this.btnOK = new System.Windows.Forms.Button();
    this.panelButtons_sep1 = new System.Windows.Forms.Panel();
    this.btnCancel = new System.Windows.Forms.Button();
    this.btnHelp = new System.Windows.Forms.Button();
    this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
    this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
    this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
    this.panelDesc.SuspendLayout();
    this.panelClient.SuspendLayout();
    this.panelButtons.SuspendLayout();
    this.panelBottom_Sep1.SuspendLayout();
    this.SuspendLayout();
    // 
    // smartToolBar1
    // 
    this.smartToolBar1.BackColor = System.Drawing.SystemColors.Control;
    this.smartToolBar1.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
                                                                      this.toolCopy,
                                                                      this.toolCut,
                                                                      this.toolPaste,
                                                                      this.separatorTool1,
                                                                      this.ctWordWrap});
    this.smartToolBar1.ItemsImageList = this.imgList;
    this.smartToolBar1.Location = new System.Drawing.Point(10, 10);
    this.smartToolBar1.Name = "smartToolBar1";
    this.smartToolBar1.Size = new System.Drawing.Size(472, 26);
    this.smartToolBar1.TabIndex = 0;
    this.smartToolBar1.Text = "smartToolBar1";
    this.smartToolBar1.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.OfficeXP;
    // 
    // toolCopy
    // 
    this.toolCopy.ImageIndex = 0;
    this.toolCopy.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolCopy_Click);
    // 
    // toolCut
    // 
    this.toolCut.ImageIndex = 1;
    this.toolCut.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolCut_Click);
    // 
    // toolPaste
    // 
    this.toolPaste.ImageIndex = 2;
    this.toolPaste.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPaste_Click);
    // 
    // ctWordWrap
    // 
    this.ctWordWrap.ImageIndex = 3;
    this.ctWordWrap.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.ctWordWrap_Click);
    // 
    // imgList
    // 
    this.imgList.ImageSize = new System.Drawing.Size(16, 16);
    this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
    this.imgList.TransparentColor = System.Drawing.Color.Magenta;
    // 
    // tbHTMLsource
    // 
    this.tbHTMLsource.AcceptsReturn = true;
    this.tbHTMLsource.AcceptsTab = true;
    this.tbHTMLsource.ContextMenu = this.menuEditor;
    this.tbHTMLsource.Dock = System.Windows.Forms.DockStyle.Fill;
    this.tbHTMLsource.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    this.tbHTMLsource.Location = new System.Drawing.Point(10, 36);
    this.tbHTMLsource.Multiline = true;
    this.tbHTMLsource.Name = "tbHTMLsource";
    this.tbHTMLsource.ScrollBars = System.Windows.Forms.ScrollBars.Both;
    this.tbHTMLsource.Size = new System.Drawing.Size(472, 254);
    this.tbHTMLsource.TabIndex = 1;
    this.tbHTMLsource.Text = "";
    // 
    // menuEditor
    // 
    this.menuEditor.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                              this.menuUndo,
                                                                              this.menuSep1,
                                                                              this.menuCut,
                                                                              this.menuCopy,
                                                                              this.menuPaste,
                                                                              this.menuDelete,
                                                                              this.menuSep2,
                                                                              this.menuSelectAll});
    // 
    // menuUndo
    // 
    this.menuUndo.Index = 0;
    this.menuUndo.Text = "PP30_UICOMPONENTS_EDITOR_MENU_UNDO";
    this.menuUndo.Click += new System.EventHandler(this.menuUndo_Click);
    // 
    // menuSep1
    // 
    this.menuSep1.Index = 1;
    this.menuSep1.Text = "-";
    // 
    // menuCut
    // 
    this.menuCut.Index = 2;
    this.menuCut.Text = "PP30_UICOMPONENTS_EDITOR_MENU_CUT";
    this.menuCut.Click += new System.EventHandler(this.menuCut_Click);
    // 
    // menuCopy
    // 
    this.menuCopy.Index = 3;
    this.menuCopy.Text = "PP30_UICOMPONENTS_EDITOR_MENU_COPY";
    this.menuCopy.Click += new System.EventHandler(this.menuCopy_Click);
    // 
    // menuPaste
    // 
    this.menuPaste.Index = 4;
    this.menuPaste.Text = "PP30_UICOMPONENTS_EDITOR_MENU_PASTE";
    this.menuPaste.Click += new System.EventHandler(this.MenuPaste_Click);
    // 
    // menuDelete
    // 
    this.menuDelete.Index = 5;
    this.menuDelete.Text = "PP30_UICOMPONENTS_EDITOR_MENU_DELETE";
    this.menuDelete.Click += new System.EventHandler(this.menuDelete_Click);
    // 
    // menuSep2
    // 
    this.menuSep2.Index = 6;
    this.menuSep2.Text = "-";
    // 
    // menuSelectAll
    // 
    this.menuSelectAll.Index = 7;
    this.menuSelectAll.Text = "PP30_UICOMPONENTS_EDITOR_MENU_SELECTALL";
    this.menuSelectAll.Click += new System.EventHandler(this.menuSelectAll_Click);
    // 
    // panelDesc
    // 
    this.panelDesc.BackColor = System.Drawing.Color.White;
    this.panelDesc.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.lblTitle,
                                                                          this.picCaption,
                                                                          this.panelCaption_sep1,
                                                                          this.panelCaption_sep2});
    this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
    this.panelDesc.Location = new System.Drawing.Point(0, 0);
    this.panelDesc.Name = "panelDesc";
    this.panelDesc.Size = new System.Drawing.Size(492, 36);
    this.panelDesc.TabIndex = 6;
    // 
    // lblTitle
    // 
    this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
    this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
    this.lblTitle.Location = new System.Drawing.Point(32, 0);
    this.lblTitle.Name = "lblTitle";
    this.lblTitle.Size = new System.Drawing.Size(460, 34);
    this.lblTitle.TabIndex = 1;
    this.lblTitle.Text = "PP30_UICOMPONENTS_EDITOR_HTMLSOURCE_CAPTION";
    this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
    // 
    // picCaption
    // 
    this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
    this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
    this.picCaption.Location = new System.Drawing.Point(0, 0);
    this.picCaption.Name = "picCaption";
    this.picCaption.Size = new System.Drawing.Size(32, 34);
    this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
    this.picCaption.TabIndex = 0;
    this.picCaption.TabStop = false;
    // 
    // panelCaption_sep1
    // 
    this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
    this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.panelCaption_sep1.Location = new System.Drawing.Point(0, 34);
    this.panelCaption_sep1.Name = "panelCaption_sep1";
    this.panelCaption_sep1.Size = new System.Drawing.Size(492, 1);
    this.panelCaption_sep1.TabIndex = 2;
    // 
    // panelCaption_sep2
    // 
    this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
    this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
    this.panelCaption_sep2.Name = "panelCaption_sep2";
    this.panelCaption_sep2.Size = new System.Drawing.Size(492, 1);
    this.panelCaption_sep2.TabIndex = 3;
    // 
    // panelClient
    // 
    this.panelClient.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                            this.tbHTMLsource,
                                                                            this.panelClientBottom,
                                                                            this.panelButtons,
                                                                            this.smartToolBar1});
    this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
    this.panelClient.DockPadding.Left = 10;
    this.panelClient.DockPadding.Right = 10;
    this.panelClient.DockPadding.Top = 10;
    this.panelClient.Location = new System.Drawing.Point(0, 36);
    this.panelClient.Name = "panelClient";
    this.panelClient.Size = new System.Drawing.Size(492, 322);
    this.panelClient.TabIndex = 8;
    // 
    // panelClientBottom
    // 
    this.panelClientBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.panelClientBottom.Location = new System.Drawing.Point(10, 290);
    this.panelClientBottom.Name = "panelClientBottom";
    this.panelClientBottom.Size = new System.Drawing.Size(472, 4);
    this.panelClientBottom.TabIndex = 9;
    // 
    // panelButtons
    // 
    this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                             this.btnOK,
                                                                             this.panelButtons_sep1,
                                                                             this.btnCancel,
                                                                             this.btnHelp,
                                                                             this.panelBottom_Sep1});
    this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
    this.panelButtons.Location = new System.Drawing.Point(10, 294);
    this.panelButtons.Name = "panelButtons";
    this.panelButtons.Size = new System.Drawing.Size(472, 28);
    this.panelButtons.TabIndex = 8;
    // 
    // btnOK
    // 
    this.btnOK.BackColor = System.Drawing.SystemColors.Control;
    this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
    this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
    this.btnOK.Location = new System.Drawing.Point(284, 6);
    this.btnOK.Name = "btnOK";
    this.btnOK.Size = new System.Drawing.Size(92, 22);
    this.btnOK.TabIndex = 0;
    this.btnOK.Text = "BTN_OK";
    // 
    // panelButtons_sep1
    // 
    this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
    this.panelButtons_sep1.Location = new System.Drawing.Point(376, 6);
    this.panelButtons_sep1.Name = "panelButtons_sep1";
    this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
    this.panelButtons_sep1.TabIndex = 2;
    // 
    // btnCancel
    // 
    this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
    this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
    this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
    this.btnCancel.Location = new System.Drawing.Point(380, 6);
    this.btnCancel.Name = "btnCancel";
    this.btnCancel.Size = new System.Drawing.Size(92, 22);
    this.btnCancel.TabIndex = 1;
    this.btnCancel.Text = "BTN_CANCEL";
    // 
    // btnHelp
    // 
    this.btnHelp.BackColor = System.Drawing.SystemColors.Control;
    this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
    this.btnHelp.Location = new System.Drawing.Point(0, 6);
    this.btnHelp.Name = "btnHelp";
    this.btnHelp.Size = new System.Drawing.Size(92, 22);
    this.btnHelp.TabIndex = 2;
    this.btnHelp.Text = "BTN_HELP";
    this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
    // 
    // panelBottom_Sep1
    // 
    this.panelBottom_Sep1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                 this.panelBottom_Sep3,
                                                                                 this.panelBottom_Sep2});
    this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
    this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
    this.panelBottom_Sep1.Name = "panelBottom_Sep1";
    this.panelBottom_Sep1.Size = new System.Drawing.Size(472, 6);
    this.panelBottom_Sep1.TabIndex = 4;
    // 
    // panelBottom_Sep3
    // 
    this.panelBottom_Sep3.BackColor = System.Drawing.Color.White;
    this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
    this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
    this.panelBottom_Sep3.Name = "panelBottom_Sep3";
    this.panelBottom_Sep3.Size = new System.Drawing.Size(472, 1);
    this.panelBottom_Sep3.TabIndex = 1;
    // 
    // panelBottom_Sep2
    // 
    this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
    this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
    this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
    this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
    this.panelBottom_Sep2.Name = "panelBottom_Sep2";
    this.panelBottom_Sep2.Size = new System.Drawing.Size(472, 1);
    this.panelBottom_Sep2.TabIndex = 0;
    // 
    // HTMLsource
    // 
    this.AcceptButton = this.btnOK;
    this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
    this.CancelButton = this.btnCancel;
    this.ClientSize = new System.Drawing.Size(492, 373);
    this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                this.panelClient,
                                                                this.panelDesc});
    this.DockPadding.Bottom = 15;
    this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
    this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
    this.KeyPreview = true;
    this.MinimizeBox = false;
    this.MinimumSize = new System.Drawing.Size(320, 200);
    this.Name = "HTMLsource";
    this.ShowInTaskbar = false;
    this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
    this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
    this.Text = "PP30_UICOMPONENTS_EDITOR_HTMLSOURCE_CAPTION";
    this.panelDesc.ResumeLayout(false);
    this.panelClient.ResumeLayout(false);
    this.panelButtons.ResumeLayout(false);
    this.panelBottom_Sep1.ResumeLayout(false);
    this.ResumeLayout(false);

  }
		#endregion

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog, with the form passed as the owner.
			ComponentHelpUtils.ShowHelp( this, "EditHTMLSource.htm" );
		}
	}
}
