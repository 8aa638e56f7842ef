/*
 * Shows the field records of the PP4_FIELDS table in an editable grid and writes the grid back to
 * that table. The caller builds the form with a folder, whose Codebase connection is used for
 * every database access, and then calls FillList to load the rows. FillList turns each stored type
 * number from 1 to 6 into its localized text, and btnOK_Click turns that text back into a number.
 * Rows are added through the insertion row and removed with the Delete key, and none of these
 * edits reach the table until OK. On OK the table is emptied and every complete grid row is
 * appended again, while Cancel writes nothing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CodeBase;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Collections;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for frmFields.
	/// </summary>
	public class frmFields : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel panelCaption;
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_Sep1;
		private System.Windows.Forms.Panel panelCaption_Sep2;
		private System.Windows.Forms.Panel panelClient;
		/// <summary>
		/// Holds every loaded or newly added field; the cell keys NAME, CODE, TYPE and ID set up in
		/// InitializeComponent are the keys used by all code that reads or writes rows.
		/// </summary>
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colCode;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		/// <summary>
		/// Hidden column that carries each stored FIELD_ID, so a row that already existed keeps its
		/// key when the table is rewritten. New rows leave it null.
		/// </summary>
		private Xceed.Grid.Column colID;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1NAME;
		private Xceed.Grid.InsertionCell cellinsertionRow1CODE;
		private Xceed.Grid.InsertionCell cellinsertionRow1TYPE;
		private Xceed.Grid.InsertionCell cellinsertionRow1ID;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		// folder
		private PP_Folder Folder = null;

		/// <summary>
		/// Fields
		/// </summary>
		/// <param name="Folder"></param>
		public frmFields(PP_Folder Folder)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			//
			// Update resource strings
			//
			ResourceUtils.UpdateFont(this);

      // Kept for FillList and btnOK_Click, which reach the database connection through
      // Folder.Component.Computer.Codebase.
      this.Folder = Folder;

			this.Text																				= ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_CAPTION");
      lblTitle.Text                                           = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_LBLTITLE");
      lblTitleDesc.Text                                       = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_LBLTITLEDESC");
      colName.Title                                           = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COLNAME");
      colCode.Title                                           = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COLCODE");
      colType.Title                                           = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COLTYPE");

      // field types
      Xceed.Grid.Editors.GridComboBox TypeCombo               = new Xceed.Grid.Editors.GridComboBox();
      // The combo stores text, not an index. Loading and saving both match against these same
      // resource strings, so the six entries are tied to type numbers 1 to 6 only through that
      // text.
      colType.CellEditor                                      = (ICellEditor)TypeCombo;
      TypeCombo.Items.Add(ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_DIRECTORY"));
      TypeCombo.Items.Add(ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_MESSAGE"));
      TypeCombo.Items.Add(ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_DATE"));
      TypeCombo.Items.Add(ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_COUNTER"));
      TypeCombo.Items.Add(ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_RULE"));
      TypeCombo.Items.Add(ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_OTHER"));

			btnOK.Text																			= ResourceUtils.GetString("BTN_OK");
			btnCancel.Text																	= ResourceUtils.GetString("BTN_CANCEL");
      btnHelp.Text																		= ResourceUtils.GetString("BTN_HELP");

      // The type column shows only when the system parameter equals 1, and the default is 0.
      // FillList reads this flag to decide which rows to hide.
      colType.Visible                                         = (DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_SHOW_FIELD_CATEGORY", 0) == 1);
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Only managed components are released when disposing is true. The base class is
			// always called.
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

    /// <summary>
    /// Fills the list
    /// </summary>
    public void FillList()
    {
      // Opens the table and checks the connection's error code before any field is bound. On an
      // error, the data-error dialog is shown and the grid stays empty.
      Data4 Data                                              = new Data4(Folder.Component.Computer.Codebase, "PP4_FIELDS");
      if (Folder.Component.Computer.Codebase.errorCode != 0)
      {
        frmDataError e                                        = new frmDataError(Folder.Component.Computer.Codebase);
        e.ShowDialog();
        e.Dispose();
        return;
      }

      Field4 FieldID                                          = new Field4(Data, "FIELD_ID");
      Field4 FieldName                                        = new Field4(Data, "NAME");
      Field4 FieldType                                        = new Field4(Data, "TYPE");
      Field4 FieldCode                                        = new Field4(Data, "CODE");

      // Walks the records from first to last, adding one grid row per record, and stops when eof()
      // becomes nonzero.
      Data.top();
      while (Data.eof() == 0)
      {
        DataRow Row                                           = gridItems.DataRows.AddNew();
        Row.Cells["ID"].Value                                 = FieldID.getInt();
        Row.Cells["NAME"].Value                               = FieldName.str();
        Row.Cells["CODE"].Value                               = FieldCode.str();
        // A stored type outside 1 to 6 leaves TYPE null. btnOK_Click writes only rows whose NAME,
        // CODE and TYPE are all set.
        switch (FieldType.getInt())
        {
          case 1: Row.Cells["TYPE"].Value                     = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_DIRECTORY"); break;
          case 2: Row.Cells["TYPE"].Value                     = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_MESSAGE"); break;
          case 3: Row.Cells["TYPE"].Value                     = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_DATE"); break;
          case 4: Row.Cells["TYPE"].Value                     = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_COUNTER"); break;
          case 5: Row.Cells["TYPE"].Value                     = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_RULE"); break;
          case 6: Row.Cells["TYPE"].Value                     = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_OTHER"); break;
        }
        // When the type column is hidden, only type 1 rows stay visible. Hidden rows remain in
        // DataRows, so OK still writes them back with their type unchanged.
        if ((FieldType.getInt() != 1) && (!colType.Visible))
        {
          Row.Visible                                         = false;
        }
        Row.EndEdit();

        Data.skip(1);
      }
      Data.close();
    }
	
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
      // Cancelling keeps the row in the insertion row until both NAME and CODE hold a value.
      if ((insertionRow1.Cells["NAME"].Value == null) || (insertionRow1.Cells["CODE"].Value == null))
      {
        e.Cancel                                              = true;
      }
      else
      {
        // Defaults the type to the first combo entry, so the new row is not skipped when it is
        // saved.
        if (insertionRow1.Cells["TYPE"].Value == null) insertionRow1.Cells["TYPE"].Value = ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_DIRECTORY");
      }
		}

		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
      // Delete is ignored while the insertion row is being edited, so the key still acts inside
      // the cell being typed in.
      if ((e.KeyCode == Keys.Delete) && (!insertionRow1.IsBeingEdited))
      {
        // Always removes index 0 because each Remove shrinks SelectedRows. The loop ends when the
        // selection is empty, and the table changes only on OK.
        while (gridItems.SelectedRows.Count > 0)
        {
          gridItems.SelectedRows[0].Remove();
        }
      }
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
      // And write new ones
      Data4 Items                                             = new Data4(Folder.Component.Computer.Codebase, "PP4_FIELDS");
      // The check comes before the table is emptied. A failed open shows the error dialog and
      // leaves both the table and the form as they were.
      if (Folder.Component.Computer.Codebase.errorCode != 0)
      {
        frmDataError f                                        = new frmDataError(Folder.Component.Computer.Codebase);
        f.ShowDialog();
        f.Dispose();
        return;
      }

      // Fields
      Field4 fieldID                                          = new Field4(Items, "FIELD_ID");
      Field4 fieldName                                        = new Field4(Items, "NAME");
      Field4 fieldType                                        = new Field4(Items, "TYPE");
      Field4 fieldCode                                        = new Field4(Items, "CODE");

      // Empty table
      Items.lockAll();
      Items.zap();
      Items.pack();
      Items.unlock();

      // Write
      int nitem                                               = 0;
      // New keys must stay above every key still held by a grid row, written yet or not.
      int nextID                                              = 0;
      // Example: with grid IDs 3 and 7, nextID starts at 8. This holds even when the row with ID 7
      // comes after a new row in the grid.
      foreach(DataRow IDRow in gridItems.DataRows)
      {
        if (IDRow.Cells["ID"].Value != null) nextID           = Math.Max(nextID, (int)IDRow.Cells["ID"].Value + 1);
      }
      foreach(DataRow Row in gridItems.DataRows)
      {
        // Incomplete rows are dropped. The table was emptied above, so a skipped row is lost from
        // the table.
        if ((Row.Cells["NAME"].Value != null) && (Row.Cells["CODE"].Value != null) && (Row.Cells["TYPE"].Value != null))
        {
          nitem                                               = 0;
          if (Row.Cells["ID"].Value != null)
          {
            nitem                                             = (int)Row.Cells["ID"].Value;
          }
          else
          {
            // Takes whichever is larger, the table's next key or nextID. Raising nextID after each
            // new row gives the next new row a larger key. Example: two new rows and nextID 8
            // receive at least 8 and 9.
            nitem                                             = Math.Max(DataUtils.GetNextPKEx(Items, "FIELD_ID"), nextID);
            nextID                                            = nitem + 1;
          }
          Items.lockAll();
          Items.appendStart();
          Items.blank();
          fieldID.assignInt(nitem);
          fieldName.assign(Row.Cells["NAME"].Value.ToString() + "\0");
          fieldCode.assign(Row.Cells["CODE"].Value.ToString() + "\0");
          // Compares the text against the same resource strings that FillList and the combo use.
          // Any text that matches none of the first five entries is stored as 6.
          if (Row.Cells["TYPE"].Value.ToString() == ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_DIRECTORY"))
          {
            fieldType.assignInt(1);
          }
          else if (Row.Cells["TYPE"].Value.ToString() == ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_MESSAGE"))
          {
            fieldType.assignInt(2);
          }
          else if (Row.Cells["TYPE"].Value.ToString() == ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_DATE"))
          {
            fieldType.assignInt(3);
          }
          else if (Row.Cells["TYPE"].Value.ToString() == ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_COUNTER"))
          {
            fieldType.assignInt(4);
          }
          else if (Row.Cells["TYPE"].Value.ToString() == ResourceUtils.GetString("PP4_TEMPLATES_FRMMESSAGEFIELDS_COMBOTYPES_RULE"))
          {
            fieldType.assignInt(5);
          }
          else
          {
            fieldType.assignInt(6);
          }
          // Each record is written under its own lock, which is released right after the append.
          Items.append();
          Items.unlock();
        }
      }
      Items.close();

      // Setting OK lets the caller tell a save apart from Cancel, which closes through the
      // button's DialogResult and writes nothing.
      this.DialogResult                                       = DialogResult.OK;
      this.Close();
		}

		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			// Opens the help topic for this dialog with the form as owner.
			HelpUtils.ShowHelp(this, "DirectoryFields.htm");
		}

    		#region Designer Code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmFields));
      this.panelCaption = new System.Windows.Forms.Panel();
      this.lblTitleDesc = new System.Windows.Forms.Label();
      this.lblTitle = new System.Windows.Forms.Label();
      this.picCaption = new System.Windows.Forms.PictureBox();
      this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
      this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
      this.panelClient = new System.Windows.Forms.Panel();
      this.winPanel1 = new Xceed.Editors.WinPanel();
      this.gridItems = new Xceed.Grid.GridControl();
      this.colName = new Xceed.Grid.Column();
      this.colCode = new Xceed.Grid.Column();
      this.colType = new Xceed.Grid.Column();
      this.colID = new Xceed.Grid.Column();
      this.dataRowTemplate1 = new Xceed.Grid.DataRow();
      this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
      this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
      this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
      this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
      this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
      this.insertionRow1 = new Xceed.Grid.InsertionRow();
      this.cellinsertionRow1NAME = new Xceed.Grid.InsertionCell();
      this.cellinsertionRow1CODE = new Xceed.Grid.InsertionCell();
      this.cellinsertionRow1TYPE = new Xceed.Grid.InsertionCell();
      this.cellinsertionRow1ID = new Xceed.Grid.InsertionCell();
      this.panel1 = new System.Windows.Forms.Panel();
      this.panelButtons = new Xceed.Editors.WinPanel();
      this.btnOK = new Xceed.Editors.WinButton();
      this.panelButtonsSep1 = new System.Windows.Forms.Panel();
      this.btnCancel = new Xceed.Editors.WinButton();
      this.btnHelp = new Xceed.Editors.WinButton();
      this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
      this.panelButtonsTop2 = new System.Windows.Forms.Panel();
      this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
      this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
      this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
      this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
      this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
      this.panelCaption.SuspendLayout();
      this.panelClient.SuspendLayout();
      this.winPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
      this.panelButtons.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
      this.SuspendLayout();
      // 
      // panelCaption
      // 
      this.panelCaption.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
      this.panelCaption.Controls.Add(this.lblTitleDesc);
      this.panelCaption.Controls.Add(this.lblTitle);
      this.panelCaption.Controls.Add(this.picCaption);
      this.panelCaption.Controls.Add(this.panelCaption_Sep1);
      this.panelCaption.Controls.Add(this.panelCaption_Sep2);
      this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelCaption.Location = new System.Drawing.Point(0, 0);
      this.panelCaption.Name = "panelCaption";
      this.panelCaption.Size = new System.Drawing.Size(492, 40);
      this.panelCaption.TabIndex = 14;
      // 
      // lblTitleDesc
      // 
      this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
      this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
      this.lblTitleDesc.Name = "lblTitleDesc";
      this.lblTitleDesc.Size = new System.Drawing.Size(460, 16);
      this.lblTitleDesc.TabIndex = 8;
      this.lblTitleDesc.Text = "[description]";
      // 
      // lblTitle
      // 
      this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
      this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.lblTitle.ForeColor = System.Drawing.Color.White;
      this.lblTitle.Location = new System.Drawing.Point(32, 0);
      this.lblTitle.Name = "lblTitle";
      this.lblTitle.Size = new System.Drawing.Size(460, 20);
      this.lblTitle.TabIndex = 9;
      this.lblTitle.Text = "[PROPERTIES CAPTION]";
      this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
      this.lblTitle.UseMnemonic = false;
      // 
      // picCaption
      // 
      this.picCaption.Dock = System.Windows.Forms.DockStyle.Left;
      this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
      this.picCaption.Location = new System.Drawing.Point(0, 0);
      this.picCaption.Name = "picCaption";
      this.picCaption.Size = new System.Drawing.Size(32, 38);
      this.picCaption.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
      this.picCaption.TabIndex = 0;
      this.picCaption.TabStop = false;
      // 
      // panelCaption_Sep1
      // 
      this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
      this.panelCaption_Sep1.Name = "panelCaption_Sep1";
      this.panelCaption_Sep1.Size = new System.Drawing.Size(492, 1);
      this.panelCaption_Sep1.TabIndex = 2;
      // 
      // panelCaption_Sep2
      // 
      this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
      this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
      this.panelCaption_Sep2.Name = "panelCaption_Sep2";
      this.panelCaption_Sep2.Size = new System.Drawing.Size(492, 1);
      this.panelCaption_Sep2.TabIndex = 3;
      // 
      // panelClient
      // 
      this.panelClient.Controls.Add(this.winPanel1);
      this.panelClient.Controls.Add(this.panel1);
      this.panelClient.Controls.Add(this.panelButtons);
      this.panelClient.DockPadding.Left = 10;
      this.panelClient.DockPadding.Right = 10;
      this.panelClient.DockPadding.Top = 10;
      this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
      this.panelClient.Location = new System.Drawing.Point(0, 40);
      this.panelClient.Name = "panelClient";
      this.panelClient.Size = new System.Drawing.Size(492, 337);
      this.panelClient.TabIndex = 15;
      // 
      // winPanel1
      // 
      this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.SunkenMonochrome;
      this.winPanel1.Controls.Add(this.gridItems);
      this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.winPanel1.Location = new System.Drawing.Point(10, 10);
      this.winPanel1.Name = "winPanel1";
      this.winPanel1.Size = new System.Drawing.Size(472, 294);
      this.winPanel1.TabIndex = 107;
      this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2000;
      // 
      // gridItems
      // 
      this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
      this.gridItems.Columns.Add(this.colName);
      this.gridItems.Columns.Add(this.colCode);
      this.gridItems.Columns.Add(this.colType);
      this.gridItems.Columns.Add(this.colID);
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
      this.gridItems.Size = new System.Drawing.Size(470, 292);
      this.gridItems.TabIndex = 49;
      this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2000;
      this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
      // 
      // colName
      // 
      this.colName.VisibleIndex = 1;
      this.colName.Width = 200;
      this.colName.Initialize("NAME", typeof(string));
      // 
      // colCode
      // 
      this.colCode.VisibleIndex = 2;
      this.colCode.Initialize("CODE", typeof(string));
      // 
      // colType
      // 
      this.colType.VisibleIndex = 3;
      this.colType.Initialize("TYPE", typeof(string));
      // 
      // colID
      // 
      this.colID.Visible = false;
      this.colID.VisibleIndex = 0;
      this.colID.Width = 50;
      this.colID.Initialize("ID", typeof(int));
      // 
      // dataRowTemplate1
      // 
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
      this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
      // 
      // celldataRowTemplate1column1
      // 
      this.celldataRowTemplate1column1.Initialize("NAME");
      // 
      // celldataRowTemplate1column11
      // 
      this.celldataRowTemplate1column11.Initialize("CODE");
      // 
      // celldataRowTemplate1column12
      // 
      this.celldataRowTemplate1column12.Initialize("TYPE");
      // 
      // celldataRowTemplate1column13
      // 
      this.celldataRowTemplate1column13.Initialize("ID");
      // 
      // columnManagerRow1
      // 
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
      this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
      ((Xceed.Grid.Row)(this.columnManagerRow1)).Height = 16;
      // 
      // cellcolumnManagerRow1column1
      // 
      this.cellcolumnManagerRow1column1.Initialize("NAME");
      // 
      // cellcolumnManagerRow1column11
      // 
      this.cellcolumnManagerRow1column11.Initialize("CODE");
      // 
      // cellcolumnManagerRow1column12
      // 
      this.cellcolumnManagerRow1column12.Initialize("TYPE");
      // 
      // cellcolumnManagerRow1column13
      // 
      this.cellcolumnManagerRow1column13.Initialize("ID");
      // 
      // insertionRow1
      // 
      this.insertionRow1.BackColor = System.Drawing.Color.White;
      this.insertionRow1.Cells.Add(this.cellinsertionRow1NAME);
      this.insertionRow1.Cells.Add(this.cellinsertionRow1CODE);
      this.insertionRow1.Cells.Add(this.cellinsertionRow1TYPE);
      this.insertionRow1.Cells.Add(this.cellinsertionRow1ID);
      this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
      // 
      // cellinsertionRow1NAME
      // 
      this.cellinsertionRow1NAME.Initialize("NAME");
      // 
      // cellinsertionRow1CODE
      // 
      this.cellinsertionRow1CODE.Initialize("CODE");
      // 
      // cellinsertionRow1TYPE
      // 
      this.cellinsertionRow1TYPE.Initialize("TYPE");
      // 
      // cellinsertionRow1ID
      // 
      this.cellinsertionRow1ID.Initialize("ID");
      // 
      // panel1
      // 
      this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panel1.Location = new System.Drawing.Point(10, 304);
      this.panel1.Name = "panel1";
      this.panel1.Size = new System.Drawing.Size(472, 4);
      this.panel1.TabIndex = 100;
      // 
      // panelButtons
      // 
      this.panelButtons.Controls.Add(this.btnOK);
      this.panelButtons.Controls.Add(this.panelButtonsSep1);
      this.panelButtons.Controls.Add(this.btnCancel);
      this.panelButtons.Controls.Add(this.btnHelp);
      this.panelButtons.Controls.Add(this.panelButtonsTop1);
      this.panelButtons.Controls.Add(this.panelButtonsTop2);
      this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.panelButtons.Location = new System.Drawing.Point(10, 308);
      this.panelButtons.Name = "panelButtons";
      this.panelButtons.Size = new System.Drawing.Size(472, 29);
      this.panelButtons.TabIndex = 99;
      this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2000;
      // 
      // btnOK
      // 
      this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnOK.Location = new System.Drawing.Point(284, 5);
      this.btnOK.Name = "btnOK";
      this.btnOK.Size = new System.Drawing.Size(92, 24);
      this.btnOK.TabIndex = 0;
      this.btnOK.Text = "BTN_OK";
      this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
      // 
      // panelButtonsSep1
      // 
      this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
      this.panelButtonsSep1.Location = new System.Drawing.Point(376, 5);
      this.panelButtonsSep1.Name = "panelButtonsSep1";
      this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
      this.panelButtonsSep1.TabIndex = 4;
      // 
      // btnCancel
      // 
      this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
      this.btnCancel.Location = new System.Drawing.Point(380, 5);
      this.btnCancel.Name = "btnCancel";
      this.btnCancel.Size = new System.Drawing.Size(92, 24);
      this.btnCancel.TabIndex = 1;
      this.btnCancel.Text = "BTN_CANCEL";
      // 
      // btnHelp
      // 
      this.btnHelp.Dock = System.Windows.Forms.DockStyle.Left;
      this.btnHelp.Location = new System.Drawing.Point(0, 5);
      this.btnHelp.Name = "btnHelp";
      this.btnHelp.Size = new System.Drawing.Size(92, 24);
      this.btnHelp.TabIndex = 2;
      this.btnHelp.Text = "BTN_HELP";
      this.btnHelp.Click += new System.EventHandler(this.btnHelp_Click);
      // 
      // panelButtonsTop1
      // 
      this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
      this.panelButtonsTop1.Name = "panelButtonsTop1";
      this.panelButtonsTop1.Size = new System.Drawing.Size(472, 4);
      this.panelButtonsTop1.TabIndex = 0;
      // 
      // panelButtonsTop2
      // 
      this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
      this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
      this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
      this.panelButtonsTop2.Name = "panelButtonsTop2";
      this.panelButtonsTop2.Size = new System.Drawing.Size(472, 1);
      this.panelButtonsTop2.TabIndex = 1;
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
      // textEditor3
      // 
      this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
      this.textEditor3.TemplateControl.Controls.Add(this.textEditor3.TemplateControl.TextBoxArea);
      this.textEditor3.TemplateControl.DropDownButton = null;
      this.textEditor3.TemplateControl.Location = new System.Drawing.Point(0, 0);
      this.textEditor3.TemplateControl.Name = "";
      this.textEditor3.TemplateControl.TabIndex = 0;
      this.textEditor3.TemplateControl.TextBoxArea.Name = "";
      this.textEditor3.TemplateControl.TextBoxArea.SelectOnFocus = true;
      this.textEditor3.TemplateControl.TextBoxArea.TabIndex = 0;
      this.textEditor3.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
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
      // frmFields
      // 
      this.AcceptButton = this.btnOK;
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.BackColor = System.Drawing.SystemColors.Window;
      this.CancelButton = this.btnCancel;
      this.ClientSize = new System.Drawing.Size(492, 392);
      this.ControlBox = false;
      this.Controls.Add(this.panelClient);
      this.Controls.Add(this.panelCaption);
      this.DockPadding.Bottom = 15;
      this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(500, 400);
      this.Name = "frmFields";
      this.ShowInTaskbar = false;
      this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "PP30_FILTERS_TASKPAD_FRMOPTIONS_CAPTION";
      this.panelCaption.ResumeLayout(false);
      this.panelClient.ResumeLayout(false);
      this.winPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
      this.panelButtons.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
      this.ResumeLayout(false);

    }
		#endregion

		
	}

}
