/*
 * Shows a modal Windows Forms dialog that collects a link's source, title and optional
 * description. The constructor builds the controls, applies the shared font, shows the browse
 * button only when the caller allows it, and replaces the placeholder captions with localized
 * strings. The caller fills and reads the three values through the Link properties. OK closes the
 * dialog only when the source and title are both non-empty, and Cancel closes it through the
 * button's DialogResult.
 */
using System;
using System.Text;
using System.Drawing;
using System.Security;
using System.Resources;
using System.Windows.Forms;
using System.ComponentModel;
using Xceed.Editors;
using QuariTo.PolicyPatrol.UI.Resources;

namespace QuariTo.PolicyPatrol.UI.Misc
{
	/// <summary>
	/// Summary description for frmAddLink.
	/// </summary>
	public class frmAddLink : System.Windows.Forms.Form
	{
        private Xceed.Editors.WinButton btnCancel;
        private Xceed.Editors.WinButton btnOK;
        private Xceed.Editors.WinButton btnSrc;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private System.Windows.Forms.Label lblDesc;
		private System.Windows.Forms.Label lblLinkTitle;
		private System.Windows.Forms.Label lblHREF;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelSep2;
		private System.Windows.Forms.Panel panelSep1;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
        private Xceed.Editors.WinPanel panelButtons;
        private Xceed.Editors.WinPanel panelButtonsTop1;
        private Xceed.Editors.WinTextBox txtSrc;
        private Xceed.Editors.WinTextBox txtTitle;
        private Xceed.Editors.WinTextBox txtDesc;
        private System.Windows.Forms.Panel panelButtonsTop2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		
		/// <summary>
		/// CanBrowse only shows or hides the "..." button, so a source can still be typed by hand
		/// either way.
		/// </summary>
		public frmAddLink(bool CanBrowse) : base()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent so that the child controls already exist when the
			// font is applied.
			QuariTo.PolicyPatrol.UI.Resources.ResourceUtils.UpdateFont(this);
			
			// Init contol
			this.btnSrc.Visible = CanBrowse;
			// These localized texts overwrite the placeholder keys that InitializeComponent
			// assigned.
			this.Text			= ResourceUtils.GetString("MULTIEDITOR_ADDLINK_CAPTION");
			this.lblTitle.Text	= ResourceUtils.GetString("MULTIEDITOR_ADDLINK_LBLTITLE");
			this.lblTitleDesc.Text = ResourceUtils.GetString("MULTIEDITOR_ADDLINK_LBLTITLEDESC");
			this.lblHREF.Text	= ResourceUtils.GetString("MULTIEDITOR_ADDLINK_LBLHREF");
			this.lblLinkTitle.Text = ResourceUtils.GetString("MULTIEDITOR_ADDLINK_LBLLINKTITLE");
			this.lblDesc.Text	= ResourceUtils.GetString("MULTIEDITOR_ADDLINK_LBLLINKDESC");
			this.btnOK.Text		= ResourceUtils.GetString("BTN_OK");
			this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components may be null, so it is disposed only when it was created and disposing
				// is true.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// Accepts one existing file only, and cancelling the dialog leaves the source box
			// unchanged.
			OpenFileDialog	oDlg = new OpenFileDialog();
			
			oDlg.Multiselect	= false;
			oDlg.CheckFileExists= true;
			oDlg.CheckPathExists= true;
			oDlg.Filter			= ResourceUtils.GetString("MULTIEDITOR_FILTER_LINKS");
			
