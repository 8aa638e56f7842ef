/*
 * A modal dialog that asks the user for a folder path, either typed into a text box or picked with
 * the standard folder browser when browsing is allowed. The constructor takes its texts from its
 * arguments, or from resource strings when they are empty, and calls LayoutUtils.LoadControlSize;
 * Dispose calls SaveControlSize. OK starts disabled and is enabled only while the text box holds
 * text. After ShowDialog returns OK, the caller reads the path through Folder.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	/// <summary>
	/// Dialog box for getting a folder/directory from the user
	/// </summary>
	public class frmSelectFolder : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblFilename;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinTextBox txtFolder;
		private Xceed.Editors.WinButton btnFolder;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="Caption">Title</param>
		/// <param name="Title">Title</param>
		/// <param name="TitleDesc">Title Descriptor</param>
		/// <param name="LabelTitle">Text label on the frame</param>
		/// <param name="CanBrowse">Selects if the filename has a '...' button</param>
		public frmSelectFolder(string Caption, string Title, string TitleDesc, string LabelTitle, bool CanBrowse)
		{
			// Any exception during setup is shown in frmException rather than thrown, so the
			// dialog can still open partly set up.
			try
			{
				// Required for Windows Form Designer support
				InitializeComponent();

				Resources.ResourceUtils.UpdateFont(this);

				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				btnFolder.Visible = CanBrowse;

				// Caption alone decides whether Title and TitleDesc are used, so a non-empty
				// Caption with an empty Title leaves the title label blank.
				if (Caption.Length > 0)
				{
					this.Text = Caption;
					lblTitle.Text = Title;
					lblTitleDesc.Text = TitleDesc;
				}
				else
				{
					this.Text = Resources.ResourceUtils.GetString("FRM_SELECTFOLDER_CAPTION");
					lblTitle.Text = Resources.ResourceUtils.GetString("FRM_SELECTFOLDER_TITLE");
					lblTitleDesc.Text = Resources.ResourceUtils.GetString("FRM_SELECTFOLDER_TITLEDESC");
				}

				// An empty LabelTitle falls back to the resource text for the field label.
				if (LabelTitle.Length > 0)
				{
					lblFilename.Text = LabelTitle;
				}
				else
				{
					lblFilename.Text = Resources.ResourceUtils.GetString("FRM_SELECTFOLDER_LBLFILENAME");
				}

				// Button texts always come from resources, replacing the designer placeholders
				// such as "BTN_OK".
				btnFolder.Text = Resources.ResourceUtils.GetString("BTN_BROWSE");
				btnOK.Text = Resources.ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = Resources.ResourceUtils.GetString("BTN_CANCEL");
				btnHelp.Text = Resources.ResourceUtils.GetString("BTN_HELP");
			}
			catch(Exception err)
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// This runs only when disposing is true, so the size is saved on an explicit
					// Dispose or Close, not from a finalizer.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception err)
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectFolder));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtFolder = new Xceed.Editors.WinTextBox();
			this.btnFolder = new Xceed.Editors.WinButton();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.lblFilename = new System.Windows.Forms.Label();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtFolder)).BeginInit();
			this.txtFolder.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(392, 40);
			this.panelDesc.TabIndex = 3;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(360, 16);
			this.lblTitleDesc.TabIndex = 18;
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
			this.lblTitle.TabIndex = 19;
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
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.txtFolder);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Controls.Add(this.lblFilename);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(392, 117);
			this.panelClient.TabIndex = 4;
			// 
			// txtFolder
			// 
			this.txtFolder.Controls.Add(this.txtFolder.TextBoxArea);
			this.txtFolder.Controls.Add(this.btnFolder);
			this.txtFolder.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtFolder.DropDownButton = null;
			this.txtFolder.Location = new System.Drawing.Point(10, 26);
			this.txtFolder.Name = "txtFolder";
			this.txtFolder.Size = new System.Drawing.Size(372, 20);
			this.txtFolder.TabIndex = 102;
			this.txtFolder.TextBoxArea.Name = "";
			this.txtFolder.TextBoxArea.SelectOnFocus = true;
			this.txtFolder.TextBoxArea.TabIndex = 0;
			this.txtFolder.TextBoxArea.TextChanged += new System.EventHandler(this.txtFilename_TextChanged);
			this.txtFolder.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnFolder
			// 
			this.btnFolder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnFolder.Location = new System.Drawing.Point(346, 0);
			this.btnFolder.Name = "btnFolder";
			this.btnFolder.Size = new System.Drawing.Size(24, 18);
			this.btnFolder.TabIndex = 1;
			this.btnFolder.Text = "...";
			this.btnFolder.Click += new System.EventHandler(this.btnBrowse_Click);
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
			this.panelButtons.Location = new System.Drawing.Point(10, 88);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(372, 29);
			this.panelButtons.TabIndex = 101;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Enabled = false;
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
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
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
			// lblFilename
			// 
			this.lblFilename.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblFilename.Location = new System.Drawing.Point(10, 10);
			this.lblFilename.Name = "lblFilename";
			this.lblFilename.Size = new System.Drawing.Size(372, 16);
			this.lblFilename.TabIndex = 8;
			this.lblFilename.Text = "PP30_UTILS_FRMSELECTFILE_LBLFILENAME";
			// 
			// frmSelectFolder
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 172);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 180);
			this.Name = "frmSelectFolder";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_UTILS_FRMSELECTFILE_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtFolder)).EndInit();
			this.txtFolder.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// The folder selected by the user
		/// </summary>
		public string Folder
		{
			// Returns the raw text, which may be a typed path that was never checked to exist.
			get
			{
				return txtFolder.Text;
			}
			set
			{
				txtFolder.Text = value;
			}
		}

		/// <summary>
		/// Enable the OK button if they typed a folder
		/// </summary>
		private void txtFilename_TextChanged(object sender, System.EventArgs e)
		{
			try
			{
				// OK follows the text length; clearing the last character disables it again, and
				// typing "C" enables it.
				btnOK.Enabled = (txtFolder.Text.Length > 0);
			}
			catch(Exception err)
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}

		/// <summary>
		///  Browse for a folder
		/// </summary>
		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			try
			{
				System.Windows.Forms.FolderBrowserDialog f = new System.Windows.Forms.FolderBrowserDialog();

				// Cancelling the browser leaves the current text unchanged.
				if (f.ShowDialog(this) == DialogResult.OK)
				{
					txtFolder.Text = f.SelectedPath;
				}
			}
			catch(Exception err)
			{
				frmException f = new frmException(err);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// User pressed OK
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Empty text leaves the dialog open with no result set.
			if (txtFolder.Text.Length == 0)
			{
				return;
			}

			// Setting DialogResult makes ShowDialog return OK; the Cancel result comes from the
			// DialogResult set on btnCancel in the designer.
			this.DialogResult = DialogResult.OK;

			Close();
		}

		/// <summary>
		/// Help
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
		}
	}
}
