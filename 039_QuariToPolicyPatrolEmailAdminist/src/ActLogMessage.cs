/*
 * A rule-pad control and its action that configure logging to a folder: a target path plus a
 * format choice from a two-item combo. SetData parses a pipe-separated string in which each part's
 * first letter tags it (P is followed by the path; X or C select combo index 0 or 1), and GetData
 * writes the same format back, so the two must stay in step. ValidateSelection requires a
 * non-empty path and, when showing messages, checks the folder locally or on a remote computer and
 * offers to create it. ActLogMessage lazily creates the control through RuleDialog, passing
 * itself. Most handlers catch exceptions and show them in an exception dialog instead of throwing.
 */
using System;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Text;
using System.Data;

using Xceed.Editors;
using Xceed.Grid;
using Xceed.SmartUI.Controls;



using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	#region ucActLogMessage
	/// <summary>
	/// UserControl for the Log Message action.
	/// </summary>
	public class ucActLogMessage : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.Panel panelOptionsTop;
		private System.Windows.Forms.PictureBox picCategory;
		private System.Windows.Forms.PictureBox picCaption;

		private System.Windows.Forms.Panel panel1;
		private Label lblType;
		private WinTextBox txtPath;
		private WinButton btnPath;
		private Label lblPath;
		private WinPanel winPanel1;
		private WinComboBox comboType;
		private WinButton btnComboPosition;
		private System.ComponentModel.Container components = null;
		private BaseAction	Action	= null;
		/// <summary>
		/// Assigned in SetData and read by ValidateSelection for the computer, so SetData must run
		/// before a full validation.
		/// </summary>
		private PP_Folder	Folder = null;


		/// <summary>
		/// Constructs the object.
		/// </summary>
		/// 
		public ucActLogMessage(BaseAction Action)
		{
			try
			{
				// Must come first: the labels and combo used below only exist after this call.
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				// Restores a stored size for this control; Dispose saves it with the matching
				// SaveControlSize call.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				lblPath.Text	= ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_LBLPATH");
				btnPath.Text	= ResourceUtils.GetString("BTN_BROWSE");

				lblType.Text = ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_LBLTYPE");
				// Item order is part of the data format: index 0 maps to the X tag and index 1 to
				// the C tag in both SetData and GetData.
				comboType.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_COMBO_XML"));
				comboType.Items.Add(ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_COMBO_CSV"));

				this.Action = Action;
			}
			catch(Exception ex)
			{
				frmException fEx = new frmException(ex);
				fEx.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// 
		protected override void Dispose(bool disposing)
		{
			try
			{
				if(disposing)
				{
					// Saved before base.Dispose while the control still holds its current size.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if(components != null)
						components.Dispose();
				}
				base.Dispose(disposing);
			}
			catch(Exception ex)
			{
				frmException fEx = new frmException(ex);
				fEx.ShowDialog();
			}
		}

		/// <summary>
		/// Retrieves the related caption image for this rule.
		/// </summary>
		/// 
		public override System.Drawing.Image CaptionImage
		{
			get
			{
				return this.picCaption.Image;
			}
		}

		/// <summary>
		/// Retrieves the related category image for this rule.
		/// </summary>
		/// 
		public override System.Drawing.Image CategoryImage
		{
			get
			{
				return this.picCategory.Image;
			}
		}

		/// <summary>
		/// Retrieves the minimum size that this action requires
		/// in the rulepad for display.
		/// </summary>
		/// 
		public override System.Drawing.Size MinimumSize
		{
			get
			{
				return new Size(470, 220);
			}
		}

		/// <summary>
		/// Set the data for defining this action. This method transforms
		/// the data into visibile controls for modification.
		/// </summary>
		/// 
		/// <param name="Folder">Reference of the root folder.</param>
		/// <param name="Data">Contains serialized data for this action.</param>
		/// 
		public override void SetData(PP_Folder Folder, string Data)
		{
			
			string	[]aParts;
			try
			{
				// Initialize the control.
				txtPath.Text	= "";
				// Resets to the first item so data without a type tag selects index 0.
				comboType.SelectedIndex = 0;
				this.Folder		= Folder;
				// The browse dialog only searches this machine's file system, so the button is
				// hidden for remote computers.
				btnPath.Visible	= this.Folder.Component.Computer.IsLocal;

				// If we have any data, then set it.
				if(Data.Length > 0)
				{
					// Example: "PC:\Logs|C" splits into "PC:\Logs" and "C", giving path "C:\Logs"
					// and combo index 1. Parts with unknown first letters are ignored, and a later
					// part overrides an earlier one of the same kind.
					aParts	= Data.Split("|".ToCharArray());
					
					// Each part is for a specific item. The first letter specifies
					// what the item is. 'P' is the path to writ to.
					foreach(string Part in aParts)
					{
						// Skips empty parts such as those produced by "||", where Substring(0, 1)
						// would throw.
						if(Part.Length > 0)
						{
							switch(Part.Substring(0, 1))
							{
								case "P" :
									txtPath.Text	= Part.Substring(1);
									break;
								case "X" :
									comboType.SelectedIndex = 0;
									break;
								case "C" :
									comboType.SelectedIndex = 1;
									break;
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				frmException fEx = new frmException(ex);
				fEx.ShowDialog();
			}
		}

		/// <summary>
		/// Retrieves the data for building this rule.
		/// </summary>
		/// 
		/// <param name="Data">Receives the serialized version of the action.</param>
		/// <param name="Description">Recieves the description of this action.</param>
		/// 
		public override void GetData(out string Data, out string Description)
		{
			// Assigned before the try so both out parameters have values even when an exception is
			// caught.
			Data		= "";
			Description	= "";

			try
			{
				// Example: path "D:\Log" with index 0 gives "PD:\Log|X" and the description
				// "D:\Log". If no combo item is selected, no type tag is appended.
				Data	= "P" + txtPath.Text;
				Description = txtPath.Text;

				// Add the log type
				switch (comboType.SelectedIndex)
				{
					case 0 :
						Data	= Data + "|X";
						break;
					case 1 :
						Data	= Data + "|C";
						break;
				}
			}
			catch(Exception ex)
			{
				frmException fEx = new frmException(ex);
				fEx.ShowDialog();
			}
		}
		
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				// See if the user entered a path
				if (txtPath.Text.Trim().Length == 0)
				{
					if (ShowMessage)
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				// See if we have a valid path and create them if we have to.
				if (!ShowMessage)
					return true;
				if (this.Folder.Component.Computer.IsLocal)
				{
					// Do this locally
					try
					{
						if (Directory.Exists(txtPath.Text) == false)
						{
							// Yes creates the folder, No accepts the missing path and validation
							// passes, Cancel rejects the selection.
							switch (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_VALIDATION_PATHDOESNOTEXIST"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
							{
								case DialogResult.Cancel :
									return false;
								case DialogResult.Yes:
								{
									// Create a new directory manually for now
									Directory.CreateDirectory(txtPath.Text);
									break;
								}
								case DialogResult.No :
									break;
							}
						}
						
					}
					catch (Exception ex)
					{
						// Failed to create a directory
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_ERR_FAILEDTOCREATEPATH", ex.Message), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						// Exceptions from Directory.Exists or CreateDirectory are shown as
						// information and reject the selection; in the remote branch a failed
						// CreateFolder shows a message but validation still passes.
						return false;
					}
				} 
				else
				{
					// Do this remotely
					Remoting.Monitoring		MF			= null;
					System.Runtime.Remoting.Channels.IChannel Channel	= null;
					string					Error		= "";
						
					// Connects to the monitoring object on the rule's computer by IP and remote
					// port; if this returns false the remote check is skipped and validation
					// passes.
					if (Remoting.RemotingUtils.GetRemoteMonitorObject(this.Folder.Component.Computer.IP, this.Folder.Component.Computer.RemotePort, out MF, out Channel, out Error))
					{
						if (MF.FolderExists(txtPath.Text) == false)
						{
							switch (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_VALIDATION_PATHDOESNOTEXIST"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Warning))
							{
								case DialogResult.Yes:
								{
									// Create a new directory manually for now
									if (MF.CreateFolder(txtPath.Text, out Error) == false)
										MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_ERR_FAILEDTOCREATEPATH", Error), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);

									break;
								}
								case DialogResult.No :
									break;
								case DialogResult.Cancel :
									return false;
							}
						}
						// Closes the channel opened by GetRemoteMonitorObject once the folder
						// check and any creation are done.
						if (Channel != null)
							Remoting.RemotingUtils.CloseMonitoringObject(Channel, out Error);
					}
				}
			}
			catch(Exception ex)
			{
				frmException fEx = new frmException(ex);
				fEx.ShowDialog();
			}
			return true;
		}

		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
			try
			{
				// Keeps the input fields near the vertical middle; for example, a height of 220
				// gives a 70-pixel top spacer.
				this.panelOptionsTop.Height	= (this.Height/2) - 40;
			}
			catch(Exception ex)
			{
				frmException fEx = new frmException(ex);
				fEx.ShowDialog();
			}
		}

		private void btnPath_Click(object sender, System.EventArgs e)
		{
            FolderBrowserDialog oDlg = new FolderBrowserDialog();
			
			oDlg.Description	= ResourceUtils.GetString("PP4_RULES_FRMLOGMESSAGE_BROWSEFOLDER_DESC");
			// The path is replaced only on OK; cancelling leaves the typed text unchanged.
			if (oDlg.ShowDialog(this) == DialogResult.OK)
			{
				txtPath.Text = oDlg.SelectedPath;
			}
			oDlg.Dispose();
		}

		private void comboType_TextBoxArea_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// The text area is read-only, so clicking it toggles the list and lets the whole combo
			// act as a drop-down.
			this.comboType.DroppedDown	= !this.comboType.DroppedDown;
		}

		/// <summary>
		/// The Top-docked controls stack in reverse order of Controls.Add: panelOptionsTop, added
		/// last, sits at the top, followed by lblPath, txtPath, winPanel1, lblType and panel1.
		/// Changing the add order changes the vertical layout.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActLogMessage));
			this.panelOptionsTop = new System.Windows.Forms.Panel();
			this.picCategory = new System.Windows.Forms.PictureBox();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.comboType = new Xceed.Editors.WinComboBox();
			this.btnComboPosition = new Xceed.Editors.WinButton();
			this.lblType = new System.Windows.Forms.Label();
			this.txtPath = new Xceed.Editors.WinTextBox();

			this.btnPath = new Xceed.Editors.WinButton();
			this.lblPath = new System.Windows.Forms.Label();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.comboType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.comboType.DropDownControl)).BeginInit();
			this.comboType.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).BeginInit();
			this.txtPath.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelOptionsTop
			// 
			this.panelOptionsTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptionsTop.Location = new System.Drawing.Point(0, 0);
			this.panelOptionsTop.Name = "panelOptionsTop";
			this.panelOptionsTop.Size = new System.Drawing.Size(368, 16);
			this.panelOptionsTop.TabIndex = 22;
			// 
			// picCategory
			// 
			this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
			this.picCategory.Location = new System.Drawing.Point(12, 104);
			this.picCategory.Name = "picCategory";
			this.picCategory.Size = new System.Drawing.Size(20, 24);
			this.picCategory.TabIndex = 26;
			this.picCategory.TabStop = false;
			this.picCategory.Visible = false;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(40, 104);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(20, 20);
			this.picCaption.TabIndex = 25;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.comboType);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 70);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(368, 21);
			this.panel1.TabIndex = 1;
			// 
			// comboType
			// 
			this.comboType.AllowFreeText = false;
			this.comboType.Columns.AddRange(new Xceed.Editors.ColumnInfo[] {new Xceed.Editors.ColumnInfo("Column1", typeof(string), 100, -1, Xceed.Editors.ColumnSortDirection.None, true)});
			this.comboType.Controls.Add(this.comboType.TextBoxArea);
			this.comboType.Controls.Add(this.btnComboPosition);
			this.comboType.Dock = System.Windows.Forms.DockStyle.Left;
			this.comboType.DropDownButton = this.btnComboPosition;
			this.comboType.DropDownControl.Size = new System.Drawing.Size(110, 32);
			this.comboType.DropDownControl.TabIndex = 0;
			this.comboType.DropDownResizable = false;
			this.comboType.Location = new System.Drawing.Point(0, 0);
			this.comboType.Name = "comboType";
			this.comboType.Size = new System.Drawing.Size(112, 21);
			this.comboType.TabIndex = 2;
			// 
			// comboType.TextBoxArea
			// 
			this.comboType.TextBoxArea.Cursor = System.Windows.Forms.Cursors.Default;
			this.comboType.TextBoxArea.HideCaret = true;
			this.comboType.TextBoxArea.Name = "";
			this.comboType.TextBoxArea.ReadOnly = true;
			this.comboType.TextBoxArea.SelectOnFocus = true;
			this.comboType.TextBoxArea.TabIndex = 0;
			this.comboType.TextBoxArea.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboType_TextBoxArea_MouseDown);
			this.comboType.UIStyle = Xceed.UI.UIStyle.WinXP;
			// 
			// btnComboPosition
			// 
			this.btnComboPosition.BackColor = System.Drawing.SystemColors.Control;
			this.btnComboPosition.ButtonType = new Xceed.Editors.ButtonType(Xceed.Editors.ButtonBackgroundImageType.WinXP, Xceed.Editors.ButtonImageType.ComboBoxDropDown);
			this.btnComboPosition.CanSelect = false;
			this.btnComboPosition.CausesValidation = false;
			this.btnComboPosition.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnComboPosition.ForeColor = System.Drawing.SystemColors.ControlText;
			this.btnComboPosition.Location = new System.Drawing.Point(94, 0);
			this.btnComboPosition.Name = "btnComboPosition";
			this.btnComboPosition.Size = new System.Drawing.Size(16, 19);
			this.btnComboPosition.TabIndex = 1;
			// 
			// lblType
			// 
			this.lblType.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblType.Location = new System.Drawing.Point(0, 55);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(368, 15);
			this.lblType.TabIndex = 28;
			this.lblType.Text = "type:";
			// 
			// txtPath
			// 
			this.txtPath.Controls.Add(this.txtPath.TextBoxArea);
			this.txtPath.Controls.Add(this.btnPath);
			this.txtPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtPath.DropDownButton = null;
			this.txtPath.Location = new System.Drawing.Point(0, 31);
			this.txtPath.Name = "txtPath";
			this.txtPath.Size = new System.Drawing.Size(368, 20);
			this.txtPath.TabIndex = 0;
			// 
			// txtPath.TextBoxArea
			// 
			this.txtPath.TextBoxArea.Name = "";
			this.txtPath.TextBoxArea.SelectOnFocus = true;
			this.txtPath.TextBoxArea.TabIndex = 0;
			this.txtPath.UIStyle = Xceed.UI.UIStyle.WinXP;
			// 
			// btnPath
			// 
			this.btnPath.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnPath.Location = new System.Drawing.Point(342, 0);
			this.btnPath.Name = "btnPath";
			this.btnPath.Size = new System.Drawing.Size(24, 18);
			this.btnPath.TabIndex = 1;
			this.btnPath.Text = "...";
			this.btnPath.Click += new System.EventHandler(this.btnPath_Click);
			// 
			// lblPath
			// 
			this.lblPath.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblPath.Location = new System.Drawing.Point(0, 16);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(368, 15);
			this.lblPath.TabIndex = 31;
			this.lblPath.Text = "path:";
			// 
			// winPanel1
			// 
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 51);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(368, 4);
			this.winPanel1.TabIndex = 32;
			// 
			// ucActLogMessage
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.txtPath);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.picCategory);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelOptionsTop);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucActLogMessage";
			this.Size = new System.Drawing.Size(368, 140);
			this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.comboType.DropDownControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.comboType)).EndInit();
			this.comboType.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtPath)).EndInit();
			this.txtPath.ResumeLayout(false);
			this.ResumeLayout(false);

		}
	}
	#endregion
	
	#region ActLogMessage
	/// <summary>
	/// Class for managing the Log Message action.
	/// </summary>
	/// 
	public class ActLogMessage : BaseAction
	{
		public ActLogMessage(PP_Computer Computer)
		{
			// Static metadata read by the rule editor; the Computer argument is not used here.
			this.Primary		= false;
			this.Default		= false;
			this.RuleType		= PP_RuleTypeExEnum.ContentRule | PP_RuleTypeExEnum.FileRule | PP_RuleTypeExEnum.GeneralRule;
			this.LicenseType	= PP_LicenseTypeEnum.Enterprise;
			this.MessageSplit	= PP_MessageSplitEnum.No;
			this.Category		= ResourceUtils.GetString("PP4_RULES_ACTIONS_CATEGORY_DUPLICATION"); 
			this.Constant		= "ACT_LOGMSG";
			this.ConstantNum	= 51;
			this.Name			= ResourceUtils.GetString("PP4_RULES_ACTIONS_LOGMESSAGE_NAME"); 
			this.Desc			= ResourceUtils.GetString("PP4_RULES_ACTIONS_LOGMESSAGE_DESC"); 
			this.UnselectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_LOGMESSAGE_UNSELECTED_DESC"); 
			this.SelectedDataDesc = ResourceUtils.GetString("PP4_RULES_ACTIONS_LOGMESSAGE_SELECTED_DESC"); 
			this.NeedData		= true;
		}
		
		/// <summary>
		/// Retrieves/sets the rule pad object used to configure
		/// the selected rule.
		/// </summary>
		/// 
		public override ucBaseRuleDialog RuleDialog
		{
			get
			{
				// Created once per action instance and reused, so settings entered in the control
				// persist between calls to this getter.
				if(this.g_rulepad == null)
				{
					this.g_rulepad = new ucActLogMessage(this);
				}
				return this.g_rulepad;
			}

			set
			{
				base.RuleDialog = value;
			}
		}

		/// <summary>
		/// Used to retrieve the components that this
		/// action depends on for performing its operation.
		/// </summary>
		/// 
		/// <remarks>
		/// This function returns None since this action will not need specific
		/// data settings to alter.
		/// </remarks>

		#region ComponentsUsed
		public override PP_ConditionComponents ComponentsUsed 
		{
			get 
			{
				return PP_ConditionComponents.None;
			}
		}
		#endregion
	}
	#endregion
}
