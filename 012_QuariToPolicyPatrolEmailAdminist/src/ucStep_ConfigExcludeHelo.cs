/*
 * A wizard step that edits a list of domain names in an Xceed grid and stores them in the codebase
 * table PP4_EXCLUDEHELO. LoadPropertyData fills the grid with the DOMAIN field of each record.
 * ValidateData commits any pending insertion and asks the user to confirm each domain that has no
 * dot. SavePropertyData then empties the table and writes every grid row back, lowercased and with
 * two hash values. The insertion row rejects empty entries, and the Delete key removes the
 * selected rows.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using Xceed.Grid;
using Xceed.Grid.Editors;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	/// <summary>
	/// A single-page wizard step. The wizard host drives it through Init, ValidateData,
	/// LoadPropertyData and SavePropertyData.
	/// </summary>
	public class ucStep_ConfigExcludeHelo : BaseUCWizard {
		private PictureBox picCaption;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1IP_START;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Column colDomain;
		/// <summary>
		/// Holds designer components. Dispose releases it only when it is not null.
		/// </summary>
		private System.ComponentModel.Container components = null;

//===============================================================================================\\
//=== Constructor, Init and Destructor                                                        ===\\
//===============================================================================================\\
		public ucStep_ConfigExcludeHelo() {
			// Errors are shown in a dialog instead of being thrown, so the control is still
			// created if setup fails.
			try {
				//--- Initialize the form
				InitializeComponent();
				ResourceUtils.UpdateFont(this);
				// Restores the saved control size. Dispose stores the size again with
				// SaveControlSize.
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

				//--- Setup form
				this.colDomain.Title					= ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_HELO_COLDOMAIN");
			} catch (Exception ex) { frmException FormException = new frmException(ex); FormException.ShowDialog(); return; }
		}

		protected override void Dispose(bool disposing) {
			try {
				//--- Clean up any resources being used
				if (disposing) { 
					// The size is saved before the base dispose, while the control still exists.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) {
						components.Dispose();
					}
				}
				base.Dispose(disposing);
			} catch (Exception ex) { frmException FormException = new frmException(ex, base.Folder.Component); FormException.ShowDialog(); return; }
		}

		public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) {
			// The step is index 1 of a count of 1, so the wizard has only this page.
			StepIndex								= 1;
			StepCount								= 1;
			Title									= ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_HELO_TITLE");
			TitleDesc								= ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_HELO_TITLEDESC");
			InformationText							= "";

			// The hidden picCaption only supplies the image, used for both the wizard and the
			// properties view.
			WizardImage								= this.picCaption.Image;
			PropertiesImage							= this.picCaption.Image;
			EnableBack								= true;
			EnableNext								= true;
		}

		/// <summary>
		/// Returns false only when messages are shown and the user answers No. With ShowMessages
		/// false, or after an exception, it returns true.
		/// </summary>
		public override bool ValidateData(bool ShowMessages) {
			try {
				//--- Ensure that insertion is not in progress
				if (this.insertionRow1.IsBeingEdited) this.insertionRow1.EndEdit();
			
				//--- Make sure the domain name is actually full
				foreach (Xceed.Grid.DataRow GridRow in this.gridItems.DataRows) {
					// A value with no "." raises a Yes/No warning. For example, "mailhost" warns,
					// while "mail.example.org" passes. Answering Yes moves on to the next row.
					if (GridRow.Cells["DOMAIN"].Value.ToString().IndexOf(".") == -1) 
						if (ShowMessages && MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_ANTISPAM_TASKPAD_EXCLUSIONS_HELO_VALIDATION_DOMAININVALID", GridRow.Cells["DOMAIN"].Value.ToString()), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No) return false;
				}
			} catch (Exception ex) { frmException FormException = new frmException(ex, base.Folder.Component); FormException.ShowDialog(); }
			// Every row was either accepted or confirmed by the user.
			return true;
		}

//===============================================================================================\\
//=== Data Handling                                                                           ===\\
//===============================================================================================\\
		public override bool LoadPropertyData(string ItemIdentifier) {
			try {
				//--- Open codebase objects
				Data4 oExcHeloData				= new Data4(base.Folder.Component.Computer.Codebase, "PP4_EXCLUDEHELO");
				// Opening errors are reported through errorCode on the shared Codebase object, not
				// by an exception.
				if (base.Folder.Component.Computer.Codebase.errorCode != 0) {
					frmDataError DataError			= new frmDataError(base.Folder.Component.Computer.Codebase);
					DataError.ShowDialog(); DataError.Dispose();
					return false;
				}

				Field4 oDOMAIN						= new Field4(oExcHeloData, "DOMAIN");
				Field4 oDOM_HASH					= new Field4(oExcHeloData, "DOM_HASH");
				Field4 oALT_HASH					= new Field4(oExcHeloData, "ALT_HASH");
				// Reads from the first record until eof becomes nonzero, and skip(1) advances one
				// record at a time.
				oExcHeloData.top();
				while (oExcHeloData.eof() == 0) {
					Xceed.Grid.DataRow DataRow			= this.gridItems.DataRows.AddNew();
					DataRow.Cells["DOMAIN"].Value		= oDOMAIN.str();
					// AddNew leaves the row in edit mode, so EndEdit commits it to the grid.
					DataRow.EndEdit();
					
					//--- Next one please
					oExcHeloData.skip(1);
				}

				//--- Cleanup
				oExcHeloData.close();
			} catch (Exception ex) { frmException FormException = new frmException(ex, base.Folder.Component); FormException.ShowDialog(); return false; }
			// Exceptions are reported in the dialog, and loading then reports failure.
			return true;
		}

		public override bool SavePropertyData() {
			try {
				//--- Open codebase objects
				Data4 oExcHeloData				= new Data4(base.Folder.Component.Computer.Codebase, "PP4_EXCLUDEHELO");
				if (base.Folder.Component.Computer.Codebase.errorCode != 0) {
					frmDataError DataError			= new frmDataError(base.Folder.Component.Computer.Codebase);
					DataError.ShowDialog(); DataError.Dispose();
					return false;
				}

				Field4 oDOMAIN						= new Field4(oExcHeloData, "DOMAIN");
				Field4 oDOM_HASH					= new Field4(oExcHeloData, "DOM_HASH");
				Field4 oALT_HASH					= new Field4(oExcHeloData, "ALT_HASH");
				// The lock is taken before zap deletes all records, so the table is rebuilt from
				// the grid alone. An empty grid leaves the table empty.
				oExcHeloData.lockAll(); oExcHeloData.zap();
				foreach (Xceed.Grid.DataRow DataRow in this.gridItems.DataRows) {
					//--- Save the data
					oExcHeloData.appendStart();
					// blank clears the append buffer so that no field keeps a value from the
					// previous record.
					oExcHeloData.blank();
					// The domain is lowercased and stored with a trailing "\0".
					oDOMAIN.assign(DataRow.Cells["DOMAIN"].Value.ToString().ToLower() + "\0");
					// DOM_HASH holds the .NET string hash of the same lowercased text.
					oDOM_HASH.assignInt(DataRow.Cells["DOMAIN"].Value.ToString().ToLower().GetHashCode());
					// ALT_HASH is the result of MiscUtils.GetAltHashCode on the lowercased text,
					// stored as a string with a trailing "\0".
					oALT_HASH.assign(MiscUtils.GetAltHashCode(DataRow.Cells["DOMAIN"].Value.ToString().ToLower()) + "\0");

					//--- Finish and save it
					oExcHeloData.append();
				}

				//--- Cleanup
				oExcHeloData.unlock();
				// The table is closed only after unlock releases the lock taken before zap.
				oExcHeloData.close();
			} catch (Exception ex) { frmException FormException = new frmException(ex, base.Folder.Component); FormException.ShowDialog(); return false; }
			// Exceptions are reported in the dialog, and the save then reports failure.
			return true;
		}

//===============================================================================================\\
//=== Designer generated code                                                                 ===\\
//===============================================================================================\\
		private void InitializeComponent(){
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_ConfigExcludeHelo));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colDomain = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1IP_START = new Xceed.Grid.InsertionCell();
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
			this.picCaption.Location = new System.Drawing.Point(404, 120);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colDomain);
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
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(478, 278);
			this.gridItems.TabIndex = 9;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Flat;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colDomain
			// 
			this.colDomain.VisibleIndex = 0;
			this.colDomain.Width = 150;
			this.colDomain.Initialize("DOMAIN", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.celldataRowTemplate1column1.Initialize("DOMAIN");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("DOMAIN");
			// 
			// insertionRow1
			// 
			this.insertionRow1.Cells.Add(this.cellinsertionRow1IP_START);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1IP_START.Initialize("DOMAIN");
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Solid;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(480, 280);
			this.winPanel1.TabIndex = 10;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Flat;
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
			// ucStep_ConfigExcludeHelo
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.winPanel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_ConfigExcludeHelo";
			this.Size = new System.Drawing.Size(480, 280);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Cancels the insertion when the cell value is null or an empty string, so no empty domain
		/// reaches the grid.
		/// </summary>
		private void insertionRow1_EndingEdit (object sender, System.ComponentModel.CancelEventArgs e) {
			//--- Prevent insertion of empty domain names
			if (this.insertionRow1.Cells["DOMAIN"].Value == null) {
				e.Cancel									= true;
				return;
			}
			// This runs only after the null check, so ToString cannot be called on null here.
			if (this.insertionRow1.Cells["DOMAIN"].Value.ToString().Length == 0) e.Cancel = true;
		}
		
		private void gridItems_KeyDown (object sender, System.Windows.Forms.KeyEventArgs e) {
			try {
				//--- Delete any selected line
				if (this.insertionRow1.IsBeingEdited) return;
				// Removing a row shrinks SelectedRows, so the loop keeps removing the row at index
				// 0 until the count reaches 0. While the insertion row is being edited the method
				// returns first, so the key stays with the editor.
				if (e.KeyData == Keys.Delete) while (this.gridItems.SelectedRows.Count > 0) this.gridItems.SelectedRows[0].Remove();
			} catch (Exception ex) { frmException FormException = new frmException(ex, base.Folder.Component); FormException.ShowDialog(); return; }
		}
	}
}
