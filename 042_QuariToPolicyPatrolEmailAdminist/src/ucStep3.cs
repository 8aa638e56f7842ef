/*
 * The last page of a wizard that creates a template: it edits the name and description and then
 * adds the new row to the PP4_TEMPLATES table. Init fills the two text boxes from ItemDataList.
 * ValidateData writes them back and checks that the name is not blank and not already used in the
 * current folder. GetNextStep builds one record from the text boxes and from the values that
 * ItemDataList holds. GetPrevStep picks the previous page from the TYPE item. Exceptions are
 * caught in each method and shown in a dialog, so none reach the caller.
 */
using System;
using Xceed.Editors;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components 
{
	public class ucStep3 : BaseUCWizard
	{
		private Xceed.Editors.WinPanel winPanel1;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Label lblTemplateDesc;
		private System.Windows.Forms.Label lblTemplateName;
		private Xceed.Editors.WinTextBox txtTemplateDesc;
		private Xceed.Editors.WinTextBox txtTemplateName;
		/// <summary>
		/// Never shown on screen; Init hands its image to the wizard as both the step image and the
		/// properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// InitializeComponent must run first, because the font update, the size load and the label
		/// texts all act on controls it creates. The label texts replace the placeholder keys set
		/// by the designer.
		/// </summary>
		public ucStep3()
		{
			try
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();

				// Update UI font
				ResourceUtils.UpdateFont(this);

				// Load control size
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				this.lblTemplateName.Text			= ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_LBLTEMPLATENAME");
				this.lblTemplateDesc.Text			= ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_LBLTEMPLATEDESC");
			}
			catch (Exception ex)
			{
				frmException fx = new frmException(ex);
				fx.ShowDialog();
			}
		}

		/// <summary>
		/// The size is saved only when disposing is true. This pairs with LoadControlSize in the
		/// constructor, so the size the user leaves is restored next time.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				frmException fx = new frmException(ex, base.Folder.Component);
				fx.ShowDialog();
			}
		}

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			StepIndex					= 3;
			StepCount					= 3;

			// In properties mode the title and the title description both use the same resource
			// key.
			if (base.PropertiesMode)
			{
				Title = ResourceUtils.GetString("ALLFORMS_TABDESC");
				TitleDesc = ResourceUtils.GetString("ALLFORMS_TABDESC");
			}
			else
			{
				Title = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_TITLE");
				TitleDesc = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_TITLEDESC");
			}

			InformationText = "";
			WizardImage  = this.picCaption.Image;
			PropertiesImage  = this.picCaption.Image;
			EnableBack = true;
			EnableNext = true;

			try
			{
				// The empty defaults leave both boxes blank when ItemDataList has no NAME or DESC
				// yet.
				this.txtTemplateName.Text	= base.ItemDataList.GetItemValueStr("NAME", "");
				this.txtTemplateDesc.Text	= base.ItemDataList.GetItemValueStr("DESC", "");
		
				this.txtTemplateName.Focus();

				// Properties mode hides the name label, the name box and the separator, so only
				// the description can be changed there. ValidateData still writes the hidden name
				// back unchanged.
				if (base.PropertiesMode)
				{
					this.lblTemplateName.Visible		= false;
					this.txtTemplateName.Visible		= false;
					this.panelSep1.Visible				= false;
				}
			}
			catch (Exception ex)
			{
				frmException fx = new frmException(ex, base.Folder.Component);
				fx.ShowDialog();
			}
		}

		/// <summary>
		/// Copies the name and description into ItemDataList before validating. Properties mode
		/// keeps those values even when it skips validation. Returns false after an exception, so
		/// the wizard does not go on to save.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// Update parameters in ItemDataList based on changes
				base.ItemDataList.UpdateItem("NAME", this.txtTemplateName.Text, null);
				base.ItemDataList.UpdateItem("DESC", this.txtTemplateDesc.Text, null);

				// Do not do validation if we are in properties mode
				if (!base.PropertiesMode)
				{
					// Trim makes a name of only spaces, such as "   ", count as empty.
					if (this.txtTemplateName.Text.Trim().Length == 0)
					{
						if (ShowMessages)
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_VALIDATION_EMPTYNAME"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						this.txtTemplateName.Focus();
						return false;
					}
	
					else if (DataUtils.RowExistsInTable(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES", "NAME", this.txtTemplateName.Text, true, "FOLDER_ID", base.Folder.FolderID))
					{
						// Reached when DataUtils finds a PP4_TEMPLATES row whose NAME equals the
						// typed text within the current FOLDER_ID. The message includes the typed
						// name.
						if (ShowMessages)
						{
							MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP3_VALIDATION_ITEMEXISTS", this.txtTemplateName.Text), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						}
						this.txtTemplateName.Focus();
						return false;
					}
				}
 			}
			catch (Exception ex)
			{
				frmException fx = new frmException(ex, base.Folder.Component);
				fx.ShowDialog();
				return false;
			}
            
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// A TYPE that is none of the three known values, or is missing, falls through to
				// return null. A non-string value makes the cast throw, and the catch reports it.
				switch ((string)base.ItemDataList.GetItemValue("TYPE")) 
				{
					case "EMAIL":
						return new ucStep2_email();
					case "TAG":
						return new ucStep2_tag();
					case "DISCLAIMER":
						return new ucStep2_disclaimer();
					default:
						// Add nothing
						break;
				}
			}
			catch (Exception ex)
			{
				frmException fx = new frmException(ex, base.Folder.Component);
				fx.ShowDialog();
			}

			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Open datafiles
				Data4 DataFile = new Data4(base.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
				// A nonzero error code after opening the table shows the data error dialog and
				// returns before any field is bound or any row is written.
				if (base.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError fd = new frmDataError(base.Folder.Component.Computer.Codebase);
					fd.ShowDialog();
					fd.Dispose();
					return null;
				}
				CodeBase.Field4	dataTMPL_ID		= new Field4(DataFile, "TMPL_ID");
				CodeBase.Field4	dataNAME		= new Field4(DataFile, "NAME");
				CodeBase.Field4	dataDESC		= new Field4(DataFile, "DESC");
				CodeBase.Field4	dataTYPE		= new Field4(DataFile, "TYPE");
				CodeBase.Field4	dataFORMAT		= new Field4(DataFile, "FORMAT");
				CodeBase.Field4	dataCODEPAGE	= new Field4(DataFile, "CODEPAGE");
				CodeBase.Field4memo	dataSUBJECT	= new Field4memo(DataFile, "SUBJECT");
				CodeBase.Field4memo	dataHTML	= new Field4memo(DataFile, "HTML");
				CodeBase.Field4memo	dataPLAIN	= new Field4memo(DataFile, "PLAIN");
				CodeBase.Field4memo	dataRTF		= new Field4memo(DataFile, "RTF");
				CodeBase.Field4memo	dataATTACH	= new Field4memo(DataFile, "ATTACH");
				CodeBase.Field4	dataFOLDER_ID	= new Field4(DataFile, "FOLDER_ID");
				CodeBase.Field4	dataC_DATE		= new Field4(DataFile, "C_DATE");
				CodeBase.Field4	dataC_USER		= new Field4(DataFile, "C_USER");
				CodeBase.Field4	dataLM_DATE		= new Field4(DataFile, "LM_DATE");
				CodeBase.Field4	dataLM_USER		= new Field4(DataFile, "LM_USER");

				// Add row to datafile
				DataFile.lockAll();
				// The finally block unlocks and closes the table even when computing the key or
				// assigning a field throws. The exception then reaches the outer catch.
				try
				{
				// Blank clears the new record buffer. Columns that the chosen template type does
				// not assign stay empty: a TAG row gets no HTML, PLAIN, RTF or ATTACH, and an
				// unknown TYPE gets only the common columns.
				DataFile.appendStart();
				DataFile.blank();

				// Get next PK value
				int NextID = DataUtils.GetNextPKEx(DataFile, dataTMPL_ID.name());
				dataTMPL_ID.assignInt(NextID);

				dataNAME.assignUnicode(this.txtTemplateName.Text + "\0\0");
				dataDESC.assignUnicode(this.txtTemplateDesc.Text + "\0\0");
				dataFOLDER_ID.assignInt(base.Folder.FolderID);
				// Stamps use yyyyMMddHHmmss; a time of 14:05:09 gives the last six characters
				// "140509". C_DATE and LM_DATE each read DateTime.Now separately.
				dataC_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				dataC_USER.assignUnicode(base.Folder.Component.Computer.User.Username);
				dataLM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
				dataLM_USER.assignUnicode(base.Folder.Component.Computer.User.Username);
				
				// Set codepage
				dataCODEPAGE.assign(base.ItemDataList.GetItemValueStr("HTML_CODEPAGE", "") + "\0");

				// Copy template type specific data
				switch (base.ItemDataList.GetItemValueStr("TYPE", "")) 
				{
					case "EMAIL":
						dataTYPE.assignInt(1);	// EMAIL
						// The editor format maps to stored codes 1, 2 and 3. Any other value
						// leaves FORMAT blank. A missing FORMAT unboxes null to the enum and
						// throws.
						switch (((PP4EditorFormat)base.ItemDataList.GetItemValue("FORMAT", null)))
						{
							case PP4EditorFormat.PP4EditorFormatHtml:
								dataFORMAT.assignInt(1);	// HTML
								break;
							case PP4EditorFormat.PP4EditorFormatPlain:
								dataFORMAT.assignInt(2);	// PLAIN
								break;
							case PP4EditorFormat.PP4EditorFormatHtmlPlain:
								dataFORMAT.assignInt(3);	// RTF
								break;

						}
						dataSUBJECT.assign(base.ItemDataList.GetItemValueStr("SUBJECT", "") + "\0");
						dataHTML.assign(base.ItemDataList.GetItemValueStr("HTML", "") + "\0");
						dataPLAIN.assign(base.ItemDataList.GetItemValueStr("PLAIN", "") + "\0");
						// Attachment paths are joined with "|" and no separator before the first
						// one. For example, {"a.doc", "b.pdf"} becomes "a.doc|b.pdf". Without
						// ATTACHMENTS the column gets only the terminator.
						string Attachments = "";
						if (base.ItemDataList.ValueExists("ATTACHMENTS"))
						{
							foreach (string strAttach in (string[])base.ItemDataList.GetItemValue("ATTACHMENTS"))
							{
								if (Attachments.Length > 0)
								    Attachments += "|";
								Attachments += strAttach;
							}
						}
						dataATTACH.assign(Attachments + "\0");

						break;

					case "TAG":
						dataTYPE.assignInt(2);		// TAG
						dataFORMAT.assignInt(2);	// PLAIN
						// Tag templates keep their text in the SUBJECT column.
						dataSUBJECT.assign(base.ItemDataList.GetItemValueStr("TAG", "") + "\0");
						break;

					case "DISCLAIMER":
						dataTYPE.assignInt(3);		// DISCLAIMER
						// Disclaimers store all three bodies: HTML, PLAIN and RTF.
						dataFORMAT.assignInt(4);	// STATIONARY (RTF + HTML + PLAIN)
						dataHTML.assign(base.ItemDataList.GetItemValueStr("HTML", "") + "\0");
						dataPLAIN.assign(base.ItemDataList.GetItemValueStr("PLAIN", "") + "\0");
						dataRTF.assign(base.ItemDataList.GetItemValueStr("RTF", "") + "\0");
						break;
				}

				// The record becomes part of the table only here. An exception before this line
				// leaves the table without the new row.
				DataFile.append();
				}
				finally
				{
					DataFile.unlock();
					DataFile.close();
				}
			}
			catch (Exception ex)
			{
				frmException fx = new frmException(ex, base.Folder.Component);
				fx.ShowDialog();
			}

			// Null is returned both after a write and after a reported failure.
			return null; // no more steps
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep3));
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.txtTemplateDesc = new Xceed.Editors.WinTextBox();
			this.lblTemplateDesc = new System.Windows.Forms.Label();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.txtTemplateName = new Xceed.Editors.WinTextBox();
			this.lblTemplateName = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtTemplateDesc)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTemplateName)).BeginInit();
			this.SuspendLayout();
			// 
			// winPanel1
			// 
			this.winPanel1.Controls.Add(this.txtTemplateDesc);
			this.winPanel1.Controls.Add(this.lblTemplateDesc);
			this.winPanel1.Controls.Add(this.panelSep1);
			this.winPanel1.Controls.Add(this.txtTemplateName);
			this.winPanel1.Controls.Add(this.lblTemplateName);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(492, 124);
			this.winPanel1.TabIndex = 26;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// txtTemplateDesc
			// 
			this.txtTemplateDesc.Controls.Add(this.txtTemplateDesc.TextBoxArea);
			this.txtTemplateDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplateDesc.DropDownButton = null;
			this.txtTemplateDesc.Location = new System.Drawing.Point(0, 56);
			this.txtTemplateDesc.Name = "txtTemplateDesc";
			this.txtTemplateDesc.Size = new System.Drawing.Size(492, 52);
			this.txtTemplateDesc.TabIndex = 24;
			this.txtTemplateDesc.TextBoxArea.AcceptsReturn = true;
			this.txtTemplateDesc.TextBoxArea.MaxLength = 200;
			this.txtTemplateDesc.TextBoxArea.Multiline = true;
			this.txtTemplateDesc.TextBoxArea.Name = "";
			this.txtTemplateDesc.TextBoxArea.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.txtTemplateDesc.TextBoxArea.SelectOnFocus = true;
			this.txtTemplateDesc.TextBoxArea.TabIndex = 0;
			// 
			// lblTemplateDesc
			// 
			this.lblTemplateDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTemplateDesc.Location = new System.Drawing.Point(0, 40);
			this.lblTemplateDesc.Name = "lblTemplateDesc";
			this.lblTemplateDesc.Size = new System.Drawing.Size(492, 16);
			this.lblTemplateDesc.TabIndex = 23;
			this.lblTemplateDesc.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERDESC";
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelSep1.Location = new System.Drawing.Point(0, 36);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(492, 4);
			this.panelSep1.TabIndex = 22;
			// 
			// txtTemplateName
			// 
			this.txtTemplateName.Controls.Add(this.txtTemplateName.TextBoxArea);
			this.txtTemplateName.Dock = System.Windows.Forms.DockStyle.Top;
			this.txtTemplateName.DropDownButton = null;
			this.txtTemplateName.Location = new System.Drawing.Point(0, 16);
			this.txtTemplateName.Name = "txtTemplateName";
			this.txtTemplateName.Size = new System.Drawing.Size(492, 20);
			this.txtTemplateName.TabIndex = 20;
			this.txtTemplateName.TextBoxArea.MaxLength = 100;
			this.txtTemplateName.TextBoxArea.Name = "";
			this.txtTemplateName.TextBoxArea.SelectOnFocus = true;
			this.txtTemplateName.TextBoxArea.TabIndex = 0;
			// 
			// lblTemplateName
			// 
			this.lblTemplateName.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTemplateName.Location = new System.Drawing.Point(0, 0);
			this.lblTemplateName.Name = "lblTemplateName";
			this.lblTemplateName.Size = new System.Drawing.Size(492, 16);
			this.lblTemplateName.TabIndex = 19;
			this.lblTemplateName.Text = "PP30_FILTERS_WIZARD_STEP3_LBLFILTERNAME";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(24, 188);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 27;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep3
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep3";
			this.Size = new System.Drawing.Size(492, 272);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtTemplateDesc)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.txtTemplateName)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
