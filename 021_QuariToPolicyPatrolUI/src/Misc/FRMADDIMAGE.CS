using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.UI.Resources;

namespace QuariTo.PolicyPatrol.UI.Misc
{
	public class frmAddImage : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelDesc;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblSrc;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Label lblAlt;
		private System.Windows.Forms.Panel panelSep2;
		private System.Windows.Forms.Label lblBorder;
		private System.Windows.Forms.Panel panelBorder;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;

		private Xceed.Editors.WinTextBox txtSrc;
		private Xceed.Editors.WinButton btnSrc;
		private Xceed.Editors.WinTextBox txtAlt;
		private Xceed.Editors.WinComboBox comboBorder;
		private Xceed.Editors.WinButton btnBorder;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmAddImage(bool CanBrowse)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ResourceUtils.UpdateFont(this);
			//set control static texts/captions
			btnSrc.Visible				 = CanBrowse;
			this.Text					 = ResourceUtils.GetString("MULTIEDITOR_ADDIMAGE_CAPTION");
			this.lblTitle.Text			 = ResourceUtils.GetString("MULTIEDITOR_ADDIMAGE_LBLTITLE");
			this.lblTitleDesc.Text		 = ResourceUtils.GetString("MULTIEDITOR_ADDIMAGE_LBLTITLEDESC");
			this.lblSrc.Text			 = ResourceUtils.GetString("MULTIEDITOR_ADDIMAGE_LBLSRC");
			this.lblAlt.Text			 = ResourceUtils.GetString("MULTIEDITOR_ADDIMAGE_LBLALT");
			this.lblBorder.Text			 = ResourceUtils.GetString("MULTIEDITOR_ADDIMAGE_LBLBORDER");
			this.btnOK.Text				 = ResourceUtils.GetString("BTN_OK");
			this.btnCancel.Text			 = ResourceUtils.GetString("BTN_CANCEL");

			comboBorder.SelectedIndex	 = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Properties
		public string ImageSrc
		{
			get
			{
				return txtSrc.TextBoxArea.Text;
			}
			set
			{
				txtSrc.TextBoxArea.Text = value;
			}
		}

		public string AltText
		{
			get
			{
				return txtAlt.TextBoxArea.Text;
			}
			set
			{
				txtAlt.TextBoxArea.Text = value;
			}
		}

		public int BorderWidth
		{
			get
			{
				return Convert.ToInt32((comboBorder.SelectedItem.Values)[0]);
			}
			set
			{
				comboBorder.TextBoxArea.Text = value.ToString();
			}
		}
		#endregion //Properties
		
		#region Event Handlers
		
		#region Button Events

		private void btnBrowse_Click(object sender, System.EventArgs e) {
			OpenFileDialog oDialog = new OpenFileDialog();
			oDialog.Multiselect = false;
			oDialog.CheckFileExists = true;
			oDialog.CheckPathExists = true;
			oDialog.Filter = ResourceUtils.GetString("MULTIEDITOR_FILTER_PICTURES");
			if (oDialog.ShowDialog(this) == System.Windows.Forms.DialogResult.OK)
				this.txtSrc.Text = oDialog.FileName;
		}

