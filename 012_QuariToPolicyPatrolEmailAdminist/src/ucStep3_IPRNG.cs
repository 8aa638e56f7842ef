/*
 * Final step of the IP range action wizard: it edits the action's name, description and enabled
 * flag, then writes the action and its ranges to the database. Values pass through
 * base.ItemDataList. Init loads them into the controls, and ValidateData writes them back and
 * checks the name. GetNextStep reads them, along with CHECK_SCOPE, CAT_ID and RANGES, which this
 * step never sets, to append one PP4_IP_ACTIONS row and one PP4_IP_RANGES row per grid row. Each
 * table is locked for its appends and then unlocked and closed in a finally block. GetNextStep
 * returns null on every path.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.UI;
using Xceed.Editors;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step 3 for IP range actions: name, description and enable state.
	/// </summary>
	public class ucStep3_IPRNG : BaseUCWizard
	{
		/// <summary>
		/// Hidden at runtime; its designer image is handed out by Init as both the wizard and the
		/// properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinCheckBox chkEnable;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinTextBox txtIPRNGDesc;
		private System.Windows.Forms.Label lblIPRNGDesc;
		/// <summary>
		/// Spacer under the name box; Init hides it together with the name controls in properties
		/// mode.
		/// </summary>
		private System.Windows.Forms.Panel panelSep1;
		private Xceed.Editors.WinTextBox txtIPRNGName;
		private System.Windows.Forms.Label lblIPRNGName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;


		/// <summary>
		/// Constructor
		/// </summary>
		public ucStep3_IPRNG()
		{
			// Errors are shown in a dialog rather than thrown, so construction completes even if
			// caption or size loading fails.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				// Font and saved size are applied only after InitializeComponent has created the
				// child controls they adjust.
				ResourceUtils.UpdateFont(this);
				// Paired with SaveControlSize in Dispose, both keyed by the executing assembly.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Update Captions
				lblIPRNGName.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_LBLIPRNGNAME");
				lblIPRNGDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_LBLIPRNGDESC");
				chkEnable.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_CHKENABLE");

			}
			catch (Exception ex)
			{
				frmException exceptionForm = new frmException(ex);
				exceptionForm.ShowDialog();
			}
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				// Size is saved and components freed only on an explicit Dispose; the finalizer
				// path goes straight to base.Dispose.
				if (disposing)
				{
					// Saved before any disposal so the control's current size is still available.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException exceptionForm = new frmException(ex, base.Folder.Component);
				exceptionForm.ShowDialog();
			}
		}


		/// <summary>
		/// Init
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Step 3 of 3, so this is the last page.
			StepIndex = 3;
			StepCount = 3;

			// In properties mode the same general tab string is used for both title and
			// description.
			if (base.PropertiesMode)
			{
				Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_TITLE");
				TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_TITLEDESC");
			}

			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			// Fill Controls with data.
			try
			{
				// Defaults when a key is missing: enabled on, name and description empty.
				chkEnable.Checked = base.ItemDataList.GetItemValueBool(@"ENABLED", true);
				txtIPRNGName.Text = base.ItemDataList.GetItemValueStr(@"NAME", "");
				txtIPRNGDesc.Text = base.ItemDataList.GetItemValueStr(@"DESC", "");

				// Focus is requested even in properties mode, where the name box is hidden just
				// afterwards.
				txtIPRNGName.Focus();

				// In properties mode hide the name, which should not be modified.
				if (base.PropertiesMode)
				{
					lblIPRNGName.Visible = false;  // Do not allow modification of name.
					txtIPRNGName.Visible = false;  // Do not allow modification of name.
					panelSep1.Visible = false;     // Do not allow modification of name.
				}

			}
			catch (Exception ex)
			{
				frmException exceptionForm = new frmException(ex, base.Folder.Component);
				exceptionForm.ShowDialog();
			}
		}


		/// <summary>
		/// ValidateData
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			// Values are stored before validation, so edits are kept in ItemDataList even when
			// this returns false.
			try
			{
				// Store values into ItemDataList
				base.ItemDataList.UpdateItem(@"NAME", txtIPRNGName.Text);
				base.ItemDataList.UpdateItem(@"DESC", txtIPRNGDesc.Text);
				base.ItemDataList.UpdateItem(@"ENABLED", chkEnable.Checked);

				// Validate
				if (base.PropertiesMode == false)
				{
					// A name of only spaces counts as empty. A name such as " Office " passes, and
					// it is stored and looked up untrimmed. Properties mode skips both this and
					// the duplicate check.
					if (txtIPRNGName.Text.Trim().Length == 0)
					{
						if (ShowMessages == true)
						{
							MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_VALIDATION_NONAMESPECIFIED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						txtIPRNGName.Focus();
						return false;
					}
					else
					{
						// Check if Name already exists.
						if (DataUtils.RowExistsInTable(base.Folder.Component.Computer.Codebase, @"PP4_IP_ACTIONS", @"NAME", txtIPRNGName.Text, true, @"FOLDER_ID", base.Folder.FolderID) == true)
						{
							// Reached when the lookup on PP4_IP_ACTIONS.NAME, which also passes
							// FOLDER_ID and this folder's id, reports an existing row.
							if (ShowMessages == true)
							{
								MessageBox.Show(this, ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP3_VALIDATION_ITEMEXISTS", txtIPRNGName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
							}
							txtIPRNGName.Focus();
							return false;
						}
					}
				}

			}
			catch (Exception ex)
			{
				// Any exception counts as a validation failure, so the caller sees false.
				frmException exceptionForm = new frmException(ex, base.Folder.Component);
				exceptionForm.ShowDialog();
				return false;
			}
			return true;
		}


		/// <summary>
		/// GetPrevStep
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// A fresh step is built each time; its data comes from ItemDataList rather than
				// from an earlier instance's controls.
				return new ucStep2_IPRNG();
			}
			catch (Exception ex)
			{
				frmException exceptionForm = new frmException(ex, base.Folder.Component);
				exceptionForm.ShowDialog();
			}
			return null;
		}


		/// <summary>
		/// GetNextStep
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Process Data.
                CodeBase.Data4 data;
                // Opening a table reports failure through the codebase's errorCode, which is
                // checked next instead of an exception.
                data = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, @"PP4_IP_ACTIONS");

				// Check Error
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					// The dialog is disposed and null returned before any record has been written.
					frmDataError DataErrorForm = new frmDataError(base.Folder.Component.Computer.Codebase);
					DataErrorForm.ShowDialog();
					DataErrorForm.Dispose();
					return null;
				}

				// Fields.
                CodeBase.Field4 fieldIPACT_ID = new CodeBase.Field4(data, "IPACT_ID");
                // Fields are bound by column name; the notification and header columns below are
                // bound but never assigned, so they keep the values blank() gives them.
                CodeBase.Field4 fieldNAME = new CodeBase.Field4(data, @"NAME");
                CodeBase.Field4 fieldDESC = new CodeBase.Field4(data, @"DESC");
                CodeBase.Field4 fieldTYPE = new CodeBase.Field4(data, @"TYPE");
                CodeBase.Field4 fieldENABLE = new CodeBase.Field4(data, @"ENABLE");
                CodeBase.Field4 fieldPRI_ACTION = new CodeBase.Field4(data, @"PRI_ACTION");
                CodeBase.Field4 fieldPRI_DATA = new CodeBase.Field4(data, @"PRI_DATA");
                CodeBase.Field4 fieldACT_HEAD = new CodeBase.Field4(data, @"ACT_HEAD");
                CodeBase.Field4 fieldHEAD_NAME = new CodeBase.Field4(data, @"HEAD_NAME");
                CodeBase.Field4 fieldHEAD_VALUE = new CodeBase.Field4(data, @"HEAD_VALUE");
                CodeBase.Field4 fieldACT_TAG = new CodeBase.Field4(data, @"ACT_TAG");
                CodeBase.Field4 fieldTAG_ID = new CodeBase.Field4(data, @"TAG_ID");
                CodeBase.Field4 fieldACT_SCL = new CodeBase.Field4(data, @"ACT_SCL");
                CodeBase.Field4 fieldSCL_VALUE = new CodeBase.Field4(data, @"SCL_VALUE");
                CodeBase.Field4 fieldACT_BLKLST = new CodeBase.Field4(data, @"ACT_BLKLST");
                CodeBase.Field4 fieldNOT_SND = new CodeBase.Field4(data, @"NOT_SND");
                CodeBase.Field4 fieldSND_ID = new CodeBase.Field4(data, @"SND_ID");
                CodeBase.Field4 fieldNOT_ADM = new CodeBase.Field4(data, @"NOT_ADM");
                CodeBase.Field4 fieldADM_ID = new CodeBase.Field4(data, @"ADM_ID");
                CodeBase.Field4 fieldNOT_OTH = new CodeBase.Field4(data, @"NOT_OTH");
                CodeBase.Field4 fieldOTH_ID = new CodeBase.Field4(data, @"OTH_ID");
                CodeBase.Field4 fieldOTH_EMAIL = new CodeBase.Field4(data, @"OTH_EMAIL");
                CodeBase.Field4 fieldNOT_RCP = new CodeBase.Field4(data, @"NOT_RCP");
                CodeBase.Field4 fieldRCP_ID = new CodeBase.Field4(data, @"RCP_ID");
                CodeBase.Field4 fieldNOT_MAN = new CodeBase.Field4(data, @"NOT_MAN");
                CodeBase.Field4 fieldMAN_ID = new CodeBase.Field4(data, @"MAN_ID");
                CodeBase.Field4 fieldPROC_NEXT = new CodeBase.Field4(data, @"PROC_NEXT");
                CodeBase.Field4 fieldORDER_ID = new CodeBase.Field4(data, @"ORDER_ID");
                CodeBase.Field4 fieldARCHIVE_ID = new CodeBase.Field4(data, @"ARCHIVE_ID");
                CodeBase.Field4 fieldFOLDER_ID = new CodeBase.Field4(data, @"FOLDER_ID");
                CodeBase.Field4 fieldC_DATE = new CodeBase.Field4(data, @"C_DATE");
                CodeBase.Field4 fieldC_USER = new CodeBase.Field4(data, @"C_USER");
                CodeBase.Field4 fieldLM_DATE = new CodeBase.Field4(data, @"LM_DATE");
                CodeBase.Field4 fieldLM_USER = new CodeBase.Field4(data, @"LM_USER");

				// Lock table and goto empty record.
				int IPACT_ID;
				// Both next-key computations and the append run while the whole table is locked.
				data.lockAll();
				try
				{
				// appendStart and blank prepare an empty record buffer before GetNextPKEx computes
				// the new keys.
				data.appendStart();
				data.blank();

                // Calculate new IPACT_ID
                IPACT_ID = DataUtils.GetNextPKEx(data, fieldIPACT_ID.name());

                // Calculate new ORDER_ID for ASCENDING Order of primary actions.
                int ORDER_ID = DataUtils.GetNextPKEx(data, fieldORDER_ID.name());

				// Fill fields with values.
				fieldIPACT_ID.assignInt(IPACT_ID);
				// Text fields get two trailing nul characters when written as Unicode, so "Office"
				// becomes "Office\0\0". The date fields below get one.
				fieldNAME.assignUnicode(txtIPRNGName.Text + "\0\0");
				fieldDESC.assignUnicode(txtIPRNGDesc.Text + "\0\0");
                // TYPE is CHECK_SCOPE plus one: a missing scope (default 0) stores 1, and scope 1
                // stores 2.
                fieldTYPE.assignInt(1 + base.ItemDataList.GetItemValueInt("CHECK_SCOPE", 0));
                fieldENABLE.assignInt(chkEnable.Checked?1:0);
                // PROC_NEXT is always written as 1 here; no control on this step sets it.
                fieldPROC_NEXT.assignInt(1);
                fieldORDER_ID.assignInt(ORDER_ID);
                // ARCHIVE_ID takes CAT_ID, or 0 when CAT_ID is absent.
                fieldARCHIVE_ID.assignInt(base.ItemDataList.GetItemValueInt("CAT_ID", 0));
                fieldFOLDER_ID.assignInt(base.Folder.FolderID);
                // A 14-digit year-to-second local timestamp. Creation and last-modified each call
                // Now separately, so they can differ if the clock ticks between the two calls.
                fieldC_DATE.assign(System.DateTime.Now.ToString(@"yyyyMMddHHmmss") + "\0");
                // The same username is written as creator and last modifier of a new record.
                fieldC_USER.assignUnicode(Folder.Component.Computer.User.Username);
                fieldLM_DATE.assign(System.DateTime.Now.ToString(@"yyyyMMddHHmmss") + "\0");
                fieldLM_USER.assignUnicode(Folder.Component.Computer.User.Username);

				// Append Record
				data.append();
				}
				finally
				{
					// Unlock
					data.unlock();

					// Close Database.
					data.close();
				}


                // Process IP Ranges List.
                if (base.ItemDataList.ValueExists(@"RANGES"))
                {
                    // Process Data.
                    CodeBase.Data4 iprangeData;
                    // By now the action row is appended and its table closed. If this open fails,
                    // that row stays without range rows.
                    iprangeData = new CodeBase.Data4(base.Folder.Component.Computer.Codebase, @"PP4_IP_RANGES");

                    // Check Error
                    if (base.Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        frmDataError DataErrorForm = new frmDataError(base.Folder.Component.Computer.Codebase);
                        DataErrorForm.ShowDialog();
                        DataErrorForm.Dispose();
                        return null;
                    }

                    // Fields.
					CodeBase.Field4 fieldIPACT_ID_2 = new CodeBase.Field4(iprangeData, @"IPACT_ID");
					// START and END hold the text entered in the grid; the _HELP columns hold the
					// same values passed through MiscUtils.FormatDBIP.
					CodeBase.Field4 fieldSTART = new CodeBase.Field4(iprangeData, @"START");
					CodeBase.Field4 fieldSTART_HELP = new CodeBase.Field4(iprangeData, @"START_HELP");
					CodeBase.Field4 fieldEND = new CodeBase.Field4(iprangeData, @"END");
					CodeBase.Field4 fieldEND_HELP = new CodeBase.Field4(iprangeData, @"END_HELP");
					CodeBase.Field4 fieldIS_RANGE = new CodeBase.Field4(iprangeData, @"IS_RANGE");

                    // Lock table.
                    iprangeData.lockAll();
                    // Unlock and close run in finally, so the lock is released even if a row fails
                    // partway through the loop.
                    try
                    {

                    // Loop thru all list entries.
                    foreach (DataRow thisRow in (Xceed.Grid.Collections.DataRowList)base.ItemDataList.GetItemValue(@"RANGES")) // ItemList is of type DataRowList.
                    {
                        // Each grid row becomes one record, all linked by the IPACT_ID computed
                        // for the action above.
                        iprangeData.appendStart();
                        iprangeData.blank();

                        // Fill fields with values.
                        fieldIPACT_ID_2.assignInt(IPACT_ID);
                        fieldSTART.assign(thisRow.Cells[@"START"].Value.ToString() + "\0");
                        fieldSTART_HELP.assign(MiscUtils.FormatDBIP(thisRow.Cells[@"START"].Value.ToString()) + "\0");
                        fieldEND.assign(thisRow.Cells[@"END"].Value.ToString() + "\0");
                        if (thisRow.Cells[@"END"].Value.ToString().Length > 0)
                        {
                            fieldEND_HELP.assign(MiscUtils.FormatDBIP(thisRow.Cells[@"END"].Value.ToString()) + "\0");
                        }
                        else
                        {
                            fieldEND_HELP.assign(MiscUtils.FormatDBIP(thisRow.Cells[@"START"].Value.ToString()) + "\0");
                        }
                        // The same END test as above decides IS_RANGE: 1 for a start–end pair, 0
                        // for a single address.
                        fieldIS_RANGE.assignInt(thisRow.Cells[@"END"].Value.ToString().Length > 0 ? 1 : 0);

                        // Append Record
                        iprangeData.append();
                    } // foreach
                    }
                    finally
                    {
                        // Unlock
                        iprangeData.unlock();

                        // Close Database.
                        iprangeData.close();
                    }
                } // if

			}
			catch (Exception ex)
			{
				// The exception dialog gets the folder's component, and control falls through to
				// the same null return as success.
				frmException exceptionForm = new frmException(ex, base.Folder.Component);
				exceptionForm.ShowDialog();
			}
			return null;
		}


		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3_IPRNG));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.chkEnable = new Xceed.Editors.WinCheckBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.txtIPRNGDesc = new Xceed.Editors.WinTextBox();
			this.lblIPRNGDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtIPRNGName = new Xceed.Editors.WinTextBox();
			this.lblIPRNGName = new System.Windows.Forms.Label();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtIPRNGDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIPRNGName)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(8, 260);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 17;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.chkEnable);
			this.winPanel1.Controls.Add(this.winPanel2);
			this.winPanel1.Controls.Add(this.txtIPRNGDesc);
			this.winPanel1.Controls.Add(this.lblIPRNGDesc);
			this.winPanel1.Controls.Add(this.panelSep1);
			this.winPanel1.Controls.Add(this.txtIPRNGName);
			this.winPanel1.Controls.Add(this.lblIPRNGName);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(492, 144);
			this.winPanel1.TabIndex = 29;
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
			// txtIPRNGDesc
			// 
			this.txtIPRNGDesc.Controls.Add(this.txtIPRNGDesc.TextBoxArea);
			this.txtIPRNGDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtIPRNGDesc.DropDownButton = null;
			this.txtIPRNGDesc.Location = new System.Drawing.Point(0, 56);
			this.txtIPRNGDesc.Name = "txtIPRNGDesc";
			this.txtIPRNGDesc.Size = new System.Drawing.Size(492, 52);
			this.txtIPRNGDesc.TabIndex = 24;
			this.txtIPRNGDesc.TextBoxArea.AcceptsReturn = true;
			this.txtIPRNGDesc.TextBoxArea.MaxLength = 200;
			this.txtIPRNGDesc.TextBoxArea.Multiline = true;
			this.txtIPRNGDesc.TextBoxArea.Name = "";
			this.txtIPRNGDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtIPRNGDesc.TextBoxArea.SelectOnFocus = true;
			this.txtIPRNGDesc.TextBoxArea.TabIndex = 0;
			// 
			// lblIPRNGDesc
			// 
			this.lblIPRNGDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblIPRNGDesc.Location = new System.Drawing.Point(0, 40);
			this.lblIPRNGDesc.Name = "lblIPRNGDesc";
			this.lblIPRNGDesc.Size = new System.Drawing.Size(492, 16);
			this.lblIPRNGDesc.TabIndex = 23;
			this.lblIPRNGDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 4);
			this.panelSep1.TabIndex = 22;
			// 
			// txtIPRNGName
			// 
			this.txtIPRNGName.Controls.Add(this.txtIPRNGName.TextBoxArea);
			this.txtIPRNGName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtIPRNGName.DropDownButton = null;
			this.txtIPRNGName.Location = new System.Drawing.Point(0, 16);
			this.txtIPRNGName.Name = "txtIPRNGName";
			this.txtIPRNGName.Size = new System.Drawing.Size(492, 20);
			this.txtIPRNGName.TabIndex = 20;
			this.txtIPRNGName.TextBoxArea.MaxLength = 100;
			this.txtIPRNGName.TextBoxArea.Name = "";
			this.txtIPRNGName.TextBoxArea.SelectOnFocus = true;
			this.txtIPRNGName.TextBoxArea.TabIndex = 0;
			// 
			// lblIPRNGName
			// 
			this.lblIPRNGName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblIPRNGName.Location = new System.Drawing.Point(0, 0);
			this.lblIPRNGName.Name = "lblIPRNGName";
			this.lblIPRNGName.Size = new System.Drawing.Size(492, 16);
			this.lblIPRNGName.TabIndex = 19;
			this.lblIPRNGName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// ucStep3_IPRNG
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep3_IPRNG";
			this.Size = new System.Drawing.Size(492, 316);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtIPRNGDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtIPRNGName)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
