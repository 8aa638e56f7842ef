/*
 * Runs the second and last page of a wizard for a DNSBL entry and also serves as a properties page
 * for an existing one. Init copies NAME, DESC and ENABLED from the shared ItemDataList into the
 * controls. ValidateData writes the controls back into the list and, in wizard mode only, rejects
 * a blank name or a name already used in the folder. GetNextStep then appends one PP4_DNSBL row,
 * plus one PP4_DNSBL_RETURNS row per RETVALS grid row, using CHECK_SCOPE, HOST and RETVALS values
 * that earlier steps left in ItemDataList. Every method catches its own exceptions and shows them
 * in a dialog.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using ADODB;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStep2_DNSBL.
	/// </summary>
	public class ucStep2_DNSBL : BaseUCWizard
	{
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinCheckBox chkEnable;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinTextBox txtDNSBLDesc;
		private System.Windows.Forms.Label lblDNSBLDesc;
		private System.Windows.Forms.Panel panelSep1;
		private Xceed.Editors.WinTextBox txtDNSBLName;
		private System.Windows.Forms.Label lblDNSBLName;
		private System.Windows.Forms.PictureBox picCaption;
		
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Reads the control sizes after the font update and before the captions are set. If
		/// anything throws, the exception dialog is shown and the page stays as far as it got.
		/// </summary>
		public ucStep2_DNSBL()
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

				//
				//Set the layout manager
				//
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);

				//
				//Set the control text
				//
				lblDNSBLName.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_LBLDNSBLNAME");
				lblDNSBLDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_LBLDNSBLDESC");
				chkEnable.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_CHKENABLE");
			}
			catch(Exception err)
			{
				frmException exceptionDialog = new frmException(err);
				exceptionDialog.ShowDialog();
			}
		}

		/// <summary>
		/// Saves the layout before the components are disposed, which pairs with the
		/// LoadControlSize call in the constructor.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					//
					//Save the windows layout information
					//
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(),this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception err)
			{
				frmException exceptionDialog = new frmException(err,this.Folder.Component);
				exceptionDialog.ShowDialog();
			}
		}

		/// <summary>
		/// Reports this page as step 2 of 2 with both Back and Next enabled. In properties mode the
		/// title and its description both use the generic tab caption.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex = 2;
			StepCount = 2;

			if(this.PropertiesMode == true)
			{
				Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_TITLE");
				TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_TITLEDESC");
			}
			
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				//
				//Restore the settings
				//
				this.chkEnable.Checked = this.ItemDataList.GetItemValueBool("ENABLED",true);
				this.txtDNSBLName.Text = this.ItemDataList.GetItemValueStr("NAME","");
				this.txtDNSBLDesc.Text = this.ItemDataList.GetItemValueStr("DESC","");

				//
				//Set the focus
				//
				this.txtDNSBLName.Focus();

				//Certain controls are only allowed on the wizard
				if(this.PropertiesMode)
				{
					// The name is hidden here, and ValidateData skips its checks in this mode. The
					// name loaded from NAME is still written back unchanged when the data is
					// stored.
					this.lblDNSBLName.Visible = false;
					this.txtDNSBLName.Visible = false;
					this.panelSep1.Visible = false;
				}
			}
			catch(Exception err)
			{
				frmException exceptionDialog = new frmException(err,this.Folder.Component);
				exceptionDialog.ShowDialog();
			}
		}
		/// <summary>
		/// Stores the entered values before checking them, so ItemDataList holds the new text even
		/// when this returns false. ShowMessages only suppresses the message boxes; focus still
		/// moves to the name box on failure.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				//
				//Store the settings
				//
				this.ItemDataList.UpdateItem("NAME",this.txtDNSBLName.Text);
				this.ItemDataList.UpdateItem("DESC",this.txtDNSBLDesc.Text);
				this.ItemDataList.UpdateItem("ENABLED",this.chkEnable.Checked);

				//Skip name validation for properties
				if(this.PropertiesMode == false)
				{
					// Trimming rejects a name made only of spaces, but the untrimmed text is what
					// was stored above.
					if(this.txtDNSBLName.Text.Trim().Length == 0)
					{
						if(ShowMessages == true)
							MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_VALIDATION_NONAMESPECIFIED"),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);

						this.txtDNSBLName.Focus();
						return false;
					}

					// Looks for a PP4_DNSBL row whose NAME matches the entered text and whose
					// FOLDER_ID is this folder's, so the same name may exist in other folders.
					if(DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase,"PP4_DNSBL","NAME",this.txtDNSBLName.Text,true,"FOLDER_ID",this.Folder.FolderID) == true)
					{
						if(ShowMessages == true)
							MessageBox.Show(this,ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_DNSBL_STEP2_VALIDATION_ITEMEXISTS",this.txtDNSBLName.Text),ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);

						this.txtDNSBLName.Focus();
						return false;
					}
				}
			}
			catch(Exception err)
			{
				frmException exceptionDialog = new frmException(err,this.Folder.Component);
				exceptionDialog.ShowDialog();
				// Any exception during storing or checking counts as a failed validation.
				return false;
			}
			return true;
		}

		/// <summary>
		/// Builds a fresh step-one page on each call and returns null if its construction throws.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep1_DNSBL();
			}
			catch(Exception err)
			{
				frmException exceptionDialog = new frmException(err,this.Folder.Component);
				exceptionDialog.ShowDialog();
			}
			return null;
		}

		/// <summary>
		/// Commits the entry to the database and returns null on every path, so no page follows
		/// this one.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				CodeBase.Data4 dblData = new CodeBase.Data4(this.Folder.Component.Computer.Codebase,"PP4_DNSBL");
				// An open failure is reported through errorCode on the shared Codebase object and
				// not as an exception, so it must be checked straight after the constructor.
				if(this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					using(frmDataError displayError = new frmDataError(this.Folder.Component.Computer.Codebase))
					{
						displayError.ShowDialog();
						return null;
					}
				}

				//Allocate the fields
				CodeBase.Field4 fldDBLID = new CodeBase.Field4(dblData,"DNSBL_ID");
				CodeBase.Field4 fldName = new CodeBase.Field4(dblData,"NAME");
				CodeBase.Field4 fldDesc = new CodeBase.Field4(dblData,"DESC");
				CodeBase.Field4 fldType = new CodeBase.Field4(dblData,"TYPE");
				CodeBase.Field4 fldEnable = new CodeBase.Field4(dblData,"ENABLE");
				CodeBase.Field4 fldHost = new CodeBase.Field4(dblData,"HOST");
				CodeBase.Field4 fldProcNext = new CodeBase.Field4(dblData,"PROC_NEXT");
				CodeBase.Field4 fldOrderID = new CodeBase.Field4(dblData,"ORDER_ID");
				CodeBase.Field4 fldFolderID = new CodeBase.Field4(dblData,"FOLDER_ID");

				CodeBase.Field4 fldCDate = new CodeBase.Field4(dblData,"C_DATE");
				CodeBase.Field4 fldCUser = new CodeBase.Field4(dblData,"C_USER");
				CodeBase.Field4 fldLMDate = new CodeBase.Field4(dblData,"LM_DATE");
				CodeBase.Field4 fldLMUser = new CodeBase.Field4(dblData,"LM_USER");

				//Lock the table
				int dblId;
				// The table stays locked from picking the next keys through the append, so
				// choosing the keys and inserting the row happen under one lock.
				dblData.lockAll();
				try
				{

				//Create the DNSBL entry
				dblData.appendStart();
				dblData.blank();
				
				// DNSBL_ID and ORDER_ID both take their next values from the table, which gives
				// the new entry its own id and an order value.
				dblId = DataUtils.GetNextPKEx(dblData,fldDBLID.name());
				int orderId = DataUtils.GetNextPKEx(dblData,fldOrderID.name());

				fldDBLID.assignInt(dblId);
				// Unicode text fields get two null characters appended and single-byte fields get
				// one; new fields should follow the same pattern.
				fldName.assignUnicode(this.txtDNSBLName.Text + "\0\0");
				fldDesc.assignUnicode(this.txtDNSBLDesc.Text + "\0\0");
				// CHECK_SCOPE is shifted up by one, so a missing or 0 scope gives TYPE 1 and a
				// scope of 1 gives TYPE 2.
				fldType.assignInt(1 + this.ItemDataList.GetItemValueInt("CHECK_SCOPE",0));
				fldEnable.assignInt(this.chkEnable.Checked == true?1:0);
				fldHost.assign(this.ItemDataList.GetItemValueStr("HOST","") + "\0");
				fldProcNext.assignInt(1);
				fldOrderID.assignInt(orderId);
				fldFolderID.assignInt(this.Folder.FolderID);

				// Creation and last-modified stamps are both local time as 14 digits from year to
				// second, and both users are the current login.
				fldCDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fldCUser.assignUnicode(this.Folder.Component.Computer.User.Username);
				fldLMDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fldLMUser.assignUnicode(this.Folder.Component.Computer.User.Username);

				dblData.append();
				}
				finally
				{
					//Unlock
					dblData.unlock();

					//Free the table
					dblData.close();
				}

				//Insert the return values
				if(this.ItemDataList.ValueExists("RETVALS"))
				{
					CodeBase.Data4 retValData = new CodeBase.Data4(this.Folder.Component.Computer.Codebase,"PP4_DNSBL_RETURNS");
					if(this.Folder.Component.Computer.Codebase.errorCode != 0)
					{
						using(frmDataError displayError = new frmDataError(this.Folder.Component.Computer.Codebase))
						{
							displayError.ShowDialog();
							return null;
						}
					}

					//Allocate the fields
					CodeBase.Field4 fldDNSBLID = new CodeBase.Field4(retValData,"DNSBL_ID");
					CodeBase.Field4 fldReturnCode = new CodeBase.Field4(retValData,"RET");
					CodeBase.Field4 fldRetHash = new CodeBase.Field4(retValData,"RET_HASH");

					retValData.lockAll();
					try
					{
					// Each grid row carries its values in cell Tags: the RETVAL Tag text goes to
					// RET and the ACTION_DESC Tag to RET_HASH.
					foreach(Xceed.Grid.DataRow row in (Xceed.Grid.Collections.DataRowList) this.ItemDataList.GetItemValue("RETVALS"))
					{
						retValData.appendStart();
						retValData.blank();
						
						fldDNSBLID.assignInt(dblId);
						// A null RETVAL Tag throws here, and the exception is handled by the outer
						// catch.
						fldReturnCode.assign(((Xceed.Grid.CellRow) row).Cells["RETVAL"].Tag.ToString() + "\0");
						// Convert.ToInt32 turns a null Tag into 0 and throws on text that is not a
						// number. A throw leaves the entry above saved.
						fldRetHash.assignInt(Convert.ToInt32(((Xceed.Grid.CellRow) row).Cells["ACTION_DESC"].Tag));

						retValData.append();
					}
					}
					finally
					{
						retValData.unlock();
	
						//Free the table
						retValData.close();
					}
				}
			}
			catch(Exception err)
			{
				// A failure here returns null just as success does, and any rows already appended
				// stay saved.
				frmException exceptionDialog = new frmException(err,this.Folder.Component);
				exceptionDialog.ShowDialog();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_DNSBL));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.chkEnable = new Xceed.Editors.WinCheckBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.txtDNSBLDesc = new Xceed.Editors.WinTextBox();
			this.lblDNSBLDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtDNSBLName = new Xceed.Editors.WinTextBox();
			this.lblDNSBLName = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			this.txtDNSBLDesc.BeginInit();
			this.txtDNSBLName.BeginInit();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.chkEnable,
				this.winPanel2,
				this.txtDNSBLDesc,
				this.lblDNSBLDesc,
				this.panelSep1,
				this.txtDNSBLName,
				this.lblDNSBLName});
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(492, 144);
			this.winPanel1.TabIndex = 27;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Standard2K3;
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
			this.chkEnable.UIStyle = Xceed.UI.UIStyle.Standard2K3;
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 108);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(492, 4);
			this.winPanel2.TabIndex = 25;
			// 
			// txtDNSBLDesc
			// 
			this.txtDNSBLDesc.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.txtDNSBLDesc.TextBoxArea});
			this.txtDNSBLDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDNSBLDesc.DropDownButton = null;
			this.txtDNSBLDesc.Location = new System.Drawing.Point(0, 56);
			this.txtDNSBLDesc.Name = "txtDNSBLDesc";
			this.txtDNSBLDesc.Size = new System.Drawing.Size(492, 52);
			this.txtDNSBLDesc.TabIndex = 24;
			this.txtDNSBLDesc.TextBoxArea.AcceptsReturn = true;
			this.txtDNSBLDesc.TextBoxArea.MaxLength = 200;
			this.txtDNSBLDesc.TextBoxArea.Multiline = true;
			this.txtDNSBLDesc.TextBoxArea.Name = "";
			this.txtDNSBLDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtDNSBLDesc.TextBoxArea.SelectOnFocus = true;
			this.txtDNSBLDesc.TextBoxArea.TabIndex = 0;
			// 
			// lblDNSBLDesc
			// 
			this.lblDNSBLDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDNSBLDesc.Location = new System.Drawing.Point(0, 40);
			this.lblDNSBLDesc.Name = "lblDNSBLDesc";
			this.lblDNSBLDesc.Size = new System.Drawing.Size(492, 16);
			this.lblDNSBLDesc.TabIndex = 23;
			this.lblDNSBLDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 4);
			this.panelSep1.TabIndex = 22;
			// 
			// txtDNSBLName
			// 
			this.txtDNSBLName.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.txtDNSBLName.TextBoxArea});
			this.txtDNSBLName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtDNSBLName.DropDownButton = null;
			this.txtDNSBLName.Location = new System.Drawing.Point(0, 16);
			this.txtDNSBLName.Name = "txtDNSBLName";
			this.txtDNSBLName.Size = new System.Drawing.Size(492, 20);
			this.txtDNSBLName.TabIndex = 20;
			this.txtDNSBLName.TextBoxArea.MaxLength = 100;
			this.txtDNSBLName.TextBoxArea.Name = "";
			this.txtDNSBLName.TextBoxArea.SelectOnFocus = true;
			this.txtDNSBLName.TextBoxArea.TabIndex = 0;
			// 
			// lblDNSBLName
			// 
			this.lblDNSBLName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblDNSBLName.Location = new System.Drawing.Point(0, 0);
			this.lblDNSBLName.Name = "lblDNSBLName";
			this.lblDNSBLName.Size = new System.Drawing.Size(492, 16);
			this.lblDNSBLName.TabIndex = 19;
			this.lblDNSBLName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(8, 176);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 28;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep2_DNSBL
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
				this.picCaption,
				this.winPanel1});
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_DNSBL";
			this.Size = new System.Drawing.Size(492, 240);
			this.winPanel1.ResumeLayout(false);
			this.txtDNSBLDesc.EndInit();
			this.txtDNSBLName.EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
