/*
 * Lets the user edit an XSLT stylesheet as plain text, check it with a trial transformation, and
 * accept it only if that check passes. The caller sets the Xslt property before showing the dialog
 * and reads it back afterwards. The OK handler returns early on a failed check, so DialogResult.OK
 * is set only after VerifyXslt succeeds. The word-wrap choice is read from, and saved to, a system
 * parameter keyed to the folder's codebase. Window size is restored on construction and saved on
 * disposal through LayoutUtils.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.SmartUI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmStationeryProperties : System.Windows.Forms.Form 
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelButtons;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Panel panelButtons_sep1;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.Panel panelBottom_Sep1;
		private System.Windows.Forms.Panel panelBottom_Sep3;
		private System.Windows.Forms.Panel panelBottom_Sep2;
		private System.ComponentModel.IContainer components;
		private Xceed.SmartUI.Controls.ToolBar.SmartToolBar tbMain;
		private System.Windows.Forms.TextBox txtXml;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolVerify;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool1;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolCut;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolCopy;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolPaste;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool2;
		private Xceed.SmartUI.Controls.ToolBar.CheckTool toolWrap;
		private Xceed.SmartUI.Controls.ToolBar.Tool toolUndo;
		private Xceed.SmartUI.Controls.ToolBar.SeparatorTool separatorTool3;
		private Xceed.Editors.WinPanel winPanel1;
		/// <summary>
		/// Kept so the OK handler can reach the same codebase the constructor read the wrap setting
		/// from. The constructor dereferences the argument directly, so a null folder throws there.
		/// </summary>
		private PP_Folder Folder = null;
 
		//--------------------------------------------------------------------------
		public frmStationeryProperties(PP_Folder Folder, string TemplateName)
		{
			InitializeComponent();
			//
			// Changing font type and size according to locale.
			//
			ResourceUtils.UpdateFont(this);
			this.Folder       = Folder;
			// Runs after InitializeComponent, so whatever size it applies is not overwritten by
			// the designer layout.
			LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
			// Wrap is checked only when the parameter reads as 1. For example, a "0" saved by an
			// earlier OK gives Checked false.
			toolWrap.Checked  = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", 1).Equals(1);
			// Sets the text box directly instead of depending on toolWrap_CheckedChanged, so the
			// editor matches the tool whether or not setting Checked here raises that event.
			txtXml.WordWrap   = toolWrap.Checked;
			// The window title and the banner label show the same caption, formatted with the
			// template name.
			this.Text         = ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_CAPTION", TemplateName);
			lblTitle.Text     = ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_CAPTION", TemplateName);
			toolVerify.ToolTipText  = ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_TOOLVERIFY_TOOLTIP");
			toolUndo.ToolTipText    = ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_TOOLUNDO_TOOLTIP");
			toolCut.ToolTipText     = ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_TOOLCUT_TOOLTIP");
			toolCopy.ToolTipText    = ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_TOOLCOPY_TOOLTIP");
			toolPaste.ToolTipText   = ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_TOOLPASTE_TOOLTIP");
			toolWrap.ToolTipText    = ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_TOOLWRAP_TOOLTIP");
			btnOK.Text     = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnHelp.Text   = ResourceUtils.GetString("BTN_HELP");
		}
		//--------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if(disposing)
			{
				// Saved before the child components are disposed, while the form still has its
				// final bounds.
				LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		//--------------------------------------------------------------------------
		public string Xslt 
		{
			// Returns the raw editor text without validating it. Read it after the dialog returns
			// OK to get text that passed VerifyXslt.
			get { return txtXml.Text; }
			set { txtXml.Text = value; }
		}
		//--------------------------------------------------------------------------
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			string ErrorMessage = "";
			// A failed check shows the error and returns, leaving the dialog open so the user can
			// correct the stylesheet.
			if(!VerifyXslt(txtXml.Text, out ErrorMessage))
			{
				MessageBox.Show
				(
					this,
					ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_VALIDATION_ISINVALID", ErrorMessage),
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
					);
				return;
			}
			// Written only on the success path, so Cancel or a failed check leaves the stored wrap
			// preference unchanged.
			DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", toolWrap.Checked ? "1" : "0");
			DialogResult = DialogResult.OK;
			Close();
		}
		//--------------------------------------------------------------------------
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			HelpUtils.ShowHelp(this, "HTMLStationeryTemplateProperties.htm");
		}
		//--------------------------------------------------------------------------
		private void txtXml_TextChanged(object sender, System.EventArgs e)
		{
			// Keeps the Undo tool in step with the text box's own undo buffer after every edit.
			toolUndo.Enabled = txtXml.CanUndo;
		}
		//--------------------------------------------------------------------------
		private void toolVerify_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			string ErrorMessage = "";
			// Runs the same check as OK but never closes the dialog. It only reports the result.
			if(VerifyXslt(txtXml.Text, out ErrorMessage))
			{
				MessageBox.Show(
					this,
					ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_VALIDATION_ISVALID"),
                    ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Information
					);
			}
			else
			{
				MessageBox.Show
				(
					this,
					ResourceUtils.GetString("PP4_STATIONARY_FRMEDITOR_VALIDATION_ISINVALID", ErrorMessage),
					ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"),
					MessageBoxButtons.OK,
					MessageBoxIcon.Error
					);
			}
		}
		//--------------------------------------------------------------------------
		private void toolCut_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			txtXml.Cut();
		}
		//--------------------------------------------------------------------------
		private void toolCopy_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			txtXml.Copy();
		}
		//--------------------------------------------------------------------------
		private void toolPaste_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			txtXml.Paste();
		}
		//--------------------------------------------------------------------------
		private void toolWrap_CheckedChanged(object sender, System.EventArgs e)
		{
			txtXml.WordWrap = toolWrap.Checked;
		}
		//--------------------------------------------------------------------------
		private void toolUndo_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			txtXml.Undo();
		}
		//--------------------------------------------------------------------------
		private bool VerifyXslt(string Xslt, out string ErrorMessage)
		{
			// Cleared first so the out parameter is defined on both the success and the failure
			// path.
			ErrorMessage = "";
			try
			{
				MSXML2.DOMDocument30 dom = new MSXML2.DOMDocument30Class();
				// External resources are not resolved, so the check relies only on the text
				// itself.
				dom.resolveExternals = false;
				dom.validateOnParse = true;
				dom.loadXML(Xslt);

				//
				// Build a small test message to transform to make sure the XDT will work for the *substitution functions.
				//
				MSXML2.DOMDocument30 msg = new MSXML2.DOMDocument30Class();
				// The trial input has the shape
				// <MESSAGE><BODY>…</BODY><DISCLAIMER>…</DISCLAIMER></MESSAGE>, filled with the
				// preview strings. This exercises the stylesheet against the elements it is
				// expected to use.
				msg.appendChild(msg.createElement("MESSAGE"));
				
				MSXML2.IXMLDOMElement body       = msg.createElement("BODY");
				MSXML2.IXMLDOMElement disclaimer = msg.createElement("DISCLAIMER");

				body.text       = ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_PREVIEW_MESSAGE_TEXT");
				disclaimer.text = ResourceUtils.GetString("PP4_STATIONARY_TASKPAD_PREVIEW_DISCLAIMER_TEXT");

				msg.documentElement.appendChild(body);
				msg.documentElement.appendChild(disclaimer);

				//
				// Do the test transformation.
				//
				msg.transformNode(dom);
				// The transformation output is discarded. Success means only that no exception was
				// raised while loading or transforming.
				return true;
			}
			catch(Exception e)
			{
				// Any exception from the DOM calls is reported the same way. Its message is passed
				// to the "invalid" resource string shown by the callers.
				ErrorMessage = e.Message;
			}
			return false;
		}
		//--------------------------------------------------------------------------
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmStationeryProperties));
			this.panelCaption = new System.Windows.Forms.Panel();
			this.lblTitle = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
			this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.txtXml = new System.Windows.Forms.TextBox();
			this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolVerify = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool1 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolCut = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolCopy = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolPaste = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolWrap = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
			this.panelButtons = new System.Windows.Forms.Panel();
			this.btnOK = new System.Windows.Forms.Button();
			this.panelButtons_sep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.panelBottom_Sep1 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep3 = new System.Windows.Forms.Panel();
			this.panelBottom_Sep2 = new System.Windows.Forms.Panel();
			this.toolUndo = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.separatorTool3 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panelCaption.SuspendLayout();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tbMain)).BeginInit();
			this.panelButtons.SuspendLayout();
			this.panelBottom_Sep1.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelCaption
			// 
			this.panelCaption.BackColor = System.Drawing.Color.White;
			this.panelCaption.Controls.Add(this.lblTitle); 
			this.panelCaption.Controls.Add(this.pictureBox1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep1);
			this.panelCaption.Controls.Add(this.panelCaption_Sep2);
			this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelCaption.Location = new System.Drawing.Point(0, 0);
			this.panelCaption.Name = "panelCaption";
			this.panelCaption.Size = new System.Drawing.Size(592, 36);
			this.panelCaption.TabIndex = 4;
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.SystemColors.ControlText;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(560, 34);
			this.lblTitle.TabIndex = 1;
			this.lblTitle.Text = "parameters";
			this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(32, 34);
			this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			// 
			// panelCaption_Sep1
			// 
			this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 34);
			this.panelCaption_Sep1.Name = "panelCaption_Sep1";
			this.panelCaption_Sep1.Size = new System.Drawing.Size(592, 1);
			this.panelCaption_Sep1.TabIndex = 2;
			// 
			// panelCaption_Sep2
			// 
			this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
			this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 35);
			this.panelCaption_Sep2.Name = "panelCaption_Sep2";
			this.panelCaption_Sep2.Size = new System.Drawing.Size(592, 1);
			this.panelCaption_Sep2.TabIndex = 3;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.winPanel1);
			this.panel1.Controls.Add(this.tbMain);
			this.panel1.Controls.Add(this.panelButtons);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.DockPadding.Left = 10;
			this.panel1.DockPadding.Right = 10;
			this.panel1.DockPadding.Top = 10;
			this.panel1.Location = new System.Drawing.Point(0, 36);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(592, 362);
			this.panel1.TabIndex = 5;
			// 
			// txtXml
			// 
			this.txtXml.AcceptsReturn = true;
			this.txtXml.AcceptsTab = true;
			this.txtXml.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.txtXml.Dock = System.Windows.Forms.DockStyle.Fill;
			this.txtXml.Font = new System.Drawing.Font("Courier New", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.txtXml.Location = new System.Drawing.Point(0, 0);
			this.txtXml.Multiline = true;
			this.txtXml.Name = "txtXml";
			this.txtXml.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.txtXml.Size = new System.Drawing.Size(570, 296);
			this.txtXml.TabIndex = 5;
			this.txtXml.Text = "";
			this.txtXml.TextChanged += new System.EventHandler(this.txtXml_TextChanged);
			// 
			// tbMain
			// 
			this.tbMain.Items.AddRange(new object[] {
					this.toolVerify,
					this.separatorTool1,
					this.toolUndo,
					this.separatorTool3,
					this.toolCut,
					this.toolCopy,
					this.toolPaste,
					this.separatorTool2,
					this.toolWrap});
			this.tbMain.Location = new System.Drawing.Point(10, 10);
			this.tbMain.Name = "tbMain";
			this.tbMain.Size = new System.Drawing.Size(572, 26);
			this.tbMain.TabIndex = 4;
			this.tbMain.Text = "tbMain";
			this.tbMain.UIStyle = Xceed.SmartUI.UIStyle.UIStyle.Office2003;
			// 
			// toolVerify
			// 
			this.toolVerify.Image = ((System.Drawing.Image)(resources.GetObject("toolVerify.Image")));
			this.toolVerify.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolVerify_Click);
			// 
			// toolCut
			// 
			this.toolCut.Image = ((System.Drawing.Image)(resources.GetObject("toolCut.Image")));
			this.toolCut.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolCut_Click);
			// 
			// toolCopy
			// 
			this.toolCopy.Image = ((System.Drawing.Image)(resources.GetObject("toolCopy.Image")));
			this.toolCopy.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolCopy_Click);
			// 
			// toolPaste
			// 
			this.toolPaste.Image = ((System.Drawing.Image)(resources.GetObject("toolPaste.Image")));
			this.toolPaste.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPaste_Click);
			// 
			// toolWrap
			// 
			this.toolWrap.Image = ((System.Drawing.Image)(resources.GetObject("toolWrap.Image")));
			this.toolWrap.CheckedChanged += new System.EventHandler(this.toolWrap_CheckedChanged);
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnOK); 
			this.panelButtons.Controls.Add(this.panelButtons_sep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelBottom_Sep1);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 334);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(572, 28);
			this.panelButtons.TabIndex = 3;
			// 
			// btnOK
			// 
			this.btnOK.BackColor = System.Drawing.SystemColors.Control;
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(384, 6);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtons_sep1
			// 
			this.panelButtons_sep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtons_sep1.Location = new System.Drawing.Point(476, 6);
			this.panelButtons_sep1.Name = "panelButtons_sep1";
			this.panelButtons_sep1.Size = new System.Drawing.Size(4, 22);
			this.panelButtons_sep1.TabIndex = 2;
			// 
			// btnCancel
			// 
			this.btnCancel.BackColor = System.Drawing.SystemColors.Control;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(480, 6);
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
			this.panelBottom_Sep1.Size = new System.Drawing.Size(572, 6);
			this.panelBottom_Sep1.TabIndex = 3;
			// 
			// panelBottom_Sep3
			// 
			this.panelBottom_Sep3.BackColor = System.Drawing.Color.White;
			this.panelBottom_Sep3.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep3.Location = new System.Drawing.Point(0, 1);
			this.panelBottom_Sep3.Name = "panelBottom_Sep3";
			this.panelBottom_Sep3.Size = new System.Drawing.Size(572, 1);
			this.panelBottom_Sep3.TabIndex = 1;
			// 
			// panelBottom_Sep2
			// 
			this.panelBottom_Sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelBottom_Sep2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelBottom_Sep2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelBottom_Sep2.Location = new System.Drawing.Point(0, 0);
			this.panelBottom_Sep2.Name = "panelBottom_Sep2";
			this.panelBottom_Sep2.Size = new System.Drawing.Size(572, 1);
			this.panelBottom_Sep2.TabIndex = 0;
			// 
			// toolUndo
			// 
			this.toolUndo.Image = ((System.Drawing.Image)(resources.GetObject("toolUndo.Image")));
			this.toolUndo.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolUndo_Click);
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
			this.winPanel1.Controls.Add(this.txtXml);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(10, 36);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(572, 298);
			this.winPanel1.TabIndex = 6;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// frmStationeryProperties
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 14);
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(592, 413);
			this.ControlBox = false;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelCaption);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 340);
			this.Name = "frmStationeryProperties";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "frmStationeryProperties";
			this.panelCaption.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tbMain)).EndInit();
			this.panelButtons.ResumeLayout(false);
			this.panelBottom_Sep1.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		//--------------------------------------------------------------------------
	}
}
