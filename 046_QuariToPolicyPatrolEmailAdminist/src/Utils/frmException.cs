using System;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Xceed.Editors;
using Xceed.UI;

using res = QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	/// <summary>
	/// Modal error dialog: shows an unexpected exception together with the computer or component
	/// it happened in, and writes the same report to the admin log.
	/// </summary>
	public class frmException : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.TextBox txtDetails;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private System.ComponentModel.Container components = null;

		#region Constructor & Dispose

		public frmException(Exception ex) : this(ex, "")
		{
		}

		public frmException(Exception ex, PP_Computer Computer) : this(ex, Computer != null ? Computer.DisplayName + " (" + Computer.IP + ")" : "")
		{
		}

		/// <summary>
		/// The source reads as computer name, " - ", descriptor name and version, for example "SRV1
		/// - Filter 2.0". A null component gives no source line.
		/// </summary>
		public frmException(Exception ex, PP_Component Component) : this(ex, Component != null ? Component.Computer.DisplayName + " - " + Component.ComponentDescriptor.Name + " " + Component.ComponentDescriptor.Version : "")
		{
		}

		/// <summary>
		/// ex and Source must not be null, since both are dereferenced here. This is why the public
		/// constructors pass an empty string rather than null.
		/// </summary>
		protected frmException(Exception ex, string Source)
		{
			InitializeComponent();

			res.ResourceUtils.UpdateFont(this);

			this.Text = res.ResourceUtils.GetString("FRM_EXCEPTION_CAPTION");
			lblTitle.Text = res.ResourceUtils.GetString("FRM_EXCEPTION_TITLE");
			lblTitleDesc.Text = ex.Message;
			btnOK.Text = res.ResourceUtils.GetString("BTN_OK");

			StringBuilder sb = new StringBuilder();
			// An empty source adds no header lines, so the details and the log start with the
			// exception text.
			if (Source.Length > 0)
				sb.Append(Source + Environment.NewLine + Environment.NewLine);
			sb.Append(ex.ToString());
			txtDetails.Text = sb.ToString();

			// The report is logged when the dialog is built, whether or not it is ever shown.
			LogUtils.LogToFile(PP_LogTypeEnum.Exception, sb.ToString());
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmException));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panelClient = new System.Windows.Forms.Panel();
			this.txtDetails = new System.Windows.Forms.TextBox();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelCaption.SuspendLayout();
			this.panelClient.SuspendLayout();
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
			this.panelCaption.Size = new System.Drawing.Size(460, 40);
			this.panelCaption.TabIndex = 5;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(428, 16);
			this.lblTitleDesc.TabIndex = 32;
			this.lblTitleDesc.Text = "[description]";
			this.lblTitleDesc.UseMnemonic = false;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(428, 20);
			this.lblTitle.TabIndex = 33;
			this.lblTitle.Text = "[PROPERTIES CAPTION]";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lblTitle.UseMnemonic = false;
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
			this.panelCaption_Sep1.Size = new System.Drawing.Size(460, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(460, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.txtDetails);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.All = 10;
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(460, 240);
			this.panelClient.TabIndex = 6;
			// 
			// txtDetails
			// 
			this.txtDetails.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtDetails.Multiline = true;
			this.txtDetails.Name = "txtDetails";
			this.txtDetails.ReadOnly = true;
			this.txtDetails.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtDetails.TabIndex = 1;
			this.txtDetails.WordWrap = false;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(440, 29);
			this.panelButtons.TabIndex = 101;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.XceedTheme;
			// 
			// btnOK
			// 
			this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(440, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(440, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// frmException
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnOK;
			this.ClientSize = new System.Drawing.Size(460, 280);
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmException";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "FRM_EXCEPTION_CAPTION";
			this.panelCaption.ResumeLayout(false);
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion
	}
}
