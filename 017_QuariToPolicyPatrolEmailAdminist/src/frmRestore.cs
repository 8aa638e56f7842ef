using System;
using System.Drawing;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Asks where archived messages are restored to: the mailboxes of their sender and recipients
	/// or one named mailbox, through the pickup folder or into the mail store.
	/// </summary>
	public class frmRestore : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.RadioButton radioOriginal;
		private System.Windows.Forms.RadioButton radioSpecific;
		private Xceed.Editors.WinTextBox txtMailbox;
		private System.Windows.Forms.Panel panelMethod;
		private System.Windows.Forms.RadioButton radioPickup;
		private System.Windows.Forms.RadioButton radioIS;
		private Xceed.Editors.WinButton btnOK;
		private Xceed.Editors.WinButton btnCancel;
		private System.ComponentModel.Container components = null;

		private PP_Folder Folder = null;

		public frmRestore(PP_Folder Folder)
		{
			InitializeComponent();
			ResourceUtils.UpdateFont(this);

			this.Folder = Folder;

			// These must run after InitializeComponent, which sets placeholder texts.
			this.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_CAPTION");
			lblTitle.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_LBLTITLE");
			radioOriginal.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_RADIOORIGINAL");
			radioSpecific.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_RADIOSPECIFIC");
			radioPickup.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_RADIOPICKUP");
			radioIS.Text = ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_RADIOIS");
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Properties
		/// <summary>
		/// Callers should read this only when RestoreToSpecificMailbox is true.
		/// </summary>
		public string RestoreToMailboxName
		{
			get { return txtMailbox.Text.Trim(); }
		}

		public bool RestoreToSpecificMailbox
		{
			get { return radioSpecific.Checked; }
		}

		/// <summary>
		/// The method radios sit in their own panel, so false here means the pickup folder, which
		/// is the default.
		/// </summary>
		public bool RestoreUsingIS
		{
			get { return radioIS.Checked; }
		}
		#endregion

		#region Form handlers
		private void radioSpecific_CheckedChanged(object sender, System.EventArgs e)
		{
			// The box starts disabled with the original-mailboxes option checked, so it can only
			// be typed in while the specific-mailbox option is chosen.
			txtMailbox.Enabled = radioSpecific.Checked;
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Only the specific-mailbox choice needs a name. The name is trimmed, so a blank or
			// whitespace-only entry keeps the dialog open with DialogResult unset.
			if (radioSpecific.Checked && RestoreToMailboxName.Length == 0)
			{
				MessageBox.Show(this, ResourceUtils.GetString("PP4_MAILBACKUP_FRMRESTORE_VALIDATION_ERR_NOMAILBOX"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
				return;
			}

			DialogResult = DialogResult.OK;
			Close();
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.lblTitle = new System.Windows.Forms.Label();
			this.radioOriginal = new System.Windows.Forms.RadioButton();
			this.radioSpecific = new System.Windows.Forms.RadioButton();
			this.txtMailbox = new Xceed.Editors.WinTextBox();
			this.panelMethod = new System.Windows.Forms.Panel();
			this.radioPickup = new System.Windows.Forms.RadioButton();
			this.radioIS = new System.Windows.Forms.RadioButton();
			this.btnOK = new Xceed.Editors.WinButton();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.SuspendLayout();
			// 
			// lblTitle
			// 
			this.lblTitle.Location = new System.Drawing.Point(10, 10);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(372, 16);
			this.lblTitle.Text = "restore to:";
			// 
			// radioOriginal
			// 
			this.radioOriginal.Checked = true;
			this.radioOriginal.Location = new System.Drawing.Point(10, 30);
			this.radioOriginal.Name = "radioOriginal";
			this.radioOriginal.Size = new System.Drawing.Size(372, 20);
			this.radioOriginal.TabIndex = 0;
			this.radioOriginal.Text = "original mailboxes";
			// 
			// radioSpecific
			// 
			this.radioSpecific.Location = new System.Drawing.Point(10, 52);
			this.radioSpecific.Name = "radioSpecific";
			this.radioSpecific.Size = new System.Drawing.Size(372, 20);
			this.radioSpecific.TabIndex = 1;
			this.radioSpecific.Text = "specific mailbox";
			this.radioSpecific.CheckedChanged += new System.EventHandler(this.radioSpecific_CheckedChanged);
			// 
			// txtMailbox
			// 
			this.txtMailbox.Enabled = false;
			this.txtMailbox.Location = new System.Drawing.Point(28, 74);
			this.txtMailbox.Name = "txtMailbox";
			this.txtMailbox.Size = new System.Drawing.Size(354, 20);
			this.txtMailbox.TabIndex = 2;
			// 
			// panelMethod: the restore method is a radio group of its own
			// 
			this.panelMethod.Controls.Add(this.radioIS);
			this.panelMethod.Controls.Add(this.radioPickup);
			this.panelMethod.Location = new System.Drawing.Point(0, 100);
			this.panelMethod.Name = "panelMethod";
			this.panelMethod.Size = new System.Drawing.Size(392, 50);
			// 
			// radioPickup
			// 
			this.radioPickup.Checked = true;
			this.radioPickup.Location = new System.Drawing.Point(10, 4);
			this.radioPickup.Name = "radioPickup";
			this.radioPickup.Size = new System.Drawing.Size(372, 20);
			this.radioPickup.TabIndex = 3;
			this.radioPickup.Text = "pickup folder";
			// 
			// radioIS
			// 
			this.radioIS.Location = new System.Drawing.Point(10, 26);
			this.radioIS.Name = "radioIS";
			this.radioIS.Size = new System.Drawing.Size(372, 20);
			this.radioIS.TabIndex = 4;
			this.radioIS.Text = "mail store";
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(194, 160);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 5;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(290, 160);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 6;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// frmRestore
			// 
			this.AcceptButton = this.btnOK;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(392, 196);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.panelMethod);
			this.Controls.Add(this.txtMailbox);
			this.Controls.Add(this.radioSpecific);
			this.Controls.Add(this.radioOriginal);
			this.Controls.Add(this.lblTitle);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmRestore";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmRestore";
			this.ResumeLayout(false);
		}
		#endregion
	}
}
