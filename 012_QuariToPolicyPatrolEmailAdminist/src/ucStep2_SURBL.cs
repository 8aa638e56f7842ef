/*
 * A wizard-step user control that collects a name, a description and an enabled flag, and then
 * writes a new row to the PP4_SURBL table. Init fills the controls from ItemDataList, and
 * ValidateData copies them back into it. Outside properties mode, ValidateData also requires a
 * non-blank name that is not already used in the current folder. GetNextStep reads the controls
 * directly, takes HOST and RETVALS from ItemDataList, and appends one PP4_SURBL row plus one
 * PP4_SURBL_RETURNS row per return value, sharing a single new SURBL_ID. On every path it returns
 * null rather than a further step.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// The final wizard step, since Init reports step 2 of 2; its previous step is ucStep1_SURBL.
	/// </summary>
	public class ucStep2_SURBL : BaseUCWizard
	{
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinCheckBox chkEnable;
		private Xceed.Editors.WinPanel winPanel2;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Label lblSURBLDesc;
		private System.Windows.Forms.Label lblSURBLName;
		private Xceed.Editors.WinTextBox txtSURBLDesc;
		private Xceed.Editors.WinTextBox txtSURBLName;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Constructor, Dispose()
		/// <summary>
		/// Constructor
		/// </summary>
		public ucStep2_SURBL()
		{
			// Any failure is shown in an exception dialog instead of propagating, so the control
			// is still constructed, though its labels may keep their designer placeholder text.
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Update the font		
				ResourceUtils.UpdateFont(this);

				// Load the control size
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Set labels
				lblSURBLName.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_LBLSURBLNAME");
				lblSURBLDesc.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_LBLSURBLDESC");
				chkEnable.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_CHKENABLE");
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex);
				frm.ShowDialog(); 
			} 
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// Saving the size here pairs with LoadControlSize in the constructor, so the
					// next instance reopens at the size this one had.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog(); 
			} 
		}
		#endregion

		#region Methods
		/// <summary>
		/// Initialize
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Set step index and count
			StepIndex = 2;
			// Index and count are equal, which marks this as the last page of the wizard.
			StepCount = 2; 

			// Set title
			if (this.PropertiesMode)
			{
				// In properties mode the title and its description come from the same resource
				// key.
				Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_TITLE");
				TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_TITLEDESC");
			}

			// Info text
			InformationText = "";

			// Get images
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;

			// Set default button state
			EnableBack = true;
			EnableNext = true;

			// Initialize window to current values
			try
			{
				// When ItemDataList has no entries yet, the step starts with the checkbox ticked
				// and both text boxes empty.
				chkEnable.Checked = this.ItemDataList.GetItemValueBool("ENABLED", true);				
				txtSURBLName.Text = this.ItemDataList.GetItemValueStr("NAME", "");
				txtSURBLDesc.Text = this.ItemDataList.GetItemValueStr("DESC", "");
				txtSURBLName.Focus();

				// In properties mode the name cannot be edited, which matches ValidateData
				// skipping the name checks in that mode.
				if (this.PropertiesMode)
				{
					lblSURBLName.Visible = false;
					txtSURBLName.Visible = false;
					panelSep1.Visible = false;					
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog(); 
			} 
		}

		/// <summary>
		/// Save the user input to memory.  Return TRUE if successful; FALSE otherwise.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			// Values are written to ItemDataList before any check, so they are kept even when
			// validation then fails.
			try
			{
				// Save the data we've just collected into the memory
				this.ItemDataList.UpdateItem("NAME", txtSURBLName.Text);
				this.ItemDataList.UpdateItem("DESC", txtSURBLDesc.Text);							
				this.ItemDataList.UpdateItem("ENABLED", chkEnable.Checked);				

				// Both name rules apply only when creating. A name of only spaces, such as "   ",
				// trims to length 0 and is rejected. The duplicate test looks for an existing NAME
				// in PP4_SURBL within the same FOLDER_ID, so the same name is allowed in another
				// folder.
				if (!this.PropertiesMode)
				{
					// SURBL name required
					if (txtSURBLName.Text.Trim().Length == 0)
					{
						if (ShowMessages)
						{
							MessageBox.Show(this, 
								ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_VALIDATION_NONAMESPECIFIED"), 
								ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						}
						
						txtSURBLName.Focus();
						return false;
					}
					
					// Check that the name hasn't been used already
					if (DataUtils.RowExistsInTable(this.Folder.Component.Computer.Codebase, "PP4_SURBL", "NAME", txtSURBLName.Text, true, "FOLDER_ID", this.Folder.FolderID))
					{
						if (ShowMessages)
						{
							MessageBox.Show(this, 
								ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SURBL_STEP2_VALIDATION_ITEMEXISTS", txtSURBLName.Text), 
								ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
								MessageBoxButtons.OK,
								MessageBoxIcon.Information);
						}
						
						txtSURBLName.Focus();
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog(); 
				// An exception counts as failed validation, so the wizard does not accept the
				// step.
				return false;
			}

			return true;
		}

		/// <summary>
		/// Get the prev step to display
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// A new instance is built on each call, so the previous page starts from its Init
				// and ItemDataList rather than from old controls. Null is returned only after an
				// exception.
				return new ucStep1_SURBL();
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog(); 
			}

			return null;
		}

		/// <summary>
		/// Get the next step to display
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				Code4 data = Folder.Component.Computer.Codebase;

				Data4 tbl = new Data4(data, "PP4_SURBL");					
				// Opening the table reports failure through errorCode on the shared Code4, so the
				// check comes before any field is bound or any row is written.
				if (data.errorCode != 0)
				{                    			
					frmDataError frm = new frmDataError(data);
					frm.ShowDialog();	
					frm.Dispose();				
					return null;
				}
				Field4 fldSURBLID = new Field4(tbl, "SURBL_ID");
				Field4 fldName = new Field4(tbl, "NAME");
				Field4 fldDesc = new Field4(tbl, "DESC");
				Field4 fldType = new Field4(tbl, "TYPE");
				Field4 fldEnable = new Field4(tbl, "ENABLE");
				Field4 fldHost = new Field4(tbl, "HOST");
				Field4 fldProcNExt = new Field4(tbl, "PROC_NEXT");			
				Field4 fldOrder = new Field4(tbl, "ORDER_ID");			
				Field4 fldFolderID = new Field4(tbl, "FOLDER_ID");			
				Field4 fldCDate = new Field4(tbl, "C_DATE");
				Field4 fldCUser = new Field4(tbl, "C_USER");
				Field4 fldLMDate = new Field4(tbl, "LM_DATE");
				Field4 fldLMUser = new Field4(tbl, "LM_USER");

				int newID;
				// The table is locked before the next keys are computed, so the ids are chosen and
				// appended under one lock. The finally block unlocks and closes the table even
				// when an assign or append throws.
				tbl.lockAll();			
				try
				{
				tbl.appendStart();
				tbl.blank();

				// Get next unique id's
				newID = DataUtils.GetNextPKEx(tbl, fldSURBLID.name());	// Get next id
				// newID is kept outside the try block because each return-value row below is
				// linked to it.
				int newOrderID = DataUtils.GetNextPKEx(tbl, fldOrder.name());	// Get next id

				fldSURBLID.assignInt(newID);
				// Unicode fields are given two trailing NUL characters, while the single-byte
				// fields such as HOST and the dates get one.
				fldName.assignUnicode(txtSURBLName.Text + "\0\0");	
				fldDesc.assignUnicode(txtSURBLDesc.Text + "\0\0");	
				fldType.assignInt(1);
				fldEnable.assignInt((chkEnable.Checked == true ? 1 : 0));
				// HOST is the only value taken from ItemDataList here; it becomes an empty string
				// plus NUL when no entry exists.
				fldHost.assign(ItemDataList.GetItemValueStr("HOST", "") + "\0");		
				fldProcNExt.assignInt(1);
				fldOrder.assignInt(newOrderID);
				fldFolderID.assignInt(Folder.FolderID);			
				// The format yields a 14-digit stamp with no separators. C_DATE and LM_DATE call
				// Now separately, so they can differ when a second boundary passes between them.
				fldCDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fldCUser.assignUnicode(Folder.Component.Computer.User.Username);
				fldLMDate.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				fldLMUser.assignUnicode(Folder.Component.Computer.User.Username);			
				tbl.append();
				}
				finally
				{
					tbl.unlock();
					tbl.close();
				}
				
				// Save retvalues data
				if (ItemDataList.ValueExists("RETVALS"))
				{
					// This runs after the PP4_SURBL row is already appended and closed, so an
					// error here leaves that row without its return values.
					Data4 tbl2 = new Data4(data, "PP4_SURBL_RETURNS");					
					if (data.errorCode != 0)
					{                    			
						frmDataError frm = new frmDataError(data);
						frm.ShowDialog();	
						frm.Dispose();				
						return null;
					}
					Field4 fldSURBLID2 = new Field4(tbl2, "SURBL_ID");
					Field4 fldRet = new Field4(tbl2, "RET");
					Field4 fldRetHash = new Field4(tbl2, "RET_HASH");					

					tbl2.lockAll();			
					try
					{

					// For each grid row, the RETVAL cell's Tag is stored as text and the
					// ACTION_DESC cell's Tag is converted to an int for RET_HASH. A Tag that
					// cannot convert throws to the outer catch, and rows appended before it
					// remain.
					foreach (DataRow row in (DataRowList)ItemDataList.GetItemValue("RETVALS"))
					{
						tbl2.appendStart();
						tbl2.blank();

						fldSURBLID2.assignInt(newID);							
						fldRet.assign(row.Cells["RETVAL"].Tag.ToString() + "\0");
						fldRetHash.assignInt(Convert.ToInt32(row.Cells["ACTION_DESC"].Tag));
						tbl2.append();
					}
					}
					finally
					{
						tbl2.unlock();
						tbl2.close();
					}
				}				
			}
			catch(Exception ex)
			{
				frmException frm = new frmException(ex, this.Folder.Component);
				frm.ShowDialog(); 
			}

			return null;
		}
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_SURBL));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.chkEnable = new Xceed.Editors.WinCheckBox();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.txtSURBLDesc = new Xceed.Editors.WinTextBox();
			this.lblSURBLDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtSURBLName = new Xceed.Editors.WinTextBox();
			this.lblSURBLName = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			this.txtSURBLDesc.BeginInit();
			this.txtSURBLName.BeginInit();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.chkEnable);
			this.winPanel1.Controls.Add(this.winPanel2);
			this.winPanel1.Controls.Add(this.txtSURBLDesc);
			this.winPanel1.Controls.Add(this.lblSURBLDesc);
			this.winPanel1.Controls.Add(this.panelSep1);
			this.winPanel1.Controls.Add(this.txtSURBLName);
			this.winPanel1.Controls.Add(this.lblSURBLName);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(492, 144);
			this.winPanel1.TabIndex = 28;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.UseWhidbeyStyle;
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
			this.chkEnable.UIStyle = Xceed.UI.UIStyle.UseWhidbeyStyle;
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel2.Location = new System.Drawing.Point(0, 108);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(492, 4);
			this.winPanel2.TabIndex = 25;
			// 
			// txtSURBLDesc
			// 
			this.txtSURBLDesc.Controls.Add(this.txtSURBLDesc.TextBoxArea);
			this.txtSURBLDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtSURBLDesc.DropDownButton = null;
			this.txtSURBLDesc.Location = new System.Drawing.Point(0, 56);
			this.txtSURBLDesc.Name = "txtSURBLDesc";
			this.txtSURBLDesc.Size = new System.Drawing.Size(492, 52);
			this.txtSURBLDesc.TabIndex = 24;
			this.txtSURBLDesc.TextBoxArea.AcceptsReturn = true;
			this.txtSURBLDesc.TextBoxArea.MaxLength = 200;
			this.txtSURBLDesc.TextBoxArea.Multiline = true;
			this.txtSURBLDesc.TextBoxArea.Name = "";
			this.txtSURBLDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtSURBLDesc.TextBoxArea.SelectOnFocus = true;
			this.txtSURBLDesc.TextBoxArea.TabIndex = 0;
			// 
			// lblSURBLDesc
			// 
			this.lblSURBLDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSURBLDesc.Location = new System.Drawing.Point(0, 40);
			this.lblSURBLDesc.Name = "lblSURBLDesc";
			this.lblSURBLDesc.Size = new System.Drawing.Size(492, 16);
			this.lblSURBLDesc.TabIndex = 23;
			this.lblSURBLDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 4);
			this.panelSep1.TabIndex = 22;
			// 
			// txtSURBLName
			// 
			this.txtSURBLName.Controls.Add(this.txtSURBLName.TextBoxArea);
			this.txtSURBLName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtSURBLName.DropDownButton = null;
			this.txtSURBLName.Location = new System.Drawing.Point(0, 16);
			this.txtSURBLName.Name = "txtSURBLName";
			this.txtSURBLName.Size = new System.Drawing.Size(492, 20);
			this.txtSURBLName.TabIndex = 20;
			this.txtSURBLName.TextBoxArea.MaxLength = 100;
			this.txtSURBLName.TextBoxArea.Name = "";
			this.txtSURBLName.TextBoxArea.SelectOnFocus = true;
			this.txtSURBLName.TextBoxArea.TabIndex = 0;
			// 
			// lblSURBLName
			// 
			this.lblSURBLName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSURBLName.Location = new System.Drawing.Point(0, 0);
			this.lblSURBLName.Name = "lblSURBLName";
			this.lblSURBLName.Size = new System.Drawing.Size(492, 16);
			this.lblSURBLName.TabIndex = 19;
			this.lblSURBLName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 188);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 29;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep2_SURBL
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_SURBL";
			this.Size = new System.Drawing.Size(492, 244);
			this.winPanel1.ResumeLayout(false);
			this.txtSURBLDesc.EndInit();
			this.txtSURBLName.EndInit();
			this.ResumeLayout(false);

		}
		#endregion		
	}
}
