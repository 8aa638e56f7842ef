/*
 * A wizard and properties page for a POP3 account's name, description and enabled flag, working on
 * the shared ItemDataList that other steps also fill. Init copies the stored values into the
 * controls. ValidateData writes them back and, in wizard mode only, requires a name that is
 * non-empty and not already in PP4_POP3. As the final wizard step, GetNextStep turns the whole
 * ItemDataList into one new PP4_POP3 row, encrypting the user name and password, and returns null.
 * In properties mode the name controls are hidden and the name checks are skipped.
 */
namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	using System;
	using System.Drawing;
	using System.Xml.Schema;
	using System.Xml.Serialization;
	using System.Reflection;
	using System.Windows.Forms;
	using System.ComponentModel;
	using System.Data;

	using CodeBase;

	using QuariTo.PolicyPatrol.Email.Administration.Utils;
	using QuariTo.PolicyPatrol.Email.Administration.Resources;

	public class ucStep2 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Panel panelSep1;
		private Xceed.Editors.WinTextBox txtAccountDesc;
		private System.Windows.Forms.Label lblAccountDesc;
		private Xceed.Editors.WinTextBox txtAccountName;
		private System.Windows.Forms.Label lblAccountName;
		private Xceed.Editors.WinCheckBox chkEnable;
		private System.Windows.Forms.Panel panel1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep2() {
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Font and saved size are applied first, then the resource texts replace the
				// placeholder captions set by the designer.
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);

				lblAccountName.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP2_LBLACCOUNTNAME");
				lblAccountDesc.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP2_LBLACCOUNTDESC");
				chkEnable.Text = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP2_CHKENABLE");
			}
			catch (Exception ex)
			{
				frmException Report = new frmException(ex);
				Report.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					// Saves the current size, as the counterpart of LoadControlSize in the
					// constructor.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(),this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException Report = new frmException(ex, Folder.Component);
				Report.ShowDialog();
			}
		}

		public override void Init(out string Title
			, out string TitleDesc
			, out string InformationText
			, out Image WizardImage
			, out Image PropertiesImage
			, out int StepIndex
			, out int StepCount
			, out bool EnableBack
			, out bool EnableNext)
		{
			// This page is step 2 of 2 in the wizard.
			StepIndex = 2;
			StepCount = 2;
			// Properties mode uses the same resource key for both title and description.
			if (PropertiesMode)
			{
				Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP2_TITLE");
				TitleDesc = ResourceUtils.GetString("PP4_POP3_WIZARD_STEP2_TITLEDESC");
			}
			InformationText = "";
			// picCaption is never shown; it exists only to supply this header image.
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// Items missing from the list fall back to empty text and an unchecked box.
				txtAccountName.Text = ItemDataList.GetItemValueStr("NAME", "");
				txtAccountDesc.Text = ItemDataList.GetItemValueStr("DESC", "");
				chkEnable.Checked = ItemDataList.GetItemValueBool("ENABLE", false);

				// The name cannot be edited in properties mode, so its label, box and separator
				// are hidden.
				if (PropertiesMode)
				{
					lblAccountName.Visible = false;
					txtAccountName.Visible = false;
					panelSep1.Visible = false;
				}
			}
			catch (Exception ex)
			{
				frmException Report = new frmException(ex, Folder.Component);
				Report.ShowDialog();
			}

		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Values are written back before any check, so the list holds them even when
				// validation then fails.
				this.ItemDataList.UpdateItem("NAME", txtAccountName.Text, null);
				this.ItemDataList.UpdateItem("DESC", txtAccountDesc.Text, null);
				this.ItemDataList.UpdateItem("ENABLE", this.chkEnable.Checked, null);

				// Only the wizard checks the name, because properties mode hides it.
				if (PropertiesMode == false)
				{
					// Whitespace-only names count as empty; for example, "  " trims to length 0.
					if (txtAccountName.Text.Trim().Length==0)
					{
						if (ShowMessages)
							MessageBox.Show(this.FindForm()
								, ResourceUtils.GetString("PP4_POP3_WIZARD_STEP2_VALIDATION_EMPTYNAME")
								, ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION")
								, MessageBoxButtons.OK
								, MessageBoxIcon.Information);
						txtAccountName.Focus();
						return false;
					}

					// Rejects a name that is already present in the NAME column of PP4_POP3.
					if (DataUtils.RowExistsInTable(Folder.Component.Computer.Codebase, "PP4_POP3", "NAME", txtAccountName.Text, true))
					{
						if (ShowMessages)
							MessageBox.Show(this.FindForm()
								, ResourceUtils.GetString("PP4_POP3_WIZARD_STEP2_VALIDATION_ITEMEXISTS", txtAccountName.Text)
								, ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION")
								, MessageBoxButtons.OK
								, MessageBoxIcon.Information);
						txtAccountName.Focus();
						return false;
					}

				}
				return true;
			}
			catch (Exception ex)
			{
				frmException Report = new frmException(ex, Folder.Component);
				Report.ShowDialog();
			}

			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// Going back builds a new ucStep1 each time.
				return new ucStep1();
			}
			catch (Exception ex)
			{
				frmException Report = new frmException(ex, Folder.Component);
				Report.ShowDialog();
			}
			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			Data4 data = null;
			try
			{
				ProgressFormEx ProgressForm = new ProgressFormEx(this.FindForm()
					,ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING")
					,false);

				// Opens the table through the computer's shared CodeBase. If the error code is
				// nonzero after opening, a data error dialog is shown and the save is abandoned.
				data = new Data4(this.Folder.Component.Computer.Codebase, "PP4_POP3");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError Report = new frmDataError(this.Folder.Component.Computer.Codebase);
					Report.ShowDialog();
					Report.Dispose();
					return null;
				}

				Field4 f_POP3_ID = new Field4(data,"POP3_ID");
				Field4 f_NAME = new Field4(data,"NAME");
				Field4 f_DESC = new Field4(data,"DESC");
				Field4 f_TYPE = new Field4(data,"TYPE");
				Field4 f_ENABLE = new Field4(data,"ENABLE");
				Field4 f_HOST = new Field4(data,"HOST");
				Field4 f_PORT = new Field4(data,"PORT");
				Field4 f_USER = new Field4(data,"USER");
				Field4 f_PASS = new Field4(data,"PASS");
				Field4 f_DEST = new Field4(data,"DEST");
				Field4 f_HEAD_DST = new Field4(data,"HEAD_DST");
				Field4 f_ADD_TAG = new Field4(data,"ADD_TAG");
				Field4 f_TAG_ID = new Field4(data,"TAG_ID");
				Field4 f_SCHEDULE = new Field4(data,"SCHEDULE");
				Field4 f_SCH_INT = new Field4(data,"SCH_INT");
				Field4 f_LEAVE = new Field4(data,"LEAVE");
				Field4 f_LAST_POLL = new Field4(data,"LAST_POLL");
				Field4 f_LAST_RES = new Field4(data,"LAST_RES");
				Field4 f_LAST_MSG = new Field4(data,"LAST_MSG");
				Field4 f_TOT_MSG = new Field4(data,"TOT_MSG");
				Field4 f_FOLDER_ID = new Field4(data,"FOLDER_ID");
				Field4 f_C_DATE = new Field4(data,"C_DATE");
				Field4 f_C_USER = new Field4(data,"C_USER");
				Field4 f_LM_DATE = new Field4(data,"LM_DATE");
				Field4 f_LM_USER= new Field4(data,"LM_USER");

				// The table is locked before the append starts, and blank clears the record buffer
				// so any column not assigned below stays empty.
				data.lockAll();
				data.appendStart();
				data.blank();
				// The new key is computed from the table while it is locked.
				int POP3_ID = DataUtils.GetNextPKEx(data, f_POP3_ID.name());
				f_POP3_ID.assignInt(POP3_ID);
				// Unicode columns get a two-character terminator and plain columns a single \0.
				// NAME, DESC and ENABLE come from this page; every other value comes from
				// ItemDataList items set elsewhere.
				f_NAME.assignUnicode(txtAccountName.Text + "\0\0");
				f_DESC.assignUnicode(txtAccountDesc.Text + "\0\0");
				// TYPE is always 1 for rows made here.
				f_TYPE.assignInt(1);
				f_ENABLE.assignInt(chkEnable.Checked ? 1 : 0);
				f_HOST.assign(ItemDataList.GetItemValueStr("HOST", "") + "\0");
				// Defaults when an item is missing: port 110, ADD_TAG and USE_SCHEDULE on, an
				// interval of 60, and HEAD_DEST and LEAVE_COPY off.
				f_PORT.assignInt(ItemDataList.GetItemValueInt("PORT", 110));
				// User name and password are encrypted before storing. The item keys PASSWORD,
				// DESTINATION, HEAD_DEST, USE_SCHEDULE, SCHEDULE_INTERVAL and LEAVE_COPY map to
				// the shorter column names.
				f_USER.assign(Security.EncryptString(ItemDataList.GetItemValueStr("USER", "")) + "\0");
				f_PASS.assign(Security.EncryptString(ItemDataList.GetItemValueStr("PASSWORD", "")) + "\0");
				f_DEST.assign(ItemDataList.GetItemValueStr("DESTINATION", "") + "\0");
				f_HEAD_DST.assignInt(ItemDataList.GetItemValueBool("HEAD_DEST", false) ? 1 : 0);
				f_ADD_TAG.assignInt(ItemDataList.GetItemValueBool("ADD_TAG", true) ? 1 : 0);
				// With tagging off, TAG_ID is stored as 0 whatever the list holds; for example,
				// ADD_TAG false with TAG_ID 7 stores 0.
				if (ItemDataList.GetItemValueBool("ADD_TAG", true) == true)
				{
					f_TAG_ID.assignInt(ItemDataList.GetItemValueInt("TAG_ID", 0));
				}
				else
				{
					f_TAG_ID.assignInt(0);
				}
				f_SCHEDULE.assignInt(ItemDataList.GetItemValueBool("USE_SCHEDULE", true) ? 1 : 0);
				f_SCH_INT.assignInt(ItemDataList.GetItemValueInt("SCHEDULE_INTERVAL", 60));
				f_LEAVE.assignInt(ItemDataList.GetItemValueBool("LEAVE_COPY", false) ? 1 : 0);
				// A new account starts with an empty LAST_POLL and zero result and message counts.
				f_LAST_POLL.assign("\0");
				f_LAST_RES.assignInt(0);
				f_LAST_MSG.assignInt(0);
				f_TOT_MSG.assignInt(0);
				// The row belongs to the folder this page was opened from.
				f_FOLDER_ID.assignInt(Folder.FolderID);
				// yyyyMMddHHmmss gives 14 digits, which together with the terminator fill the
				// 15-character column. The creation and last-modified values start out the same.
				f_C_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_C_USER.assignUnicode(Folder.Component.Computer.User.Username);
				f_LM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				f_LM_USER.assignUnicode(Folder.Component.Computer.User.Username);

				// The record is only stored here. Any exception before this point leaves no row,
				// and the table is then unlocked and closed after the catch.
				data.append();
				data.unlock();
				data.close();
				// Setting data to null tells the code after the catch that nothing is left to
				// release.
				data = null;
				ProgressForm.CloseIt();
				
				
			}
			catch (Exception ex)
			{
				frmException Report = new frmException(ex, Folder.Component);
				Report.ShowDialog();
			}
			if (data != null)
			{
				data.unlock();
				data.close();
			}
			// Every path returns null, so no step follows the save.
			return null;
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.txtAccountDesc = new Xceed.Editors.WinTextBox();
			this.lblAccountDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtAccountName = new Xceed.Editors.WinTextBox();
			this.lblAccountName = new System.Windows.Forms.Label();
			this.chkEnable = new Xceed.Editors.WinCheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountName)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 172);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 18;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.chkEnable);
			this.winPanel1.Controls.Add(this.panel1);
			this.winPanel1.Controls.Add(this.txtAccountDesc);
			this.winPanel1.Controls.Add(this.lblAccountDesc);
			this.winPanel1.Controls.Add(this.panelSep1);
			this.winPanel1.Controls.Add(this.txtAccountName);
			this.winPanel1.Controls.Add(this.lblAccountName);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(492, 152);
			this.winPanel1.TabIndex = 25;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// txtAccountDesc
			// 
			this.txtAccountDesc.Controls.Add(this.txtAccountDesc.TextBoxArea);
			this.txtAccountDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtAccountDesc.DropDownButton = null;
			this.txtAccountDesc.Location = new System.Drawing.Point(0, 56);
			this.txtAccountDesc.Name = "txtAccountDesc";
			this.txtAccountDesc.Size = new System.Drawing.Size(492, 52);
			this.txtAccountDesc.TabIndex = 24;
			this.txtAccountDesc.TextBoxArea.AcceptsReturn = true;
			this.txtAccountDesc.TextBoxArea.MaxLength = 200;
			this.txtAccountDesc.TextBoxArea.Multiline = true;
			this.txtAccountDesc.TextBoxArea.Name = "";
			this.txtAccountDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtAccountDesc.TextBoxArea.SelectOnFocus = true;
			this.txtAccountDesc.TextBoxArea.TabIndex = 0;
			// 
			// lblAccountDesc
			// 
			this.lblAccountDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAccountDesc.Location = new System.Drawing.Point(0, 40);
			this.lblAccountDesc.Name = "lblAccountDesc";
			this.lblAccountDesc.Size = new System.Drawing.Size(492, 16);
			this.lblAccountDesc.TabIndex = 23;
			this.lblAccountDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 4);
			this.panelSep1.TabIndex = 22;
			// 
			// txtAccountName
			// 
			this.txtAccountName.Controls.Add(this.txtAccountName.TextBoxArea);
			this.txtAccountName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtAccountName.DropDownButton = null;
			this.txtAccountName.Location = new System.Drawing.Point(0, 16);
			this.txtAccountName.Name = "txtAccountName";
			this.txtAccountName.Size = new System.Drawing.Size(492, 20);
			this.txtAccountName.TabIndex = 20;
			this.txtAccountName.TextBoxArea.MaxLength = 100;
			this.txtAccountName.TextBoxArea.Name = "";
			this.txtAccountName.TextBoxArea.SelectOnFocus = true;
			this.txtAccountName.TextBoxArea.TabIndex = 0;
			// 
			// lblAccountName
			// 
			this.lblAccountName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAccountName.Location = new System.Drawing.Point(0, 0);
			this.lblAccountName.Name = "lblAccountName";
			this.lblAccountName.Size = new System.Drawing.Size(492, 16);
			this.lblAccountName.TabIndex = 19;
			this.lblAccountName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// chkEnable
			// 
			this.chkEnable.Checked = false;
			this.chkEnable.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkEnable.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkEnable.Location = new System.Drawing.Point(0, 112);
			this.chkEnable.Name = "chkEnable";
			this.chkEnable.Size = new System.Drawing.Size(492, 20);
			this.chkEnable.TabIndex = 32;
			this.chkEnable.Text = "enable";
			this.chkEnable.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel1.Location = new System.Drawing.Point(0, 108);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(492, 4);
			this.panel1.TabIndex = 33;
			// 
			// ucStep2
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.World, ((System.Byte)(0)));
			this.Name = "ucStep2";
			this.Size = new System.Drawing.Size(492, 232);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtAccountDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtAccountName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
