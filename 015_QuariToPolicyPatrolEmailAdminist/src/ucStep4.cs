/*
 * This control is the last wizard step and a property page for an auto-reply rule, showing the
 * rule's name, description and enabled flag. Init fills the controls from the shared ItemDataList.
 * ValidateData writes them back and, when creating rather than editing, rejects an empty name or
 * one already used in the folder. GetNextStep then appends the finished rule as a new
 * PP4_AUTOREPLY row, built from what earlier steps left in ItemDataList. Control sizes are
 * restored from layout settings on construction and saved again on dispose.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep4 : BaseUCWizard
	{
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinCheckBox chkEnable;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Label lblAutoReplyDesc;
		private System.Windows.Forms.Label lblAutoReplyName;
		private Xceed.Editors.WinTextBox txtAutoReplyDesc;
		private Xceed.Editors.WinTextBox txtAutoReplyName;
		private System.Windows.Forms.PictureBox picCaption;

		private System.ComponentModel.Container components = null;

		public ucStep4()
		{
			try
			{
				// This call is required by the Windows.Forms designer.
				InitializeComponent();

				// Update Fonts
				ResourceUtils.UpdateFont(this);

				// Load Layout
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Strings
				lblAutoReplyName.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP4_LBLFILTERNAME");
				lblAutoReplyDesc.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP4_LBLFILTERDESC");
				chkEnable.Text = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP4_CHKENABLE");
			}
			catch (Exception ex)
			{
				// Errors are only shown in a dialog; the control is still created, possibly
				// without its texts or layout applied.
				frmException frmException = new frmException(ex);
				frmException.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				// Layout is saved only on an explicit Dispose, not from a finalizer.
				if(disposing)
				{
					// Save Layout
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		public override void Init(out string Title,
			out string TitleDesc,
			out string InformationText,
			out Image WizardImage,
			out Image PropertiesImage,
			out int StepIndex,
			out int StepCount,
			out bool EnableBack,
			out bool EnableNext)
		{
			// Basic Settings
			StepIndex = 4;
			// Index and count are both 4, marking this as the final step.
			StepCount = 4;

			// In properties mode the generic tab text is used for both title and description.
			if (base.PropertiesMode)
			{
				Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else 
			{
				Title = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP4_TITLE");
				TitleDesc = ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP4_TITLEDESC");
			}

			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;
			try
			{
				// The ENABLED item defaults to true, so a new rule starts checked; NAME and DESC
				// default to empty.
				chkEnable.Checked = base.ItemDataList.GetItemValueBool("ENABLED", true);
				txtAutoReplyName.Text = base.ItemDataList.GetItemValueStr("NAME", "");
				txtAutoReplyDesc.Text = base.ItemDataList.GetItemValueStr("DESC", "");
			
				txtAutoReplyName.Focus();

				// When editing, the name box, its label and the separator are hidden, so only
				// description and enabled state can be changed; ValidateData still writes the
				// hidden name back.
				if (base.PropertiesMode)
				{
					lblAutoReplyName.Visible = false;
					txtAutoReplyName.Visible = false;
					panelSep1.Visible = false;
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Values are copied into ItemDataList before any check, so they are kept even when
				// validation fails.
				base.ItemDataList.UpdateItem("NAME", txtAutoReplyName.Text);
				base.ItemDataList.UpdateItem("DESC", txtAutoReplyDesc.Text);
				base.ItemDataList.UpdateItem("ENABLED", chkEnable.Checked);

				// Do not check name for existence if we are editing
				if (!base.PropertiesMode)
				{
					// Trim makes a name of only spaces count as empty, but the untrimmed text is
					// what gets checked and stored.
					if (txtAutoReplyName.Text.Trim().Length == 0)
					{
						if (ShowMessages)
						{
							MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP4_VALIDATION_EMPTYNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						txtAutoReplyName.Focus();
						return false;
					}

					// The duplicate test looks for the same NAME only among rows whose FOLDER_ID
					// is this folder's, so a name may appear once per folder.
					if (DataUtils.RowExistsInTable(base.Folder.Component.Computer.Codebase, "PP4_AUTOREPLY", "NAME", txtAutoReplyName.Text, true, "FOLDER_ID", base.Folder.FolderID))
					{
						if (ShowMessages)
						{
							MessageBox.Show(base.FindForm(), ResourceUtils.GetString("PP4_AUTOREPLY_WIZARD_STEP4_VALIDATION_ITEMEXISTS", txtAutoReplyName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						txtAutoReplyName.Focus();
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
				// Any exception fails validation, so the wizard does not move on.
				return false;
			}

			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep3();
			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}

			// Reached only when creating ucStep3 threw.
			return null;
		}

		/// <summary>
		/// Instead of building another page, this writes the new rule; null is returned in every
		/// path, whether the row was written or not.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Create connection
				Data4 cbData4 = new Data4(base.Folder.Component.Computer.Codebase, "PP4_AUTOREPLY");
				// If opening the table failed, the CodeBase error is shown and no row is written.
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError frmDataError = new frmDataError(base.Folder.Component.Computer.Codebase);
					frmDataError.ShowDialog();
					frmDataError.Dispose();
					return null;
				}

				#region Create Fields
				Field4 cbPPK4_AutoReply = new Field4(cbData4, "REPLY_ID"); // Long 4
				Field4 cbName = new Field4(cbData4, "NAME");
				Field4 cbDesc = new Field4(cbData4, "DESC");
				Field4 cbEnable = new Field4(cbData4, "ENABLE");
				Field4 cbType = new Field4(cbData4, "TYPE");

				Field4 cbFilterID = new Field4(cbData4, "FILTER_ID"); // Long 4
				Field4 cbTemplateID = new Field4(cbData4, "TMPL_ID"); // Long 4
				Field4 cbUseSchedule = new Field4(cbData4, "USE_SCH");
				Field4 cbScheduleID = new Field4(cbData4, "SCH_ID"); // Long 4
				Field4 cbReplyData = new Field4(cbData4, "ACT_DATA");

				Field4 cbReplyFolderID = new Field4(cbData4, "FOLDER_ID"); // Long 4
				Field4 cbCDate = new Field4(cbData4, "C_DATE");
				Field4 cbCUser = new Field4(cbData4, "C_USER");
				Field4 cbLMDate = new Field4(cbData4, "LM_DATE");
				Field4 cbLMUser = new Field4(cbData4, "LM_USER");
				#endregion

				#region Lock database
				// The whole table stays locked from before the key is chosen until after append,
				// so no other writer can take the same next REPLY_ID in between.
				cbData4.lockAll();
				cbData4.appendStart();
				cbData4.blank();
				#endregion

				#region Write to codebase
				int Key = DataUtils.GetNextPKEx(cbData4, cbPPK4_AutoReply.name());

				// Always first write the reply id (key). Key selection to row order
				cbPPK4_AutoReply.assignInt(Key);
				// Unicode text fields get two zero characters appended, the plain character fields
				// one.
				cbName.assignUnicode(txtAutoReplyName.Text + "\0\0");
				cbDesc.assignUnicode(txtAutoReplyDesc.Text + "\0\0");
				// TYPE is always written as 1. ENABLE gets 1 or 0 from the checkbox, whose value
				// ItemDataList holds under the key ENABLED.
				cbType.assignInt(1);
				cbEnable.assignInt(chkEnable.Checked ? 1 : 0);

				// Missing FILTER_ID or TEMPLATE_ID items are written as 0.
				cbFilterID.assignInt(base.ItemDataList.GetItemValueInt("FILTER_ID", 0));
				cbTemplateID.assignInt(base.ItemDataList.GetItemValueInt("TEMPLATE_ID", 0));
				cbUseSchedule.assignInt(base.ItemDataList.GetItemValueBool("USE_SCHEDULE", false) == true ? 1 : 0);
				// If we do not use schedule, write zero to database
				if (base.ItemDataList.GetItemValueBool("USE_SCHEDULE", false) == true)
				{
					cbScheduleID.assignInt(base.ItemDataList.GetItemValueInt("SCHEDULE_ID", 0));
				}
				else
				{
					cbScheduleID.assignInt(0);
				}
				// The SEND_FROM item from an earlier step goes into ACT_DATA, which is 100
				// characters wide.
				cbReplyData.assign(base.ItemDataList.GetItemValueStr("SEND_FROM", "") + "\0");

				cbReplyFolderID.assignInt(base.Folder.FolderID);
				// Creation and last-modified stamps use the same local yyyyMMddHHmmss format, 14
				// digits plus a terminator for the 15-wide fields; the clock is read twice, so the
				// two can differ by a second.
				cbCDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				// Both creator and last modifier are the user logged on to the computer.
				cbCUser.assignUnicode(base.Folder.Component.Computer.User.Username);
				cbLMDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				cbLMUser.assignUnicode(base.Folder.Component.Computer.User.Username);
				#endregion

				#region Unlock and close
				// append stores the row built since appendStart, then the lock is released and the
				// table closed.
				cbData4.append();
				cbData4.unlock();
				cbData4.close();
				#endregion

			}
			catch (Exception ex)
			{
				frmException frmException = new frmException(ex, Folder.Component);
				frmException.ShowDialog();
			}
			// ReturnNull
			return null;
		}

		#region Auto Generated Code
		/// <summary>
		/// Designer layout: the docked controls stack from the top as name label at 0, name box at
		/// 16, separator at 36, description label at 40, description box (52 high) at 56, spacer at
		/// 108 and checkbox at 112. The name box caps input at 100 characters and the description
		/// at 200. picCaption stays hidden and only supplies the step image.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep4));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.chkEnable = new Xceed.Editors.WinCheckBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.txtAutoReplyDesc = new Xceed.Editors.WinTextBox();
			this.lblAutoReplyDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtAutoReplyName = new Xceed.Editors.WinTextBox();
			this.lblAutoReplyName = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAutoReplyDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAutoReplyName)).BeginInit();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.chkEnable);
			this.winPanel1.Controls.Add(this.winPanel2);
			this.winPanel1.Controls.Add(this.txtAutoReplyDesc);
			this.winPanel1.Controls.Add(this.lblAutoReplyDesc);
			this.winPanel1.Controls.Add(this.panelSep1);
			this.winPanel1.Controls.Add(this.txtAutoReplyName);
			this.winPanel1.Controls.Add(this.lblAutoReplyName);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(492, 144);
			this.winPanel1.TabIndex = 26;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// chkEnable
			// 
			this.chkEnable.Checked = false;
			this.chkEnable.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnable.Location = new System.Drawing.Point(0, 112);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(492, 20);
			this.chkEnable.TabIndex = 31;
			this.chkEnable.Text = "enable";
			this.chkEnable.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 108);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(492, 4);
			this.winPanel2.TabIndex = 25;
			// 
			// txtAutoReplyDesc
			// 
			this.txtAutoReplyDesc.Controls.Add(this.txtAutoReplyDesc.TextBoxArea);
			this.txtAutoReplyDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtAutoReplyDesc.DropDownButton = null;
			this.txtAutoReplyDesc.Location = new System.Drawing.Point(0, 56);
			this.txtAutoReplyDesc.Name = "txtAutoReplyDesc";
			this.txtAutoReplyDesc.Size = new System.Drawing.Size(492, 52);
			this.txtAutoReplyDesc.TabIndex = 24;
			this.txtAutoReplyDesc.TextBoxArea.AcceptsReturn = true;
			this.txtAutoReplyDesc.TextBoxArea.MaxLength = 200;
			this.txtAutoReplyDesc.TextBoxArea.Multiline = true;
			this.txtAutoReplyDesc.TextBoxArea.Name = "";
			this.txtAutoReplyDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAutoReplyDesc.TextBoxArea.SelectOnFocus = true;
			this.txtAutoReplyDesc.TextBoxArea.TabIndex = 0;
			// 
			// lblAutoReplyDesc
			// 
			this.lblAutoReplyDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAutoReplyDesc.Location = new System.Drawing.Point(0, 40);
			this.lblAutoReplyDesc.Name = "lblAutoReplyDesc";
			this.lblAutoReplyDesc.Size = new System.Drawing.Size(492, 16);
			this.lblAutoReplyDesc.TabIndex = 23;
			this.lblAutoReplyDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 4);
			this.panelSep1.TabIndex = 22;
			// 
			// txtAutoReplyName
			// 
			this.txtAutoReplyName.Controls.Add(this.txtAutoReplyName.TextBoxArea);
			this.txtAutoReplyName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtAutoReplyName.DropDownButton = null;
			this.txtAutoReplyName.Location = new System.Drawing.Point(0, 16);
			this.txtAutoReplyName.Name = "txtAutoReplyName";
			this.txtAutoReplyName.Size = new System.Drawing.Size(492, 20);
			this.txtAutoReplyName.TabIndex = 20;
			this.txtAutoReplyName.TextBoxArea.MaxLength = 100;
			this.txtAutoReplyName.TextBoxArea.Name = "";
			this.txtAutoReplyName.TextBoxArea.SelectOnFocus = true;
			this.txtAutoReplyName.TextBoxArea.TabIndex = 0;
			// 
			// lblAutoReplyName
			// 
			this.lblAutoReplyName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAutoReplyName.Location = new System.Drawing.Point(0, 0);
			this.lblAutoReplyName.Name = "lblAutoReplyName";
			this.lblAutoReplyName.Size = new System.Drawing.Size(492, 16);
			this.lblAutoReplyName.TabIndex = 19;
			this.lblAutoReplyName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(68, 160);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 27;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep4
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep4";
			this.Size = new System.Drawing.Size(492, 232);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAutoReplyDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAutoReplyName)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
