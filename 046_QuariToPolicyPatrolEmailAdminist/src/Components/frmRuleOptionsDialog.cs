/*
 * Hosts the options editor of one rule condition or action inside a modal dialog with a caption
 * band and OK, Cancel and Help buttons. Each constructor copies the name, description and caption
 * image from the condition or action, sizes the form from its editor, restores a saved size keyed
 * by component name plus the item's constant, hands the editor the folder and incoming data, then
 * docks it into panelUCClient. On OK the editor validates, and only if it passes are the result
 * data and description read back into Data and Description and the dialog closed with OK. OK and
 * Cancel both save the current size under the same key.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmRuleOptionsDialog : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Panel panelUCClient;
		private System.Windows.Forms.Panel panelDesc;
		public System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel panelSep1;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// The constructor that ran sets either Condition or Action and leaves the other null; the
		/// button handlers choose their branch by testing Condition first.
		/// </summary>
		BaseCondition Condition = null;
		BaseAction Action = null;
		QuariTo.PolicyPatrol.Email.Administration.Utils.PP_Folder Folder = null;
		/// <summary>
		/// g_data and g_desc stay empty unless OK passes validation.
		/// </summary>
		private string g_data = "";
		private string g_desc = "";
		
		#region "constructors"

		public frmRuleOptionsDialog(Utils.PP_Folder Folder, BaseCondition Condition, string Data)
		{
			try
			{
				InitializeComponent();
				Resources.ResourceUtils.UpdateFont(this);

				this.Condition = Condition;
				this.Folder = Folder;
				this.Text = Condition.Name;

				lblTitle.Text = Condition.Name;
				lblTitleDesc.Text = Condition.Desc;
				picCaption.Image = Condition.RuleDialog.CaptionImage;

				this.MinimumSize = Condition.RuleDialog.MinimumSize;
				// The size starts at the editor's minimum; the next call may replace it with a
				// size saved under the same key that the OK and Cancel handlers write.
				this.Size = Condition.RuleDialog.MinimumSize;

				// The key joins the component name and the constant with an underscore, so a name
				// "A" and a constant "B" give "A_B".
				Utils.LayoutUtils.LoadControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Condition.CondConstant, this);

				this.btnOK.Text = Resources.ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text = Resources.ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text = Resources.ResourceUtils.GetString("BTN_HELP");

				// The editor gets the folder and data before it is docked and added to
				// panelUCClient.
				Condition.RuleDialog.SetData(this.Folder, Data);
				this.Condition.RuleDialog.Dock = DockStyle.Fill;
				this.panelUCClient.Controls.Add(Condition.RuleDialog);
			}
			catch (Exception ex)
			{
				// A failure during setup is reported through frmException instead of reaching the
				// caller, which still gets the dialog back.
				Administration.Utils.frmException f = new Utils.frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		public frmRuleOptionsDialog(Utils.PP_Folder Folder, BaseAction Action, string Data)
		{
			try
			{
				InitializeComponent();
				Resources.ResourceUtils.UpdateFont(this);

				this.Action = Action;
				this.Folder = Folder;
				this.Text = Action.Name;

				lblTitle.Text = Action.Name;
				lblTitleDesc.Text = Action.Desc;
				picCaption.Image = Action.RuleDialog.CaptionImage;

				this.MinimumSize = Action.RuleDialog.MinimumSize;
				this.Size = Action.RuleDialog.MinimumSize;

				Utils.LayoutUtils.LoadControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Action.Constant, this);

				this.btnOK.Text = Resources.ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text = Resources.ResourceUtils.GetString("BTN_CANCEL");
				this.btnHelp.Text = Resources.ResourceUtils.GetString("BTN_HELP");

				Action.RuleDialog.SetData(this.Folder, Data);
				this.Action.RuleDialog.Dock = DockStyle.Fill;
				this.panelUCClient.Controls.Add(Action.RuleDialog);
			}
			catch (Exception ex)
			{
				Administration.Utils.frmException f = new Utils.frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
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
			catch (Exception ex)
			{
				Administration.Utils.frmException f = new Utils.frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleOptionsDialog));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUCClient = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelClient.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelDesc.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelUCClient);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(524, 206);
			this.panelClient.TabIndex = 5;
			// 
			// panelUCClient
			// 
			this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUCClient.DockPadding.Bottom = 2;
			this.panelUCClient.Location = new System.Drawing.Point(10, 10);
			this.panelUCClient.Name = "panelUCClient";
			this.panelUCClient.Size = new System.Drawing.Size(504, 161);
			this.panelUCClient.TabIndex = 0;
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
			this.panelButtons.Location = new System.Drawing.Point(10, 177);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(504, 29);
			this.panelButtons.TabIndex = 100;
			this.panelButtons.UIStyle = (Xceed.UI.UIStyle)2;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(316, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(408, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(412, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnHelp
			// 
			this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnHelp.Location = new System.Drawing.Point(0, 5);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(92, 24);
			this.btnHelp.TabIndex = 2;
			this.btnHelp.Text = "BTN_HELP";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(504, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(504, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(15, 48, 99);
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(524, 40);
			this.panelDesc.TabIndex = 6;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(492, 16);
			this.lblTitleDesc.TabIndex = 6;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(492, 20);
			this.lblTitle.TabIndex = 7;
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
			this.panelCaption_sep2.Size = new System.Drawing.Size(524, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(524, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(10, 171);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(504, 6);
			this.panelSep1.TabIndex = 101;
			// 
			// frmRuleOptionsDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(524, 261);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MinimizeBox = false;
			this.Name = "frmRuleOptionsDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RuleDescriptionForm";
			this.panelClient.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		/// <summary>
		/// Holds the editor's output only after OK closed the dialog; otherwise it is empty.
		/// </summary>
		public string Data
		{
			get { return g_data; }
		}

		public string Description
		{
			get { return g_desc; }
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Condition != null)
				{
					Utils.LayoutUtils.SaveControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Condition.CondConstant, this);

					// If validation fails, the dialog stays open and no data is read, though the
					// size has already been saved.
					if (this.Condition.RuleDialog.ValidateSelection(true))
					{
						this.Condition.RuleDialog.GetData(out g_data, out g_desc);
						this.DialogResult = DialogResult.OK;
						this.Close();
					}
				}
				else if (this.Action != null)
				{
					Utils.LayoutUtils.SaveControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Action.Constant, this);

					if (this.Action.RuleDialog.ValidateSelection(true))
					{
						this.Action.RuleDialog.GetData(out g_data, out g_desc);
						this.DialogResult = DialogResult.OK;
						this.Close();
					}
				}
				else
				{
					// With neither a condition nor an action set, the dialog closes with OK and
					// leaves Data and Description empty.
					this.DialogResult = DialogResult.OK;
					this.Close();
				}
			}
			catch (Exception ex)
			{
				Administration.Utils.frmException f = new Utils.frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		/// <summary>
		/// btnCancel carries DialogResult.Cancel from the designer, so the form closes with Cancel
		/// without a Close call here; this handler only saves the size.
		/// </summary>
		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			try
			{
				if (this.Condition != null)
				{
					Utils.LayoutUtils.SaveControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Condition.CondConstant, this);
				}
				else if (this.Action != null)
				{
					Utils.LayoutUtils.SaveControlSizeEx(this.Folder.Component.ComponentDescriptor.Name + "_" + Action.Constant, this);
				}
			}
			catch (Exception ex)
			{
				Administration.Utils.frmException f = new Utils.frmException(ex, this.Folder.Component);
				f.ShowDialog();
			}
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Help opens for the hosted editor; if a condition or action is set but has no editor,
			// nothing happens, and the dialog itself is used only when neither is set.
			if (this.Condition != null)
			{
				if (this.Condition.RuleDialog != null)
					Administration.Utils.HelpUtils.ShowWizardHelp(this.Condition.RuleDialog, this.Folder.Component);
			}
			else if (this.Action != null)
			{
				if (this.Action.RuleDialog != null)
					Administration.Utils.HelpUtils.ShowWizardHelp(this.Action.RuleDialog, this.Folder.Component);
			}
			else
			{
				Administration.Utils.HelpUtils.ShowWizardHelp(this, this.Folder.Component);
			}
		}
	}
}
