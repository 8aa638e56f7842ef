using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using Xceed.Editors;
using Xceed.UI;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Dialog that asks for an installation to add to the console's computer list: its name,
	/// IP address, remoting port and whether it is this computer.
	/// </summary>
	public class frmAddComputerEx : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelClient;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private System.Windows.Forms.Label lblComputer;
		private Xceed.Editors.WinTextBox txtComputer;
		private System.Windows.Forms.Label lblIP;
		private Xceed.Editors.WinTextBox txtIP;
		private System.Windows.Forms.Label lblPort;
		private Xceed.Editors.WinTextBox txtPort;
		private Xceed.Editors.WinCheckBox chkLocal;
		private System.ComponentModel.Container components = null;

		public frmAddComputerEx()
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);

				this.Text = ResourceUtils.GetString("FRMADDCOMPUTER_CAPTION");
				lblTitle.Text = ResourceUtils.GetString("FRMADDCOMPUTER_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("FRMADDCOMPUTER_TITLEDESC");
				lblComputer.Text = ResourceUtils.GetString("FRMADDCOMPUTER_LBLCOMPUTER");
				lblIP.Text = ResourceUtils.GetString("FRMADDCOMPUTER_LBLIP");
				lblPort.Text = ResourceUtils.GetString("FRMADDCOMPUTER_LBLREMOTEPORT");
				chkLocal.Text = ResourceUtils.GetString("FRMADDCOMPUTER_CHKLOCAL");
				btnOK.Text = ResourceUtils.GetString("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if(components != null)
					components.Dispose();

			base.Dispose( disposing );
		}

		#region Properties
		/// <summary>
		/// Name under which the installation is listed (the registry key and the tree node).
		/// </summary>
		public string ComputerName
		{
			// The text is trimmed, so "  srv " is looked up and listed as "srv".
			get { return txtComputer.Text.Trim(); }
			set { txtComputer.Text = value; }
		}

		public string ComputerIP
		{
			get { return txtIP.Text.Trim(); }
			set { txtIP.Text = value; }
		}

		/// <summary>
		/// Port of the installation's remoting server (PPE_RemoteManager).
		/// </summary>
		public int RemotePort
		{
			// Convert.ToInt32 throws on empty or non-numeric text. Read this only after the dialog
			// closes with OK, once btnOK_Click has checked the text as a port.
			get { return Convert.ToInt32(txtPort.Text.Trim()); }
			set { txtPort.Text = value.ToString(); }
		}

		public bool IsLocal
		{
			get { return chkLocal.Checked; }
			set { chkLocal.Checked = value; }
		}
		#endregion

		#region Control Events
		/// <summary>
		/// Closes with OK only when a name not yet listed, an address and a port are given; else
		/// the first missing or wrong entry is reported and gets the focus.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				string error = "";
				Control field = null;
				int port = 0;

				// Checks run in field order and stop at the first failure, so only one message
				// shows. field is set whenever error is, and the Focus call below relies on that.
				if (ComputerName.Length == 0)
				{
					error = ResourceUtils.GetString("FRMADDCOMPUTER_VALIDATION_NOCOMPUTER");
					field = txtComputer;
				}
				else if (ComputerIP.Length == 0)
				{
					error = ResourceUtils.GetString("FRMADDCOMPUTER_VALIDATION_NOIP");
					field = txtIP;
				}
				else if (!Int32.TryParse(txtPort.Text.Trim(), out port) || port < 1 || port > 65535)
				{
					error = ResourceUtils.GetString("FRMADDCOMPUTER_VALIDATION_INVALIDPORT");
					field = txtPort;
				}
				else
				{
					// An existing key with this name under Computers means the computer is already
					// listed. The key is only probed and is closed at once.
					RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\QuariTo\Policy Patrol\5\Computers\" + ComputerName);
					if (key != null)
					{
						key.Close();
						error = ResourceUtils.GetString("FRMADDCOMPUTER_VALIDATION_EXISTS", ComputerName);
						field = txtComputer;
					}
				}

				if (error.Length > 0)
				{
					MessageBox.Show(this, error, ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					field.Focus();
					return;
				}

				DialogResult = DialogResult.OK;
				Close();
			}
			catch (Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog();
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
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.chkLocal = new Xceed.Editors.WinCheckBox();
			this.txtPort = new Xceed.Editors.WinTextBox();
			this.lblPort = new System.Windows.Forms.Label();
			this.txtIP = new Xceed.Editors.WinTextBox();
			this.lblIP = new System.Windows.Forms.Label();
			this.txtComputer = new Xceed.Editors.WinTextBox();
			this.lblComputer = new System.Windows.Forms.Label();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtComputer)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIP)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPort)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.Add(this.lblTitleDesc);
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.DockPadding.Left = 32;
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(358, 40);
			this.panelCaption.TabIndex = 3;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(326, 16);
			this.lblTitleDesc.TabIndex = 30;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(326, 20);
			this.lblTitle.TabIndex = 31;
			this.lblTitle.TextAlign = ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(358, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.chkLocal);
			this.panelClient.Controls.Add(this.txtPort);
			this.panelClient.Controls.Add(this.lblPort);
			this.panelClient.Controls.Add(this.txtIP);
			this.panelClient.Controls.Add(this.lblIP);
			this.panelClient.Controls.Add(this.txtComputer);
			this.panelClient.Controls.Add(this.lblComputer);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Bottom = 15;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Name = "panelClient";
			this.panelClient.TabIndex = 4;
			// 
			// lblComputer
			// 
			this.lblComputer.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblComputer.Name = "lblComputer";
			this.lblComputer.Size = new System.Drawing.Size(338, 18);
			this.lblComputer.TabIndex = 100;
			// 
			// txtComputer
			// 
			this.txtComputer.Controls.Add(this.txtComputer.TextBoxArea);
			this.txtComputer.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtComputer.DropDownButton = null;
			this.txtComputer.Name = "txtComputer";
			this.txtComputer.TextBoxArea.MaxLength = 100;
			this.txtComputer.TextBoxArea.SelectOnFocus = true;
			this.txtComputer.Size = new System.Drawing.Size(338, 20);
			this.txtComputer.TabIndex = 0;
			this.txtComputer.UIStyle = UIStyle.Office2003;
			// 
			// lblIP
			// 
			this.lblIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblIP.Name = "lblIP";
			this.lblIP.Size = new System.Drawing.Size(338, 18);
			this.lblIP.TabIndex = 101;
			// 
			// txtIP
			// 
			this.txtIP.Controls.Add(this.txtIP.TextBoxArea);
			this.txtIP.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtIP.DropDownButton = null;
			this.txtIP.Name = "txtIP";
			this.txtIP.TextBoxArea.MaxLength = 100;
			this.txtIP.TextBoxArea.SelectOnFocus = true;
			this.txtIP.Size = new System.Drawing.Size(338, 20);
			this.txtIP.TabIndex = 1;
			this.txtIP.UIStyle = UIStyle.Office2003;
			// 
			// lblPort
			// 
			this.lblPort.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPort.Name = "lblPort";
			this.lblPort.Size = new System.Drawing.Size(338, 18);
			this.lblPort.TabIndex = 102;
			// 
			// txtPort
			// 
			this.txtPort.Controls.Add(this.txtPort.TextBoxArea);
			this.txtPort.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPort.DropDownButton = null;
			this.txtPort.Name = "txtPort";
			this.txtPort.Text = "8010";
			this.txtPort.TextBoxArea.MaxLength = 5;
			this.txtPort.TextBoxArea.SelectOnFocus = true;
			this.txtPort.Size = new System.Drawing.Size(338, 20);
			this.txtPort.TabIndex = 2;
			this.txtPort.UIStyle = UIStyle.Office2003;
			// 
			// chkLocal
			// 
			this.chkLocal.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkLocal.Name = "chkLocal";
			this.chkLocal.Size = new System.Drawing.Size(338, 24);
			this.chkLocal.TabIndex = 3;
			this.chkLocal.UIStyle = UIStyle.Office2003;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(338, 29);
			this.panelButtons.TabIndex = 4;
			this.panelButtons.UIStyle = UIStyle.Office2003;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(338, 5);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// frmAddComputerEx
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(358, 265);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "frmAddComputerEx";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtComputer)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIP)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtPort)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
