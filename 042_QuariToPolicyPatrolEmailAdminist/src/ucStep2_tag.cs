/*
 * Provides the tag-editing page of a three-step template wizard, moving the tag text between an
 * editor control, a shared ItemDataList and the PP4_TEMPLATES table. LoadPropertyData reads one
 * template record by primary key into ItemDataList. Init then fills the editor's field menus from
 * the database field lists and shows the stored "TAG" value. ValidateData copies the edited text
 * back into ItemDataList. SavePropertyData writes the description, codepage, tag and last-modified
 * data to the record found again by "PKID". GetPrevStep and GetNextStep link this page to ucStep1
 * and ucStep3.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Resources;
using System.Windows.Forms;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucStep2_tag : BaseUCWizard
	{
		private System.Windows.Forms.Label lblTag;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picProperties;
		/// <summary>
		/// Holds the tag text being edited; its insertable field menus are filled in Init, not in
		/// the designer code.
		/// </summary>
		private UI.resTagEditor tagEditor;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStep2_tag()
		{
			try	
			{
				// This call is required by the Windows.Forms Designer.
				InitializeComponent();
				
				// Font and saved size are applied after InitializeComponent so they override the
				// designer values; the size is written back in Dispose.
				ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				// Replaces the resource key that the designer code assigns as the label text with
				// the localized string.
				lblTag.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_TAG_LBLTAG");
			}
			catch	(Exception exc)
			{
				// Construction errors are shown without a component context, and the control is
				// still created with whatever state it reached.
				frmException frm = new frmException(exc);
				frm.ShowDialog();
			}
		}
		
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// Persists the current control size before disposal, pairing with
					// LoadControlSize in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch	(Exception exc)
			{
				frmException frm = new frmException(exc, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Supplies the wizard frame with header texts, images, step position and button states,
		/// then prepares the editor; the out values are all assigned before the try so they are set
		/// even if the field lookup throws.
		/// </summary>
		public override void Init(out String Title, out String TitleDesc, out String InformationText, out Image WizardImage, out Image PropertiesImage, out Int32 StepIndex, out Int32 StepCount, out bool EnableBack, out bool EnableNext)
		{
			// This page reports itself as step 2 of 3.
			StepIndex = 2;
			StepCount = 3;

			Title = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_TAG_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_TAG_TITLEDESC");
			InformationText = "";
			// Both images come from picture boxes that are hidden in the designer code and exist
			// only to carry them.
			WizardImage = picCaption.Image;
			PropertiesImage = picProperties.Image;

			EnableBack = true;
			EnableNext = true;

			try
			{
				String[] basicFields = null;
				String[] introFields = null;
				String[] outroFields = null;

				String[] readerList = null;
				String[] readerIdList = null;

				DataUtils.GetFieldLists(this.Folder.Component.Computer.Codebase, 
										out basicFields,
										out introFields,
										out outroFields,
										out readerList, 
										out readerIdList);

				this.tagEditor.InitFieldMenuEx(basicFields, introFields, outroFields, readerList, readerIdList);

				// Shows an empty editor when no "TAG" item exists yet, such as before any load;
				// after LoadPropertyData it holds the SUBJECT memo.
				this.tagEditor.TagText = ItemDataList.GetItemValueStr("TAG", "");
				this.tagEditor.Focus();
			}
			catch	(Exception exc)
			{
				frmException frm = new frmException(exc, Folder.Component);
				frm.ShowDialog();
			}
		}

		/// <summary>
		/// Stores the editor text in ItemDataList before checking it, so even a rejected empty tag
		/// is kept.
		/// </summary>
		public override Boolean ValidateData(Boolean ShowMessages)
		{
			try
			{
				// Set internal value
				ItemDataList.UpdateItem("TAG", this.tagEditor.TagText);

				// Validation #1: no empty tag
				if (this.tagEditor.TagText.Length == 0)
				{
					// With ShowMessages false, an empty tag passes silently; with it true,
					// answering Yes also accepts the empty tag.
					if (ShowMessages == true)
					{
						if (MessageBox.Show(this.FindForm(),
							ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_TAG_VALIDATION_EMPTYTAG"), 
							ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), 
							MessageBoxButtons.YesNo, 
							MessageBoxIcon.Warning) == DialogResult.No)

						{
							return false;
						}
					}
				}
			}
			catch	(Exception exc)
			{
				frmException frm = new frmException(exc, Folder.Component);
				frm.ShowDialog();
			}

			// Also reached after a reported exception, so failures here do not block navigation.
			return true;
		}

		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				// Each call builds a new page instance rather than reusing an earlier one.
				return new ucStep1();
			}
			catch	(Exception exc)
			{
				frmException frm = new frmException(exc, Folder.Component);
				frm.ShowDialog();
			}
			
			// Returns null only after the exception dialog has been shown.
			return null;
		}

		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep3();
			}
			catch	(Exception exc)
			{
				frmException frm = new frmException(exc, Folder.Component);
				frm.ShowDialog();
			}

			return null;
		}

		#region Load and Save functions

		public override Boolean LoadPropertyData(String ItemIdentifier)
		{
			ProgressFormEx frmStatus = null;
			CodeBase.Data4 tblTemplates = null;
			try
			{
				frmStatus = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				String Name = "";
				String Desc = "";
				String Tag = "";
				String C_DATE = "";
				String C_USER = "";
				String LM_DATE = "";
				String LM_USER = "";

				// The table open reports failure through the shared Codebase errorCode, so that
				// code is checked right after the constructor.
				tblTemplates = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmStatus.CloseIt();
					frmDataError form = new frmDataError(this.Folder.Component.Computer.Codebase);
					form.ShowDialog();
					form.Dispose();
					return false;
				}

				CodeBase.Field4 fldTID = new CodeBase.Field4(tblTemplates, "TMPL_ID");
				CodeBase.Field4 fldName = new CodeBase.Field4(tblTemplates, "NAME");
				CodeBase.Field4 fldDesc = new CodeBase.Field4(tblTemplates, "DESC");
				CodeBase.Field4 fldType = new CodeBase.Field4(tblTemplates, "TYPE");
				CodeBase.Field4 fldCodepage = new CodeBase.Field4(tblTemplates, "CODEPAGE");
				CodeBase.Field4 fldFormat = new CodeBase.Field4(tblTemplates, "FORMAT");
				CodeBase.Field4memo fldSubject = new CodeBase.Field4memo(tblTemplates, "SUBJECT");
				CodeBase.Field4 fldCDate = new CodeBase.Field4(tblTemplates, "C_DATE");
				CodeBase.Field4 fldCUser = new CodeBase.Field4(tblTemplates, "C_USER");
				CodeBase.Field4 fldLMDate = new CodeBase.Field4(tblTemplates, "LM_DATE");
				CodeBase.Field4 fldLMUser = new CodeBase.Field4(tblTemplates, "LM_USER");

				// Seeks on the TAG_PK index using the identifier as a number; a non-numeric
				// identifier makes Convert.ToInt32 throw, which the catch turns into false. A zero
				// seek result is treated as the record being found.
				tblTemplates.select("TAG_PK");

				if (tblTemplates.seek((double)Convert.ToInt32(ItemIdentifier)) == 0)
				{
					Name = fldName.str();
					Desc = fldDesc.str();
					// The tag text is stored in the SUBJECT memo column of the template record.
					Tag = fldSubject.str();

					ItemDataList.UpdateItem("HTML_CODEPAGE", fldCodepage.str());
					
					C_DATE = fldCDate.str();
					C_USER = fldCUser.str();
					LM_DATE = fldLMDate.str();
					LM_USER = fldLMUser.str();
				}
				else
				{
					frmStatus.CloseIt();
					MessageBox.Show(this.FindForm(), 
						ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read template entry"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				tblTemplates.close();
				tblTemplates = null;

				// ItemDataList is updated only after the record was found and the table closed, so
				// a failed load leaves earlier values in place; "PKID" is what SavePropertyData
				// seeks on later.
				ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
				ItemDataList.UpdateItem("NAME", Name);
				ItemDataList.UpdateItem("DESC", Desc);
				ItemDataList.UpdateItem("TAG", Tag);
				ItemDataList.UpdateItem("C_DATE", C_DATE);		
				ItemDataList.UpdateItem("C_USER", C_USER);
				ItemDataList.UpdateItem("LM_DATE", LM_DATE);
				ItemDataList.UpdateItem("LM_USER", LM_USER);

				frmStatus.CloseIt();
			}
			catch	(Exception exc)
			{
				// Either the progress form or the table may still be unset here, depending on
				// where the exception occurred.
				if (frmStatus != null)
					frmStatus.CloseIt();
				if (tblTemplates != null)
					tblTemplates.close();
				frmException frm = new frmException(exc, Folder.Component);
				frm.ShowDialog();
				return false;
			}

			return true;
		}

		public override Boolean SavePropertyData()
		{
			try
			{
				ProgressFormEx frmStatus = new ProgressFormEx((Control)this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				CodeBase.Data4 tblTemplates = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_TEMPLATES");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmStatus.CloseIt();
					frmDataError form = new frmDataError(this.Folder.Component.Computer.Codebase);
					form.ShowDialog();
					form.Dispose();
					return false;
				}

				CodeBase.Field4 fldDesc = new CodeBase.Field4(tblTemplates, "DESC");
				CodeBase.Field4 fldCodepage = new CodeBase.Field4(tblTemplates, "CODEPAGE");
				CodeBase.Field4memo fldSubject = new CodeBase.Field4memo(tblTemplates, "SUBJECT");
				CodeBase.Field4 fldLM_DATE = new CodeBase.Field4(tblTemplates, "LM_DATE");
				CodeBase.Field4 fldLM_USER = new CodeBase.Field4(tblTemplates, "LM_USER");

				tblTemplates.select("TAG_PK");
				// Locates the record through the "PKID" stored by LoadPropertyData, defaulting to
				// 0 when none was loaded.
				if (tblTemplates.seek((double)ItemDataList.GetItemValueInt("PKID", 0)) == 0)
				{
					// The field assignments happen between lockAll and unlock on the located
					// record.
					tblTemplates.lockAll();

					// Values are passed with trailing zero characters appended exactly as shown:
					// two for the Unicode description and one for each plain assignment.
					fldDesc.assignUnicode(ItemDataList.GetItemValueStr("DESC", "") + "\0\0");
					fldCodepage.assign(ItemDataList.GetItemValueStr("HTML_CODEPAGE", "") + "\0");
					fldSubject.assign(ItemDataList.GetItemValueStr("TAG", "") + "\0");
					// The timestamp is 14 digits, year through seconds, for example yyyyMMddHHmmss
					// gives four year digits then two each for month, day, hour, minute and
					// second.
					fldLM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					fldLM_USER.assignUnicode(Folder.Component.Computer.User.Username);

					tblTemplates.unlock();
				}
				else
				{
					frmStatus.CloseIt();
					MessageBox.Show(this.FindForm(), 
						ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// The table is closed only on the success path; an early return or exception
				// leaves it to the surrounding code.
				tblTemplates.close();
				frmStatus.CloseIt();
			}
			catch	(Exception exc)
			{
				frmException frm = new frmException(exc, this.Folder.Component);
				frm.ShowDialog();
				return false;
			}

			// As with loading, a thrown exception is reported and the save returns false.
			return true;
		}

		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_tag));
			this.lblTag = new System.Windows.Forms.Label();
			this.tagEditor = new PolicyPatrol.UI.resTagEditor();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picProperties = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// lblTag
			// 
			this.lblTag.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTag.Location = new System.Drawing.Point(0, 0);
			this.lblTag.Name = "lblTag";
			this.lblTag.Size = new System.Drawing.Size(576, 16);
			this.lblTag.TabIndex = 13;
			this.lblTag.Text = "PP30_TEMPLATES_WIZARD_STEP2_NOTIFICATION_LBLSUBJECT";
			// 
			// tagEditor
			// 
			this.tagEditor.BackColor = System.Drawing.SystemColors.Window;
			this.tagEditor.Dock = System.Windows.Forms.DockStyle.Top;
			this.tagEditor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tagEditor.Location = new System.Drawing.Point(0, 16);
			this.tagEditor.Name = "tagEditor";
			this.tagEditor.Size = new System.Drawing.Size(576, 32);
			this.tagEditor.TabIndex = 0;
			this.tagEditor.TagText = "";
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(274, 58);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 14;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picProperties
			// 
			this.picProperties.Image = ((System.Drawing.Image)(resources.GetObject("picProperties.Image")));
			this.picProperties.Location = new System.Drawing.Point(320, 60);
			this.picProperties.Name = "picProperties";
			this.picProperties.Size = new System.Drawing.Size(28, 32);
			this.picProperties.TabIndex = 15;
			this.picProperties.TabStop = false;
			this.picProperties.Visible = false;
			// 
			// ucStep2_tag
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picProperties);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.tagEditor);
			this.Controls.Add(this.lblTag);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_tag";
			this.Size = new System.Drawing.Size(576, 148);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
