/*
 * Shows the rows of the PP4_SYSPARAMS table as name/value pairs in an editable grid, and writes
 * the user's additions, edits and deletions back to that table. LoadPropertyData fills the grid
 * and also stores four hidden columns per row: the record number and new, changed and deleted
 * flags. The insertion-row handler, the cell leave-edit handler and the Delete key handler set
 * those flags as the user works. SavePropertyData then walks the grid and turns each flag into an
 * append, an overwrite or a record deletion. ValidateData should run before saving so that a
 * half-typed insertion row is committed first.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
using System.Resources;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Summary description for ucStepSysParams.
	/// </summary>
	public class ucStepSysParams : BaseUCWizard
	{
		/// <summary>
		/// Never shown; it only holds the image that Init returns as both the wizard and the
		/// properties image.
		/// </summary>
		private System.Windows.Forms.PictureBox picCaption;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.Column colValue;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column2;
		private Xceed.Grid.DataCell celldataRowTemplate1column2;
		private Xceed.Grid.Column colNew;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column3;
		private Xceed.Grid.DataCell celldataRowTemplate1column3;
		private Xceed.Grid.Column colEdit;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column4;
		private Xceed.Grid.DataCell celldataRowTemplate1column4;
		private Xceed.Grid.Column colDel;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column5;
		private Xceed.Grid.DataCell celldataRowTemplate1column5;
		/// <summary>
		/// A fixed header row for typing new parameters; its EndingEdit handler rejects rows with
		/// no name and stamps the hidden flag cells.
		/// </summary>
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1NAME;
		private Xceed.Grid.InsertionCell cellinsertionRow1VALUE;
		private Xceed.Grid.InsertionCell cellinsertionRow1NEW;
		private Xceed.Grid.InsertionCell cellinsertionRow1EDIT;
		private Xceed.Grid.InsertionCell cellinsertionRow1DEL;
		private Xceed.Grid.Column colName;
		/// <summary>
		/// Hidden record number of the table row. Rows typed into the insertion row get 0, which
		/// SavePropertyData treats as "no record yet".
		/// </summary>
		private Xceed.Grid.Column colRecNo;
		private Xceed.Grid.InsertionCell cellinsertionRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		//----------------------------------------------------------------------------------------------------
		public ucStepSysParams()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
			ResourceUtils.UpdateFont(this);
			LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(),this);
			// Titles are set after InitializeComponent because the columns do not exist before it
			// runs.
			colName.Title = ResourceUtils.GetString("FRMSYSPARAM_COLNAME");
			colValue.Title = ResourceUtils.GetString("FRMSYSPARAM_COLVALUE");
		}
		//----------------------------------------------------------------------------------------------------
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// The layout size is saved only on an explicit dispose, not when called from a
				// finalizer.
				LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(),this);
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof (ucStepSysParams));
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colValue = new Xceed.Grid.Column();
			this.colNew = new Xceed.Grid.Column();
			this.colEdit = new Xceed.Grid.Column();
			this.colDel = new Xceed.Grid.Column();
			this.colRecNo = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column2 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column3 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column4 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column5 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column2 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column3 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column4 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column5 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.insertionRow1 = new Xceed.Grid.InsertionRow();
			this.cellinsertionRow1NAME = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1VALUE = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1NEW = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1EDIT = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1DEL = new Xceed.Grid.InsertionCell();
			this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
			this.winPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// picCaption
			// 
			this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
			this.picCaption.Location = new System.Drawing.Point(4, 348);
			this.picCaption.Name = "picCaption";
			this.picCaption.Size = new System.Drawing.Size(24, 20);
			this.picCaption.TabIndex = 6;
			this.picCaption.TabStop = false;
			this.picCaption.Visible = false;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colValue);
			this.gridItems.Columns.Add(this.colNew);
			this.gridItems.Columns.Add(this.colEdit);
			this.gridItems.Columns.Add(this.colDel);
			this.gridItems.Columns.Add(this.colRecNo);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.FixedHeaderRows.Add(this.insertionRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(542, 378);
			this.gridItems.TabIndex = 7;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
			// 
			// colName
			// 
			this.colName.VisibleIndex = 0;
			this.colName.Width = 200;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colValue
			// 
			this.colValue.VisibleIndex = 1;
			this.colValue.Width = 200;
			this.colValue.Initialize("VALUE", typeof(string));
			// 
			// colNew
			// 
			this.colNew.Visible = false;
			this.colNew.VisibleIndex = 3;
			this.colNew.Initialize("NEW_ROW", typeof(bool));
			// 
			// colEdit
			// 
			this.colEdit.Visible = false;
			this.colEdit.VisibleIndex = 4;
			this.colEdit.Initialize("CHANGED_ROW", typeof(bool));
			// 
			// colDel
			// 
			this.colDel.Visible = false;
			this.colDel.VisibleIndex = 5;
			this.colDel.Initialize("DEL_ROW", typeof(bool));
			// 
			// colRecNo
			// 
			this.colRecNo.Visible = false;
			this.colRecNo.VisibleIndex = 2;
			this.colRecNo.Initialize("REC_NO", typeof(int));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column2);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column3);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column4);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column5);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.celldataRowTemplate1column1.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.celldataRowTemplate1column1_LeavingEdit);
			((Xceed.Grid.Cell)(this.celldataRowTemplate1column1)).Initialize("NAME");
			this.celldataRowTemplate1column2.LeavingEdit += new Xceed.Grid.LeavingEditEventHandler(this.celldataRowTemplate1column1_LeavingEdit);
			((Xceed.Grid.Cell)(this.celldataRowTemplate1column2)).Initialize("VALUE");
			((Xceed.Grid.Cell)(this.celldataRowTemplate1column3)).Initialize("NEW_ROW");
			((Xceed.Grid.Cell)(this.celldataRowTemplate1column4)).Initialize("CHANGED_ROW");
			((Xceed.Grid.Cell)(this.celldataRowTemplate1column5)).Initialize("DEL_ROW");
			((Xceed.Grid.Cell)(this.celldataRowTemplate1column11)).Initialize("REC_NO");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column2);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column3);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column4);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column5);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			this.cellcolumnManagerRow1column2.Initialize("VALUE");
			this.cellcolumnManagerRow1column3.Initialize("NEW_ROW");
			this.cellcolumnManagerRow1column4.Initialize("CHANGED_ROW");
			this.cellcolumnManagerRow1column5.Initialize("DEL_ROW");
			this.cellcolumnManagerRow1column11.Initialize("REC_NO");
			// 
			// insertionRow1
			// 
			this.insertionRow1.Cells.Add(this.cellinsertionRow1NAME);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1VALUE);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1NEW);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1EDIT);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1DEL);
			this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
			this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
			this.cellinsertionRow1NAME.NullText = "";
			((Xceed.Grid.Cell)(this.cellinsertionRow1NAME)).Initialize("NAME");
			this.cellinsertionRow1VALUE.NullText = "";
			((Xceed.Grid.Cell)(this.cellinsertionRow1VALUE)).Initialize("VALUE");
			this.cellinsertionRow1NEW.Initialize("NEW_ROW");
			this.cellinsertionRow1EDIT.Initialize("CHANGED_ROW");
			this.cellinsertionRow1DEL.Initialize("DEL_ROW");
			this.cellinsertionRow1column1.Initialize("REC_NO");
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Office2003;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(544, 380);
			this.winPanel1.TabIndex = 8;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// ucStepSysParams
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.winPanel1);
			this.Controls.Add(this.picCaption);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "ucStepSysParams";
			this.Size = new System.Drawing.Size(544, 380);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
			this.winPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
		//----------------------------------------------------------------------------------------------------
		public override void Init(out string Title,out string TitleDesc,out string InformationText,out Image WizardImage,out Image PropertiesImage,out int StepIndex,out int StepCount,out bool EnableBack,out bool EnableNext)
		{
			Title = ResourceUtils.GetString("FRMSYSPARAM_TITLE");
			TitleDesc = ResourceUtils.GetString("FRMSYSPARAM_TITLEDESC");
			InformationText = "";
			WizardImage = picCaption.Image;
			PropertiesImage = picCaption.Image;
			// This step is reported as step 1 of 1, with both Back and Next enabled.
			StepIndex = 1;
			StepCount = 1;
			EnableBack = true;
			EnableNext = true;
		}
		//----------------------------------------------------------------------------------------------------
		public override bool ValidateData(bool ShowMessages)
		{
			// Ending the edit fires insertionRow1_EndingEdit, which adds the typed row to DataRows
			// so that SavePropertyData sees it. The method returns true whatever the data holds.
			if(insertionRow1.IsBeingEdited)
			{
				insertionRow1.EndEdit();
			}
			return true;
		}
		//----------------------------------------------------------------------------------------------------
		public override bool LoadPropertyData(string ItemIdentifier)
		{
			// Copies the creation and last-modified stamps into ItemDataList. The dates default to
			// empty and the users default to the "unknown" text.
			ItemDataList.UpdateItem("C_DATE",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_SYSPAR_CDATE",""));
			ItemDataList.UpdateItem("C_USER",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_SYSPAR_CUSER",ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));
			ItemDataList.UpdateItem("LM_DATE",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_SYSPAR_LMDATE",""));
			ItemDataList.UpdateItem("LM_USER",DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_SYSPAR_LMUSER",ResourceUtils.GetString("ALLFORMS_DESC_UNKKNOWN")));
			try
			{
				// Parameters whose names start with "$" are shown only when this setting is
				// exactly "1".
				bool show_hidden = DataUtils.GetSystemParameter(Folder.Component.Computer.Codebase,"SYS_SHOW_HIDDEN_SYSPARAMS","0").Equals("1");
				Data4 table = new Data4(Folder.Component.Computer.Codebase,"PP4_SYSPARAMS");
				// When the table fails to open, an error dialog is shown and false is returned
				// before the grid is touched.
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return false;
				}
				Field4 nameFld = new Field4(table,"Name");
				Field4 valueFld = new Field4(table,"Value");
				gridItems.BeginInit();
				table.top();
				// Records flagged as deleted are skipped, but skip(1) still runs for them so the
				// loop keeps moving.
				while(table.eof() == 0)
				{
					if(table.deleted() == 0)
					{
						Xceed.Grid.DataRow row = gridItems.DataRows.AddNew();
						row.Cells["NAME"].Value = nameFld.str();
						row.Cells["VALUE"].Value = valueFld.str();
						row.Cells["REC_NO"].Value = table.recNo();
						row.Cells["NEW_ROW"].Value = false;
						row.Cells["CHANGED_ROW"].Value = false;
						row.Cells["DEL_ROW"].Value = false;
						// Commits the new row. The hidden-name check comes after it because it
						// reads the committed NAME value.
						row.EndEdit();
						if(row.Cells["NAME"].Value.ToString().StartsWith("$") && !show_hidden)
						{
							// Hidden rows stay in DataRows, so SavePropertyData still processes
							// and keeps them.
							row.Visible = false;
						}
					}
					table.skip(1);
				}
				table.close();
				gridItems.EndInit();
			}
			catch(Exception exc)
			{
				frmException dlg = new frmException(exc,Folder.Component.Computer);
				dlg.ShowDialog();
			}
			return true;
		}
		//----------------------------------------------------------------------------------------------------
		public override bool SavePropertyData()
		{
			try
			{
				// The last-modified stamp is written before the table is opened, so it is updated
				// even if the open then fails.
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_SYSPAR_LMDATE",DateTime.Now.ToString("yyyyMMddHHmmss"));
				DataUtils.SetSystemParameter(Folder.Component.Computer.Codebase,"$SYS_SYSPAR_LMUSER",Folder.Component.Computer.User.Username);
				// Holds upper-cased names already kept during this save. A later row with the same
				// name is ignored unless it is marked deleted; for example, with rows "smtp" then
				// "SMTP", only the first is written.
				Hashtable names = new Hashtable();
				Data4 table = new Data4(Folder.Component.Computer.Codebase,"PP4_SYSPARAMS");
				if(Folder.Component.Computer.Codebase.errorCode != 0)
				{
					frmDataError dlg = new frmDataError(Folder.Component.Computer.Codebase);
					dlg.ShowDialog();
					dlg.Dispose();
					return false;
				}
				Field4 nameFld = new Field4(table,"Name");
				Field4 valueFld = new Field4(table,"Value");
				// The whole table is locked for the loop and unlocked only after every row has
				// been processed.
				table.lockAll();
				foreach(Xceed.Grid.DataRow row in gridItems.DataRows)
				{
					// Rows whose name or value is null are skipped entirely, so their records stay
					// as they are.
					if((row.Cells["NAME"].Value != null) && (row.Cells["VALUE"].Value != null))
					{
						// A row whose name was cleared deletes its stored record. A row that was
						// never stored (REC_NO 0) is simply dropped.
						if(row.Cells["NAME"].Value.ToString().Length > 0)
						{
							string new_name = row.Cells["NAME"].Value.ToString().ToUpper();
							string new_value = row.Cells["VALUE"].Value.ToString();
							if(!names.ContainsKey(new_name) || (bool)row.Cells["DEL_ROW"].Value)
							{
								// Deletion wins over the new and changed flags. A row added and
								// then deleted before saving has REC_NO 0, so nothing is written
								// for it.
								if((bool)row.Cells["DEL_ROW"].Value)
								{
									if(Convert.ToInt32(row.Cells["REC_NO"].Value) > 0)
									{
										table.go(Convert.ToInt32(row.Cells["REC_NO"].Value));
										table.deleteRec();
									}
								}
								else if((bool)row.Cells["NEW_ROW"].Value)
								{
									// New rows are appended with the name upper-cased. Their name
									// is registered only after the append.
									table.appendStart();
									table.blank();
									nameFld.assign(new_name + "\0");
									valueFld.assign(new_value + "\0");
									table.append();
									names.Add(new_name,null);
								}
								else if(((bool)row.Cells["CHANGED_ROW"].Value) && (Convert.ToInt32(row.Cells["REC_NO"].Value) > 0))
								{
									table.go(Convert.ToInt32(row.Cells["REC_NO"].Value));
									nameFld.assign(new_name + "\0");
									valueFld.assign(new_value + "\0");
									names.Add(new_name,null);
								}
								else
								{
									// Unchanged rows write nothing but still claim their name, so
									// later duplicates of it are skipped.
									names.Add(new_name,null);
								}
							}
						}
						else
						{
							if(Convert.ToInt32(row.Cells["REC_NO"].Value) > 0)
							{
								table.go(Convert.ToInt32(row.Cells["REC_NO"].Value));
								table.deleteRec();
							}
						}
					}
				}
				table.unlock();
				table.close();
			}
			catch(Exception exc)
			{
				frmException dlg = new frmException(exc,Folder.Component.Computer);
				dlg.ShowDialog();
			}
			return true;
		}
		//----------------------------------------------------------------------------------------------------
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				// Leaving NAME null or empty cancels the end of the edit, so the row is not added.
				// A missing VALUE becomes "", which keeps SavePropertyData's null check from
				// skipping the row.
				if(sender is Xceed.Grid.InsertionRow)
				{
					Xceed.Grid.InsertionRow insertion_row = (Xceed.Grid.InsertionRow)sender;
					if(insertion_row.Cells["NAME"].Value == null)
					{
						e.Cancel = true;
						return;
					}
					if(insertion_row.Cells["NAME"].Value.ToString().Length == 0)
					{
						e.Cancel = true;
						return;
					}
					if(insertion_row.Cells["VALUE"].Value == null)
					{
						insertion_row.Cells["VALUE"].Value = "";
					}
					// REC_NO 0 together with NEW_ROW true makes SavePropertyData append a fresh
					// record for this row.
					insertion_row.Cells["REC_NO"].Value = 0;
					insertion_row.Cells["NEW_ROW"].Value = true;
					insertion_row.Cells["CHANGED_ROW"].Value = true;
					insertion_row.Cells["DEL_ROW"].Value = false;
				}
			}
			catch(Exception exc)
			{
				frmException dlg = new frmException(exc,Folder.Component);
				dlg.ShowDialog();
			}
		}
		//----------------------------------------------------------------------------------------------------
		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// This test is skipped while the insertion row is being edited, so pressing Delete
				// in that editor does not mark grid rows.
				if((e.KeyData == Keys.Delete) && !insertionRow1.IsBeingEdited)
				{
					if(gridItems.SelectedRows.Count > 0)
					{
						foreach(Xceed.Grid.DataRow row in gridItems.SelectedRows)
						{
							// Rows are not removed here. They are made read-only, struck through
							// and flagged, and the actual record deletion happens in
							// SavePropertyData.
							row.ReadOnly = true;
							row.Font = new Font(row.Font,FontStyle.Strikeout);
							row.Cells["DEL_ROW"].Value = true;
						}
					}
				}
			}
			catch(Exception exc)
			{
				frmException dlg = new frmException(exc,Folder.Component);
				dlg.ShowDialog();
			}
		}
		//----------------------------------------------------------------------------------------------------
		private void celldataRowTemplate1column1_LeavingEdit(object sender, Xceed.Grid.LeavingEditEventArgs e)
		{
			// Both the NAME and VALUE cells use this handler. It compares string forms, so null
			// and "" count as equal and do not mark the row as changed.
			if(Convert.ToString((sender as Xceed.Grid.DataCell).Value) !=  Convert.ToString(e.NewValue))
			{
				((sender as Xceed.Grid.DataCell).ParentRow).Cells["CHANGED_ROW"].Value = true;
			}
		}
	}
}
