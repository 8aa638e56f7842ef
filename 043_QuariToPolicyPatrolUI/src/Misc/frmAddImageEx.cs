/*
 * Shows a dialog that collects an image source path, alternate text and a border width from 0 to
 * 5. The caller reads these from the public txtSrc, txtAlt and comboBorder fields after the dialog
 * closes. The constructor builds the controls first, then replaces the designer placeholder texts
 * with localized strings. OK closes with DialogResult.OK only when a source has been entered.
 * Cancel and Escape close through the Cancel result set in the designer.
 */
#region Using

using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

#endregion

namespace QuariTo.PolicyPatrol.UI.Misc
{
	public class frmAddImageEx : Form
	{
		#region Private declarations

		private Panel panelDesc;
		private Label lblTitle;
		private PictureBox picCaption;
		private Panel panelCaption_sep1;
		private Panel panelCaption_sep2;
		private Panel panelClient;
		private Panel panelButtons;
		private Button btnOK;
		private Panel panelButtons_sep1;
		private Button btnCancel;
		private Button btnHelp;
		private Panel panelBottom_Sep1;
		private Panel panelBottom_Sep3;
		private Panel panelBottom_Sep2;
		private Label lblSrc;
		private Panel panelSrc;
		public System.Windows.Forms.TextBox txtSrc;
		private Button btnBrowse;
		private Panel panelSep1;
		private Label lblAlt;
		public System.Windows.Forms.TextBox txtAlt;
		private Panel panelSep2;
		private Label lblBorder;
		private Panel panelBorder;
		public System.Windows.Forms.ComboBox comboBorder;
		private System.ComponentModel.Container components = null;

		#endregion

