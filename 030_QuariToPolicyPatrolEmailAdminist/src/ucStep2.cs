/*
 * Final wizard step for a language item, also used as a property page by ComponentDescriptor; it
 * edits the NAME and DESC values in the shared ItemDataList. Init fills the text boxes from that
 * list. ValidateData writes them back and, when creating a new item, rejects an empty or already
 * used name. GetNextStep saves the item: it appends one PP4_LANGUAGES row under a newly allocated
 * LANG_ID. When the item data holds CHARSETS, it adds one PP4_LANGUAGE_ELEMS row per charset under
 * that same id. The control's size is loaded on construction and saved again on dispose.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using CodeBase;
using Xceed.Grid;
using Xceed.Grid.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep2 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinTextBox txtScheduleDesc;
		private System.Windows.Forms.Label lblScheduleDesc;
		private System.Windows.Forms.Panel panelSep1;
		private Xceed.Editors.WinTextBox txtScheduleName;
		private System.Windows.Forms.Label lblScheduleName;
		private System.ComponentModel.Container components = null;

		public ucStep2()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// This pairs with SaveControlSize in Dispose, so a size stored there is restored
				// here.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);
				lblScheduleName.Text = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_LBLLANGUAGENAME");
				lblScheduleDesc.Text = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_LBLLANGUAGEDESC");
			}
			catch(Exception ex)
			{
				// Construction errors are shown in a dialog, not rethrown, so the control still
				// exists, possibly with its labels unset.
				Utils.frmException dlgEx = new Utils.frmException(ex);
				dlgEx.ShowDialog();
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
					// The size is saved only on an explicit dispose, before the child components
					// are released.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if(components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				Utils.frmException dlgEx = new Utils.frmException(ex, base.Folder.Component);
				dlgEx.ShowDialog();
			}
		}

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			//set the general settings like wizard tilte, colors and layout...
			StepIndex = 2;
			// Index 2 of 2 marks this as the last step, which matches GetNextStep returning null.
			StepCount = 2;

			if (this.PropertiesMode == true)
			{
				// In properties mode, Title and TitleDesc both take the same general tab string.
				Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_TITLE");
				TitleDesc = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_TITLEDESC");
			}

			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = true;
			EnableNext = true;
			// Every out parameter is already assigned before this try, so a failure while reading
			// the item data still leaves the caller with valid values.
			try
			{

				// A missing NAME or DESC entry shows as an empty box.
				txtScheduleName.Text = base.ItemDataList.GetItemValueStr("NAME", "");
				txtScheduleDesc.Text = base.ItemDataList.GetItemValueStr("DESC", "");

				//hide name if in property mode
				if (this.PropertiesMode == true)
				{
					// The hidden name box still holds the loaded name, so ValidateData writes that
					// name back unchanged.
					this.lblScheduleName.Visible = false;
					this.txtScheduleName.Visible = false;
					this.panelSep1.Visible = false;
				}
			}
			catch(Exception ex)
			{
				Utils.frmException dlgEx = new Utils.frmException(ex, base.Folder.Component);
				dlgEx.ShowDialog();
			}
		}

		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				//check here if all the important data is there...
				base.ItemDataList.UpdateItem("NAME",txtScheduleName.Text, null);
				// Both values go into ItemDataList before any check runs, so the edited text stays
				// in the list even when validation fails.
				base.ItemDataList.UpdateItem("DESC",txtScheduleDesc.Text, null);

				// Name checks run only when a new item is being created, not when its properties
				// are edited.
				if (this.PropertiesMode == false)
				{
					//check for empty name
					if (txtScheduleName.Text.Trim().Length == 0)
					{
						if (ShowMessages == true)
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_VALIDATION_EMPTYNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						// Focus moves back to the name box even when ShowMessages is false.
						txtScheduleName.Focus();
						return false;
					}
					//check if language already exists...
					if (DataUtils.RowExistsInTable(base.Folder.Component.Computer.Codebase, "PP4_LANGUAGES", "NAME", txtScheduleName.Text, true) == true)
					{
						if (ShowMessages == true)
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP2_VALIDATION_ITEMEXISTS", txtScheduleName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						txtScheduleName.Focus();
						return false;
					}
				}
			}
			catch(Exception ex)
			{
				Utils.frmException dlgEx = new Utils.frmException(ex, base.Folder.Component);
				dlgEx.ShowDialog();
				return false;
			}
			// An exception during validation is shown to the user and the step is treated as
			// invalid.
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// Going back builds a new ucStep1 instance each time.
				return new ucStep1();
			}
			catch(Exception ex)
			{
				Utils.frmException dlgEx = new Utils.frmException(ex, base.Folder.Component);
				dlgEx.ShowDialog();
			}
			// Null is reached only when building ucStep1 threw.
			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				//all the processing of the changed values...
				Utils.ProgressFormEx pe = new Utils.ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				//-------------------------------------------------------------------------------
				//do the normal saving...
				//-------------------------------------------------------------------------------
				Data4 cbData = new Data4(base.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
					// If the table cannot be opened, the progress form is closed, the data error
					// is shown, and nothing is saved.
					if ( base.Folder.Component.Computer.Codebase.errorCode != 0 )
					{
						Utils.frmDataError dlgErr = new Utils.frmDataError(base.Folder.Component.Computer.Codebase);
						pe.CloseIt();
						dlgErr.ShowDialog();
						dlgErr.Dispose();
						return null;
					}
				Field4 cbLANG_ID = new Field4(cbData, "LANG_ID");	
				Field4 cbNAME = new Field4(cbData, "NAME");	
				Field4 cbDESC = new Field4(cbData, "DESC");		
				Field4 cbTYPE = new Field4(cbData, "TYPE");			
				Field4 cbFOLDER_ID = new Field4(cbData, "FOLDER_ID");			
				Field4 cbC_DATE = new Field4(cbData, "C_DATE");		
				Field4 cbC_USER = new Field4(cbData, "C_USER");			
				Field4 cbLM_DATE = new Field4(cbData, "LM_DATE");	
				Field4 cbLM_USER = new Field4(cbData, "LM_USER");	

				//do the db job....
				int PKID;
				// The table stays locked while the next LANG_ID is chosen and the row is appended.
				// The finally block unlocks and closes the table even if a field assignment
				// throws.
				cbData.lockAll();
				try
				{
				cbData.appendStart();
				cbData.blank();
				// This key becomes the new row's LANG_ID and is reused for every charset row
				// below.
				PKID = DataUtils.GetNextPKEx(cbData, cbLANG_ID.name());
				cbLANG_ID.assignInt(PKID);

				// Unicode text gets a double null terminator, while the date fields below get a
				// single one.
				cbNAME.assignUnicode(txtScheduleName.Text + "\0\0");			
				cbDESC.assignUnicode(txtScheduleDesc.Text + "\0\0");			
				// TYPE is fixed at 0. AS_SEL is not assigned, so it keeps the value set by blank.
				cbTYPE.assignInt(0);			
				cbFOLDER_ID.assignInt(this.Folder.FolderID);			
				// The creation and last-modified stamps are both taken from the current local time
				// as 14 digits.
				cbC_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				cbC_USER.assignUnicode(Folder.Component.Computer.User.Username);
				cbLM_DATE.assign(System.DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				cbLM_USER.assignUnicode(Folder.Component.Computer.User.Username);
							
				cbData.append();
				}
				finally
				{
					cbData.unlock();
					cbData.close();
				}
					
				//-------------------------------------------------------------------------------
				//save the charsets
				//-------------------------------------------------------------------------------
				if (this.ItemDataList.ValueExists("CHARSETS") == true)
				{
					// If this open fails, the PP4_LANGUAGES row appended above remains, with no
					// element rows.
					Data4 cbDataFilterElems = new Data4(base.Folder.Component.Computer.Codebase, "PP4_LANGUAGE_ELEMS");
						if ( base.Folder.Component.Computer.Codebase.errorCode != 0 )
						{
							Utils.frmDataError dlgErr = new Utils.frmDataError(base.Folder.Component.Computer.Codebase);
							pe.CloseIt();
							dlgErr.ShowDialog();
							dlgErr.Dispose();
							return null;
						}
					Field4 cbFilterElemFILTER_ID = new Field4(cbDataFilterElems, "LANG_ID");			
					Field4 cbFilterElemsENTRY = new Field4(cbDataFilterElems, "DATA");
					Field4 cbFilterElemsENTRY_HASH = new Field4(cbDataFilterElems, "DATA_HASH");			
					Field4 cbFilterElemsENTRY_AHASH = new Field4(cbDataFilterElems, "DATA_AHASH");

					cbDataFilterElems.lockAll();
					try
					{
					// The stored value is cast to DataRowList, and each row is cast to CellRow to
					// read its CHARSET cell. A different stored type throws into the outer catch.
					foreach (DataRow oGridDataRow in (DataRowList)this.ItemDataList.GetItemValue("CHARSETS"))
					{
						cbDataFilterElems.appendStart();
						cbDataFilterElems.blank();
						cbFilterElemFILTER_ID.assignInt(PKID);
						
						// DATA keeps the original case, but both hashes are taken from the
						// lowercased text, so "UTF-8" and "utf-8" give the same hash values.
						cbFilterElemsENTRY.assign(((CellRow)oGridDataRow).Cells["CHARSET"].Value.ToString() + "\0");			
						cbFilterElemsENTRY_HASH.assignInt(((CellRow)oGridDataRow).Cells["CHARSET"].Value.ToString().ToLower().GetHashCode());
						cbFilterElemsENTRY_AHASH.assign(MiscUtils.GetAltHashCode(((CellRow)oGridDataRow).Cells["CHARSET"].Value.ToString().ToLower()) + "\0");
						
						cbDataFilterElems.append();
					}
					}
					finally
					{
						cbDataFilterElems.unlock();
						cbDataFilterElems.close();
					}
				}
				//-------------------------------------------------------------------------------
				//close the dialog
				//-------------------------------------------------------------------------------
				pe.CloseIt();
			}
			catch(Exception ex)
			{
				// A save failure is shown to the user, and the method still returns null.
				Utils.frmException dlgEx = new Utils.frmException(ex, base.Folder.Component);
				dlgEx.ShowDialog();
			}
			//no more steps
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
            this.txtScheduleDesc = new Xceed.Editors.WinTextBox();
            this.lblScheduleDesc = new System.Windows.Forms.Label();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.txtScheduleName = new Xceed.Editors.WinTextBox();
            this.lblScheduleName = new System.Windows.Forms.Label();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.txtScheduleDesc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScheduleName)).BeginInit();
            this.SuspendLayout();
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(4, 276);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(24, 20);
            this.picCaption.TabIndex = 19;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // winPanel1
            // 
            this.winPanel1.Controls.Add(this.txtScheduleDesc);
            this.winPanel1.Controls.Add(this.lblScheduleDesc);
            this.winPanel1.Controls.Add(this.panelSep1);
            this.winPanel1.Controls.Add(this.txtScheduleName);
            this.winPanel1.Controls.Add(this.lblScheduleName);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(492, 124);
            this.winPanel1.TabIndex = 24;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2000;
            // 
            // txtScheduleDesc
            // 
            this.txtScheduleDesc.Controls.Add(this.txtScheduleDesc.TextBoxArea);
            this.txtScheduleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtScheduleDesc.DropDownButton = null;
            this.txtScheduleDesc.Location = new System.Drawing.Point(0, 56);
            this.txtScheduleDesc.Name = "txtScheduleDesc";
            this.txtScheduleDesc.Size = new System.Drawing.Size(492, 52);
            this.txtScheduleDesc.TabIndex = 24;
            // 
            // txtScheduleDesc.TextBoxArea
            // 
            this.txtScheduleDesc.TextBoxArea.AcceptsReturn = true;
            this.txtScheduleDesc.TextBoxArea.MaxLength = 200;
            this.txtScheduleDesc.TextBoxArea.Multiline = true;
            this.txtScheduleDesc.TextBoxArea.Name = "";
            this.txtScheduleDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtScheduleDesc.TextBoxArea.SelectOnFocus = true;
            this.txtScheduleDesc.TextBoxArea.TabIndex = 0;
            // 
            // lblScheduleDesc
            // 
            this.lblScheduleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblScheduleDesc.Location = new System.Drawing.Point(0, 40);
            this.lblScheduleDesc.Name = "lblScheduleDesc";
            this.lblScheduleDesc.Size = new System.Drawing.Size(492, 16);
            this.lblScheduleDesc.TabIndex = 23;
            this.lblScheduleDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelSep1.Location = new System.Drawing.Point(0, 36);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(492, 4);
            this.panelSep1.TabIndex = 22;
            // 
            // txtScheduleName
            // 
            this.txtScheduleName.Controls.Add(this.txtScheduleName.TextBoxArea);
            this.txtScheduleName.Dock = System.Windows.Forms.DockStyle.Top;
            this.txtScheduleName.DropDownButton = null;
            this.txtScheduleName.Location = new System.Drawing.Point(0, 16);
            this.txtScheduleName.Name = "txtScheduleName";
            this.txtScheduleName.Size = new System.Drawing.Size(492, 20);
            this.txtScheduleName.TabIndex = 20;
            // 
            // txtScheduleName.TextBoxArea
            // 
            this.txtScheduleName.TextBoxArea.MaxLength = 100;
            this.txtScheduleName.TextBoxArea.Name = "";
            this.txtScheduleName.TextBoxArea.SelectOnFocus = true;
            this.txtScheduleName.TextBoxArea.TabIndex = 0;
            // 
            // lblScheduleName
            // 
            this.lblScheduleName.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblScheduleName.Location = new System.Drawing.Point(0, 0);
            this.lblScheduleName.Name = "lblScheduleName";
            this.lblScheduleName.Size = new System.Drawing.Size(492, 16);
            this.lblScheduleName.TabIndex = 19;
            this.lblScheduleName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
            // 
            // ucStep2
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.picCaption);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "ucStep2";
            this.Size = new System.Drawing.Size(492, 316);
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.txtScheduleDesc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.txtScheduleName)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
	}
}
