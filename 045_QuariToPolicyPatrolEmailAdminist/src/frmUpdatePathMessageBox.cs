using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Asked while the user list is checked against the directory, for a user whose path is gone
	/// but whose address was found under a new path. Yes updates this user, Yes to all (OK) every
	/// further one without asking, No keeps the old path (the taskpad then offers the removal),
	/// Cancel stops the check.
	/// </summary>
	public class frmUpdatePathMessageBox : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.PictureBox picIcon;
		private System.Windows.Forms.Label lblMessage;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnYes;
		private Xceed.Editors.WinButton btnYesToAll;
		private Xceed.Editors.WinButton btnNo;
		private Xceed.Editors.WinButton btnCancel;

		/// <summary>
		/// The three values are only shown in the message. The answer is read from the DialogResult
		/// of the pressed button.
		/// </summary>
		public frmUpdatePathMessageBox(string Name, string OldPath, string NewPath)
		{
			try
			{
				InitializeComponent();
				ResourceUtils.UpdateFont(this);

				this.Text = ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION");
				// The arguments fill the resource's placeholders in this order: name, old path,
				// new path.
				this.lblMessage.Text = ResourceUtils.GetString("PP4_USERS_FRMUPDATEPATHMESSAGEBOX_MESSAGE", Name, OldPath, NewPath);
				this.btnYes.Text = ResourceUtils.GetString("BTN_YES");
				this.btnYesToAll.Text = ResourceUtils.GetString("BTN_YESTOALL");
				this.btnNo.Text = ResourceUtils.GetString("BTN_NO");
				this.btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			}
			catch(Exception eX)
			{
				// On failure the error is shown and the box still opens, possibly without its
				// message or button texts.
				frmException frmExceptionTmp = new frmException(eX);
				frmExceptionTmp.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			// No size is loaded or saved, as the dialog has a fixed border.
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.picIcon = new System.Windows.Forms.PictureBox();
			this.lblMessage = new System.Windows.Forms.Label();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnYes = new Xceed.Editors.WinButton();
			this.btnYesToAll = new Xceed.Editors.WinButton();
			this.btnNo = new Xceed.Editors.WinButton();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// picIcon
			// 
			this.picIcon.Dock = System.Windows.Forms.DockStyle.Left;
			this.picIcon.Image = System.Drawing.SystemIcons.Question.ToBitmap();
			this.picIcon.Name = "picIcon";
			this.picIcon.Size = new System.Drawing.Size(48, 100);
			this.picIcon.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picIcon.TabStop = false;
			// 
			// lblMessage
			// 
			this.lblMessage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblMessage.Name = "lblMessage";
			this.lblMessage.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblMessage.UseMnemonic = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnYes);
			this.panelButtons.Controls.Add(this.btnYesToAll);
			this.panelButtons.Controls.Add(this.btnNo);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.DockPadding.Top = 5;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(448, 29);
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnYes
			// 
			this.btnYes.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.btnYes.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnYes.Name = "btnYes";
			this.btnYes.Size = new System.Drawing.Size(92, 24);
			this.btnYes.TabIndex = 0;
			// 
			// btnYesToAll
			// 
			this.btnYesToAll.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnYesToAll.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnYesToAll.Name = "btnYesToAll";
			this.btnYesToAll.Size = new System.Drawing.Size(92, 24);
			this.btnYesToAll.TabIndex = 1;
			// 
			// btnNo
			// 
			this.btnNo.DialogResult = System.Windows.Forms.DialogResult.No;
			this.btnNo.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnNo.Name = "btnNo";
			this.btnNo.Size = new System.Drawing.Size(92, 24);
			this.btnNo.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 3;
			// 
			// frmUpdatePathMessageBox
			// 
			this.AcceptButton = this.btnYes;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(448, 150);
			this.Controls.Add(this.lblMessage);
			this.Controls.Add(this.picIcon);
			this.Controls.Add(this.panelButtons);
			this.DockPadding.All = 10;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmUpdatePathMessageBox";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
