/*
 * Modal dialog that asks for a single email address to deliver to. The constructor localizes the
 * captions and keeps the folder. The "..." button opens a user picker filled from that folder and
 * copies the chosen address into the text box. OK accepts the text only if it holds an "@" and no
 * comma, then closes with DialogResult.OK, and the caller reads SelectedEmailAddress. Cancel
 * closes through the DialogResult the designer assigns to btnCancel, with no validation.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    public class frmDeliverToOther : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelCaption_Sep1;
        private System.Windows.Forms.Panel panelCaption_Sep2;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
        private Xceed.Editors.WinTextBox txtEmailAddress;
        private Xceed.Editors.WinButton btnEmailAddress;
        private System.Windows.Forms.Label lblEmailAddress;
        private Xceed.Editors.WinPanel panelButtons;
        private Xceed.Editors.WinButton btnOK;
        private System.Windows.Forms.Panel panelButtonsSep1;
        private Xceed.Editors.WinButton btnCancel;
        private Xceed.Editors.WinButton btnHelp;
        private Xceed.Editors.WinPanel panelButtonsTop1;
        private System.Windows.Forms.Panel panelButtonsTop2;
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// Supplies the entries for the user picker, and the computer passed to the exception
        /// dialog when the picker fails.
        /// </summary>
        private QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;

        public frmDeliverToOther(QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Runs after InitializeComponent, so every control it may adjust already exists.
            Resources.ResourceUtils.UpdateFont(this);

            //
            // Init class variables
            //
            this.Folder = Folder;

            //
            // Init GUI
            //
            this.Text = Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROTHER_CAPTION");
            this.lblTitle.Text = Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROTHER_LBLTITLE");
            this.lblTitleDesc.Text = Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROTHER_LBLTITLEDESC");
            this.lblEmailAddress.Text = Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROTHER_LBLEMAILADDRESS");
            this.btnOK.Text = Resources.ResourceUtils.GetString("BTN_OK");
            this.btnCancel.Text = Resources.ResourceUtils.GetString("BTN_CANCEL");
            this.btnHelp.Text = Resources.ResourceUtils.GetString("BTN_HELP");

        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Works on the inner TextBoxArea, the same text btnOK_Click validates, so a value set
        /// before ShowDialog prefills the box and is checked like typed input.
        /// </summary>
        public string SelectedEmailAddress
        {
            get
            {
                return this.txtEmailAddress.TextBoxArea.Text;
            }
            set
            {
                this.txtEmailAddress.TextBoxArea.Text = value;
            }
        }

        private void btnEmailAddress_Click(object sender, System.EventArgs e)
        {
            try
            {
                Utils.frmSelectUser frm = new Utils.frmSelectUser(false);
                
                // The list is filled before ShowDialog, so the picker opens already populated with
                // entries from this dialog's folder.
                frm.FillList(Folder, true);
                // Passing the owning form keeps the picker modal over this dialog.
                if (frm.ShowDialog(this.FindForm()) == DialogResult.OK)
                {
                    // The box is overwritten only when the picker returns OK. On cancel, whatever
                    // the user typed stays.
                    this.txtEmailAddress.Text = frm.SelectedAddresses;
                }
                frm.Dispose();
            }
            catch (System.Exception ex)
            {
                // Any exception from creating, filling or showing the picker is reported here, and
                // this dialog stays open.
                Utils.frmException frmEx = new Utils.frmException(ex, Folder.Component.Computer);

                frmEx.ShowDialog();
            }
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Two text checks run in order, each returning early so the dialog stays open. For
            // example, "" and "user" fail the "@" test, "a@x,b@y" passes it but fails the comma
            // test, and "user@host" passes both.
            if (this.txtEmailAddress.TextBoxArea.Text.IndexOf("@") == -1)
            {
                MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROTHER_VALIDATION_INVALIDEMAILADDRESS"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            else if (this.txtEmailAddress.TextBoxArea.Text.IndexOf(",") != -1)
            {
                MessageBox.Show(this, Resources.ResourceUtils.GetString("PP4_FOLDERS_TASKLIST_FRMDELIVEROTHER_VALIDATION_MULTIPLEEMAILADDRESS"), Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            // Only reached when both checks pass, so a caller that sees OK gets text with one "@"
            // or more and no commas.
            this.DialogResult = DialogResult.OK;
            this.Close();
        }

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmDeliverToOther));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.txtEmailAddress = new Xceed.Editors.WinTextBox();
			this.btnEmailAddress = new Xceed.Editors.WinButton();
			this.lblEmailAddress = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress)).BeginInit();
			this.txtEmailAddress.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.lblTitleDesc,
																					   this.lblTitle,
																					   this.pictureBox1,
																					   this.panelCaption_Sep1,
																					   this.panelCaption_Sep2});
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(392, 40);
			this.panelCaption.TabIndex = 5;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(360, 16);
			this.lblTitleDesc.TabIndex = 8;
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
			this.lblTitle.TabIndex = 9;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 38);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(392, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.Controls.AddRange(new System.Windows.Forms.Control[] {
																				 this.panelButtons,
																				 this.txtEmailAddress,
																				 this.lblEmailAddress});
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 10;
			this.panel1.DockPadding.Right = 10;
			this.panel1.DockPadding.Top = 10;
			this.panel1.Location = new System.Drawing.Point(0, 40);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(392, 98);
			this.panel1.TabIndex = 6;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.AddRange(new System.Windows.Forms.Control[] {
																					   this.btnOK,
																					   this.panelButtonsSep1,
																					   this.btnCancel,
																					   this.btnHelp,
																					   this.panelButtonsTop1,
																					   this.panelButtonsTop2});
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 69);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(372, 29);
			this.panelButtons.TabIndex = 99;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Card;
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
			// txtEmailAddress
			// 
			this.txtEmailAddress.Controls.AddRange(new System.Windows.Forms.Control[] {
																						  this.txtEmailAddress.TextBoxArea,
																						  this.btnEmailAddress});
			this.txtEmailAddress.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtEmailAddress.DropDownButton = null;
			this.txtEmailAddress.Location = new System.Drawing.Point(10, 26);
			this.txtEmailAddress.Name = "txtEmailAddress";
			this.txtEmailAddress.Size = new System.Drawing.Size(372, 20);
			this.txtEmailAddress.TabIndex = 84;
			// 
			// txtEmailAddress.TextBoxArea
			// 
			this.txtEmailAddress.TextBoxArea.Name = "";
			this.txtEmailAddress.TextBoxArea.SelectOnFocus = true;
			this.txtEmailAddress.TextBoxArea.TabIndex = 0;
			this.txtEmailAddress.UIStyle = Xceed.UI.UIStyle.Card;
			// 
			// btnEmailAddress
			// 
			this.btnEmailAddress.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnEmailAddress.Location = new System.Drawing.Point(346, 0);
			this.btnEmailAddress.Name = "btnEmailAddress";
			this.btnEmailAddress.Size = new System.Drawing.Size(24, 18);
			this.btnEmailAddress.TabIndex = 1;
			this.btnEmailAddress.Text = "...";
			this.btnEmailAddress.Click += new System.EventHandler(this.btnEmailAddress_Click);
			// 
			// lblEmailAddress
			// 
			this.lblEmailAddress.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblEmailAddress.Location = new System.Drawing.Point(10, 10);
			this.lblEmailAddress.Name = "lblEmailAddress";
			this.lblEmailAddress.Size = new System.Drawing.Size(372, 16);
			this.lblEmailAddress.TabIndex = 8;
			this.lblEmailAddress.Text = "email address:";
			// 
			// frmDeliverToOther
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 153);
			this.ControlBox = false;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
																		  this.panel1,
																		  this.panelCaption});
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 180);
			this.Name = "frmDeliverToOther";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmLargeFolder";
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtEmailAddress)).EndInit();
			this.txtEmailAddress.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
