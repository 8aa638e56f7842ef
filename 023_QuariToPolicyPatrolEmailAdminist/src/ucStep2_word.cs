/*
 * Edits a filter's word list in a wizard page. The page has a grid of words with case, regex,
 * score and multi-count flags, plus whole-word or part-word matching, an optional score threshold
 * and an advanced-options toggle. Init fills the controls from the shared ItemDataList, copying
 * WORDS into the grid only outside properties mode; in properties mode LoadPropertyData reads the
 * PP4_FILTERS row and its PP4_FILTER_ELEMS records into the grid itself. ValidateData commits
 * pending edits, writes the controls back into ItemDataList and checks each row. SavePropertyData
 * then uses each row's hidden NEW_ROW, CHANGED_ROW, DEL_ROW and REC_NO cells to append, update or
 * delete element records, and the grid event handlers keep those cells filled so the save pass
 * never meets a null.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.DirectoryServices;
using System.Text.RegularExpressions;

using CodeBase;

using Xceed.Grid;
using Xceed.Grid.Collections;
using Xceed.Utils;
using Xceed.UI;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	///		Wizard Step 2: Word List
	/// </summary>
	public class ucStep2_word : BaseUCWizard
	{
		#region Designer

		/// <summary> 
		/// Required designer variable.
		/// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panelOptions;
        private System.Windows.Forms.Panel panelOptions_Left;
        private System.Windows.Forms.Label lblApplyWhen;
        private System.Windows.Forms.RadioButton radioPartWord;
        private System.Windows.Forms.RadioButton radioWholeWord;
        private System.Windows.Forms.Label lblOptions;
        private System.Windows.Forms.Panel panelWords;
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar tbMain;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolImport;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolExport;
        private System.Windows.Forms.Label lblThreshold;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolPack;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep2;
        private Xceed.SmartUI.Controls.ToolBar.SeparatorTool toolSep3;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolRegex;
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.Column colWord;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        /// <summary>
        /// Header row where new words are typed; its edit handlers swap check-box editors in and
        /// out and fill every hidden flag before the row is committed.
        /// </summary>
        private Xceed.Grid.InsertionRow insertionRow1;
        /// <summary>
        /// Despite its name this insertion cell is bound to the WORD field.
        /// </summary>
        private Xceed.Grid.InsertionCell cellinsertionRow1FILE;
        private Xceed.Grid.Column colCase;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column11;
        private Xceed.Grid.InsertionCell cellinsertionRow1column1;
        private Xceed.Grid.Column colRegex;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
        private Xceed.Grid.DataCell celldataRowTemplate1column12;
        private Xceed.Grid.InsertionCell cellinsertionRow1column11;
        private Xceed.Grid.Column colScore;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
        private Xceed.Grid.DataCell celldataRowTemplate1column13;
        private Xceed.Grid.InsertionCell cellinsertionRow1column12;
        private Xceed.Grid.Column colMulti;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
        private Xceed.Grid.DataCell celldataRowTemplate1column14;
        private Xceed.SmartUI.Controls.ToolBar.CheckTool toolAdvOptions;
        /// <summary>
        /// Hidden record number of the row in PP4_FILTER_ELEMS; 0 marks a row with no record yet,
        /// and the save pass only goes to, updates or deletes records when this is above 0.
        /// </summary>
        private Xceed.Grid.Column colRecNo;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
        private Xceed.Grid.InsertionCell cellinsertionRow1column14;
        private Xceed.Grid.DataCell celldataRowTemplate1column15;
        /// <summary>
        /// Hidden flag set for rows typed, pasted or imported in the grid; SavePropertyData appends
        /// a record for such a row unless DEL_ROW is also set.
        /// </summary>
        private Xceed.Grid.Column colNewRow;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
        private Xceed.Grid.InsertionCell cellinsertionRow1column15;
        private Xceed.Grid.DataCell celldataRowTemplate1column16;
        /// <summary>
        /// Hidden flag set whenever a data row ends an edit; SavePropertyData rewrites the record
        /// at REC_NO for rows that are neither new nor deleted.
        /// </summary>
        private Xceed.Grid.Column ColChangedRow;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
        private Xceed.Grid.InsertionCell cellinsertionRow1column16;
        private Xceed.Grid.DataCell celldataRowTemplate1column17;
        /// <summary>
        /// Hidden flag set by the Delete key; flagged rows stay in the grid, are skipped by
        /// ValidateData and have their record deleted on save.
        /// </summary>
        private Xceed.Grid.Column colDelRow;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column18;
        private Xceed.Grid.InsertionCell cellinsertionRow1column17;
        private Xceed.Grid.DataCell celldataRowTemplate1column18;
        /// <summary>
        /// Integer box with MinValue 0 whose text is stored unchanged under THRESHOLD; its key
        /// handler drops comma, dot and minus keystrokes.
        /// </summary>
        private Xceed.Editors.WinNumericTextBox txtThreshold;
        private Xceed.Editors.WinCheckBox chkWordScore;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Grid.Editors.TextEditor textEditor1;
        private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
        private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
        private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer2;
        private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor2;
        private Xceed.Grid.Viewers.NumericViewer numericViewer1;
        private Xceed.Grid.Editors.NumericEditor numericEditor1;
        private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer3;
        private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor3;
        private Xceed.Grid.Viewers.NumericViewer numericViewer2;
        private Xceed.Grid.Editors.NumericEditor numericEditor2;
        private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer4;
        private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor4;
        private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer5;
        private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor5;
        private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer6;
        private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor6;
        /// <summary>
        /// The four hidden picture boxes here and above only hold images that Init hands back to
        /// the wizard; they are never shown.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        private System.Windows.Forms.PictureBox picProperties;
        private System.Windows.Forms.PictureBox picPropertiesBlacklist;
        private System.Windows.Forms.PictureBox picPropertiesWhitelist;
        /// <summary>
        /// Holds the threshold label and box; it starts disabled and is enabled only while
        /// chkWordScore is checked.
        /// </summary>
        private System.Windows.Forms.Panel panelThresholdEx;
        private Xceed.Grid.InsertionCell cellinsertionRow1column13;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucStep2_word));
			this.panelOptions = new System.Windows.Forms.Panel();
			this.panelThresholdEx = new System.Windows.Forms.Panel();
			this.txtThreshold = new Xceed.Editors.WinNumericTextBox();
			this.lblThreshold = new System.Windows.Forms.Label();
			this.chkWordScore = new Xceed.Editors.WinCheckBox();
			this.lblOptions = new System.Windows.Forms.Label();
			this.panelOptions_Left = new System.Windows.Forms.Panel();
			this.radioPartWord = new System.Windows.Forms.RadioButton();
			this.radioWholeWord = new System.Windows.Forms.RadioButton();
			this.lblApplyWhen = new System.Windows.Forms.Label();
			this.panelWords = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.picPropertiesBlacklist = new System.Windows.Forms.PictureBox();
			this.picPropertiesWhitelist = new System.Windows.Forms.PictureBox();
			this.picProperties = new System.Windows.Forms.PictureBox();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colWord = new Xceed.Grid.Column();
			this.colCase = new Xceed.Grid.Column();
			this.colRegex = new Xceed.Grid.Column();
			this.colScore = new Xceed.Grid.Column();
			this.colMulti = new Xceed.Grid.Column();
			this.colRecNo = new Xceed.Grid.Column();
			this.colNewRow = new Xceed.Grid.Column();
			this.ColChangedRow = new Xceed.Grid.Column();
			this.colDelRow = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column18 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column18 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1FILE = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column11 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column12 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column13 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column14 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column15 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column16 = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column17 = new Xceed.Grid.InsertionCell();
			this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
			this.toolImport = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolExport = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep2 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolPack = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.toolSep3 = new Xceed.SmartUI.Controls.ToolBar.SeparatorTool();
			this.toolAdvOptions = new Xceed.SmartUI.Controls.ToolBar.CheckTool();
			this.toolRegex = new Xceed.SmartUI.Controls.ToolBar.Tool();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.checkBoxViewer2 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor2 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.checkBoxViewer3 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor3 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
			this.checkBoxViewer4 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor4 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.checkBoxViewer5 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor5 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.checkBoxViewer6 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor6 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelOptions.SuspendLayout();
			this.panelThresholdEx.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.txtThreshold)).BeginInit();
			this.panelOptions_Left.SuspendLayout();
			this.panelWords.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMain)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelOptions
			// 
			this.panelOptions.Controls.Add(this.panelThresholdEx);
			this.panelOptions.Controls.Add(this.chkWordScore);
			this.panelOptions.Controls.Add(this.lblOptions);
			this.panelOptions.Controls.Add(this.panelOptions_Left);
			this.panelOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelOptions.Location = new System.Drawing.Point(0, 0);
			this.panelOptions.Name = "panelOptions";
			this.panelOptions.Size = new System.Drawing.Size(712, 76);
			this.panelOptions.TabIndex = 1;
			// 
			// panelThresholdEx
			// 
			this.panelThresholdEx.Controls.Add(this.txtThreshold);
			this.panelThresholdEx.Controls.Add(this.lblThreshold);
			this.panelThresholdEx.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelThresholdEx.Enabled = false;
			this.panelThresholdEx.Location = new System.Drawing.Point(280, 40);
			this.panelThresholdEx.Name = "panelThresholdEx";
			this.panelThresholdEx.Size = new System.Drawing.Size(432, 20);
			this.panelThresholdEx.TabIndex = 3;
			// 
			// txtThreshold
			// 
			this.txtThreshold.AllowDropDown = false;
			this.txtThreshold.Controls.Add(this.txtThreshold.TextBoxArea);
			this.txtThreshold.DataType = typeof(int);
			this.txtThreshold.Dock = System.Windows.Forms.DockStyle.Left;
			this.txtThreshold.DropDownButton = null;
			this.txtThreshold.DropDownControl.CausesValidation = false;
			this.txtThreshold.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.txtThreshold.DropDownControl.TabIndex = 0;
			this.txtThreshold.Location = new System.Drawing.Point(100, 0);
			this.txtThreshold.MinValue = 0;
			this.txtThreshold.Name = "txtThreshold";
			this.txtThreshold.Size = new System.Drawing.Size(56, 20);
			this.txtThreshold.TabIndex = 2;
			this.txtThreshold.TextBoxArea.Name = "";
			this.txtThreshold.TextBoxArea.TabIndex = 0;
			this.txtThreshold.TextBoxArea.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtThreshold_TextBoxArea_KeyPress);
			this.txtThreshold.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// lblThreshold
			// 
			this.lblThreshold.Dock = System.Windows.Forms.DockStyle.Left;
			this.lblThreshold.Location = new System.Drawing.Point(0, 0);
			this.lblThreshold.Name = "lblThreshold";
			this.lblThreshold.Size = new System.Drawing.Size(100, 20);
			this.lblThreshold.TabIndex = 1;
			this.lblThreshold.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_LBLTHRESHOLD";
			this.lblThreshold.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkWordScore
			// 
			this.chkWordScore.Checked = false;
			this.chkWordScore.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.chkWordScore.Dock = System.Windows.Forms.DockStyle.Top;
			this.chkWordScore.Location = new System.Drawing.Point(280, 20);
			this.chkWordScore.Name = "chkWordScore";
			this.chkWordScore.Size = new System.Drawing.Size(432, 20);
			this.chkWordScore.TabIndex = 4;
			this.chkWordScore.Text = "use score";
			this.chkWordScore.UIStyle = Xceed.UI.UIStyle.System;
			this.chkWordScore.CheckedChanged += new System.EventHandler(this.chkWordScore_CheckedChanged);
			// 
			// lblOptions
			// 
			this.lblOptions.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblOptions.Location = new System.Drawing.Point(280, 0);
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.Size = new System.Drawing.Size(432, 20);
			this.lblOptions.TabIndex = 1;
			this.lblOptions.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_LBLOPTIONS";
			// 
			// panelOptions_Left
			// 
			this.panelOptions_Left.Controls.Add(this.radioPartWord);
			this.panelOptions_Left.Controls.Add(this.radioWholeWord);
			this.panelOptions_Left.Controls.Add(this.lblApplyWhen);
			this.panelOptions_Left.Dock = System.Windows.Forms.DockStyle.Left;
			this.panelOptions_Left.Location = new System.Drawing.Point(0, 0);
			this.panelOptions_Left.Name = "panelOptions_Left";
			this.panelOptions_Left.Size = new System.Drawing.Size(280, 76);
			this.panelOptions_Left.TabIndex = 0;
			// 
			// radioPartWord
			// 
			this.radioPartWord.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioPartWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioPartWord.Location = new System.Drawing.Point(0, 40);
			this.radioPartWord.Name = "radioPartWord";
			this.radioPartWord.Size = new System.Drawing.Size(280, 20);
			this.radioPartWord.TabIndex = 1;
			this.radioPartWord.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_RADIOPARTWORD";
			// 
			// radioWholeWord
			// 
			this.radioWholeWord.Checked = true;
			this.radioWholeWord.Dock = System.Windows.Forms.DockStyle.Top;
			this.radioWholeWord.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioWholeWord.Location = new System.Drawing.Point(0, 20);
			this.radioWholeWord.Name = "radioWholeWord";
			this.radioWholeWord.Size = new System.Drawing.Size(280, 20);
			this.radioWholeWord.TabIndex = 0;
			this.radioWholeWord.TabStop = true;
			this.radioWholeWord.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_RADIOWHOLEWORD";
			// 
			// lblApplyWhen
			// 
			this.lblApplyWhen.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblApplyWhen.Location = new System.Drawing.Point(0, 0);
			this.lblApplyWhen.Name = "lblApplyWhen";
			this.lblApplyWhen.Size = new System.Drawing.Size(280, 20);
			this.lblApplyWhen.TabIndex = 0;
			this.lblApplyWhen.Text = "PP30_FILTERS_WIZARD_STEP2_WORD_LBLAPPLYWHEN";
			// 
			// panelWords
			// 
			this.panelWords.Controls.Add(this.winPanel1);
			this.panelWords.Controls.Add(this.tbMain);
			this.panelWords.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelWords.Location = new System.Drawing.Point(0, 76);
			this.panelWords.Name = "panelWords";
			this.panelWords.Size = new System.Drawing.Size(712, 280);
			this.panelWords.TabIndex = 0;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = (Xceed.Editors.EnhancedBorderStyle)3;
			this.winPanel1.Controls.Add(this.picPropertiesBlacklist);
			this.winPanel1.Controls.Add(this.picPropertiesWhitelist);
			this.winPanel1.Controls.Add(this.picProperties);
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 26);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(712, 254);
			this.winPanel1.TabIndex = 11;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// picPropertiesBlacklist
			// 
			this.picPropertiesBlacklist.Image = ((System.Drawing.Image)(resources.GetObject("picPropertiesBlacklist.Image")));
			this.picPropertiesBlacklist.Location = new System.Drawing.Point(448, 68);
			this.picPropertiesBlacklist.Name = "picPropertiesBlacklist";
			this.picPropertiesBlacklist.Size = new System.Drawing.Size(28, 32);
			this.picPropertiesBlacklist.TabIndex = 19;
			this.picPropertiesBlacklist.TabStop = false;
			this.picPropertiesBlacklist.Visible = false;
			// 
			// picPropertiesWhitelist
			// 
			this.picPropertiesWhitelist.Image = ((System.Drawing.Image)(resources.GetObject("picPropertiesWhitelist.Image")));
			this.picPropertiesWhitelist.Location = new System.Drawing.Point(420, 72);
			this.picPropertiesWhitelist.Name = "picPropertiesWhitelist";
			this.picPropertiesWhitelist.Size = new System.Drawing.Size(28, 32);
			this.picPropertiesWhitelist.TabIndex = 18;
			this.picPropertiesWhitelist.TabStop = false;
			this.picPropertiesWhitelist.Visible = false;
			// 
			// picProperties
			// 
			this.picProperties.Image = ((System.Drawing.Image)(resources.GetObject("picProperties.Image")));
			this.picProperties.Location = new System.Drawing.Point(388, 68);
			this.picProperties.Name = "picProperties";
			this.picProperties.Size = new System.Drawing.Size(28, 32);
			this.picProperties.TabIndex = 9;
			this.picProperties.TabStop = false;
			this.picProperties.Visible = false;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colWord);
			this.gridItems.Columns.Add(this.colCase);
			this.gridItems.Columns.Add(this.colRegex);
			this.gridItems.Columns.Add(this.colScore);
			this.gridItems.Columns.Add(this.colMulti);
			this.gridItems.Columns.Add(this.colRecNo);
			this.gridItems.Columns.Add(this.colNewRow);
			this.gridItems.Columns.Add(this.ColChangedRow);
			this.gridItems.Columns.Add(this.colDelRow);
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
			this.gridItems.Size = new System.Drawing.Size(710, 252);
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.System;
			this.gridItems.AddingDataRow += new Xceed.Grid.AddingDataRowEventHandler(this.gridItems_AddingDataRow);
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colWord
			// 
			this.colWord.SortDirection = Xceed.Grid.SortDirection.None;
			this.colWord.VisibleIndex = 0;
			this.colWord.Width = 150;
			this.colWord.Initialize("WORD", typeof(string));
			// 
			// colCase
			// 
			this.colCase.SortDirection = Xceed.Grid.SortDirection.None;
			this.colCase.VisibleIndex = 1;
			this.colCase.Initialize("CASE", typeof(bool));
			// 
			// colRegex
			// 
			this.colRegex.VisibleIndex = 2;
			this.colRegex.Width = 110;
			this.colRegex.Initialize("REGEX", typeof(bool));
			// 
			// colScore
			// 
			this.colScore.Visible = false;
			this.colScore.VisibleIndex = 3;
			this.colScore.Width = 60;
			this.colScore.Initialize("SCORE", typeof(int));
			// 
			// colMulti
			// 
			this.colMulti.Visible = false;
			this.colMulti.VisibleIndex = 4;
			this.colMulti.Initialize("MULTI", typeof(bool));
			// 
			// colRecNo
			// 
			this.colRecNo.Visible = false;
			this.colRecNo.VisibleIndex = 5;
			this.colRecNo.Initialize("REC_NO", typeof(int));
			// 
			// colNewRow
			// 
			this.colNewRow.Visible = false;
			this.colNewRow.VisibleIndex = 6;
			this.colNewRow.Initialize("NEW_ROW", typeof(bool));
			// 
			// ColChangedRow
			// 
			this.ColChangedRow.Visible = false;
			this.ColChangedRow.VisibleIndex = 7;
			this.ColChangedRow.Initialize("CHANGED_ROW", typeof(bool));
			// 
			// colDelRow
			// 
			this.colDelRow.Visible = false;
			this.colDelRow.VisibleIndex = 8;
			this.colDelRow.Initialize("DEL_ROW", typeof(bool));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column17);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column18);
			this.dataRowTemplate1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.dataRowTemplate1_EndingEdit);
			this.celldataRowTemplate1column1.Initialize("WORD");
			this.celldataRowTemplate1column11.Initialize("CASE");
			this.celldataRowTemplate1column12.Initialize("REGEX");
			this.celldataRowTemplate1column13.Initialize("SCORE");
			this.celldataRowTemplate1column14.Initialize("MULTI");
			this.celldataRowTemplate1column15.Initialize("REC_NO");
			this.celldataRowTemplate1column16.Initialize("NEW_ROW");
			this.celldataRowTemplate1column17.Initialize("CHANGED_ROW");
			this.celldataRowTemplate1column18.Initialize("DEL_ROW");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column18);
			this.columnManagerRow1.Height = 16;
			this.cellcolumnManagerRow1column1.Initialize("WORD");
			this.cellcolumnManagerRow1column11.Initialize("CASE");
			this.cellcolumnManagerRow1column12.Initialize("REGEX");
			this.cellcolumnManagerRow1column13.Initialize("SCORE");
			this.cellcolumnManagerRow1column14.Initialize("MULTI");
			this.cellcolumnManagerRow1column15.Initialize("REC_NO");
			this.cellcolumnManagerRow1column16.Initialize("NEW_ROW");
			this.cellcolumnManagerRow1column17.Initialize("CHANGED_ROW");
			this.cellcolumnManagerRow1column18.Initialize("DEL_ROW");
			// 
			// insertionRow1
			// 
			this.insertionRow1.BackColor = System.Drawing.Color.White;
			this.insertionRow1.Cells.Add(this.cellinsertionRow1FILE);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column11);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column12);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column13);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column14);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column15);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column16);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column17);
			this.insertionRow1.EditBegun += new System.EventHandler(this.insertionRow1_EditBegun);
			this.insertionRow1.EditEnded += new System.EventHandler(this.insertionRow1_EditEnded);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1FILE.Initialize("WORD");
			this.cellinsertionRow1column1.NullText = "";
			this.cellinsertionRow1column1.Initialize("CASE");
			this.cellinsertionRow1column11.Initialize("REGEX");
			this.cellinsertionRow1column12.Initialize("SCORE");
			this.cellinsertionRow1column13.Initialize("MULTI");
			this.cellinsertionRow1column14.Initialize("REC_NO");
			this.cellinsertionRow1column15.Initialize("NEW_ROW");
			this.cellinsertionRow1column16.Initialize("CHANGED_ROW");
			this.cellinsertionRow1column17.Initialize("DEL_ROW");
			// 
			// tbMain
			// 
			this.tbMain.BackColor = System.Drawing.SystemColors.Window;
			this.tbMain.Items.AddRange(new object[] {
														this.toolImport,
														this.toolExport,
														this.toolSep2,
														this.toolPack,
														this.toolSep3,
														this.toolAdvOptions,
														this.toolRegex});
			this.tbMain.Location = new System.Drawing.Point(0, 0);
			this.tbMain.Name = "tbMain";
			this.tbMain.Size = new System.Drawing.Size(712, 26);
			this.tbMain.TabIndex = 10;
			// 
			// toolImport
			// 
			this.toolImport.Image = ((System.Drawing.Image)(resources.GetObject("toolImport.Image")));
			this.toolImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolImport_Click);
			// 
			// toolExport
			// 
			this.toolExport.Image = ((System.Drawing.Image)(resources.GetObject("toolExport.Image")));
			this.toolExport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolExport_Click);
			// 
			// toolPack
			// 
			this.toolPack.Image = ((System.Drawing.Image)(resources.GetObject("toolPack.Image")));
			this.toolPack.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolPack_Click);
			// 
			// toolAdvOptions
			// 
			this.toolAdvOptions.Image = ((System.Drawing.Image)(resources.GetObject("toolAdvOptions.Image")));
			this.toolAdvOptions.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolAdvOptions_Click);
			// 
			// toolRegex
			// 
			this.toolRegex.Image = ((System.Drawing.Image)(resources.GetObject("toolRegex.Image")));
			this.toolRegex.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.tolRegex_Click);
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
			// checkBoxEditor1
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// checkBoxEditor2
			// 
			this.checkBoxEditor2.TemplateControl.Checked = false;
			this.checkBoxEditor2.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor2.TemplateControl.Name = "";
			this.checkBoxEditor2.TemplateControl.TabIndex = 0;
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
			// checkBoxEditor3
			// 
			this.checkBoxEditor3.TemplateControl.Checked = false;
			this.checkBoxEditor3.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor3.TemplateControl.Name = "";
			this.checkBoxEditor3.TemplateControl.TabIndex = 0;
			// 
			// numericEditor2
			// 
			this.numericEditor2.TemplateControl.AllowDropDown = false;
			this.numericEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.numericEditor2.TemplateControl.Controls.Add(this.numericEditor2.TemplateControl.TextBoxArea);
			this.numericEditor2.TemplateControl.DropDownControl.CausesValidation = false;
			this.numericEditor2.TemplateControl.DropDownControl.Size = new System.Drawing.Size(135, 110);
			this.numericEditor2.TemplateControl.DropDownControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.numericEditor2.TemplateControl.Name = "";
			this.numericEditor2.TemplateControl.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextBoxArea.Name = "";
			this.numericEditor2.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.numericEditor2.TemplateControl.TextBoxArea.TabIndex = 0;
			this.numericEditor2.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// checkBoxEditor4
			// 
			this.checkBoxEditor4.TemplateControl.Checked = false;
			this.checkBoxEditor4.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor4.TemplateControl.Name = "";
			this.checkBoxEditor4.TemplateControl.TabIndex = 0;
			// 
			// checkBoxEditor5
			// 
			this.checkBoxEditor5.TemplateControl.Checked = false;
			this.checkBoxEditor5.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor5.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor5.TemplateControl.Name = "";
			this.checkBoxEditor5.TemplateControl.TabIndex = 0;
			// 
			// checkBoxEditor6
			// 
			this.checkBoxEditor6.TemplateControl.Checked = false;
			this.checkBoxEditor6.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor6.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor6.TemplateControl.Name = "";
			this.checkBoxEditor6.TemplateControl.TabIndex = 0;
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(342, 162);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(28, 32);
			this.picCaption.TabIndex = 8;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// ucStep2_word
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.picCaption);
			this.Controls.Add(this.panelWords);
			this.Controls.Add(this.panelOptions);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "ucStep2_word";
			this.Size = new System.Drawing.Size(712, 356);
			this.panelOptions.ResumeLayout(false);
			this.panelThresholdEx.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.txtThreshold)).EndInit();
			this.panelOptions_Left.ResumeLayout(false);
			this.panelWords.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbMain)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}

        #endregion

		#region Constructor/Destructor

		///	<summary>
		///	Constructor.
		///	</summary>
		public ucStep2_word()
		{
			// Any exception while building the control is shown in frmException instead of
			// propagating, so the wizard still receives a control, possibly only partly set up.
			try
			{

				//
				// required by the windows designer
				//
				InitializeComponent();

				//
				// handle translations
				//
				QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont(this);
				// Restores a stored control size; Dispose saves it again through
				// LayoutUtils.SaveControlSize, so the two calls form a pair.
				QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);
				// The designer texts are only resource keys; every visible caption, tooltip and
				// column title is replaced here with the looked-up string.
				this.lblApplyWhen.Text		= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_LBLAPPLYWHEN");
				radioPartWord.Text			= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_RADIOPARTWORD");
				radioWholeWord.Text			= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_RADIOWHOLEWORD");
				lblOptions.Text				= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_LBLOPTIONS");
				chkWordScore.Text     = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_CHKUSESCORE");
				lblThreshold.Text     = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_LBLTHRESHOLD");
				toolImport.ToolTipText		= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BTNIMPORT");
				toolExport.ToolTipText		= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BTNEXPORT");
				toolPack.ToolTipText		= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BTNPACK");
				toolRegex.ToolTipText		= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BTNREGEX");
				toolAdvOptions.ToolTipText	= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BTNADVOPTIONS");
				colWord.Title	      = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_COLWORD");
				colCase.Title       = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_COLCASESENS");
				colRegex.Title      = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_COLREGEX");
				colScore.Title      = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_COLSCORE");
				colMulti.Title      = QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_COLCOUNTMULTI");

				//
				// assign null values to cells of the insertion row to hide to combo box indicators
				//
				cellinsertionRow1column1.CellViewer		= null;
				// The CASE, REGEX and MULTI insertion cells lose their viewer and editor so the
				// empty insertion row shows no check boxes; insertionRow1_EditBegun gives them
				// check boxes while a row is typed and insertionRow1_EditEnded removes them again.
				cellinsertionRow1column1.CellEditor		= null;
				cellinsertionRow1column11.CellViewer	= null;
				cellinsertionRow1column11.CellEditor	= null;
				cellinsertionRow1column13.CellViewer	= null;
				cellinsertionRow1column13.CellEditor	= null;

			}
			catch(Exception ex)
			{
				// Unlike the other handlers, this one passes no folder component to frmException.
				frmException exDlg = new frmException(ex);
				exDlg.ShowDialog();
			}

		}

		///	<summary>
		///	Dispose.
		///	</summary>
		protected override void Dispose( bool disposing )
		{

			try
			{
                if (disposing)
				{
					// The size is saved only on an explicit dispose, not from a finalizer call,
					// before the designer components are released.
					QuariTo.PolicyPatrol.Email.Administration.Utils.LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(),this);

					if(components != null)
						components.Dispose();
				}
				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				// Errors while disposing are reported rather than thrown, so teardown of the
				// surrounding form continues.
				frmException exDlg = new frmException(ex, base.Folder.Component);
				exDlg.ShowDialog();
			}

		}

		#endregion

		#region Events

		/// <summary>
		/// Change the name of the column that stores the score of the word according to
		/// the selection of the use score option
		/// </summary>
		private void chkWordScore_CheckedChanged(object sender, System.EventArgs e)
		{

			try
			{
			// The score and multi-count columns and the threshold panel follow the check box
			// together. Init sets Checked from USESCORE, default true, which fires this handler
			// when the value moves from the designer's false; when USESCORE is false nothing
			// fires, and the designer state already hides them.
			colScore.Visible				= chkWordScore.Checked;
			colMulti.Visible				= chkWordScore.Checked;
			panelThresholdEx.Enabled	= chkWordScore.Checked;
			}	
			catch(Exception ex)
			{
				frmException exDlg = new frmException(ex, base.Folder.Component);
				exDlg.ShowDialog();
			}

		}

		/// <summary>
		/// Inserts the new row in the grid after proper validation
		/// </summary>
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{

			try
			{
			// Runs when the user commits the insertion row; cancelling the event keeps the typed
			// row from being added to the grid.
			if (sender is InsertionRow)
			{
				InsertionRow	rowInserting  = (InsertionRow)sender;

				// first lets check to make sure the user has actually entered a word to filter, eg:
				// just pressing tab during new line entry will be ignored if no word was entered
				if (rowInserting.Cells["WORD"].Value == null)
				{
					// A null WORD cancels the commit; an empty string does the same in the next
					// branch.
					e.Cancel					= true;
				} 
				else if (rowInserting.Cells["WORD"].Value.ToString().Length == 0) 
				{
					e.Cancel					= true;
				}
				else 
				{

					// make sure when a new row is created every column value is initialized
					// to its default value, otherwise NULL will gets inserted into the DB
				if (rowInserting.Cells["CASE"].Value == null)
					{
					// Each of CASE, REGEX, SCORE and MULTI is filled only if still null, so a
					// value the user set is kept; SCORE falls back to 0.
					rowInserting.Cells["CASE"].Value	= false;
					}
				if (rowInserting.Cells["REGEX"].Value == null)
				{
					rowInserting.Cells["REGEX"].Value	= false;
				}
				if (rowInserting.Cells["SCORE"].Value == null)
				{
					rowInserting.Cells["SCORE"].Value	= 0;
				}
				if (rowInserting.Cells["MULTI"].Value == null)
				{
					rowInserting.Cells["MULTI"].Value	= false;
				}
					
					// The bookkeeping cells are always overwritten: REC_NO 0 and NEW_ROW true make
					// SavePropertyData append the row, and because the save pass tests NEW_ROW
					// before CHANGED_ROW, the true CHANGED_ROW does not cause a second write.
					rowInserting.Cells["REC_NO"].Value	= 0;
					rowInserting.Cells["NEW_ROW"].Value	= true;
					rowInserting.Cells["CHANGED_ROW"].Value	= true;
					rowInserting.Cells["DEL_ROW"].Value	= false;

				}
			}
			}	

			catch(Exception ex)
			{
			frmException exDlg = new frmException(ex, base.Folder.Component);
			exDlg.ShowDialog();
			}

		}

        /// <summary>
        /// Handles delete key down
        /// </summary>
        private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{

            try
            {
                // Delete acts only on selected data rows and only while the insertion row is not
                // being edited, so pressing Delete inside a word being typed still edits its text.
                if (e.KeyData == Keys.Delete && !insertionRow1.IsBeingEdited && gridItems.SelectedRows.Count > 0)
                {
                    foreach (DataRow dataRow1 in gridItems.SelectedRows)
                    {
                        // Flagged rows become read-only and are drawn struck through; a flagged
                        // row with REC_NO 0 never had a record, so saving simply skips it.
                        dataRow1.ReadOnly = true;
                        dataRow1.Font = new Font(dataRow1.Font, FontStyle.Strikeout);
                        dataRow1.Cells["DEL_ROW"].Value = true;
                    }
                }
            }
            catch (Exception ex)
            {
                frmException exDlg = new frmException(ex, base.Folder.Component);
                exDlg.ShowDialog();
            }

		}

		/// <summary>
		/// Prepares the new insertion row cells for edit
		/// </summary>
		private void insertionRow1_EditBegun(object sender, System.EventArgs e)
		{

			// Each time typing starts in the insertion row, its CASE, REGEX and MULTI cells get
			// the value false and fresh check-box viewers and editors so they can be toggled.
			try
			{
			if (sender is InsertionRow)
			{
				InsertionRow	rowInserting  = (InsertionRow)sender;

				//
				// assing default values to the insertion row cells rowInserting to
			// prevent null values from getting inserted into the database
			//
				rowInserting.Cells["CASE"].Value				= false;
				// New GridCheckBox objects are created on every edit start;
				// insertionRow1_EditEnded clears them again.
				rowInserting.Cells["CASE"].CellViewer		= new Xceed.Grid.Editors.GridCheckBox();
				rowInserting.Cells["CASE"].CellEditor		= new Xceed.Grid.Editors.GridCheckBox();
				rowInserting.Cells["REGEX"].Value			= false;
				rowInserting.Cells["REGEX"].CellViewer		= new Xceed.Grid.Editors.GridCheckBox();
				rowInserting.Cells["REGEX"].CellEditor		= new Xceed.Grid.Editors.GridCheckBox();
				rowInserting.Cells["MULTI"].Value			= false;
				rowInserting.Cells["MULTI"].CellViewer		= new Xceed.Grid.Editors.GridCheckBox();
				rowInserting.Cells["MULTI"].CellEditor		= new Xceed.Grid.Editors.GridCheckBox();
			}
			}

			catch(Exception ex)
			{
			frmException exDlg = new frmException(ex, base.Folder.Component);
			exDlg.ShowDialog();
			}

		}

		/// <summary>
		/// Restores the new insertion row cells to show the indicator for the combo boxes
		/// </summary>
		private void insertionRow1_EditEnded(object sender, System.EventArgs e)
		{

			try
			{
			// The sender is cast without the type test used by the other insertion handlers; this
			// handler is wired only to insertionRow1.
			InsertionRow rowInserting = (InsertionRow)sender;
			// Clearing the viewers and editors returns the empty insertion row to the plain look
			// the constructor set up.
			rowInserting.Cells["CASE"].CellViewer = null;
			rowInserting.Cells["CASE"].CellEditor = null;
			rowInserting.Cells["REGEX"].CellViewer = null;
			rowInserting.Cells["REGEX"].CellEditor = null;
			rowInserting.Cells["MULTI"].CellViewer = null;
			rowInserting.Cells["MULTI"].CellEditor = null;
			}

			catch(Exception ex)
			{
			frmException exDlg = new frmException(ex, base.Folder.Component);
			exDlg.ShowDialog();
			}

		}

		/// <summary>
		/// Adds a new row to the grid editor
		/// </summary>
		private void gridItems_AddingDataRow(object sender, Xceed.Grid.AddingDataRowEventArgs e)
		{

			// Runs without a try block, so an exception here goes to the grid's caller rather than
			// to frmException.
			DataRow		rowAdding		= e.DataRow;
			// the values for the grid cells are needed in case the new row gets inserted
			// through the excel over paste feature. Handling it here saves the user from
			// blurring the cell to get the insertion to work. data editor grids only work on entire rows (as 
			// opposed to cell by cell)
			if (rowAdding.Cells["WORD"].Value == null)
			{
				// A row that arrives with no WORD gets an empty string; on save an empty word is
				// never appended, and it deletes the record only when REC_NO is above 0.
				rowAdding.Cells["WORD"].Value				= "";
			}
			if (rowAdding.Cells["CASE"].Value == null)
			{
				rowAdding.Cells["CASE"].Value				= false;
			}
			if (rowAdding.Cells["REGEX"].Value == null)
			{
				rowAdding.Cells["REGEX"].Value				= false;
			}
			if (rowAdding.Cells["SCORE"].Value == null)
			{
				rowAdding.Cells["SCORE"].Value				= 0;
			}
			if (rowAdding.Cells["MULTI"].Value == null)
			{
				rowAdding.Cells["MULTI"].Value				= false;
			}
			if (rowAdding.Cells["REC_NO"].Value == null)
			{
				// Defaults match insertionRow1_EndingEdit: REC_NO 0, NEW_ROW true and CHANGED_ROW
				// true, so a pasted row is saved as a new record.
				rowAdding.Cells["REC_NO"].Value				= 0;
			}
			if (rowAdding.Cells["NEW_ROW"].Value == null)
			{
				rowAdding.Cells["NEW_ROW"].Value				= true;
			}
			if (rowAdding.Cells["CHANGED_ROW"].Value == null)
			{
				rowAdding.Cells["CHANGED_ROW"].Value				= true;
			}
			if (rowAdding.Cells["DEL_ROW"].Value == null)
			{
				rowAdding.Cells["DEL_ROW"].Value				= false;
			}

		}

		/// <summary>
		/// Flag a Database field as changed if its been modified
		/// </summary>
		private void dataRowTemplate1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{

			// Subscribed on the row template, so every data row built from it marks itself changed
			// whenever an edit ends, whether or not any value actually differs.
			if (sender is DataRow)
			{
				((DataRow)sender).Cells["CHANGED_ROW"].Value = true;
			}

		}

		/// <summary>
		/// Marking the keystroke handled discards it, so a comma, dot or minus typed into the
		/// threshold never reaches the box.
		/// </summary>
		private void txtThreshold_TextBoxArea_KeyPress(object sender, KeyPressEventArgs e)
		{

			// make sure no commas, dots or minuses are entered into the threshold field
			if (e.KeyChar == ',' || e.KeyChar == '.' || e.KeyChar == '-')
				e.Handled = true;

		}

		#endregion

		#region BaseUCWizard overrides

		/// <summary>
		/// Used in the wizard to initialize the user control
		/// </summary>
		public override void Init(	out string Title,
			out string TitleDesc,
			out string InformationText,
			out Image WizardImage,
			out Image PropertiesImage,
			out int StepIndex,
			out int StepCount,
			out bool EnableBack,
			out bool EnableNext)
		{

			// This page reports itself as step 2 of 3, and both Back and Next are always enabled.
			StepIndex					= 2;
			StepCount					= 3;
			Title						= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_TITLE");
			InformationText				= "";
			WizardImage					= this.picCaption.Image;
			PropertiesImage				= this.picProperties.Image;
			EnableBack					= true;
			EnableNext					= true;

			// ADDITIONALINFO picks the description and properties image: WORDWHITELIST and
			// WORDBLACKLIST get their own, and a missing or any other value gets the generic pair.
			switch (base.ItemDataList.GetItemValueStr("ADDITIONALINFO", ""))
			{
				case "WORDWHITELIST":
					TitleDesc				= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_WHITELIST_TITLEDESC");
					PropertiesImage				= this.picPropertiesWhitelist.Image;
					break;

				case "WORDBLACKLIST":
					TitleDesc				= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_BLACKLIST_TITLEDESC");
					PropertiesImage				= this.picPropertiesBlacklist.Image;
					break;

				default:
					TitleDesc				= QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_TITLEDESC");
					PropertiesImage				= this.picProperties.Image;
					break;
			}

			try
			{
				// In properties mode the grid is filled by LoadPropertyData, so WORDS is copied
				// here only in wizard mode, one new grid row per stored row.
				if (base.ItemDataList.ValueExists("WORDS") && base.PropertiesMode == false)
				{
					// get a collection of words for the filter
                    foreach (DataRow dataRow1 in ((DataRowList)base.ItemDataList.GetItemValue("WORDS")))
                    {
						DataRow		gridAddedRow	= this.gridItems.DataRows.AddNew();
						//iterate through all cells of items retrieved from DB and add those to screen
						foreach (Cell tempCell in dataRow1.Cells) {
							// Cells are matched by field name, so the stored rows must carry the
							// same field names as this grid's columns, including the hidden flag
							// fields.
							gridAddedRow.Cells[tempCell.FieldName].Value	= tempCell.Value;
						}
						// Committing each copied row before the next AddNew makes it a finished
						// grid row.
						gridAddedRow.EndEdit();
					}
				}

				// set the value of the whole word radio button option
				if (base.ItemDataList.GetItemValueBool("WHOLEWORD", true))
				{
					// WHOLEWORD defaults to true, so a new filter starts in whole-word mode.
					radioWholeWord.Checked		= true;
				}
				else
				{
					radioPartWord.Checked		= true;
				}

				//
				// determine if the filter is score based
				//
				chkWordScore.Checked		= base.ItemDataList.GetItemValueBool("USESCORE", true);
				// USESCORE defaults to true and THRESHOLD to "0", so a new filter starts
				// score-based with a zero threshold.
				this.txtThreshold.Text		= base.ItemDataList.GetItemValueStr("THRESHOLD", "0");

				//
				// load the default value for the 'show adv' option.
				//
				int				useAdvOptions			= QuariTo.PolicyPatrol.Email.Administration.Utils.DataUtils.GetSystemParameterInt(base.Folder.Component.Computer.Codebase, "SYS_FILTERS_SHOW_ADV", 0);

				// Only a stored value of exactly 1 turns the advanced options on; 0, the default,
				// or any other number leaves them off.
				this.toolAdvOptions.Checked	= (useAdvOptions).Equals(1);

				// set the visibility of the 'advanced' grid elements
				this.toolRegex.Enabled		= toolAdvOptions.Checked;
				// Hides or shows the Regex column together with the regex-author tool, the same as
				// toolAdvOptions_Click does.
				this.colRegex.Visible		= toolAdvOptions.Checked;
			}
			catch(Exception ex)
			{
				frmException exDlg = new frmException(ex, base.Folder.Component);
				exDlg.ShowDialog();
			}
		}

		/// <summary>
		/// Validates the entered fields
		/// </summary>
		/// <returns></returns>
		public override bool ValidateData(bool ShowMessages)
		{
			
			// The advanced-options choice is saved as a system parameter first, so it persists
			// even when validation later fails.
			try
			{

				//
				// save default value for the the 'show adv' button
				//
				DataUtils.SetSystemParameter(base.Folder.Component.Computer.Codebase, "SYS_FILTERS_SHOW_ADV", (this.toolAdvOptions.Checked == true) ? 1 : 0);

				// the last grid row might be left in the edit mode. If this row is empty however, the insertion
				// row is not aware of the fact paste occurres, hence the text typed may get lost. To prevent this
				// we will manually force the insertion row to be commited to the backing store prior to the validation
				if (this.insertionRow1.IsBeingEdited)
					this.insertionRow1.EndEdit();

				// force all grid rows out of edit mode, so we can be sure the backing store is up-to-date
				foreach (DataRow dataRow1 in this.gridItems.DataRows)
				{
					// Ending each pending row edit makes the cell values final and, through the
					// row template handler, sets CHANGED_ROW before the rows are handed over.
					if (dataRow1.IsBeingEdited)
						dataRow1.EndEdit();
				}

				//
				// update the shared item data list
				//

				// set the value of the whole word radio button option
				base.ItemDataList.UpdateItem("WHOLEWORD",	radioWholeWord.Checked, null);
				// The grid's own DataRows collection is stored under WORDS, so later edits to the
				// grid are seen through ItemDataList as well.
				base.ItemDataList.UpdateItem("USESCORE",	this.chkWordScore.Checked, null);
				// update the words in the filter
				base.ItemDataList.UpdateItem("WORDS",		this.gridItems.DataRows, null);
				// The threshold is stored as the raw text of the box; SavePropertyData reads it
				// back as an integer with default 0.
				base.ItemDataList.UpdateItem("THRESHOLD",	this.txtThreshold.Text, null);

				// ask the user whether to continue without any words
				if (this.gridItems.DataRows.Count == 0) {
					// The count includes rows flagged for deletion, so a grid with only struck-out
					// rows does not ask; with ShowMessages false an empty list passes without a
					// prompt.
					if (ShowMessages == true && MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_VALIDATION_NOWORDSPECIFIED"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
						// Answering No keeps the user on this step; Yes continues with an empty
						// word list.
						return false;
					}
				}
				//
				// validate columns with content
				//
				bool			containsStarActionOccured			= false;
				// Each non-deleted row is checked in grid order, and the first failing check ends
				// validation with false.
				foreach (DataRow dataRow1 in this.gridItems.DataRows)
				{
				// rows marked for deletion are not validated
				if (true.Equals(dataRow1.Cells["DEL_ROW"].Value))
					continue;
				//
				// check if valid regex
				//
				if ((bool)dataRow1.Cells["REGEX"].Value)
				{
					// A row marked REGEX is compiled with the Regex constructor; an invalid
					// pattern throws, its message is shown with the word, and validation fails
					// even when ShowMessages is false.
					try
					{
						new Regex(dataRow1.Cells["WORD"].Value.ToString());
					}
					catch (Exception ex)
					{
						if(ShowMessages == true)
						{
							MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_VALIDATION_INVALIDREGEXMASK", dataRow1.Cells["WORD"].Value.ToString(), ex.Message), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
                        return false;
					}
				}
				else		// no regex, check if the user wants a 'wrong' regex mask created for him then
				{
					// Words whose '*' count from MiscUtils.CountOccurances is above 1 trigger a
					// confirmation; for example "*abc*" counts 2 and asks, while "ab*c" counts 1
					// and does not.
					if (MiscUtils.CountOccurances(dataRow1.Cells["WORD"].Value.ToString(), '*') > 1)
					{
						if(ShowMessages == true && containsStarActionOccured == false)
						{
							if(MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PP4_FILTERS_WIZARD_STEP2_WORD_VALIDATION_CONFIRMWILDCARDWORD", dataRow1.Cells["WORD"].Value.ToString()), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No) {
								return false;
							}
							// After the first Yes, containsStarActionOccured suppresses the prompt
							// for later wildcard words in the same pass.
							containsStarActionOccured		= true;
						}
					}
				}
			}
			}

			catch(Exception ex)
			{
			frmException exDlg = new frmException(ex, base.Folder.Component);
			exDlg.ShowDialog();
			}
			return true;
		}


		/// <summary>
		/// The GetNextStep method returns an object derived from 
		/// the BaseUCWizard class which holds the user control for 
		/// the next step in the wizard 
		/// </summary>
		/// <returns>
		/// returns instance of BaseUCWizard derrived type
		/// </returns>
		public override BaseUCWizard GetNextStep()
		{

			try
			{
			// A fresh ucStep3 is built on each call; the shared state travels in ItemDataList, not
			// in the step object.
			return new ucStep3();
			}

			catch(Exception ex)
			{
			frmException exDlg = new frmException(ex, base.Folder.Component);
			exDlg.ShowDialog();
			}
			return null;

		}

		/// <summary>
		/// The GetPrevStep method returns an object derived from the 
		/// BaseUCWizard class which holds the user control for the 
		/// previous step in the wizard. If this method returns NULL
		/// there is no previous page.
		/// </summary>
		/// <returns></returns>
		public override BaseUCWizard GetPrevStep()
		{

			try
			{
			// Going back likewise builds a fresh ucStep1.
			return new ucStep1();
			}

			catch(Exception ex)
			{
			frmException exDlg = new frmException(ex, base.Folder.Component);
			exDlg.ShowDialog();
			}

			return null;

		}

		/// <summary>
		///  load all the property fields from the database
		/// </summary>
		/// <returns>true on success, false on failure</returns>
		public override bool LoadPropertyData(string ItemIdentifier)
		{

			//
			// the database fields to read
			//
			string	filterName		= "";
			// These locals keep their defaults only until the filter record is read; if the record
			// is not found the method returns before any of them is stored.
			string	filterDesc		= "";
			bool	useWholeWord	= false;
			bool	useScore		= false;
			int		filterThreshold	= 0;
			string	cDate			= "";
			string	cUser			= "";
			string	lmDate			= "";
			string	lmUser			= "";

			// CodeBase reports failures through Codebase.errorCode rather than exceptions, so the
			// code checks errorCode after opening each table.
			try {

				//
				// create progress window
				//
				ProgressFormEx progressForm = new ProgressFormEx(QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

				//
				// open PP4_FILTERS table
				//
				CodeBase.Data4	ppFiltersTable
					= new Data4(base.Folder.Component.Computer.Codebase, "PP4_FILTERS");
				//
				// check for errors - we don't need to close the table
				// because it will be closed automatically by CodeBase
				// after codeBase.detachFromThread has been called!
				//
				if (base.Folder.Component.Computer.Codebase.errorCode != 0) {
					frmDataError	errorDlg
						= new frmDataError(base.Folder.Component.Computer.Codebase);
					errorDlg.ShowDialog();
					errorDlg.Dispose();
					// A failed table open shows frmDataError and returns false.
					return false;
				}
				//
				// create field objects
				//
				CodeBase.Field4	fldFilterIdentifier	= new Field4(ppFiltersTable, "FLT_ID");
				CodeBase.Field4	fldName				= new Field4(ppFiltersTable, "NAME");
				CodeBase.Field4	fldDesc				= new Field4(ppFiltersTable, "DESC");
				CodeBase.Field4 fldWholeWord		= new Field4(ppFiltersTable, "WHOLE_WORD");
				CodeBase.Field4	fldUscore			= new Field4(ppFiltersTable, "USE_SCORE");
				CodeBase.Field4	fldThold			= new Field4(ppFiltersTable, "THRESHOLD");
				
                // Creation and last-modified date and user are read as plain strings and passed on
                // unchanged in ItemDataList.
                CodeBase.Field4	fldCDate			= new Field4(ppFiltersTable, "C_DATE");
				CodeBase.Field4	fldCUser			= new Field4(ppFiltersTable, "C_USER");
				CodeBase.Field4	fldLmDate			= new Field4(ppFiltersTable, "LM_DATE");
				CodeBase.Field4	fldLmUser			= new Field4(ppFiltersTable, "LM_USER");

				// select the index order
				ppFiltersTable.select("TAG_PK");

				//
				// try to find the filter in the PP4_FILTERS table
				//
				if(ppFiltersTable.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					//
					// retrieve all database fields
					//
					filterName		    = fldName.str();
					filterDesc		    = fldDesc.str();
					// Flags are stored as integers; only 1 counts as true, and every other value
					// reads as false.
					useWholeWord		= fldWholeWord.getInt() == 1;
					useScore			= fldUscore.getInt() == 1;
					filterThreshold		= fldThold.getInt();

					cDate					= fldCDate.str();
					cUser					= fldCUser.str();
					lmDate					= fldLmDate.str();
					lmUser					= fldLmUser.str();
				} 
				else
				{
					// When no PP4_FILTERS record matches the identifier, the progress window is
					// closed and an error is shown before returning false.
					progressForm.CloseIt();
					MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_READING", "Failed to read template entry"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// close the table
				ppFiltersTable.close();

				//
				// open PP4_FILTER_ELEMS table
				//
				CodeBase.Data4	filterItemsTable
					= new Data4(base.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
				//
				// check for errors - we don't need to close the table
				// because it will be closed automatically by CodeBase
				// after codeBase.detachFromThread has been called!
				//
				if (base.Folder.Component.Computer.Codebase.errorCode != 0) {
					frmDataError	errorDlg
						= new frmDataError(base.Folder.Component.Computer.Codebase);
					errorDlg.ShowDialog();
					errorDlg.Dispose();
					return false;
				}
				//
				// create field objects
				//
				CodeBase.Field4	fldItemFilterIdentifier	= new Field4(filterItemsTable, "FLT_ID");
				// HAS_WLDCRD is opened here but not read; on save it is recomputed from the word.
				CodeBase.Field4	fldItemData				= new Field4(filterItemsTable, "DATA");
				CodeBase.Field4	fldItemIsRegex			= new Field4(filterItemsTable, "IS_REGEX");
				CodeBase.Field4	fldHasWldCrd			= new Field4(filterItemsTable, "HAS_WLDCRD");
				CodeBase.Field4	fldItemCase				= new Field4(filterItemsTable, "CASE_SENS");
				CodeBase.Field4	fldMulti				= new Field4(filterItemsTable, "MULTI_CNT");
				CodeBase.Field4	fldItemScore			= new Field4(filterItemsTable, "SCORE");

				// select the index order
				filterItemsTable.select("TAG_PK");

				//
				// try to find all words in the PP4_FILTER_ELEMS table
				//		
				if(filterItemsTable.seek(Convert.ToInt32(ItemIdentifier)) == 0)
				{
					//
					// retrieve all database fields and add cells to data row list
					//
					do {
                        // Starting from the first seek hit, seekNext with the same identifier
                        // walks every element record whose TAG_PK key matches; records flagged
                        // deleted in the table are skipped, the same flag that deleteRec sets on
                        // save.
                        if (filterItemsTable.deleted() == 0)
                        {
						// Each record becomes one grid row, with REC_NO taken from recNo so
						// SavePropertyData can later go back to it for an update or delete.
						DataRow gridDataRow	= gridItems.DataRows.AddNew();
						gridDataRow.Cells["WORD"].Value		        = fldItemData.str();
						gridDataRow.Cells["CASE"].Value		        = (fldItemCase.getInt() == 1);
						gridDataRow.Cells["MULTI"].Value	        = (fldMulti.getInt() == 1);
						gridDataRow.Cells["REGEX"].Value	        = (fldItemIsRegex.getInt() == 1);
						gridDataRow.Cells["SCORE"].Value	        = fldItemScore.getInt();
						gridDataRow.Cells["REC_NO"].Value	        = filterItemsTable.recNo();
						// NEW_ROW, CHANGED_ROW and DEL_ROW all start false, so rows loaded from
						// the table are written back only after an edit or a Delete.
						gridDataRow.Cells["NEW_ROW"].Value	        = false;
						gridDataRow.Cells["CHANGED_ROW"].Value      = false;
						gridDataRow.Cells["DEL_ROW"].Value	        = false;

						// finish editing this data row
						gridDataRow.EndEdit();
                        }
					} while (filterItemsTable.seekNext(Convert.ToInt32(ItemIdentifier)) == 0);
				}

				// close the table
				filterItemsTable.close();

				// assign the new values to the shared item data list
				base.ItemDataList.UpdateItem("PKID",		Convert.ToInt32(ItemIdentifier));
				// PKID, name, description, flags, threshold and audit fields are published in
				// ItemDataList for the other steps and for SavePropertyData, which seeks PKID
				// again.
				base.ItemDataList.UpdateItem("NAME",		filterName);
				base.ItemDataList.UpdateItem("DESC",		filterDesc);
				base.ItemDataList.UpdateItem("WHOLEWORD",	useWholeWord);
				base.ItemDataList.UpdateItem("USESCORE",	useScore);
				base.ItemDataList.UpdateItem("THRESHOLD",	filterThreshold);

				// The date and user strings are stored exactly as read from the table.
				base.ItemDataList.UpdateItem("C_DATE",		cDate);
				base.ItemDataList.UpdateItem("C_USER",		cUser);
				base.ItemDataList.UpdateItem("LM_DATE",		lmDate);
				base.ItemDataList.UpdateItem("LM_USER",		lmUser);

				// store the grid content in the ItemList
				base.ItemDataList.UpdateItem("WORDS", this.gridItems.DataRows);

				//
				// close progress window and return success
				//
				progressForm.CloseIt();
			}

			catch(Exception ex)
			{
			frmException exDlg = new frmException(ex, base.Folder.Component);
			exDlg.ShowDialog();
			}

			return true;

		}

		///	<summary>
		///	Called after the wizard is finished.
		///	</summary>
		///	
		///	<returns>true on success, false on failure</returns>
		public override bool SavePropertyData()
		{

			//
			// create progress form
			//
			ProgressFormEx progressForm = new ProgressFormEx(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);
			// Declared before the try so the catch block can close the element table if it was
			// opened.
			CodeBase.Data4	filterItemsTable	= null;

			//
			// update the PP4_FILTERS table
			//
			try {

				//
				// open PP4_FILTERS table
				//
				CodeBase.Data4	ppFiltersTable
					= new Data4(base.Folder.Component.Computer.Codebase, "PP4_FILTERS");
				//
				// check for errors - we don't need to close the table
				// because it will be closed automatically by CodeBase
				// after codeBase.detachFromThread has been called!
				//
				if (base.Folder.Component.Computer.Codebase.errorCode != 0) {
					// Same errorCode check as in LoadPropertyData; the method returns false after
					// showing frmDataError.
					frmDataError	errorDlg
						= new frmDataError(base.Folder.Component.Computer.Codebase);
					errorDlg.ShowDialog();
					errorDlg.Dispose();
					return false;
				}
				//
				// create field objects
				//
				CodeBase.Field4	fldDesc		= new Field4(ppFiltersTable, "DESC");
				CodeBase.Field4	fldWholeWord= new Field4(ppFiltersTable, "WHOLE_WORD");
				CodeBase.Field4	fldUscore	= new Field4(ppFiltersTable, "USE_SCORE");
				CodeBase.Field4	fldThold	= new Field4(ppFiltersTable, "THRESHOLD");

				// the Last Modified Date
				CodeBase.Field4	fldLmDate	= new Field4(ppFiltersTable, "LM_DATE");
				// the Last Modified User
				CodeBase.Field4	fldLmUser	= new Field4(ppFiltersTable, "LM_USER");

				// select the index order
				ppFiltersTable.select("TAG_PK");

				//
				// seek the record identified by the PKID item
				//
				if(ppFiltersTable.seek(base.ItemDataList.GetItemValueInt("PKID", 0)) == 0)
				{
					// The table is locked for the field writes. Only DESC, LM_DATE, LM_USER and
					// the three page settings are written; NAME and the creation fields keep their
					// stored values. DESC gets two trailing NULs, and LM_DATE gets the local time
					// as a 14-digit year-to-second stamp followed by one NUL.
					ppFiltersTable.lockAll();

					//
					// set all database fields
					//
					fldDesc.assignUnicode(base.ItemDataList.GetItemValueStr("DESC", "") + "\0\0");
					//
					// set LM date/user
					//
					fldLmDate.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + '\0');
					// The last-modified user is the user name of the computer this folder belongs
					// to.
					fldLmUser.assignUnicode(base.Folder.Component.Computer.User.Username);
					//
					// set data from page
					//
					fldWholeWord.assignInt(base.ItemDataList.GetItemValueBool("WHOLEWORD", true) ? 1 : 0);
					fldUscore.assignInt(base.ItemDataList.GetItemValueBool("USESCORE", true) ? 1 : 0);
					// WHOLEWORD and USESCORE become 1 or 0, defaulting to true; THRESHOLD is read
					// as an integer with default 0.
					fldThold.assignInt(base.ItemDataList.GetItemValueInt("THRESHOLD", 0));

					// Unlocked before the table is closed and the element table is opened.
					ppFiltersTable.unlock();
				}
				else
				{
					// A missing filter record closes the progress window and returns false before
					// any element is written.
					progressForm.CloseIt();
					MessageBox.Show(this.FindForm(), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("ALLFORMS_ERR_DB_WRITING", "Failed to write template entry"), QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}

				// close the table
				ppFiltersTable.close();

				//
				// open PP4_FILTER_ELEMS table
				//
				filterItemsTable	= new Data4(base.Folder.Component.Computer.Codebase, "PP4_FILTER_ELEMS");
				//
				// check for errors - we don't need to close the table
				// because it will be closed automatically by CodeBase
				// after codeBase.detachFromThread has been called!
				//
				if (base.Folder.Component.Computer.Codebase.errorCode != 0) {
					// Opening the element table fails the same way as opening the filter table.
					frmDataError	errorDlg = new frmDataError(base.Folder.Component.Computer.Codebase);
					errorDlg.ShowDialog();
					errorDlg.Dispose();
					return false;
				}

				//
				// create field objects
				//
				CodeBase.Field4	fldItemFilterIdentifier	= new Field4(filterItemsTable, "FLT_ID");
				CodeBase.Field4	fldItemData				= new Field4(filterItemsTable, "DATA");
				// Both the exact word and its lowercase form are hashed each time a record is
				// appended or updated, so all four hash fields always follow the current DATA
				// value.
				CodeBase.Field4	fldItemHash				= new Field4(filterItemsTable, "DATA_HASH");		// hash of DATA field
				CodeBase.Field4 fldItemHash2			= new Field4(filterItemsTable, "DATA_HASH2");		
				CodeBase.Field4	fldItemAltHash			= new Field4(filterItemsTable, "ALT_HASH");			// ansi encoded hash of DATA
				CodeBase.Field4	fldItemAltHash2			= new Field4(filterItemsTable, "ALT_HASH2");		
                CodeBase.Field4	fldItemRegex			= new Field4(filterItemsTable, "DATA_REGEX");		// the data as regex (new PP5)
				CodeBase.Field4	fldItemIsRegex			= new Field4(filterItemsTable, "IS_REGEX");
				CodeBase.Field4	fldHasWldCrd			= new Field4(filterItemsTable, "HAS_WLDCRD");
				CodeBase.Field4	fldItemCase				= new Field4(filterItemsTable, "CASE_SENS");
				CodeBase.Field4	fldMulti				= new Field4(filterItemsTable, "MULTI_CNT");
				CodeBase.Field4	fldItemScore			= new Field4(filterItemsTable, "SCORE");

				// only continue if there actually are any content items
				if (base.ItemDataList.ValueExists("WORDS"))	{
					// The progress bar range is the number of rows in WORDS; StepStatus advances
					// it once per row, even for rows that write nothing.
					progressForm.ShowStatus(((DataRowList)base.ItemDataList.GetItemValue("WORDS")).Count);

					//
					// now write all FILTER_ELEMS to the database
					//
					filterItemsTable.lockAll();

					// for each row inserted in the data row list (the grid editor)
					// make sure that the changes are also reflected in the PP4_FILTER_ELEMS table
                    foreach (DataRow dataRow1 in ((DataRowList)base.ItemDataList.GetItemValue("WORDS")))
                    {
						//
						// if we don't have a valid string just do nothing
						//

						if (dataRow1.Cells["WORD"].Value != null) {
							// Rows with a null WORD do nothing. A non-empty word is handled by
							// checking DEL_ROW first, then NEW_ROW, then CHANGED_ROW. An empty
							// word deletes the row's record when REC_NO is above 0.
							if (dataRow1.Cells["WORD"].Value.ToString().Length > 0) {

								// if the delete flag is set delete the record
								if ((bool)dataRow1.Cells["DEL_ROW"].Value) {
									// if this row is not new delete this record
									if (Convert.ToInt32(dataRow1.Cells["REC_NO"].Value) > 0) {
										// The record is reached by number and flagged deleted; a
										// deleted row with REC_NO 0 never had a record, so nothing
										// happens.
										filterItemsTable.go(Convert.ToInt32(dataRow1.Cells["REC_NO"].Value));
										filterItemsTable.deleteRec();
									}
								}
								// the new row flag was set and the delete flag was not
								else if ((bool)dataRow1.Cells["NEW_ROW"].Value) {
									// append the new record
									filterItemsTable.appendStart();
									//
									// now set all values for the new record
									//
									filterItemsTable.blank();

									// appendStart and blank prepare an empty record, the fields
									// below fill it, and append writes it; FLT_ID links the
									// element to the filter through PKID.
									fldItemFilterIdentifier.assignInt(base.ItemDataList.GetItemValueInt("PKID", 0));
									fldItemData.assignUnicode(dataRow1.Cells["WORD"].Value.ToString());
									fldItemHash.assignInt(dataRow1.Cells["WORD"].Value.ToString().GetHashCode());
									fldItemHash2.assignInt(dataRow1.Cells["WORD"].Value.ToString().ToLower().GetHashCode());
									fldItemAltHash.assign(MiscUtils.GetAltHashCode(dataRow1.Cells["WORD"].Value.ToString()) + "\0");
									fldItemAltHash2.assign(MiscUtils.GetAltHashCode(dataRow1.Cells["WORD"].Value.ToString().ToLower()) + "\0");
									fldItemCase.assignInt((bool)dataRow1.Cells["CASE"].Value ? 1 : 0);
									fldMulti.assignInt((bool)dataRow1.Cells["MULTI"].Value ? 1 : 0);
									fldItemIsRegex.assignInt((bool)dataRow1.Cells["REGEX"].Value ? 1 : 0);
									// A regex word is stored as its own pattern with HAS_WLDCRD 0.
									// Otherwise MiscUtils.StringHasWildcard decides whether
									// MiscUtils.CreateRegexMask builds a mask or an empty string
									// is stored.
									if ((bool)dataRow1.Cells["REGEX"].Value)
									{
                                        // set as regex to PP5
										fldHasWldCrd.assignInt(0);
										fldItemRegex.assignUnicode(dataRow1.Cells["WORD"].Value.ToString());
									}
									else
									{
										bool			hasWildcardStars			= MiscUtils.StringHasWildcard(dataRow1.Cells["WORD"].Value.ToString());

										fldHasWldCrd.assignInt(hasWildcardStars ? 1 : 0);

										if (hasWildcardStars)
										{
											string			maskStr						= MiscUtils.CreateRegexMask(dataRow1.Cells["WORD"].Value.ToString());

                                            // set the mask to PP5
											fldItemRegex.assignUnicode(maskStr);
										}
                                        else
                                        {
                                            // set an empty mask to PP5
                                            fldItemRegex.assignUnicode("");
                                        }
									}
									// Convert.ToInt32 accepts the integer the grid holds, or a
									// value that converts to one.
									fldItemScore.assignInt(Convert.ToInt32(dataRow1.Cells["SCORE"].Value));

									//
									// append the new record
									//
									filterItemsTable.append();
								}
								// the changed row flag was set and the delete flag was not
								else if ((bool)dataRow1.Cells["CHANGED_ROW"].Value)
								{
									// go to the changed row
									if (Convert.ToInt32(dataRow1.Cells["REC_NO"].Value) > 0) {
										// An update rewrites every field that an append sets
										// except FLT_ID, which keeps its stored value; a changed
										// row with REC_NO 0 is not written.
										filterItemsTable.go(Convert.ToInt32(dataRow1.Cells["REC_NO"].Value));
										fldItemData.assignUnicode(dataRow1.Cells["WORD"].Value.ToString());
										fldItemHash.assignInt(dataRow1.Cells["WORD"].Value.ToString().GetHashCode());
										fldItemHash2.assignInt(dataRow1.Cells["WORD"].Value.ToString().ToLower().GetHashCode());
										fldItemAltHash.assign(MiscUtils.GetAltHashCode(dataRow1.Cells["WORD"].Value.ToString()) + "\0");
										fldItemAltHash2.assign(MiscUtils.GetAltHashCode(dataRow1.Cells["WORD"].Value.ToString().ToLower()) + "\0");
										fldItemCase.assignInt((bool)dataRow1.Cells["CASE"].Value ? 1 : 0);
										fldMulti.assignInt((bool)dataRow1.Cells["MULTI"].Value ? 1 : 0);
										fldItemIsRegex.assignInt((bool)dataRow1.Cells["REGEX"].Value ? 1 : 0);
										if ((bool)dataRow1.Cells["REGEX"].Value)
										{
                                            // set as regex to PP5
											fldHasWldCrd.assignInt(0);
											fldItemRegex.assignUnicode(dataRow1.Cells["WORD"].Value.ToString());
										}
										else
										{
											bool			hasWildcardStars			= MiscUtils.StringHasWildcard(dataRow1.Cells["WORD"].Value.ToString());

											fldHasWldCrd.assignInt(hasWildcardStars ? 1 : 0);

											if (hasWildcardStars)
											{
												string			maskStr						= MiscUtils.CreateRegexMask(dataRow1.Cells["WORD"].Value.ToString());
                                                // set the mask to PP5
												fldItemRegex.assignUnicode(maskStr);
											}
                                            else
                                            {
                                                // set an empty mask to PP5
                                                fldItemRegex.assignUnicode("");
                                            }
										}
										fldItemScore.assignInt(Convert.ToInt32(dataRow1.Cells["SCORE"].Value));
									}
								}
							} else {
								// if this row is not new delete this record
								if (Convert.ToInt32(dataRow1.Cells["REC_NO"].Value) > 0) {
									// Clearing a word to an empty string removes its existing
									// record.
									filterItemsTable.go(Convert.ToInt32(dataRow1.Cells["REC_NO"].Value));
									filterItemsTable.deleteRec();
								}
							}
						}
						// Stepping happens after every row, so the bar reaches the count given to
						// ShowStatus.
						progressForm.StepStatus();
					}

					// Unlocked only when WORDS exists; otherwise the table was never locked.
					filterItemsTable.unlock();
				}

				// close the table
				filterItemsTable.close();						

				// Close progress Dialog
				progressForm.CloseIt();
			}

			catch(Exception ex)
			{
			// Any exception during the save closes the element table if it was opened, closes the
			// progress window, shows the error and returns false.
			if (filterItemsTable != null)
				filterItemsTable.close();
			progressForm.CloseIt();
			frmException exDlg = new frmException(ex, base.Folder.Component);
			exDlg.ShowDialog();
			return false;
			}

			return true;

		}

		#endregion

		#region Methods

		private void toolImport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

			// A word still being typed in the insertion row is committed first, so it is not lost
			// when the import changes the rows.
			try
			{
				// prevent insertion row dirtyness
				if (this.insertionRow1.IsBeingEdited)
					this.insertionRow1.EndEdit();

				// The import adds rows between BeginInit and EndInit, so the grid refreshes once
				// after all of them are added.
				this.gridItems.BeginInit();
				ImportExport.ImportWordsFromFile(this.FindForm(),this.gridItems.DataRows);
				this.gridItems.EndInit();

				// redraw grid (bug workaround)
				this.gridItems.Width++;

				// proceed with focus, otherwise TAB wont work
				this.Focus();
			}
			catch(Exception ex)
			{
				frmException exDlg = new frmException(ex, base.Folder.Component);
				exDlg.ShowDialog();
			}

		}

		private void toolExport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// prevent insertion row dirtyness
				if (this.insertionRow1.IsBeingEdited)
					this.insertionRow1.EndEdit();

				// Export works on the grid's DataRows collection, so the insertion row is
				// committed first to include a word that is still being typed.
				ImportExport.ExportWordsToFile(this.FindForm(),this.gridItems.DataRows);

				// proceed with focus, otherwise TAB wont work
				this.Focus();
			}
			catch(Exception ex)
			{
				frmException exDlg = new frmException(ex, base.Folder.Component);
				exDlg.ShowDialog();
			}
		}

		private void toolPack_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

			try
			{
				// prevent insertion row dirtyness
				if (this.insertionRow1.IsBeingEdited)
					this.insertionRow1.EndEdit();

				// force grids addview to update table records
				this.gridItems.BeginInit();
				// Packing runs on the grid's rows inside BeginInit and EndInit, like the import.
				ImportExport.PackWords(this.FindForm(),this.gridItems.DataRows);
				this.gridItems.EndInit();

				// redraw grid (bug workaround)
				this.gridItems.Width++;

				// proceed with focus, otherwise TAB wont work
				this.Focus();
			}
			catch(Exception ex)
			{
				frmException exDlg = new frmException(ex, base.Folder.Component);
				exDlg.ShowDialog();
			}

		}

		/// <summary>
		/// Runs without a try block; the toggle's state is saved as SYS_FILTERS_SHOW_ADV by
		/// ValidateData.
		/// </summary>
		private void toolAdvOptions_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{

			// set the visibility of the 'advanced' grid elements
			this.toolRegex.Enabled		= this.toolAdvOptions.Checked;
			this.colRegex.Visible		= this.toolAdvOptions.Checked;

		}

		private void tolRegex_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
		{
			try
			{
				// The regex-author dialog is shown modally and disposed as soon as it closes.
				frmRegexAuthor		authorRegexDialog	= new frmRegexAuthor();

				authorRegexDialog.ShowDialog();
				authorRegexDialog.Dispose();
			}
			catch(Exception ex)
			{
				frmException exDlg = new frmException(ex, base.Folder.Component);
				exDlg.ShowDialog();
			}

		}

		#endregion
	}
}
