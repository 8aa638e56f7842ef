using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.UI;

using res = QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Asks for a new serial number (five groups of five characters). SerialNumber holds the 25
	/// characters without the dashes, in the form frmEvalLicense stores serials.
	/// </summary>
	public class frmAddLicense : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Label lblSerial;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinTextBox txtSerial;
		private Xceed.Editors.WinButton btnPaste;
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		/// <summary>
		/// Holds the confirmed serial; "" unless the dialog ended with OK.
		/// </summary>
		public string SerialNumber = "";

		public frmAddLicense()
		{
			try
			{
				InitializeComponent();

				res.ResourceUtils.UpdateFont(this);
				// The saved size is restored here and written back in Dispose, so the dialog
				// reopens at the size the user left it.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				this.Text = res.ResourceUtils.GetString("FRM_ADDLICENSE_CAPTION");
				lblTitle.Text = res.ResourceUtils.GetString("FRM_ADDLICENSE_TITLE");
				lblTitleDesc.Text = res.ResourceUtils.GetString("FRM_ADDLICENSE_TITLEDESC");
				lblSerial.Text = res.ResourceUtils.GetString("FRM_ADDLICENSE_LBLSERIAL");
				btnOK.Text = res.ResourceUtils.GetString("BTN_ADD");
				btnCancel.Text = res.ResourceUtils.GetString("BTN_CANCEL");
			}
			catch (Exception ex)
			{
				frmException fex = new frmException(ex);
				fex.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// The size is saved before base.Dispose, while the form still has its final
					// bounds.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if( components != null )
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException fex = new frmException(ex);
				fex.ShowDialog();
			}
		}

		private void txtSerial_TextBoxArea_TextChanged(object sender, System.EventArgs e)
		{
			// OK is enabled once all 25 characters are typed.
			btnOK.Enabled = (txtSerial.TextBoxArea.RawText.Trim().Length == 25);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// RawText leaves out the mask dashes, so this is the 25-character form that is
				// enabled by the length check.
				SerialNumber = txtSerial.TextBoxArea.RawText.Trim();
				// Setting DialogResult closes the modal dialog. Cancel leaves SerialNumber as "".
				DialogResult = DialogResult.OK;
			}
			catch (Exception ex)
			{
				frmException fex = new frmException(ex);
				fex.ShowDialog();
			}
		}

		private void btnPaste_Click(object sender, System.EventArgs e)
		{
			try
			{
				// The clipboard may hold the dashed form; the mask puts the dashes back on display.
				string ClipString = ((string)System.Windows.Forms.Clipboard.GetDataObject().GetData("System.String", true)).Replace("-", "").Trim();
				if (ClipString.Length != 25)
				{
					// A paste of the wrong length is thrown into the catch below, so the text box
					// is left unchanged.
					throw new Exception("Invalid clipboard content");
				}

				txtSerial.TextBoxArea.RawText = ClipString;
			}
			catch
			{
				// Every paste failure shows this one message, whatever the cause.
				MessageBox.Show(this, res.ResourceUtils.GetString("FRM_ADDLICENSE_ERR_NOLIC_INCLIPBOARD"), 
					res.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), 
					MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmAddLicense));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtSerial = new Xceed.Editors.WinTextBox();
			this.btnPaste = new Xceed.Editors.WinButton();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.lblSerial = new System.Windows.Forms.Label();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtSerial)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelCaption.Controls.Add(this.lblTitleDesc);
			this.panelCaption.Controls.Add(this.lblTitle);
			this.panelCaption.Controls.Add(this.picCaption);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(330, 40);
			this.panelCaption.TabIndex = 5;
			// 
			// picCaption
			// 
			this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(32, 38);
			this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.picCaption.TabIndex = 0;
			this.picCaption.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(330, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(330, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.txtSerial);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Controls.Add(this.lblSerial);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(330, 92);
			this.panelClient.TabIndex = 6;
			// 
			// txtSerial
			// 
			this.txtSerial.Controls.Add(this.txtSerial.TextBoxArea);
			this.txtSerial.Controls.Add(this.btnPaste);
			this.txtSerial.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtSerial.DropDownButton = null;
			this.txtSerial.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtSerial.Name = "txtSerial";
			this.txtSerial.Size = new System.Drawing.Size(310, 26);
			this.txtSerial.TabIndex = 0;
			this.txtSerial.TextBoxArea.Mask = ">AAAAA-AAAAA-AAAAA-AAAAA-AAAAA";
			this.txtSerial.TextBoxArea.Name = "";
			this.txtSerial.TextBoxArea.TabIndex = 0;
			this.txtSerial.TextBoxArea.TextChanged += new System.EventHandler(this.txtSerial_TextBoxArea_TextChanged);
			this.txtSerial.UIStyle = Xceed.UI.UIStyle.XceedTheme;
			// 
			// btnPaste
			// 
			this.btnPaste.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPaste.Image = ((System.Drawing.Image)(resources.GetObject("btnPaste.Image")));
			this.btnPaste.Name = "btnPaste";
			this.btnPaste.Size = new System.Drawing.Size(25, 24);
			this.btnPaste.TabIndex = 1;
			this.btnPaste.Click += new System.EventHandler(this.btnPaste_Click);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(310, 29);
			this.panelButtons.TabIndex = 101;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.XceedTheme;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Enabled = false;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_ADD";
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
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(310, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(310, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// lblSerial
			// 
			this.lblSerial.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSerial.Name = "lblSerial";
			this.lblSerial.Size = new System.Drawing.Size(310, 18);
			this.lblSerial.TabIndex = 9;
			this.lblSerial.Text = "FRM_ADDLICENSE_LBLSERIAL";
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(298, 16);
			this.lblTitleDesc.TabIndex = 32;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(298, 20);
			this.lblTitle.TabIndex = 33;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
			// 
			// frmAddLicense
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(330, 147);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmAddLicense";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_ADDLICENSE_CAPTION";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtSerial)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
}
