/*
 * Edits a list of languages and whether mail is accepted only in those languages or in every
 * language except them. LoadPropertyData fills the grid from PP4_LANGUAGES records whose AS_SEL is
 * 1 and keeps each LANG_ID in the row's Tag. Add and Remove change only the grid. SavePropertyData
 * writes AS_SEL back to every record and stores the radio choice as SYS_SPAMLANGUAGE_ONLY, which
 * Init reads to check one of the two radio buttons. Exceptions are caught and shown in an error
 * dialog instead of being passed to the caller.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.XPath;
using System.Text;
using CodeBase;

using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.Editors;
using Xceed.Editors.Validation;
using Xceed.SmartUI;

using QuariTo.PolicyPatrol.Email.Administration.Components;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components {
	public class ucStep_SpamLanguages : BaseUCWizard {
		private PictureBox picCaption;
		private System.ComponentModel.IContainer components;
		private Xceed.Grid.VisualGridElementStyle visualGridElementStyle2;
		private RadioButton radioOnly;
		private Panel panel1;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Panel panel2;
		private Panel panel3;
		private Panel panel4;
		private Xceed.Grid.GridControl gridItems;
		private Panel panel5;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colDesc;
		private ImageList imagelistItems;
		private RadioButton radioExcept;
		private WinPanel winPanel1;
		private TextEditor textEditor1;
		private TextEditor textEditor2;
		private NumericViewer numericViewer1;
		private NumericEditor numericEditor1;
		private WinButton btnAdd;
		private WinPanel winPanel2;
		private WinButton btnRemove;

		/// <summary>
		/// Applies the font and the saved size after the designer setup, then replaces the
		/// designer's texts with localized strings. If any step throws, the dialog is shown and the
		/// rest of the setup is skipped.
		/// </summary>
		public ucStep_SpamLanguages() {
			try {
				InitializeComponent();
                ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
			
				// Resources
                this.radioOnly.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_RADIOONLY");
                this.radioExcept.Text = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_RADIOEXCEPT");
			
                this.colImage.Title = "";

				// The IMAGE cell holds an index into imagelistItems. Every row sets it to 0, so
				// each row shows the first image.
				this.colImage.CellViewer = new ImageViewer(imagelistItems);
                this.colName.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_COLNAME");
                this.colDesc.Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_COLDESC");

                this.btnAdd.Text = ResourceUtils.GetString("BTN_ADD");
                this.btnRemove.Text = ResourceUtils.GetString("BTN_REMOVE");

				
			} catch (Exception Ex) {
                frmException frmErr = new frmException(Ex);
				frmErr.ShowDialog();
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing ) {
			try {
				if( disposing ) {
					// The size is saved here while the control still exists, pairing with
					// LoadControlSize in the constructor.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
					if (components != null) {
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception Ex) {
                frmException frmErr = new frmException(Ex, Folder.Component);
				frmErr.ShowDialog();
			}
		}

        /// <summary>
        /// Reports a one-step wizard, step 1 of 1, with Back disabled. Both images come from the
        /// hidden picCaption.
        /// </summary>
        public override void Init(out string Title, out string TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext) {
			StepIndex				= 1;		
			StepCount				= 1;
            Title = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_TITLE");
            TitleDesc = ResourceUtils.GetString("PP4_ANTISPAM_WIZARD_SPAMCHAR_STEPLANGUAGES_TITLEDESC");
			InformationText			= "";
			WizardImage				= this.picCaption.Image;
			PropertiesImage			= this.picCaption.Image;

			EnableBack				= false;
			EnableNext				= true;

			try {
                // Only a stored value of exactly 1 checks radioOnly. A missing value defaults to
                // 0, and any other value (for example 2) checks radioExcept.
                if (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_SPAMLANGUAGE_ONLY", 0) == 1)
                    this.radioOnly.Checked = true;
                else
					this.radioExcept.Checked = true;
			}
			catch (Exception Ex) {
                frmException frmErr = new frmException(Ex, Folder.Component);
				frmErr.ShowDialog();
			}
		}

		/// <summary>
		/// Always returns true, so any list passes, including an empty one.
		/// </summary>
		public override bool ValidateData(bool ShowMessages)
		{
			return true;
		}

		public override bool LoadPropertyData(string ItemIdentifier) {
			try {
				// Clearing first keeps repeated loads from adding the same rows twice.
				this.gridItems.DataRows.Clear();

				Data4 db = new Data4(Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				// Errors are reported through the shared Codebase object after the open. On
				// failure the data error dialog is shown and nothing is read.
				if (Folder.Component.Computer.Codebase.errorCode != 0) {
                    frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
					frmError.ShowDialog();
					frmError.Dispose();
					return false;
				}

				Field4 cLang_ID		= new Field4(db, "LANG_ID");
				Field4 cName		= new Field4(db, "NAME");
				Field4 cDesc		= new Field4(db, "DESC");

				Relate4set RelSet = new Relate4set(db);
				// Limits the walk to records with AS_SEL=1. The Field4 objects read whichever
				// record the set is on, and skip(1) moves that record forward.
				RelSet.querySet("AS_SEL=1");
            
				RelSet.top();
				while (RelSet.eof() == 0) {
					DataRow newRow = this.gridItems.DataRows.AddNew();
					newRow.Cells["IMAGE"].Value = 0;
					newRow.Cells["NAME"].Value  = cName.str();
					newRow.Cells["DESC"].Value  = cDesc.str();
					// The LANG_ID is kept as a boxed int. SavePropertyData and btnAdd_Click use it
					// to tie a row back to its table record.
					newRow.Tag = cLang_ID.getInt();

					newRow.EndEdit();
					RelSet.skip(1);
				}
            
				// The relation set is released before the table it was built on is closed.
				RelSet.free();
				db.close();
            
			} catch (Exception Ex) {
                frmException frmErr = new frmException(Ex, Folder.Component);
				frmErr.ShowDialog();
				return false;
			}
				return true;
		}

		public override bool SavePropertyData() {
			try {           
				Data4 db = new Data4(Folder.Component.Computer.Codebase, "PP4_LANGUAGES");
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{
                    frmDataError frmError = new frmDataError(Folder.Component.Computer.Codebase);
					frmError.ShowDialog();
					frmError.Dispose();
					return false;
				}

				Field4 cLANG_ID		= new Field4(db, "LANG_ID");
				Field4 cAS_SEL		= new Field4(db, "AS_SEL");

				// All records are locked because every record's AS_SEL is rewritten, not only the
				// ones that change.
				db.lockAll();
				db.top();
				while (db.eof() == 0) {

					Boolean found = false;
					foreach (DataRow row in gridItems.DataRows) {
						// Equals compares boxed values, so a match needs Tag to hold an int of the
						// same value. For example, a record with LANG_ID 7 and a row with Tag 7
						// give AS_SEL 1. The grid is scanned once for each record.
						if (cLANG_ID.getInt().Equals( row.Tag )) {
							found = true; break;
						}
					}

					cAS_SEL.assignInt(found ? 1 : 0);

					db.skip(1);
				}

				db.unlock();
				db.close();

                // The choice is stored as the text "1" or "0". Init reads it back as an int.
                DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase, "SYS_SPAMLANGUAGE_ONLY", this.radioOnly.Checked ? "1" : "0");
			}
			catch (Exception Ex) {
                frmException frmErr = new frmException(Ex, Folder.Component);
				frmErr.ShowDialog();
			}
			return true;
		}

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e) {
            // Remove is enabled only while at least one row is selected.
            this.btnRemove.Enabled = (this.gridItems.SelectedRows.Count > 0);
		}

		private void btnAdd_Click(object sender, System.EventArgs e) {
            frmSelectLanguage frmSelect = new frmSelectLanguage();

			PP_SelectedItems selitems = new PP_SelectedItems();
			// Hands FillList the ID, name and description of each current row. Convert.ToInt32
			// turns each Tag back into an int.
			foreach (DataRow row in this.gridItems.DataRows) {
                selitems.Add(Convert.ToInt32(row.Tag), row.Cells["NAME"].Value.ToString(), row.Cells["DESC"].Value.ToString());
			}

			frmSelect.FillList(Folder, selitems);

			if (frmSelect.ShowDialog(this.FindForm()) == DialogResult.OK) {
				// Each chosen item is added as a new row with the same layout as the loaded rows.
				// No duplicate check is done here.
				foreach (PP_SelectedItem selitem in frmSelect.SelectedItems) {
					DataRow newRow = this.gridItems.DataRows.AddNew();
					newRow.Cells["IMAGE"].Value = 0;
					newRow.Cells["NAME"].Value  = selitem.Name;
					newRow.Cells["DESC"].Value  = selitem.Description;
					newRow.Tag = selitem.ID;

					newRow.EndEdit();
				}
			}
		}

		private void btnRemove_Click(object sender, System.EventArgs e) {
            // Index 0 is removed each time, so the loop depends on Remove taking the row out of
            // SelectedRows. The loop ends once nothing is selected.
            while (this.gridItems.SelectedRows.Count > 0) 
                this.gridItems.SelectedRows[0].Remove();

		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep_SpamLanguages));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.visualGridElementStyle2 = new Xceed.Grid.VisualGridElementStyle();
			this.radioOnly = new System.Windows.Forms.RadioButton();
			this.radioExcept = new System.Windows.Forms.RadioButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colDesc = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.panel2 = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.panel3 = new System.Windows.Forms.Panel();
			this.panel4 = new System.Windows.Forms.Panel();
			this.btnAdd = new Xceed.Editors.WinButton();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.btnRemove = new Xceed.Editors.WinButton();
			this.panel5 = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panel2.SuspendLayout();
			this.winPanel1.SuspendLayout();
			this.panel4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(164, 8);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// radioOnly
			// 
			this.radioOnly.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioOnly.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioOnly.Location = new System.Drawing.Point(0, 0);
			this.radioOnly.Name = "radioOnly";
			this.radioOnly.Size = new System.Drawing.Size(480, 20);
			this.radioOnly.TabIndex = 9;
			this.radioOnly.Text = "accept only messages using the following languages:";
			// 
			// radioExcept
			// 
			this.radioExcept.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioExcept.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioExcept.Location = new System.Drawing.Point(0, 20);
			this.radioExcept.Name = "radioExcept";
			this.radioExcept.Size = new System.Drawing.Size(480, 20);
			this.radioExcept.TabIndex = 10;
			this.radioExcept.Text = "accept all messages execpt those using the following languages:";
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 236);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(480, 4);
			this.panel1.TabIndex = 56;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colDesc);
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.Size = new System.Drawing.Size(462, 168);
			this.gridItems.TabIndex = 57;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.VisibleIndex = 1;
			this.colName.Initialize("NAME",typeof(string));
			// 
			// colDesc
			// 
			this.colDesc.CanBeGrouped = false;
			this.colDesc.VisibleIndex = 2;
			this.colDesc.Width = 200;
			this.colDesc.Initialize("DESC",typeof(string));
			// 
			// colImage
			// 
			this.colImage.CanBeGrouped = false;
			this.colImage.CanBeSorted = false;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE",typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.celldataRowTemplate1column1.Initialize("NAME");
			this.celldataRowTemplate1column11.Initialize("DESC");
			this.celldataRowTemplate1column12.Initialize("IMAGE");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column11.Initialize("DESC");
			this.cellcolumnManagerRow1column12.Initialize("IMAGE");
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.winPanel1);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(16, 40);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(464, 170);
			this.panel2.TabIndex = 58;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.FixedSingle;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(464, 170);
			this.winPanel1.TabIndex = 58;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// panel3
			// 
			this.panel3.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel3.Location = new System.Drawing.Point(0, 40);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(16, 196);
			this.panel3.TabIndex = 59;
			// 
			// panel4
			// 
			this.panel4.Controls.Add(this.btnAdd);
			this.panel4.Controls.Add(this.winPanel2);
			this.panel4.Controls.Add(this.btnRemove);
			this.panel4.Controls.Add(this.panel5);
			this.panel4.Controls.Add(this.picCaption);
			this.panel4.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel4.Location = new System.Drawing.Point(16, 210);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(464, 26);
			this.panel4.TabIndex = 60;
			// 
			// btnAdd
			// 
			this.btnAdd.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAdd.Location = new System.Drawing.Point(276, 2);
			this.btnAdd.Name = "btnAdd";
			this.btnAdd.Size = new System.Drawing.Size(92, 24);
			this.btnAdd.TabIndex = 6;
			this.btnAdd.Text = "add";
			this.btnAdd.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.winPanel2.Location = new System.Drawing.Point(368, 2);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(4, 24);
			this.winPanel2.TabIndex = 7;
			// 
			// btnRemove
			// 
			this.btnRemove.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemove.Location = new System.Drawing.Point(372, 2);
			this.btnRemove.Name = "btnRemove";
			this.btnRemove.Size = new System.Drawing.Size(92, 24);
			this.btnRemove.TabIndex = 8;
			this.btnRemove.Text = "remove";
			this.btnRemove.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnRemove.Click += new System.EventHandler(this.btnRemove_Click);
			// 
			// panel5
			// 
			this.panel5.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel5.Location = new System.Drawing.Point(0, 0);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(464, 2);
			this.panel5.TabIndex = 5;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// textEditor1.TemplateControl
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
			// textEditor2.TemplateControl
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
			// numericEditor1.TemplateControl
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
			// ucStep_SpamLanguages
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.radioExcept);
			this.Controls.Add(this.radioOnly);
			this.Controls.Add(this.panel1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStep_SpamLanguages";
			this.Size = new System.Drawing.Size(480, 240);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panel2.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			this.panel4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