			if (oDlg.ShowDialog() == DialogResult.OK)
			{
				// The full chosen path replaces any text already in the source box.
				this.txtSrc.TextBoxArea.Text	= oDlg.FileName;
			}
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// The source is checked before the title, so if both are empty only the source message
			// appears. Each failure returns and leaves the dialog open, and the description may
			// stay empty.
			if (this.txtSrc.Text.Length == 0)
			{
				MessageBox.Show(this,ResourceUtils.GetString("MULTIEDITOR_ADDLINK_ERROR_MUSTENTERHREF"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			
			if (this.txtTitle.Text.Length == 0)
			{
				MessageBox.Show(this,ResourceUtils.GetString("MULTIEDITOR_ADDLINK_ERROR_MUSTENTERTITLE"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}

			// DialogResult.OK tells the caller of ShowDialog that the Link properties now hold
			// values that passed both checks.
			this.DialogResult = DialogResult.OK;
			this.Close();
		}
		
		/// <summary>
		/// The getters and setters use the inner TextBoxArea directly, so setting these before the
		/// form is shown fills the fields in advance.
		/// </summary>
		public string LinkSrc
		{
			get {return this.txtSrc.TextBoxArea.Text;}
			set {this.txtSrc.TextBoxArea.Text = value;}
		}

		public string LinkTitle
		{
			get {return this.txtTitle.TextBoxArea.Text;}
			set {this.txtTitle.TextBoxArea.Text = value;}
		}

		public string LinkDescription
		{
			get {return this.txtDesc.TextBoxArea.Text;}
			set {this.txtDesc.TextBoxArea.Text = value;}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddLink));
            this.panelDesc = new System.Windows.Forms.Panel();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_sep2 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnOK = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.panelButtonsTop2 = new System.Windows.Forms.Panel();
            this.txtDesc = new Xceed.Editors.WinTextBox();
            this.lblDesc = new System.Windows.Forms.Label();
            this.panelSep2 = new System.Windows.Forms.Panel();
            this.txtTitle = new Xceed.Editors.WinTextBox();
            this.lblLinkTitle = new System.Windows.Forms.Label();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.txtSrc = new Xceed.Editors.WinTextBox();
            this.btnSrc = new Xceed.Editors.WinButton();
            this.lblHREF = new System.Windows.Forms.Label();
            this.panelDesc.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSrc)).BeginInit();
            this.txtSrc.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelDesc
            // 
            this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
            this.panelDesc.Controls.Add(this.lblTitleDesc);
            this.panelDesc.Controls.Add(this.lblTitle);
            this.panelDesc.Controls.Add(this.picCaption);
            this.panelDesc.Controls.Add(this.panelCaption_sep1);
            this.panelDesc.Controls.Add(this.panelCaption_sep2);
            this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelDesc.Location = new System.Drawing.Point(0, 0);
            this.panelDesc.Name = "panelDesc";
            this.panelDesc.Size = new System.Drawing.Size(392, 40);
            this.panelDesc.TabIndex = 7;
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(360, 16);
            this.lblTitleDesc.TabIndex = 12;
            this.lblTitleDesc.Text = "[description]";
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(360, 20);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "[PROPERTIES CAPTION]";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseMnemonic = false;
            // 
            // picCaption
            // 
            this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(0, 0);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(32, 38);
            this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.picCaption.TabIndex = 0;
            this.picCaption.TabStop = false;
            // 
            // panelCaption_sep1
            // 
            this.panelCaption_sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep1.Location = new System.Drawing.Point(0, 38);
            this.panelCaption_sep1.Name = "panelCaption_sep1";
            this.panelCaption_sep1.Size = new System.Drawing.Size(392, 1);
            this.panelCaption_sep1.TabIndex = 2;
            // 
            // panelCaption_sep2
            // 
            this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
            this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_sep2.Location = new System.Drawing.Point(0, 39);
            this.panelCaption_sep2.Name = "panelCaption_sep2";
            this.panelCaption_sep2.Size = new System.Drawing.Size(392, 1);
            this.panelCaption_sep2.TabIndex = 3;
            // 
            // panelClient
            // 
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Controls.Add(this.txtDesc);
            this.panelClient.Controls.Add(this.lblDesc);
            this.panelClient.Controls.Add(this.panelSep2);
            this.panelClient.Controls.Add(this.txtTitle);
            this.panelClient.Controls.Add(this.lblLinkTitle);
            this.panelClient.Controls.Add(this.panelSep1);
            this.panelClient.Controls.Add(this.txtSrc);
            this.panelClient.Controls.Add(this.lblHREF);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 40);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(392, 187);
            this.panelClient.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.btnOK);
            this.panelButtons.Controls.Add(this.panelButtonsSep1);
            this.panelButtons.Controls.Add(this.btnCancel);
            this.panelButtons.Controls.Add(this.panelButtonsTop1);
            this.panelButtons.Controls.Add(this.panelButtonsTop2);
            this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelButtons.Location = new System.Drawing.Point(10, 158);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(372, 29);
            this.panelButtons.TabIndex = 100;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(184, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsSep1.Location = new System.Drawing.Point(276, 5);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
            this.panelButtonsSep1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(280, 5);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(92, 24);
            this.btnCancel.TabIndex = 1;
            this.btnCancel.Text = "BTN_CANCEL";
            // 
            // panelButtonsTop1
            // 
            this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
            this.panelButtonsTop1.Name = "panelButtonsTop1";
            this.panelButtonsTop1.Size = new System.Drawing.Size(372, 4);
            this.panelButtonsTop1.TabIndex = 0;
            // 
            // panelButtonsTop2
            // 
            this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop2.Name = "panelButtonsTop2";
            this.panelButtonsTop2.Size = new System.Drawing.Size(372, 1);
            this.panelButtonsTop2.TabIndex = 1;
            // 
            // txtDesc
            // 
            this.txtDesc.Controls.Add(this.txtDesc.TextBoxArea);
            this.txtDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtDesc.DropDownButton = null;
            this.txtDesc.Location = new System.Drawing.Point(10, 106);
            this.txtDesc.Name = "txtDesc";
            this.txtDesc.Size = new System.Drawing.Size(372, 20);
            this.txtDesc.TabIndex = 22;
            this.txtDesc.TextBoxArea.Name = "";
            this.txtDesc.TextBoxArea.SelectOnFocus = true;
            this.txtDesc.TextBoxArea.TabIndex = 0;
            this.txtDesc.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblDesc
            // 
            this.lblDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblDesc.Location = new System.Drawing.Point(10, 90);
            this.lblDesc.Name = "lblDesc";
            this.lblDesc.Size = new System.Drawing.Size(372, 16);
            this.lblDesc.TabIndex = 17;
            this.lblDesc.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_LBLLINKDESC";
            // 
            // panelSep2
            // 
            this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep2.Location = new System.Drawing.Point(10, 86);
            this.panelSep2.Name = "panelSep2";
            this.panelSep2.Size = new System.Drawing.Size(372, 4);
            this.panelSep2.TabIndex = 16;
            // 
            // txtTitle
            // 
            this.txtTitle.Controls.Add(this.txtTitle.TextBoxArea);
            this.txtTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtTitle.DropDownButton = null;
            this.txtTitle.Location = new System.Drawing.Point(10, 66);
            this.txtTitle.Name = "txtTitle";
            this.txtTitle.Size = new System.Drawing.Size(372, 20);
            this.txtTitle.TabIndex = 21;
            this.txtTitle.TextBoxArea.Name = "";
            this.txtTitle.TextBoxArea.SelectOnFocus = true;
            this.txtTitle.TextBoxArea.TabIndex = 0;
            this.txtTitle.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // lblLinkTitle
            // 
            this.lblLinkTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblLinkTitle.Location = new System.Drawing.Point(10, 50);
            this.lblLinkTitle.Name = "lblLinkTitle";
            this.lblLinkTitle.Size = new System.Drawing.Size(372, 16);
            this.lblLinkTitle.TabIndex = 14;
            this.lblLinkTitle.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_LBLLINKTITLE";
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep1.Location = new System.Drawing.Point(10, 46);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(372, 4);
            this.panelSep1.TabIndex = 13;
            // 
            // txtSrc
            // 
            this.txtSrc.Controls.Add(this.txtSrc.TextBoxArea);
            this.txtSrc.Controls.Add(this.btnSrc);
            this.txtSrc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtSrc.DropDownButton = null;
            this.txtSrc.Location = new System.Drawing.Point(10, 26);
            this.txtSrc.Name = "txtSrc";
            this.txtSrc.Size = new System.Drawing.Size(372, 20);
            this.txtSrc.TabIndex = 20;
            this.txtSrc.TextBoxArea.Name = "";
            this.txtSrc.TextBoxArea.SelectOnFocus = true;
            this.txtSrc.TextBoxArea.TabIndex = 0;
            this.txtSrc.UIStyle = Xceed.UI.UIStyle.Office2003;
            // 
            // btnSrc
            // 
            this.btnSrc.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnSrc.Location = new System.Drawing.Point(346, 0);
            this.btnSrc.Name = "btnSrc";
            this.btnSrc.Size = new System.Drawing.Size(24, 18);
            this.btnSrc.TabIndex = 1;
            this.btnSrc.Text = "...";
            this.btnSrc.Click += new System.EventHandler(this.btnBrowse_Click);
            // 
            // lblHREF
            // 
            this.lblHREF.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblHREF.Location = new System.Drawing.Point(10, 10);
            this.lblHREF.Name = "lblHREF";
            this.lblHREF.Size = new System.Drawing.Size(372, 16);
            this.lblHREF.TabIndex = 10;
            this.lblHREF.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_LBGLHREF";
            // 
            // frmAddLink
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(392, 242);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelDesc);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 250);
            this.Name = "frmAddLink";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_CAPTION";
            this.panelDesc.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtTitle)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtSrc)).EndInit();
            this.txtSrc.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
	}
}