		/// <summary>
		/// When CanBrowse is false, the "..." button is hidden and the source must be typed.
		/// </summary>
		public frmAddImageEx(bool CanBrowse)
		{
			// This must run first, because every following line writes to controls it creates.
			InitializeComponent();
			ResourceUtils.UpdateFont(this);

			btnBrowse.Visible = CanBrowse;

			this.Text = ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDIMAGE_CAPTION");
			lblTitle.Text = ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDIMAGE_CAPTION");
			lblSrc.Text = ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDIMAGE_LBLSRC");
			lblAlt.Text = ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDIMAGE_LBLALT");
			lblBorder.Text = ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDIMAGE_LBLBORDER");
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

			// The combo is a DropDownList, so without this it would start with no selection; index
			// 0 selects border "0".
			comboBorder.SelectedIndex = 0;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region OnClick Events

		private void btnBrowse_Click(object sender, EventArgs e)
		{
			// Limits the choice to one existing file. On OK, the full path replaces whatever was
			// typed into the source box.
			OpenFileDialog dlg = new OpenFileDialog();
			dlg.Multiselect = false;
			dlg.CheckFileExists = true;
			dlg.CheckPathExists = true;
			dlg.Filter = ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_FILTER_PICTURES");

			if(dlg.ShowDialog(this) == DialogResult.OK)
			{
				txtSrc.Text = dlg.FileName;
			}
		}

		/// <summary>
		/// Enter also lands here because btnOK is the AcceptButton. An empty source shows a notice
		/// and returns, so the dialog stays open. Whitespace-only text passes this check.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Validate
			if(txtSrc.Text.Length == 0)
			{
				MessageBox.Show(this,ResourceUtils.GetString("PP_UICOMPONENTS_EDITOR_ADDIMAGE_ERROR_MUSTENTERSRC"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		#endregion

		#region Generated stuff

		/// <summary>
		/// The label and caption texts set here are placeholders that the constructor overwrites.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddImageEx));
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelBorder = new System.Windows.Forms.Panel();
			this.comboBorder = new System.Windows.Forms.ComboBox();
			this.lblBorder = new System.Windows.Forms.Label();
			this.panelSep2 = new System.Windows.Forms.Panel();
			this.txtAlt = new System.Windows.Forms.TextBox();
			this.lblAlt = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelSrc = new System.Windows.Forms.Panel();
			this.txtSrc = new System.Windows.Forms.TextBox();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.lblSrc = new System.Windows.Forms.Label();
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
			this.panelBorder.SuspendLayout();
			this.panelSrc.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.White;
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(392, 36);
			this.panelDesc.TabIndex = 8;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(360, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "PP30_UICOMPONENTS_EDITOR_ADDIMAGE_CAPTION";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
			this.panelCaption_sep1.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_sep1.TabIndex = 2;
			// 
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 35);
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
			this.panelClient.Controls.Add(this.panelSrc);
			this.panelClient.Controls.Add(this.lblSrc);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 36);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(392, 191);
			this.panelClient.TabIndex = 0;
			// 
			// panelBorder
			// 
			this.panelBorder.Controls.Add(this.comboBorder);
			this.panelBorder.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelBorder.Location = new System.Drawing.Point(10, 110);
			this.panelBorder.Name = "panelBorder";
			this.panelBorder.Size = new System.Drawing.Size(66, 53);
			this.panelBorder.TabIndex = 2;
			// 
			// comboBorder
			// 
			this.comboBorder.Dock = System.Windows.Forms.DockStyle.Top;
			this.comboBorder.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBorder.Items.AddRange(new object[] {
															 "0",
															 "1",
															 "2",
															 "3",
															 "4",
															 "5"});
			this.comboBorder.Location = new System.Drawing.Point(0, 0);
			this.comboBorder.Name = "comboBorder";
			this.comboBorder.Size = new System.Drawing.Size(66, 21);
			this.comboBorder.TabIndex = 0;
			// 
			// lblBorder
			// 
			this.lblBorder.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblBorder.Location = new System.Drawing.Point(10, 94);
			this.lblBorder.Name = "lblBorder";
			this.lblBorder.Size = new System.Drawing.Size(372, 16);
			this.lblBorder.TabIndex = 18;
			this.lblBorder.Text = "PP30_UICOMPONENTS_EDITOR_ADDLINK_LBLBORDER";
			// 
			// panelSep2
			// 
			this.panelSep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep2.Location = new System.Drawing.Point(10, 88);
			this.panelSep2.Name = "panelSep2";
			this.panelSep2.Size = new System.Drawing.Size(372, 6);
			this.panelSep2.TabIndex = 17;
			// 
			// txtAlt
			// 
			this.txtAlt.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtAlt.Location = new System.Drawing.Point(10, 68);
			this.txtAlt.Name = "txtAlt";
			this.txtAlt.Size = new System.Drawing.Size(372, 20);
			this.txtAlt.TabIndex = 1;
			this.txtAlt.Text = "";
			// 
			// lblAlt
			// 
			this.lblAlt.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAlt.Location = new System.Drawing.Point(10, 52);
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
			this.panelSep1.Size = new System.Drawing.Size(372, 6);
			this.panelSep1.TabIndex = 14;
			// 
			// panelSrc
			// 
			this.panelSrc.Controls.Add(this.txtSrc);
			this.panelSrc.Controls.Add(this.btnBrowse);
			this.panelSrc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSrc.Location = new System.Drawing.Point(10, 26);
			this.panelSrc.Name = "panelSrc";
			this.panelSrc.Size = new System.Drawing.Size(372, 20);
			this.panelSrc.TabIndex = 0;
			// 
			// txtSrc
			// 
			this.txtSrc.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtSrc.Location = new System.Drawing.Point(0, 0);
			this.txtSrc.Name = "txtSrc";
			this.txtSrc.Size = new System.Drawing.Size(348, 20);
			this.txtSrc.TabIndex = 0;
			this.txtSrc.Text = "";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnBrowse.Location = new System.Drawing.Point(348, 0);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(24, 20);
			this.btnBrowse.TabIndex = 1;
			this.btnBrowse.TabStop = false;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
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
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 163);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(372, 28);
			this.panelButtons.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(184, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(276, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(280, 6);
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
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep3);
			this.panelBottom_Sep1.Controls.Add(this.panelBottom_Sep2);
			this.panelBottom_Sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep1.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep1.Name = "panelBottom_Sep1";
			this.panelBottom_Sep1.Size = new System.Drawing.Size(372, 6);
			this.panelBottom_Sep1.TabIndex = 4;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.Color.White;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(372, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(372, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// frmAddImageEx
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 242);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 250);
			this.Name = "frmAddImageEx";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Auto;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "PP30_UICOMPONENTS_EDITOR_ADDIMAGE_CAPTION";
			this.panelDesc.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelBorder.ResumeLayout(false);
			this.panelSrc.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.ResumeLayout(false);

		}

		#endregion

        /// <summary>
        /// Opens the AddImage.htm help topic, with this form as owner.
        /// </summary>
        private void btnHelp_Click(object sender, EventArgs e)
        {
            ComponentHelpUtils.ShowHelp(this, "AddImage.htm");
        }
	}
}
