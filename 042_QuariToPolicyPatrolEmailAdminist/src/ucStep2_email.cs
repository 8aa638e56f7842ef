/*
 * A wizard step that edits an email template: its subject, its HTML and plain-text bodies, its
 * body format and its list of attachment files. Every stage shares ItemDataList. LoadPropertyData
 * reads one PP4_TEMPLATES record by primary key into the list. Init copies list values into the
 * subject tag editor, the multi-format editor and the attachment grid. ValidateData copies the
 * controls back into the list, and SavePropertyData writes the list to the same record.
 * Attachments live in the list as a string array and in the table as one '|'-joined string. Most
 * methods catch exceptions and show them in an exception dialog instead of passing them on.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using Xceed.Editors;

using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;

using Xceed.SmartUI;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Second of three steps; GetPrevStep and GetNextStep link it to ucStep1 and ucStep3.
	/// </summary>
	public class ucStep2_email : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		/// <summary>
		/// Container that owns designer components such as the image list; it is disposed in
		/// Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;

		# region private fields

		private System.Windows.Forms.Label lblSubject;
		private QuariTo.PolicyPatrol.UI.resTagEditor tagEditor;
		private System.Windows.Forms.Panel panelBottom;
		private System.Windows.Forms.Panel panelAttachments;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label lblAttachments;
		/// <summary>
		/// Supplies icons to the image column through an ImageViewer set in the constructor; an
		/// IMAGE cell value of 0 picks the first image.
		/// </summary>
		private System.Windows.Forms.ImageList imagelistAttachments;
		private System.Windows.Forms.Panel panelAttachments_Buttons_Left;
		private QuariTo.PolicyPatrol.UI.MultiEditor multiEditor;

		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.Column colPathFilename;
		private Xceed.Grid.GridControl gridAttachments;
		private Xceed.Editors.WinButton btnAttachmentAdd;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Editors.WinButton btnAttachmentRemove;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picProperties;
		private System.Windows.Forms.Panel panel2;

		# endregion

		/// <summary>
		/// Builds the controls, applies the shared font and any saved size, then sets localized
		/// texts and grid column titles. A failure is shown in a dialog and the control is still
		/// created, possibly only partly set up.
		/// </summary>
		public ucStep2_email()
		{
			try
			{
				InitializeComponent();

				ResourceUtils.UpdateFont(this);
				// Restores a stored size for this control; Dispose saves it again with
				// SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				lblSubject.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_LBLSUBJECT");

				lblAttachments.Text = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_LBLATTACHMENTS");

				btnAttachmentAdd.Text = ResourceUtils.GetString("BTN_ADD");

				btnAttachmentRemove.Text = ResourceUtils.GetString("BTN_REMOVE");

				// The ImageViewer turns the integer IMAGE cell into an index into
				// imagelistAttachments.
				colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistAttachments);
				colName.Title = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_COLNAME");
				colPathFilename.Title = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_COLPATH");
		}
			catch (Exception ex)
			{
				new frmException(ex).ShowDialog();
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
					// Saves the control size before the components are disposed, so the next
					// instance can restore it.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch (Exception ex)
			{
				new frmException(ex, Folder.Component).ShowDialog();
			}
		}

		#region Implementation of Base

		/// <summary>
		/// The out values for step number, titles, images and buttons are assigned before the try
		/// block, so the wizard gets them even if filling the editors fails. Editors are filled
		/// only from keys present in ItemDataList, so an empty list leaves the designer defaults in
		/// place.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// Reported as step 2 of 3 steps.
			StepIndex = 2;
			StepCount = 3;

			Title = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_TITLEDESC");
			InformationText = "";

			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picProperties.Image;

			EnableBack = true;
			EnableNext = true;

			try
			{
				// The editor may browse for files only when the target computer is local.
				multiEditor.CanBrowseForFile = (this.Folder.Component.Computer.IsLocal);
				// Compares the stored integer with 1, so 1 turns wrapping on and any other value,
				// such as 0, turns it off. ValidateData writes this parameter back.
				multiEditor.WordWrap = 1.Equals(DataUtils.GetSystemParameterInt(this.Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", 1));

				string[] Strings, Numeric, Date, Time, Money;
				// The plain field lists feed the subject editor's field menu, and the extended
				// list feeds the body editor's menu.
				DataUtils.GetFieldLists(this.Folder.Component.Computer.Codebase, out Strings, out Numeric, out Date, out Time, out Money);
				tagEditor.InitFieldMenuEx(Strings, Numeric, Date, Time, Money);
				PP4FieldNamesList PSTRings;
				DataUtils.GetFieldListsEx(this.Folder.Component.Computer.Codebase, out PSTRings);
				multiEditor.SetFieldMenu(PSTRings);

				// init data
				if (this.ItemDataList.ValueExists("SUBJECT"))
					tagEditor.TagText = this.ItemDataList.GetItemValueStr("SUBJECT");

				if (this.ItemDataList.ValueExists("HTML"))
					multiEditor.HtmlText = this.ItemDataList.GetItemValueStr("HTML");

				if (this.ItemDataList.ValueExists("PLAIN"))
					multiEditor.PlainText = this.ItemDataList.GetItemValueStr("PLAIN");

				if (this.ItemDataList.ValueExists("FORMAT"))
					multiEditor.EditorFormat = (PP4EditorFormat)this.ItemDataList.GetItemValue("FORMAT");

				// The key can exist with a null value, so both checks are needed before the array
				// cast.
				if (this.ItemDataList.ValueExists("ATTACHMENTS") && this.ItemDataList.GetItemValue("ATTACHMENTS") != null)
				{
					string[] Attachments = (string[])this.ItemDataList.GetItemValue("ATTACHMENTS");

					foreach (string sAttachment in Attachments)
					{
						// Empty entries are skipped. An empty ATTACH memo split on '|' gives one
						// empty string, so it adds no blank row.
						if (sAttachment.Length > 0)
						{
							DataRow datarow = gridAttachments.DataRows.AddNew();
							datarow.Cells["IMAGE"].Value = 0;
							datarow.Cells["NAME"].Value = MiscUtils.ExtractFilename(sAttachment);
							datarow.Cells["PATHFILENAME"].Value = sAttachment;
							// The full path goes into the row Tag as well, because ValidateData
							// and ItemExistsInList read Tag and not the cells.
							datarow.Tag = sAttachment;
							datarow.EndEdit();
						}
					}
				}

				tagEditor.Focus();
			}
			catch (Exception ex)
			{
				new frmException(ex, this.Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Copies every control value into ItemDataList before any check, so the list is updated
		/// even when false is returned. Each check only asks a Yes/No question. It returns false
		/// only when ShowMessages is true and the user answers No; with ShowMessages false it
		/// returns true. An exception is shown and true is still returned.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				this.ItemDataList.UpdateItem("FORMAT", multiEditor.EditorFormat);
				this.ItemDataList.UpdateItem("SUBJECT", tagEditor.TagText);
				// The stored HTML and plain texts pass through StripLineBreaks, but the emptiness
				// checks below read the editor's own text.
				this.ItemDataList.UpdateItem("HTML", MiscUtils.StripLineBreaks(multiEditor.HtmlText, "\r\n"));
				this.ItemDataList.UpdateItem("PLAIN", MiscUtils.StripLineBreaks(multiEditor.PlainText, "\r\n"));

				// Saves word wrap as "1" or "0" in the system parameter that Init reads.
				DataUtils.SetSystemParameter(this.Folder.Component.Computer.Codebase, "SYS_TEMPLATE_WORDWRAP", multiEditor.WordWrap ? "1" : "0");

				// The array keeps grid row order and takes each path from the row Tag set in Init
				// or the Add button.
				string[] Attachments = new string[gridAttachments.DataRows.Count];
				for (int i=0; i<gridAttachments.DataRows.Count; i++)
				{
					Attachments[i] = gridAttachments.DataRows[i].Tag.ToString();
				}
				this.ItemDataList.UpdateItem("ATTACHMENTS", Attachments);

				// An empty subject is allowed once the user confirms it.
				if (tagEditor.TagText.Length == 0)
				{
					if (ShowMessages && MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_EMPTYSUBJECT"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
						return false;
				}
				// Editor text equal to exactly "\r\n<P>&nbsp;</P>" also counts as an empty HTML
				// body.
				if (multiEditor.HtmlText.Length == 0 || multiEditor.HtmlText.Equals("\r\n<P>&nbsp;</P>"))
				{
					// ask for html
					if (multiEditor.EditorFormat == PP4EditorFormat.PP4EditorFormatHtml || multiEditor.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlPlain)
					{
						// Asked only when the chosen format includes HTML (Html or HtmlPlain).
						if (ShowMessages && MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_EMPTYHTML"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
							return false;
					}
				}
				if (multiEditor.PlainText.Length == 0)
				{
					// ask for plain
					if (multiEditor.EditorFormat == PP4EditorFormat.PP4EditorFormatHtmlPlain || multiEditor.EditorFormat == PP4EditorFormat.PP4EditorFormatPlain)
					{
						// Asked only when the chosen format includes plain text (Plain or
						// HtmlPlain).
						if (ShowMessages && MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_TEMPLATES_WIZARD_STEP2_EMAIL_VALIDATION_EMPTYPLAIN"), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) == DialogResult.No)
							return false;
					}
				}
			}
			catch (Exception ex)
			{
				new frmException(ex, this.Folder.Component).ShowDialog();
			}

			return true;
		}

		/// <summary>
		/// Returns a new step instance on each call; null only if its construction throws.
		/// </summary>
		public override BaseUCWizard GetPrevStep()
		{
			try
			{
				return new ucStep1();
			}
			catch (Exception ex)
			{
				new frmException(ex, this.Folder.Component).ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Returns a new step instance on each call; null only if its construction throws.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				return new ucStep3();
			}
			catch (Exception ex)
			{
				new frmException(ex, this.Folder.Component).ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// ItemIdentifier must be a decimal integer string; otherwise Convert.ToInt32 throws, and
		/// the catch shows the error and returns false. Fields are read into locals first and
		/// copied into ItemDataList only after the table is closed.
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			ProgressFormEx progform = null;
			CodeBase.Data4 cPP4_TEMPLATES = null;
			try
			{
				progform = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				string sName = "";
				string sDescription = "";
				// HtmlPlain is kept when the stored FORMAT is not 1, 2 or 3.
				PP4EditorFormat eFormat = PP4EditorFormat.PP4EditorFormatHtmlPlain;
				string sSubject = "";
				string sHTML = "";
				string sPlain = "";
				string sAttachments = "";
				string CreatedDate = "";
				string CreatedWho = "";
				string ModifiedDate = "";
				string ModifiedWho = "";

				cPP4_TEMPLATES = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");

				// The open result is checked through the shared Codebase error code; a nonzero
				// code shows the data error dialog.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError errdlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					errdlg.ShowDialog();
					errdlg.Dispose();

					return false;
				}

				// set fields to read
				CodeBase.Field4 field__TMPL_ID = new CodeBase.Field4(cPP4_TEMPLATES, "TMPL_ID");
				CodeBase.Field4 field_NAME = new CodeBase.Field4(cPP4_TEMPLATES, "NAME");
				CodeBase.Field4 field_DESC = new CodeBase.Field4(cPP4_TEMPLATES, "DESC");
				CodeBase.Field4 field_TYPE = new CodeBase.Field4(cPP4_TEMPLATES, "TYPE");
				CodeBase.Field4 field_CODEPAGE = new CodeBase.Field4(cPP4_TEMPLATES, "CODEPAGE");
				CodeBase.Field4 field_FORMAT = new CodeBase.Field4(cPP4_TEMPLATES, "FORMAT");
				CodeBase.Field4memo field_SUBJECT = new CodeBase.Field4memo(cPP4_TEMPLATES, "SUBJECT");
				CodeBase.Field4memo field_HTML = new CodeBase.Field4memo(cPP4_TEMPLATES, "HTML");
				CodeBase.Field4memo field_PLAIN = new CodeBase.Field4memo(cPP4_TEMPLATES, "PLAIN");
				CodeBase.Field4memo field_ATTACH = new CodeBase.Field4memo(cPP4_TEMPLATES, "ATTACH");
				CodeBase.Field4 field_C_DATE = new CodeBase.Field4(cPP4_TEMPLATES, "C_DATE");
				CodeBase.Field4 field_C_USER = new CodeBase.Field4(cPP4_TEMPLATES, "C_USER");
				CodeBase.Field4 field_LM_DATE = new CodeBase.Field4(cPP4_TEMPLATES, "LM_DATE");
				CodeBase.Field4 field_LM_USER = new CodeBase.Field4(cPP4_TEMPLATES, "LM_USER");  

				// Selects the TAG_PK tag so the seek below searches by primary key.
				cPP4_TEMPLATES.select("TAG_PK");

				// A seek result of 0 is treated as the record being found; any other result shows
				// a read error and returns false.
				if (cPP4_TEMPLATES.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					sName = field_NAME.str();
					sDescription = field_DESC.str();
					sSubject = field_SUBJECT.str();
					sHTML = field_HTML.str();
					sPlain = field_PLAIN.str();
					sAttachments = field_ATTACH.str();

					// The code page goes straight into ItemDataList here, unlike the other fields,
					// which are gathered into locals first.
					this.ItemDataList.UpdateItem("HTML_CODEPAGE", field_CODEPAGE.str());

					// Maps the stored integer to the editor format: 1 Html, 2 Plain, 3 HtmlPlain.
					// SavePropertyData uses the reverse mapping.
					switch (field_FORMAT.getInt())
					{
						case 1:
							eFormat = PP4EditorFormat.PP4EditorFormatHtml;
							break;
						case 2:
							eFormat = PP4EditorFormat.PP4EditorFormatPlain;
							break;
						case 3:
							eFormat = PP4EditorFormat.PP4EditorFormatHtmlPlain;
							break;
					}

					CreatedDate = field_C_DATE.str();
					CreatedWho = field_C_USER.str();
					ModifiedDate = field_LM_DATE.str();
					ModifiedWho = field_LM_USER.str();
				}
				else
				{
					progform.CloseIt();
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return false;
				}

				cPP4_TEMPLATES.close();
				cPP4_TEMPLATES = null;

				// PKID is stored so SavePropertyData can seek the same record.
				this.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
				this.ItemDataList.UpdateItem("NAME", sName);
				this.ItemDataList.UpdateItem("DESC", sDescription);
				this.ItemDataList.UpdateItem("SUBJECT", sSubject);
				this.ItemDataList.UpdateItem("HTML", sHTML);
				this.ItemDataList.UpdateItem("PLAIN", sPlain);
				// Splits on '|': "a.doc|b.pdf" becomes {"a.doc","b.pdf"}, and "" becomes {""}.
				this.ItemDataList.UpdateItem("ATTACHMENTS", sAttachments.Split("|".ToCharArray()));
				this.ItemDataList.UpdateItem("FORMAT", eFormat);
				this.ItemDataList.UpdateItem("C_DATE", CreatedDate);
				this.ItemDataList.UpdateItem("C_USER", CreatedWho);
				this.ItemDataList.UpdateItem("LM_DATE", ModifiedDate);
				this.ItemDataList.UpdateItem("LM_USER", ModifiedWho);

				progform.CloseIt();
			}
			catch (Exception ex)
			{
				// Closes whatever was opened before the failure, then reports it.
				if (progform != null)
					progform.CloseIt();
				if (cPP4_TEMPLATES != null)
					cPP4_TEMPLATES.close();
				new frmException(ex, this.Folder.Component).ShowDialog();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Seeks the record by PKID, locks it, overwrites the description, code page, format,
		/// subject, bodies, attachments and last-modified fields, then unlocks and closes. NAME and
		/// the created fields are not written here.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				ProgressFormEx progform = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				CodeBase.Data4 cPP4_TEMPLATES = new CodeBase.Data4(this.Folder.Component.Computer.Codebase, "PP4_TEMPLATES");

				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError errdlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					errdlg.ShowDialog();
					errdlg.Dispose();

					return false;
				}

				// set fields to write
				CodeBase.Field4 field_DESC = new CodeBase.Field4(cPP4_TEMPLATES, "DESC");
				CodeBase.Field4 field_FORMAT = new CodeBase.Field4(cPP4_TEMPLATES, "FORMAT");
				CodeBase.Field4 field_CODEPAGE = new CodeBase.Field4(cPP4_TEMPLATES, "CODEPAGE");
				CodeBase.Field4memo field_SUBJECT = new CodeBase.Field4memo(cPP4_TEMPLATES, "SUBJECT");
				CodeBase.Field4memo field_HTML = new CodeBase.Field4memo(cPP4_TEMPLATES, "HTML");
				CodeBase.Field4memo field_PLAIN = new CodeBase.Field4memo(cPP4_TEMPLATES, "PLAIN");
				CodeBase.Field4memo field_ATTACH = new CodeBase.Field4memo(cPP4_TEMPLATES, "ATTACH");
				CodeBase.Field4 field_LM_DATE = new CodeBase.Field4(cPP4_TEMPLATES, "LM_DATE");
				CodeBase.Field4 field_LM_USER = new CodeBase.Field4(cPP4_TEMPLATES, "LM_USER");  

				cPP4_TEMPLATES.select("TAG_PK");

				// PKID comes from LoadPropertyData, so that method must have run for this item
				// first.
				if (cPP4_TEMPLATES.seek(this.ItemDataList.GetItemValueInt("PKID")) == 0)
				{
					// Locks before any assignment; unlock follows the last field write.
					cPP4_TEMPLATES.lockAll();

					// DESC goes through assignUnicode with two '\0' characters appended, while the
					// assign calls below append one.
					field_DESC.assignUnicode(this.ItemDataList.GetItemValueStr("DESC") + '\0' + '\0');
					field_CODEPAGE.assign(this.ItemDataList.GetItemValueStr("HTML_CODEPAGE") + '\0');
					// A format outside the three known values leaves the FORMAT field unchanged.
					switch ((PP4EditorFormat)this.ItemDataList.GetItemValue("FORMAT"))
					{
						case PP4EditorFormat.PP4EditorFormatHtml:
							field_FORMAT.assignInt(1);
							break;
						case PP4EditorFormat.PP4EditorFormatPlain:
							field_FORMAT.assignInt(2);
							break;
						case PP4EditorFormat.PP4EditorFormatHtmlPlain:
							field_FORMAT.assignInt(3);
							break;
					}
					field_SUBJECT.assign(this.ItemDataList.GetItemValueStr("SUBJECT") + '\0');
					field_HTML.assign(this.ItemDataList.GetItemValueStr("HTML") + '\0');
					field_PLAIN.assign(this.ItemDataList.GetItemValueStr("PLAIN") + '\0');
					string sAttachments = "";

					if (this.ItemDataList.ValueExists("ATTACHMENTS"))
					{
						// Joins with '|' and no trailing separator: {"a.doc","b.pdf"} becomes
						// "a.doc|b.pdf", which LoadPropertyData splits back.
						foreach (string sAttachment in (string[])this.ItemDataList.GetItemValue("ATTACHMENTS"))
						{
							if (sAttachments.Length > 0)
								sAttachments += "|";

							sAttachments += sAttachment;
						}
					}
					field_ATTACH.assign(sAttachments + '\0');

					// Local time as a 14-digit text stamp, for example 20240102030405 for 03:04:05
					// on 2 January 2024.
					field_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
					field_LM_USER.assignUnicode(this.Folder.Component.Computer.User.Username);

					cPP4_TEMPLATES.unlock();
				}
				else
				{
					// Record not found: closes the progress form, reports a write error and
					// returns false.
					progform.CloseIt();
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error, MessageBoxDefaultButton.Button1);
					return false;
				}

				cPP4_TEMPLATES.close();

				progform.CloseIt();
			}
			catch (Exception ex)
			{
				new frmException(ex, this.Folder.Component).ShowDialog();
				return false;
			}

			return true;
		}

		#endregion

		#region Attachment Buttons Click

		/// <summary>
		/// Opens the file picker with the attachment filter and adds a row only when the user
		/// confirms and the path is not already in the grid. The row is filled the same way as in
		/// Init.
		/// </summary>
		private void btnAttachmentAdd_Click(object sender, System.EventArgs e)
		{
			// add
			try
			{
				string sFilter = ResourceUtils.GetString("PP4_UTILS_TEMPLATES_ATTACHMENT_FILTER");

				frmSelectFile frmSelectFile = new frmSelectFile(sFilter, this.Folder.Component.Computer.IsLocal);

				// The duplicate check compares the full path held in each row Tag.
				if (frmSelectFile.ShowDialog(this) == DialogResult.OK && ItemExistsInList(gridAttachments, frmSelectFile.Filename) == false)
				{
					// item does not exist in list
					DataRow datarow = gridAttachments.DataRows.AddNew();
					datarow.Cells["IMAGE"].Value = 0;
					datarow.Cells["NAME"].Value = MiscUtils.ExtractFilename(frmSelectFile.Filename);
					datarow.Cells["PATHFILENAME"].Value = frmSelectFile.Filename;
					datarow.Tag = frmSelectFile.Filename;
					datarow.EndEdit();
				}
			}
			catch (Exception ex)
			{
				new frmException(ex, this.Folder.Component).ShowDialog();
			}
		}

		/// <summary>
		/// Removes the first selected row until none remain, so it works for any number of selected
		/// rows.
		/// </summary>
		private void btnAttachmentRemove_Click(object sender, System.EventArgs e)
		{
			// remove
			try
			{
				if (gridAttachments.SelectedRows.Count > 0)
				{
					do
					{
						gridAttachments.SelectedRows[0].Remove();
					}
					while(gridAttachments.SelectedRows.Count > 0);
				}
			}
			catch (Exception ex)
			{
				new frmException(ex, this.Folder.Component).ShowDialog();
			}
		}

		private void gridAttachments_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			try
			{
				// Enables Remove only while a row is selected; the designer starts the button
				// disabled.
				btnAttachmentRemove.Enabled = (gridAttachments.SelectedRows.Count > 0);
			}
			catch (Exception ex)
			{
				new frmException(ex, this.Folder.Component).ShowDialog();
			}
		}

		#endregion

		#region private methods

		/// <summary>
		/// Returns true when a row Tag's text equals tag by an ordinal, case-sensitive comparison,
		/// so "C:\a.txt" and "c:\a.txt" count as different. If the loop throws, the error is shown
		/// and false is returned.
		/// </summary>
		private bool ItemExistsInList(GridControl grid, string tag)
		{
			try
			{
				foreach (DataRow row in grid.DataRows)
				{
					if (row.Tag.ToString().Equals(tag))
						return true;
				}
			}
			catch (Exception ex)
			{
				new frmException(ex, this.Folder.Component).ShowDialog();
			}

			return false;
		}

		#endregion

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_email));
			this.lblSubject = new System.Windows.Forms.Label();
			this.tagEditor = new QuariTo.PolicyPatrol.UI.resTagEditor();
			this.panelBottom = new System.Windows.Forms.Panel();
			this.panelAttachments = new System.Windows.Forms.Panel();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.gridAttachments = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.colPathFilename = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnAttachmentRemove = new Xceed.Editors.WinButton();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.btnAttachmentAdd = new Xceed.Editors.WinButton();
			this.panelAttachments_Buttons_Left = new System.Windows.Forms.Panel();
			this.lblAttachments = new System.Windows.Forms.Label();
			this.imagelistAttachments = new System.Windows.Forms.ImageList(this.components);
			this.panel2 = new System.Windows.Forms.Panel();
			this.multiEditor = new QuariTo.PolicyPatrol.UI.MultiEditor();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.picProperties = new System.Windows.Forms.PictureBox();
			this.panelAttachments.SuspendLayout();
			this.winPanel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridAttachments)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// lblSubject
			// 
			this.lblSubject.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblSubject.Location = new System.Drawing.Point(0, 0);
			this.lblSubject.Name = "lblSubject";
			this.lblSubject.Size = new System.Drawing.Size(576, 16);
			this.lblSubject.TabIndex = 13;
			this.lblSubject.Text = "PP30_TEMPLATES_WIZARD_STEP2_NOTIFICATION_LBLSUBJECT";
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
			// panelBottom
			// 
			this.panelBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelBottom.Location = new System.Drawing.Point(0, 424);
			this.panelBottom.Name = "panelBottom";
			this.panelBottom.Size = new System.Drawing.Size(576, 4);
			this.panelBottom.TabIndex = 16;
			// 
			// panelAttachments
			// 
			this.panelAttachments.AutoScroll = true;
			this.panelAttachments.AutoScrollMinSize = new System.Drawing.Size(0, 70);
			this.panelAttachments.Controls.Add(this.winPanel2);
			this.panelAttachments.Controls.Add(this.panel1);
			this.panelAttachments.Controls.Add(this.lblAttachments);
			this.panelAttachments.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelAttachments.Location = new System.Drawing.Point(0, 344);
			this.panelAttachments.Name = "panelAttachments";
			this.panelAttachments.Size = new System.Drawing.Size(576, 80);
			this.panelAttachments.TabIndex = 2;
			// 
			// winPanel2
			// 
			this.winPanel2.BorderStyle = Xceed.Editors.EnhancedBorderStyle.ThickInset;
			this.winPanel2.Controls.Add(this.gridAttachments);
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel2.Location = new System.Drawing.Point(0, 16);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(484, 64);
			this.winPanel2.TabIndex = 107;
			this.winPanel2.UIStyle = Xceed.UI.UIStyle.Windows2K;
			// 
			// gridAttachments
			// 
			this.gridAttachments.AllowCellNavigation = false;
			this.gridAttachments.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridAttachments.Columns.Add(this.colName);
			this.gridAttachments.Columns.Add(this.colImage);
			this.gridAttachments.Columns.Add(this.colPathFilename);
			this.gridAttachments.DataRowTemplate = this.dataRowTemplate1;
			this.gridAttachments.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridAttachments.FixedColumnSplitter.Visible = false;
			this.gridAttachments.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridAttachments.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridAttachments.GridLineColor = System.Drawing.Color.Transparent;
			this.gridAttachments.Location = new System.Drawing.Point(0, 0);
			this.gridAttachments.Name = "gridAttachments";
			this.gridAttachments.ReadOnly = true;
			this.gridAttachments.RowSelectorPane.Visible = false;
			this.gridAttachments.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridAttachments.ShowFocusRectangle = false;
			this.gridAttachments.Size = new System.Drawing.Size(482, 62);
			this.gridAttachments.SortedColumns.AddRange(new Xceed.Grid.Column[] {this.colName});
			this.gridAttachments.TabIndex = 22;
			this.gridAttachments.UIStyle = Xceed.UI.UIStyle.Windows2K;
			this.gridAttachments.SelectedRowsChanged += new System.EventHandler(this.gridAttachments_SelectedRowsChanged);
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.Descending;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 150;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colPathFilename
			// 
			this.colPathFilename.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colPathFilename.VisibleIndex = 2;
			this.colPathFilename.Width = 200;
			this.colPathFilename.Initialize("PATHFILENAME", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.Initialize("IMAGE");
			this.celldataRowTemplate1column12.Initialize("PATHFILENAME");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("IMAGE");
			this.cellcolumnManagerRow1column12.Initialize("PATHFILENAME");
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnAttachmentRemove);
			this.panel1.Controls.Add(this.winPanel1);
			this.panel1.Controls.Add(this.btnAttachmentAdd);
			this.panel1.Controls.Add(this.panelAttachments_Buttons_Left);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(484, 16);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(92, 64);
			this.panel1.TabIndex = 19;
			// 
			// btnAttachmentRemove
			// 
			this.btnAttachmentRemove.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAttachmentRemove.Enabled = false;
			this.btnAttachmentRemove.Location = new System.Drawing.Point(4, 27);
			this.btnAttachmentRemove.Name = "btnAttachmentRemove";
			this.btnAttachmentRemove.Size = new System.Drawing.Size(88, 23);
			this.btnAttachmentRemove.TabIndex = 4;
			this.btnAttachmentRemove.Text = "remove";
			this.btnAttachmentRemove.UIStyle = Xceed.UI.UIStyle.Windows2K;
			this.btnAttachmentRemove.Click += new System.EventHandler(this.btnAttachmentRemove_Click);
			// 
			// winPanel1
			// 
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.winPanel1.Location = new System.Drawing.Point(4, 23);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(88, 4);
			this.winPanel1.TabIndex = 3;
			// 
			// btnAttachmentAdd
			// 
			this.btnAttachmentAdd.Dock = System.Windows.Forms.DockStyle.Top;
			this.btnAttachmentAdd.Location = new System.Drawing.Point(4, 0);
			this.btnAttachmentAdd.Name = "btnAttachmentAdd";
			this.btnAttachmentAdd.Size = new System.Drawing.Size(88, 23);
			this.btnAttachmentAdd.TabIndex = 2;
			this.btnAttachmentAdd.Text = "add";
			this.btnAttachmentAdd.UIStyle = Xceed.UI.UIStyle.Windows2K;
			this.btnAttachmentAdd.Click += new System.EventHandler(this.btnAttachmentAdd_Click);
			// 
			// panelAttachments_Buttons_Left
			// 
			this.panelAttachments_Buttons_Left.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelAttachments_Buttons_Left.Location = new System.Drawing.Point(0, 0);
			this.panelAttachments_Buttons_Left.Name = "panelAttachments_Buttons_Left";
			this.panelAttachments_Buttons_Left.Size = new System.Drawing.Size(4, 64);
			this.panelAttachments_Buttons_Left.TabIndex = 1;
			// 
			// lblAttachments
			// 
			this.lblAttachments.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblAttachments.Location = new System.Drawing.Point(0, 0);
			this.lblAttachments.Name = "lblAttachments";
			this.lblAttachments.Size = new System.Drawing.Size(576, 16);
			this.lblAttachments.TabIndex = 20;
			this.lblAttachments.Text = "PP30_TEMPLATES_WIZARD_STEP2_NOTIFICATION_LBLATTACHMENTS";
			// 
			// imagelistAttachments
			// 
			this.imagelistAttachments.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistAttachments.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistAttachments.ImageStream")));
			this.imagelistAttachments.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel2.Location = new System.Drawing.Point(0, 340);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(576, 4);
			this.panel2.TabIndex = 19;
			// 
			// multiEditor
			// 
			this.multiEditor.BackColor = System.Drawing.SystemColors.Window;
			this.multiEditor.CanBrowseForFile = true;
			this.multiEditor.Dock = System.Windows.Forms.DockStyle.Fill;
			this.multiEditor.EditorFormat = QuariTo.PolicyPatrol.UI.PP4EditorFormat.PP4EditorFormatHtmlPlain;
			this.multiEditor.EditorFormatVisible = true;
			this.multiEditor.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.multiEditor.HtmlRtfFormatVisible = false;
			this.multiEditor.HtmlText = "";
			this.multiEditor.Location = new System.Drawing.Point(0, 48);
			this.multiEditor.Name = "multiEditor";
			this.multiEditor.PlainText = "";
			this.multiEditor.RtfText = "{\\rtf1\\ansi\\ansicpg1252\\deff0\\deflang2057{\\fonttbl{\\f0\\fnil\\fcharset0 Courier New;}}\r\n\\viewkind4\\uc1\\pard\\f0\\fs20\\par\r\n}\r\n\0";
			this.multiEditor.SelectedEditor = QuariTo.PolicyPatrol.UI.PP4Editors.PP4EditorRtf;
			this.multiEditor.SelectedHtmlEditor = QuariTo.PolicyPatrol.UI.PP4HtmlEditors.PP4HtmlEditorsHtmlEdit;
			this.multiEditor.Size = new System.Drawing.Size(576, 292);
			this.multiEditor.TabIndex = 20;
			this.multiEditor.WordWrap = true;
			// 
			// textEditor1
			// 
			this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor1.TemplateControl.Controls.Add(this.textEditor1.TemplateControl.TextBoxArea);
			this.textEditor1.TemplateControl.DropDownButton = null;
			this.textEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor1.TemplateControl.Name = "";
			this.textEditor1.TemplateControl.TabIndex = 0;
			this.textEditor1.TemplateControl.TextBoxArea.Name = "";
			this.textEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// numericEditor1
			// 
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor1.TemplateControl.Controls.Add(this.numericEditor1.TemplateControl.TextBoxArea);
			this.numericEditor1.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor1.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor1.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor1.TemplateControl.Name = "";
			this.numericEditor1.TemplateControl.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor1.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor1.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor1.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// textEditor2
			// 
			this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor2.TemplateControl.Controls.Add(this.textEditor2.TemplateControl.TextBoxArea);
			this.textEditor2.TemplateControl.DropDownButton = null;
			this.textEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor2.TemplateControl.Name = "";
			this.textEditor2.TemplateControl.TabIndex = 0;
			this.textEditor2.TemplateControl.TextBoxArea.Name = "";
			this.textEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(274, 198);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 21;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// picProperties
			// 
			this.picProperties.Image = ((System.Drawing.Image)(resources.GetObject("picProperties.Image")));
			this.picProperties.Location = new System.Drawing.Point(300, 202);
			this.picProperties.Name = "picProperties";
			this.picProperties.Size = new System.Drawing.Size(28, 32);
			this.picProperties.TabIndex = 22;
			this.picProperties.TabStop = false;
			this.picProperties.Visible = false;
			// 
			// ucStep2_email
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picProperties);
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.multiEditor);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panelAttachments);
			this.Controls.Add(this.panelBottom);
			this.Controls.Add(this.tagEditor);
			this.Controls.Add(this.lblSubject);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep2_email";
			this.Size = new System.Drawing.Size(576, 428);
			this.panelAttachments.ResumeLayout(false);
			this.winPanel2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridAttachments)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
