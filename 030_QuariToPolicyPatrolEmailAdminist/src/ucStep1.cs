/*
 * Wizard step 1 of 2, where the user lists a language's character set strings in a one-column
 * grid, typing new entries into an insertion row. In wizard mode, Init refills the grid from the
 * "CHARSETS" entry of the shared ItemDataList, and ValidateData writes the grid rows back to that
 * entry before the next step. In properties mode, LoadPropertyData reads the language record from
 * PP4_LANGUAGES and its rows from PP4_LANGUAGE_ELEMS into ItemDataList and the grid.
 * SavePropertyData then updates the language record and rewrites its element rows from "CHARSETS".
 * Each method except InitializeComponent catches exceptions and shows them in a frmException
 * dialog.
 */
using System;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using CodeBase;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Wizard step to enter the character sets of a language.
	/// </summary>
	public class ucStep1 : QuariTo.PolicyPatrol.Email.Administration.Components.BaseUCWizard
	{
		/// <summary>
		/// Hidden image holder; Init hands its image out as both the wizard image and the
		/// properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colCharset;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		/// <summary>
		/// Single string column "CHARSET"; its DataRows are what ValidateData stores and what gets
		/// saved.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		/// <summary>
		/// Header row where new entries are typed; insertionRow1_EndingEdit cancels the commit when
		/// the value is empty.
		/// </summary>
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1CHARSET;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Create the usercontrol.
		/// </summary>
		public ucStep1()
		{
			try
			{
				InitializeComponent();

				// Override fonts with ones from the resource file.
				ResourceUtils.UpdateFont(this);
				// Restores the size that Dispose stores through SaveControlSize, both keyed on the
				// executing assembly.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				// The column title comes from resources, so it is set after InitializeComponent
				// has created the column.
				colCharset.Title = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP1_COLCHARSET");
			}
			catch (Exception ex)
			{
				frmException dlgError = new frmException(ex);
				dlgError.ShowDialog();
			}
		}

		/// <summary>
		/// Dispose the usercontrol and remove any extra objects
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			try
			{
				if (disposing)
				{
					// The size is saved only on the explicit disposing path, before the designer
					// components are released.
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);
					if (components != null)
					{
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			}
			catch (Exception ex)
			{
				frmException dlgError = new frmException(ex, this.Folder.Component);
				dlgError.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep1));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colCharset = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1CHARSET = new Xceed.Grid.InsertionCell();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(476, 96);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colCharset);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.HeaderRows.Add(this.insertionRow1);
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(586, 306);
			this.gridItems.TabIndex = 9;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.WindowsXP;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colCharset
			// 
			this.colCharset.CanBeGrouped = false;
			this.colCharset.VisibleIndex = 0;
			this.colCharset.Width = 200;
			this.colCharset.Initialize("CHARSET", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.celldataRowTemplate1column1.Initialize("CHARSET");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("CHARSET");
			// 
			// insertionRow1
			// 
			this.insertionRow1.BackColor = System.Drawing.Color.White;
			this.insertionRow1.Cells.Add(this.cellinsertionRow1CHARSET);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1CHARSET.BackColor = System.Drawing.Color.White;
			this.cellinsertionRow1CHARSET.Initialize("CHARSET");
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Flat;
			this.winPanel1.Controls.Add(this.picCaption);
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(588, 308);
			this.winPanel1.TabIndex = 10;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.WindowsXP;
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
			// ucStep1
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep1";
			this.Size = new System.Drawing.Size(588, 308);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Initialize the control
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
		{
			// First of two pages, so Back is disabled and Next is enabled.
			StepIndex = 1;
			StepCount = 2;
			Title = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP1_TITLE");
			TitleDesc = ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP1_TITLEDESC");
			InformationText = "";
			WizardImage = this.picCaption.Image;
			PropertiesImage = this.picCaption.Image;
			EnableBack = false;
			EnableNext = true;

			try
			{
				// Populate grid with charsets if have them
				if (this.ItemDataList.ValueExists("CHARSETS") && this.PropertiesMode == false)
				{
					// The stored value must be a DataRowList, as ValidateData and LoadPropertyData
					// store it; any other type makes the cast throw into the catch below. In
					// properties mode this is skipped because LoadPropertyData fills the grid
					// itself.
					foreach (Xceed.Grid.DataRow r0 in (Xceed.Grid.Collections.DataRowList)this.ItemDataList.GetItemValue("CHARSETS"))
					{
						Xceed.Grid.DataRow r1 = this.gridItems.DataRows.AddNew();
						foreach (Xceed.Grid.Cell r2 in r0.Cells)
							r1.Cells[r2.FieldName].Value = r2.Value;
						// Commits the new row so it counts in gridItems.DataRows.
						r1.EndEdit();
					}
				}
			}
			catch (Exception ex)
			{
				frmException dlgError = new frmException(ex, this.Folder.Component);
				dlgError.ShowDialog();
			}
		}

		/// <summary>
		/// Validate the data before this step ends.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			try
			{
				// End any editing
				if (this.insertionRow1.IsBeingEdited)
					this.insertionRow1.EndEdit();

				// Get all the char set entries into the item data
				this.ItemDataList.UpdateItem("CHARSETS", this.gridItems.DataRows, null);

				// Ensure there're entries in the grid
				if (this.gridItems.DataRows.Count == 0)
				{
					// With ShowMessages false an empty grid falls through and the method returns
					// true.
					if (ShowMessages == true)
					{
						MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_LANGUAGES_WIZARD_STEP1_VALIDATION_NODATASPECIFIED"),
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
						return false;
					}
				}
			}
			catch (Exception ex)
			{
				frmException dlgError = new frmException(ex, this.Folder.Component);
				dlgError.ShowDialog();
			}

			// Also reached after an exception has been shown in the dialog.
			return true;
		}

		/// <summary>
		/// Called when the user hits "Next".  This gives the wizard uc a chance to kick in
		/// with additional pages.
		/// </summary>
		public override BaseUCWizard GetNextStep()
		{
			try
			{
				// Always moves on to ucStep2; null is returned only if its construction throws.
				return new ucStep2();
			}
			catch (Exception ex)
			{
				frmException dlgError = new frmException(ex, this.Folder.Component);
				dlgError.ShowDialog();
			}

			return null;
		}

		/// <summary>
		/// Loads the item data into the controls
		/// </summary>
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			try
			{
				ProgressFormEx frmProgress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				// Open the database up
				Data4 dbLanguages = new Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				// Opening the table reports failure through the shared Codebase errorCode, not by
				// throwing, so the code checks it after each open.
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmProgress.CloseIt();
					frmDataError dlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return false;
				}

				Field4 dbLanguages_LANG_ID = new Field4(dbLanguages, "LANG_ID");
				Field4 dbLanguages_NAME = new Field4(dbLanguages, "NAME");
				Field4 dbLanguages_DESC = new Field4(dbLanguages, "DESC");
				Field4 dbLanguages_TYPE = new Field4(dbLanguages, "TYPE");
				Field4 dbLanguages_FOLDER_ID = new Field4(dbLanguages, "FOLDER_ID");
				Field4 dbLanguages_C_DATE = new Field4(dbLanguages, "C_DATE");
				Field4 dbLanguages_C_USER = new Field4(dbLanguages, "C_USER");
				Field4 dbLanguages_LM_DATE = new Field4(dbLanguages, "LM_DATE");
				Field4 dbLanguages_LM_USER = new Field4(dbLanguages, "LM_USER");

				// Seeks on the TAG_PK index with the identifier as an int cast to double, for
				// example "42" gives 42.0; a result of 0 means found. A non-numeric identifier
				// throws FormatException, which the catch reports.
				dbLanguages.select("TAG_PK");
				if (dbLanguages.seek((double)Convert.ToInt32(ItemIdentifier)) == 0)
				{
					// PKID is stored as an int because SavePropertyData later reads it back with
					// GetItemValueInt.
					this.ItemDataList.UpdateItem("PKID", Convert.ToInt32(ItemIdentifier));
					this.ItemDataList.UpdateItem("NAME", dbLanguages_NAME.str());
					this.ItemDataList.UpdateItem("DESC", dbLanguages_DESC.str());
					this.ItemDataList.UpdateItem("TYPE", dbLanguages_TYPE.getInt());
					this.ItemDataList.UpdateItem("C_DATE", dbLanguages_C_DATE.str());
					this.ItemDataList.UpdateItem("C_USER", dbLanguages_C_USER.str());
					this.ItemDataList.UpdateItem("LM_DATE", dbLanguages_LM_DATE.str());
					this.ItemDataList.UpdateItem("LM_USER", dbLanguages_LM_USER.str());
				}
				else
				{
					frmProgress.CloseIt();
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read language entry"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				dbLanguages.close();

				// Open the database up
				Data4 dbLangElems = new Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGE_ELEMS");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmProgress.CloseIt();
					frmDataError dlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return false;
				}

				Field4 dbLangElems_LANG_ID = new Field4(dbLangElems, "LANG_ID");
				Field4 dbLangElems_DATA = new Field4(dbLangElems, "DATA");

				dbLangElems.select("TAG_PK");
				// Positions on the first element row whose key equals the language id.
				if (dbLangElems.seek((double)Convert.ToInt32(ItemIdentifier)) == 0)
				{
					do
					{
						// Ignore deleted records
						if (dbLangElems.deleted() != 0)
							continue;

						Xceed.Grid.DataRow drNew = this.gridItems.DataRows.AddNew();
						drNew.Cells["CHARSET"].Value = dbLangElems_DATA.str();
						drNew.EndEdit();
					}
					while (dbLangElems.seekNext((double)Convert.ToInt32(ItemIdentifier)) == 0);
				}
				dbLangElems.close();

				// Save the charsets to the item data so they can be re-used
				this.ItemDataList.UpdateItem("CHARSETS", this.gridItems.DataRows);

				frmProgress.CloseIt();
			}
			catch (Exception ex)
			{
				frmException dlgError = new frmException(ex, this.Folder.Component);
				dlgError.ShowDialog();
				return false;
			}

			return true;
		}

		/// <summary>
		/// Save the changes back to the item list passed in.
		/// </summary>
		public override bool SavePropertyData()
		{
			try
			{
				ProgressFormEx frmProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

				// Open the database up
				Data4 dbLanguages = new Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmProgress.CloseIt();
					frmDataError dlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return false;
				}

				Field4 dbLanguages_LANG_ID = new Field4(dbLanguages, "LANG_ID");
				Field4 dbLanguages_NAME = new Field4(dbLanguages, "NAME");
				Field4 dbLanguages_DESC = new Field4(dbLanguages, "DESC");
				Field4 dbLanguages_TYPE = new Field4(dbLanguages, "TYPE");
				Field4 dbLanguages_FOLDER_ID = new Field4(dbLanguages, "FOLDER_ID");
				Field4 dbLanguages_C_DATE = new Field4(dbLanguages, "C_DATE");
				Field4 dbLanguages_C_USER = new Field4(dbLanguages, "C_USER");
				Field4 dbLanguages_LM_DATE = new Field4(dbLanguages, "LM_DATE");
				Field4 dbLanguages_LM_USER = new Field4(dbLanguages, "LM_USER");

				dbLanguages.select("TAG_PK");
				// PKID defaults to 0 when it is absent.
				if (dbLanguages.seek((double)this.ItemDataList.GetItemValueInt("PKID", 0)) == 0)
				{
					// Only DESC, LM_DATE and LM_USER are changed; NAME and TYPE keep their stored
					// values.
					dbLanguages.lockAll();
					dbLanguages_DESC.assignUnicode(this.ItemDataList.GetItemValueStr("DESC", "") + "\0\0");
					// The timestamp is 14 digits (year, month, day, hour, minute, second) followed
					// by a terminating null.
					dbLanguages_LM_DATE.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
					dbLanguages_LM_USER.assignUnicode(this.Folder.Component.Computer.User.Username);
					dbLanguages.unlock();
				}
				else
				{
					frmProgress.CloseIt();
					MessageBox.Show(this.FindForm(), ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write language entry"),
						ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				dbLanguages.close();

				// Open the database up
				Data4 dbLangElems = new Data4(this.Folder.Component.Computer.Codebase, "PP4_LANGUAGE_ELEMS");
				if (this.Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmProgress.CloseIt();
					frmDataError dlg = new frmDataError(this.Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return false;
				}

				Field4 dbLangElems_LANG_ID = new Field4(dbLangElems, "LANG_ID");
				Field4 dbLangElems_DATA = new Field4(dbLangElems, "DATA");
				Field4 dbLangElems_DATA_HASH = new Field4(dbLangElems, "DATA_HASH");
				Field4 dbLangElems_DATA_AHASH = new Field4(dbLangElems, "DATA_AHASH");

				// Delete the existing entries
				DataUtils.DeleteFromTable(dbLangElems, "TAG_PK", this.ItemDataList.GetItemValueInt("PKID", 0));

				// Save the charsets, if any
				if (this.ItemDataList.ValueExists("CHARSETS") == true)
				{
					dbLangElems.lockAll();
					// Each stored row becomes one appended record with the language id, the raw
					// text and two hashes.
					foreach (Xceed.Grid.DataRow r0 in (Xceed.Grid.Collections.DataRowList)this.ItemDataList.GetItemValue("CHARSETS"))
					{
						dbLangElems.appendStart();
						dbLangElems.blank();
						dbLangElems_LANG_ID.assignInt(this.ItemDataList.GetItemValueInt("PKID", 0));
						dbLangElems_DATA.assign(r0.Cells["CHARSET"].Value.ToString() + "\0");
						// Both hashes are taken from the lower-cased text, so "UTF-8" and "utf-8"
						// hash the same while DATA keeps the original case.
						dbLangElems_DATA_HASH.assignInt(r0.Cells["CHARSET"].Value.ToString().ToLower().GetHashCode());
						// GetAltHashCode's result is stored as null-terminated text rather than as
						// an int.
						dbLangElems_DATA_AHASH.assign(MiscUtils.GetAltHashCode(r0.Cells["CHARSET"].Value.ToString().ToLower()) + "\0");
						dbLangElems.append();
					}
					dbLangElems.unlock();
				}
				dbLangElems.close();

				frmProgress.CloseIt();
			}
			catch (Exception ex)
			{
				frmException dlgError = new frmException(ex, this.Folder.Component);
				dlgError.ShowDialog();
			}

			return true;
		}

		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// If delete key pressed and not editing, delete
				if (e.KeyData == Keys.Delete && this.insertionRow1.IsBeingEdited == false)
				{
					// Each Remove shrinks SelectedRows, so the first item is always removed until
					// none remain.
					while (this.gridItems.SelectedRows.Count > 0)
						this.gridItems.SelectedRows[0].Remove();
				}
			}
			catch (Exception ex)
			{
				frmException dlgError = new frmException(ex, this.Folder.Component);
				dlgError.ShowDialog();
			}
		}

		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (sender is Xceed.Grid.InsertionRow)
				{
					Xceed.Grid.InsertionRow r = (Xceed.Grid.InsertionRow)sender;
					// A null or zero-length value cancels the commit; a single space has length 1
					// and is accepted.
					if (r.Cells["CHARSET"].Value == null)
						e.Cancel = true;
					else if (r.Cells["CHARSET"].Value.ToString().Length == 0)
						e.Cancel = true;
				}
			}
			catch (Exception ex)
			{
				frmException dlgError = new frmException(ex, this.Folder.Component);
				dlgError.ShowDialog();
			}
		}
	}
}