		private void btnOK_Click(object sender, System.EventArgs e) {
			if (this.txtSrc.Text.Length == 0) {
				MessageBox.Show(this,ResourceUtils.GetString("MULTIEDITOR_ADDIMAGE_ERROR_MUSTENTERSRC"),
					ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
			Close();
		}

		#endregion //Button Events

		#endregion //Event Handlers

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddImage));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelBorder = new System.Windows.Forms.Panel();
			this.comboBorder = new Xceed.Editors.WinComboBox();
			this.btnBorder = new Xceed.Editors.WinButton();
			this.lblBorder = new System.Windows.Forms.Label();
			this.panelSep2 = new System.Windows.Forms.Panel();
			this.txtAlt = new Xceed.Editors.WinTextBox();
			this.lblAlt = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtSrc = new Xceed.Editors.WinTextBox();
			this.btnSrc = new Xceed.Editors.WinButton();
			this.lblSrc = new System.Windows.Forms.Label();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelDesc.SuspendLayout();
			this.panelClient.SuspendLayout();
			this.panelBorder.SuspendLayout();
			this.comboBorder.BeginInit();
			this.comboBorder.DropDownControl.BeginInit();
			this.comboBorder.SuspendLayout();
			this.txtAlt.BeginInit();
			this.txtSrc.BeginInit();
			this.txtSrc.SuspendLayout();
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
			this.panelDesc.Size = new System.Drawing.Size(392, 40);
			this.panelDesc.TabIndex = 8;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(360, 16);
			this.lblTitleDesc.TabIndex = 10;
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
			this.lblTitle.TabIndex = 11;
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
			this.panelClient.Controls.Add(this.panelBorder);
			this.panelClient.Controls.Add(this.lblBorder);
			this.panelClient.Controls.Add(this.panelSep2);
			this.panelClient.Controls.Add(this.txtAlt);
			this.panelClient.Controls.Add(this.lblAlt);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.txtSrc);
			this.panelClient.Controls.Add(this.lblSrc);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(392, 187);
			this.panelClient.TabIndex = 0;
			// 
			// panelBorder
			// 
			this.panelBorder.Controls.Add(this.comboBorder);
			this.panelBorder.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelBorder.Location = new System.Drawing.Point(10, 106);
			this.panelBorder.Name = "panelBorder";
			this.panelBorder.Size = new System.Drawing.Size(62, 52);
			this.panelBorder.TabIndex = 2;
			// 
			// comboBorder
			// 
			this.comboBorder.AllowFreeText = false;
			this.comboBorder.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			// 
			// comboBorder.TextBoxArea
			// 
			this.comboBorder.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboBorder.TextBoxArea.HideCaret = true;
			this.comboBorder.TextBoxArea.Name = "";
			this.comboBorder.TextBoxArea.ReadOnly = true;
			this.comboBorder.TextBoxArea.SelectOnFocus = true;
			this.comboBorder.TextBoxArea.TabIndex = 0;
			this.comboBorder.Controls.Add(this.comboBorder.TextBoxArea);
			this.comboBorder.Controls.Add(this.btnBorder);
			this.comboBorder.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboBorder.DropDownButton = this.btnBorder;
			// 
			// 
			// 
			this.comboBorder.DropDownControl.Size = new System.Drawing.Size(60, 96);
			this.comboBorder.DropDownControl.TabIndex = 0;
			this.comboBorder.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {"0"}));
			this.comboBorder.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {"1"}));
			this.comboBorder.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {"2"}));
			this.comboBorder.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {"3"}));
			this.comboBorder.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {"4"}));
			this.comboBorder.Items.Add(new Xceed.Editors.ComboBoxItem(new object[] {"5"}));
			this.comboBorder.Location = new System.Drawing.Point(0, 0);
			this.comboBorder.Name = "comboBorder";
			this.comboBorder.Size = new System.Drawing.Size(62, 20);
			this.comboBorder.TabIndex = 0;
			this.comboBorder.UIStyle = Xceed.UI.UIStyle.Professional;
			// 
			// btnBorder
			// 
			this.btnBorder.BackColor = System.Drawing.SystemColors.Control;
			this.btnBorder.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.Normal, Xceed.Editors.ButtonImageType.ComboDropDown);
			this.btnBorder.CanSelect = false;
			this.btnBorder.CausesValidation = false;
			this.btnBorder.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnBorder.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnBorder.Location = new System.Drawing.Point(44, 0);
			this.btnBorder.Name = "btnBorder";
			this.btnBorder.Size = new System.Drawing.Size(16, 18);
			this.btnBorder.TabIndex = 1;
			// 
			// lblBorder
			// 
			this.lblBorder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBorder.Location = new System.Drawing.Point(10, 90);
			this.lblBorder.Name = "lblBorder";
			this.lblBorder.Size = new System.Drawing.Size(372, 16);
			this.lblBorder.TabIndex = 18;
			this.lblBorder.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_LBLBORDER";
			// 
			// panelSep2
			// 
			this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep2.Location = new System.Drawing.Point(10, 86);
			this.panelSep2.Name = "panelSep2";
			this.panelSep2.Size = new System.Drawing.Size(372, 4);
			this.panelSep2.TabIndex = 17;
			// 
			// txtAlt
			// 
			this.txtAlt.Controls.Add(this.txtAlt.TextBoxArea);
			this.txtAlt.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtAlt.DropDownButton = null;
			this.txtAlt.Location = new System.Drawing.Point(10, 66);
			this.txtAlt.Name = "txtAlt";
			this.txtAlt.Size = new System.Drawing.Size(372, 20);
			this.txtAlt.TabIndex = 1;
			// 
			// 
			// 
			this.txtAlt.TextBoxArea.Name = "";
			this.txtAlt.TextBoxArea.SelectOnFocus = true;
			this.txtAlt.TextBoxArea.TabIndex = 0;
			this.txtAlt.UIStyle = Xceed.UI.UIStyle.Professional;
			// 
			// lblAlt
			// 
			this.lblAlt.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAlt.Location = new System.Drawing.Point(10, 50);
			this.lblAlt.Name = "lblAlt";
			this.lblAlt.Size = new System.Drawing.Size(372, 16);
			this.lblAlt.TabIndex = 15;
			this.lblAlt.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_LBLALT";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(10, 46);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(372, 4);
			this.panelSep1.TabIndex = 14;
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
			this.txtSrc.TabIndex = 0;
			// 
			// 
			// 
			this.txtSrc.TextBoxArea.Name = "";
			this.txtSrc.TextBoxArea.SelectOnFocus = true;
			this.txtSrc.TextBoxArea.TabIndex = 0;
			this.txtSrc.UIStyle = Xceed.UI.UIStyle.Professional;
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
			// lblSrc
			// 
			this.lblSrc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSrc.Location = new System.Drawing.Point(10, 10);
			this.lblSrc.Name = "lblSrc";
			this.lblSrc.Size = new System.Drawing.Size(372, 16);
			this.lblSrc.TabIndex = 11;
			this.lblSrc.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_LBLSRC";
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
			this.panelButtons.TabIndex = 99;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Professional;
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
			// frmAddImage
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
			this.Name = "frmAddImage";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_UICOMPONENTS_EDITOR_ADDIMAGE_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelBorder.ResumeLayout(false);
			this.comboBorder.DropDownControl.EndInit();
			this.comboBorder.EndInit();
			this.comboBorder.ResumeLayout(false);
			this.txtAlt.EndInit();
			this.txtSrc.EndInit();
			this.txtSrc.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
