/*
 * A modal dialog that asks for a new folder's name and an optional description. The constructor
 * builds the controls, applies localized texts and the stored window size, and pre-selects a
 * default name. Callers read FolderName and FolderDesc after ShowDialog returns OK. The OK button
 * returns OK only when the name is not blank, and Cancel closes through the button's DialogResult.
 * Exceptions are shown in an exception dialog instead of being thrown to the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Summary description for frmNewFolder.
	/// </summary>
	public class frmNewFolder : Form
	{
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblName;
		private Xceed.Editors.WinButton btnOK;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private System.Windows.Forms.Panel panelSep2;
		private Xceed.Editors.WinTextBox txtName;
		private System.Windows.Forms.Label lblFolderDesc;
		private Xceed.Editors.WinTextBox txtFolderDesc;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private System.Windows.Forms.Panel panelSep3;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinPanel panelButtons;
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor,Dispose
		public frmNewFolder()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
			
				// Localization
				ResourceUtils.UpdateFont(this);
				// This runs after InitializeComponent, so the saved size overrides the designer
				// size. Dispose writes the size back.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				Text													= ResourceUtils.GetString("FRM_NEWFOLDER_CAPTION");
				lblTitle.Text											= ResourceUtils.GetString("FRM_NEWFOLDER_TITLE");
				lblTitleDesc.Text										= ResourceUtils.GetString("FRM_NEWFOLDER_TITLEDESC");
				lblName.Text											= ResourceUtils.GetString("FRM_NEWFOLDER_LBLFOLDERNAME");
				lblFolderDesc.Text										= ResourceUtils.GetString("FRM_NEWFOLDER_LBLFOLDERDESC");
				btnOK.Text												= ResourceUtils.GetString("BTN_OK");
				btnCancel.Text											= ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text											= ResourceUtils.GetString("BTN_HELP");
				txtName.Text											= ResourceUtils.GetString("FRM_NEWFOLDER_DEFAULTNAME");
				// Because the default name is selected, the first keystroke replaces it.
				txtName.TextBoxArea.SelectAll();
			}
			catch(Exception ex)
			{
				// The failure is swallowed, so the form still opens, possibly with some captions
				// not yet localized.
				frmException dlgException									= new frmException(ex);
				dlgException.ShowDialog();
			}
		}
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved only on an explicit dispose, and before the components are
					// released.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException dlgException									= new frmException(ex);
				dlgException.ShowDialog();
			}
		}
		#endregion
		#region Properties

		/// <summary>
		/// The untrimmed text is returned. For example, "  Docs " comes back with its spaces,
		/// although the OK check trims it.
		/// </summary>
		public string FolderName
		{
			get
			{
				return txtName.Text;
			}
			set
			{
				txtName.Text		= value;
			}
		}

		/// <summary>
		/// The text may be empty. It is multiline and limited to 100 characters.
		/// </summary>
		public string FolderDesc
		{
			get
			{
				return txtFolderDesc.Text;
			}
			set
			{
				txtFolderDesc.Text	= value;
			}
		}

		#endregion
		#region Event Handlers

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// A name of "   " trims to length 0. The message box appears, focus returns to the
				// name box, and the dialog stays open.
				if (txtName.Text.Trim().Length == 0)
				{
					MessageBox.Show(this, ResourceUtils.GetString("FRM_NEWFOLDER_FOLDERNAMEEMPTY"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
					txtName.Focus();
					return;
				}
				// Setting DialogResult ends ShowDialog with OK. Enter reaches this handler too,
				// because btnOK is the AcceptButton.
				this.DialogResult		= DialogResult.OK;
				this.Close();
			}
			catch(Exception ex)
			{
				frmException dlgException									= new frmException(ex);
				dlgException.ShowDialog();
			}
		}

		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmNewFolder));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtFolderDesc = new Xceed.Editors.WinTextBox();
			this.lblFolderDesc = new System.Windows.Forms.Label();
			this.panelSep2 = new System.Windows.Forms.Panel();
			this.txtName = new Xceed.Editors.WinTextBox();
			this.panelSep3 = new System.Windows.Forms.Panel();
			this.lblName = new System.Windows.Forms.Label();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFolderDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).BeginInit();
			this.panelButtons.SuspendLayout();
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
			this.panelDesc.Size = new System.Drawing.Size(312, 40);
			this.panelDesc.TabIndex = 5;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(280, 16);
			this.lblTitleDesc.TabIndex = 44;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(280, 20);
			this.lblTitle.TabIndex = 45;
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
			this.panelCaption_sep1.Size = new System.Drawing.Size(312, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(312, 1);
			this.panelCaption_sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.txtFolderDesc);
			this.panelClient.Controls.Add(this.lblFolderDesc);
			this.panelClient.Controls.Add(this.panelSep2);
			this.panelClient.Controls.Add(this.txtName);
			this.panelClient.Controls.Add(this.panelSep3);
			this.panelClient.Controls.Add(this.lblName);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(312, 207);
			this.panelClient.TabIndex = 6;
			// 
			// txtFolderDesc
			// 
			this.txtFolderDesc.Controls.Add(this.txtFolderDesc.TextBoxArea);
			this.txtFolderDesc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtFolderDesc.DropDownButton = null;
			this.txtFolderDesc.Location = new System.Drawing.Point(10, 66);
			this.txtFolderDesc.Name = "txtFolderDesc";
			this.txtFolderDesc.Size = new System.Drawing.Size(292, 108);
			this.txtFolderDesc.TabIndex = 1;
			this.txtFolderDesc.TextBoxArea.AcceptsReturn = true;
			this.txtFolderDesc.TextBoxArea.MaxLength = 100;
			this.txtFolderDesc.TextBoxArea.Multiline = true;
			this.txtFolderDesc.TextBoxArea.Name = "";
			this.txtFolderDesc.TextBoxArea.SelectOnFocus = true;
			this.txtFolderDesc.TextBoxArea.TabIndex = 0;
			this.txtFolderDesc.UIStyle = Xceed.UI.UIStyle.ExplorerBar;
			// 
			// lblFolderDesc
			// 
			this.lblFolderDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFolderDesc.Location = new System.Drawing.Point(10, 50);
			this.lblFolderDesc.Name = "lblFolderDesc";
			this.lblFolderDesc.Size = new System.Drawing.Size(292, 16);
			this.lblFolderDesc.TabIndex = 18;
			this.lblFolderDesc.Text = "FRM_NEWFOLDER_LBLFOLDERDESC";
			// 
			// panelSep2
			// 
			this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep2.Location = new System.Drawing.Point(10, 46);
			this.panelSep2.Name = "panelSep2";
			this.panelSep2.Size = new System.Drawing.Size(292, 4);
			this.panelSep2.TabIndex = 17;
			// 
			// txtName
			// 
			this.txtName.Controls.Add(this.txtName.TextBoxArea);
			this.txtName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtName.DropDownButton = null;
			this.txtName.Location = new System.Drawing.Point(10, 26);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(292, 20);
			this.txtName.TabIndex = 0;
			this.txtName.TextBoxArea.MaxLength = 50;
			this.txtName.TextBoxArea.Name = "";
			this.txtName.TextBoxArea.SelectOnFocus = true;
			this.txtName.TextBoxArea.TabIndex = 0;
			this.txtName.UIStyle = Xceed.UI.UIStyle.ExplorerBar;
			// 
			// panelSep3
			// 
			this.panelSep3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep3.Location = new System.Drawing.Point(10, 174);
			this.panelSep3.Name = "panelSep3";
			this.panelSep3.Size = new System.Drawing.Size(292, 4);
			this.panelSep3.TabIndex = 20;
			// 
			// lblName
			// 
			this.lblName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblName.Location = new System.Drawing.Point(10, 10);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(292, 16);
			this.lblName.TabIndex = 15;
			this.lblName.Text = "FRM_NEWFOLDER_LBLFOLDERNAME";
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 178);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(292, 29);
			this.panelButtons.TabIndex = 2;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.ExplorerBar;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(104, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(196, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(200, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(292, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(292, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// frmNewFolder
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(312, 262);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(320, 270);
			this.Name = "frmNewFolder";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "FRM_NEWFOLDER_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFolderDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtName)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// This opens the help page for this dialog, with the form as the owner.
			HelpUtils.ShowHelp(this, "NewFolder.htm");
		}
	}
}
