/*
 * A wizard step that edits IP start and end pairs in a two-column grid and stores them in the
 * PP4_EXCLUDEPROCESS table. LoadPropertyData fills the grid from the table, ValidateData checks
 * each row's addresses and their order, and SavePropertyData empties the table and writes every
 * usable grid row back. The insertion row refuses new rows without a start address and fills a
 * missing end with an empty string, and the Delete key removes selected rows. The control's size
 * is restored on construction and saved on dispose.
 */
using CodeBase;
using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Grid.Editors;
using Xceed.Utils.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	/// <summary>
	/// Wizard step for the IP addresses and ranges excluded from processing.
	/// </summary>
	public class ucStepSysExclude : BaseUCWizard {
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colIPStart;
		private Xceed.Grid.Column colIPEnd;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1IP_START;
		private Xceed.Grid.InsertionCell cellinsertionRow1IP_END;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public ucStepSysExclude() {
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			
			// Update all fonts to match language
			ResourceUtils.UpdateFont(this);
			// Restores the size saved by LoadControlSize's counterpart in Dispose, so the step
			// reopens at its last size.
			LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

			// grid column headers
			colIPStart.Title = ResourceUtils.GetString("FRMCONFIG_EXCLUDEPROCESS_COLIPSTART");
			colIPEnd.Title = ResourceUtils.GetString("FRMCONFIG_EXCLUDEPROCESS_COLIPEND");			
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing) {
				// Saved only on a managed dispose, pairing with the load in the constructor.
				LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Wizard interface

		/// <summary>
		/// The step is shown as step 1 of 1, with the hidden caption picture used for both the
		/// wizard and properties images.
		/// </summary>
		public override void Init(out string Title, out string TitleDesc, out string InformationText, out System.Drawing.Image WizardImage, out System.Drawing.Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) {
			// set parameters
			Title = ResourceUtils.GetString("FRMCONFIG_TABEXCLUDEPROCESS");
			TitleDesc = ResourceUtils.GetString("FRMCONFIG_TABEXCLUDEPROCESS");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			StepIndex = 1;
			StepCount = 1;
			EnableBack = true;
			EnableNext = true;
		}

		public override bool ValidateData(bool ShowMessages) {
			// Commits a half-typed insertion row first, so it passes through
			// insertionRow1_EndingEdit before the rows are checked.
			if(insertionRow1.IsBeingEdited) {
				insertionRow1.EndEdit();
			}

			// Rows are checked in order and the first failure shows at most one message and
			// returns false; an empty start or end is not flagged here, so a row with only a start
			// is accepted as a single address.
			foreach(Xceed.Grid.DataRow oCurRow in gridItems.DataRows) {
				if(oCurRow.Cells["IP_START"].Value.ToString().Trim().Length > 0 &&
					!MiscUtils.IsValidIPAddress(oCurRow.Cells["IP_START"].Value.ToString().Trim())) {
					if(ShowMessages) {
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_IPINVALID", oCurRow.Cells["IP_START"].Value.ToString().Trim()), 
							ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					}
					return false;
				}

				if(oCurRow.Cells["IP_END"].Value.ToString().Trim().Length > 0 &&
					!MiscUtils.IsValidIPAddress(oCurRow.Cells["IP_END"].Value.ToString().Trim())) {
					if(ShowMessages) {
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_IPINVALID", oCurRow.Cells["IP_END"].Value.ToString().Trim()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					}
					return false;
				}

				// Only when both ends are filled are the FormatDBIP forms compared as Int64
				// values; start greater than end fails, and equal ends pass.
				if(oCurRow.Cells["IP_START"].Value.ToString().Length > 0 &&
					oCurRow.Cells["IP_END"].Value.ToString().Length > 0 &&
					Convert.ToInt64(MiscUtils.FormatDBIP(oCurRow.Cells["IP_START"].Value.ToString().Trim())) > Convert.ToInt64(MiscUtils.FormatDBIP(oCurRow.Cells["IP_END"].Value.ToString().Trim()))) {
					if(ShowMessages) {
						MessageBox.Show(FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_IPRNG_STEP1_VALIDATION_STARTIPLESSTHANEND", oCurRow.Cells["IP_START"].Value.ToString().Trim(), oCurRow.Cells["IP_END"].Value.ToString().Trim()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), 
							System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
					}
					return false;
				}
			}
			return true;
		}

		public override bool LoadPropertyData(string ItemIdentifier) {
			Data4 oDB = new Data4(Folder.Component.Computer.Codebase, "PP4_EXCLUDEPROCESS");
			// The error code is read from the shared Codebase after opening the table; on error
			// the data error dialog is shown and nothing is loaded.
			if(Folder.Component.Computer.Codebase.errorCode != 0) {
				// error occured
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError oFrm = new Utils.frmDataError(Folder.Component.Computer.Codebase);
				oFrm.ShowDialog();
				oFrm.Dispose();
				return false;
			}

			// Only START and END are read into the grid; START_HELP, END_HELP and IS_RANGE are
			// recomputed from them on save.
			Field4 oSTART = new Field4(oDB, "START");
			new Field4(oDB, "START_HELP");
			Field4 oEND = new Field4(oDB, "END");
			new Field4(oDB, "END_HELP");
			new Field4(oDB, "IS_RANGE");

			// ok
			oDB.top();
			// Walks every record from the top, adding one grid row per record and committing it
			// with EndEdit before moving on.
			while(oDB.eof() == 0) {
				Xceed.Grid.DataRow oRow = gridItems.DataRows.AddNew();
				oRow.Cells["IP_START"].Value = oSTART.str();
				oRow.Cells["IP_END"].Value = oEND.str();

				oRow.EndEdit();

				oDB.skip(1);
			}

			oDB.close();
			return true;
		}

		public override bool SavePropertyData() {
			Data4 oDB = new Data4(Folder.Component.Computer.Codebase, "PP4_EXCLUDEPROCESS");
			if(Folder.Component.Computer.Codebase.errorCode != 0) {
				// error occured
				QuariTo.PolicyPatrol.Email.Administration.Utils.frmDataError oFrm = new Utils.frmDataError(Folder.Component.Computer.Codebase);
				oFrm.ShowDialog();
				oFrm.Dispose();
				return false;
			}

			Field4 oSTART = new Field4(oDB, "START");
			Field4 oSTART_HELP = new Field4(oDB, "START_HELP");
			Field4 oEND = new Field4(oDB, "END");
			Field4 oEND_HELP = new Field4(oDB, "END_HELP");
			Field4 oIS_RANGE = new Field4(oDB, "IS_RANGE");

			// The table is locked and emptied, so saving replaces all stored exclusions with the
			// grid contents rather than merging.
			oDB.lockAll();
			oDB.zap();

			foreach(Xceed.Grid.DataRow oCurRow in gridItems.DataRows) {
				// Rows with a null start or end are skipped; rows entered through the insertion
				// row get an empty end instead of null.
				if(oCurRow.Cells["IP_START"].Value != null &&
					oCurRow.Cells["IP_END"].Value != null) {
					oDB.appendStart();
					oDB.blank();

					// Every string written to a field carries a trailing "\0".
					oSTART.assign(oCurRow.Cells["IP_START"].Value.ToString() + "\0");
					oSTART_HELP.assign(MiscUtils.FormatDBIP(oCurRow.Cells["IP_START"].Value.ToString()) + "\0");

					if(oCurRow.Cells["IP_END"].Value.ToString().Length > 0) {
						oEND.assign(oCurRow.Cells["IP_END"].Value.ToString() + "\0");
						oEND_HELP.assign(MiscUtils.FormatDBIP(oCurRow.Cells["IP_END"].Value.ToString()) + "\0");
						oIS_RANGE.assignInt(1);
					}
					else {
						oEND.assign("\0");
						oEND_HELP.assign(MiscUtils.FormatDBIP(oCurRow.Cells["IP_START"].Value.ToString()) + "\0");
						oIS_RANGE.assignInt(0);
					}

					// Commits the record begun by appendStart and cleared by blank.
					oDB.append();
				}
			}

			// Unlocks only after all rows are appended, then closes the table.
			oDB.unlock();
			oDB.close();
			return true;
		}

		#endregion 

		/// <summary>
		/// Cancelling keeps the entry in the insertion row when the start is null or empty, so no
		/// row without a start reaches DataRows.
		/// </summary>
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e) {
			if(insertionRow1.Cells["IP_START"].Value == null) {
				e.Cancel = true;
				return;
			}

			if(insertionRow1.Cells["IP_START"].Value.ToString().Length == 0) {
				e.Cancel = true;
				return;
			}
			// An empty end lets ValidateData and SavePropertyData call ToString on it and makes
			// the save treat the row as a single address.
			if(insertionRow1.Cells["IP_END"].Value == null) {
				insertionRow1.Cells["IP_END"].Value = "";
			}
		}

		/// <summary>
		/// Delete is ignored while the insertion row is edited, so the key then acts on the text
		/// being typed.
		/// </summary>
		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e) {
			try {
				if(insertionRow1.IsBeingEdited) {
					return;
				}

				if (e.KeyData == Keys.Delete) {
					// Always removes the first selected row, since each removal shrinks
					// SelectedRows; any exception is shown in the exception dialog.
					while(gridItems.SelectedRows.Count > 0) {
						gridItems.SelectedRows[0].Remove();
					}
				}
			}
			catch(Exception err) {
				Utils.frmException oErr = new QuariTo.PolicyPatrol.Email.Administration.Utils.frmException(err, Folder.Component.Computer);
				oErr.ShowDialog();
			}
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStepSysExclude));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colIPStart = new Xceed.Grid.Column();
			this.colIPEnd = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1IP_START = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1IP_END = new Xceed.Grid.InsertionCell();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(12, 260);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 28);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colIPStart);
			this.gridItems.Columns.Add(this.colIPEnd);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.HeaderRows.Add(this.insertionRow1);
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(462, 294);
			this.gridItems.TabIndex = 18;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.System;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colIPStart
			// 
			this.colIPStart.VisibleIndex = 0;
			this.colIPStart.Width = 120;
			this.colIPStart.Initialize("IP_START", typeof(string));
			// 
			// colIPEnd
			// 
			this.colIPEnd.VisibleIndex = 1;
			this.colIPEnd.Width = 120;
			this.colIPEnd.Initialize("IP_END", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.celldataRowTemplate1column1.Initialize("IP_START");
			this.celldataRowTemplate1column11.Initialize("IP_END");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("IP_START");
			this.cellcolumnManagerRow1column11.Initialize("IP_END");
			// 
			// insertionRow1
			// 
			this.insertionRow1.BackColor = System.Drawing.Color.White;
			this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_START);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_END);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1IP_START.Initialize("IP_START");
			this.cellinsertionRow1IP_END.Initialize("IP_END");
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Flat;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(464, 296);
			this.winPanel1.TabIndex = 19;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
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
			// ucStepSysExclude
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStepSysExclude";
			this.Size = new System.Drawing.Size(464, 296);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
