/*
 * Edits a list of find, replace and match-case entries for an action and stores them as one
 * string. SetData splits the stored string into grid rows. GetData joins the grid rows back into
 * that form: rows are separated by "|", fields by "¬", and the case flag is written as "T" or "F".
 * New rows come from the grid's insertion row, whose event handlers show a temporary checkbox and
 * fill in defaults. ValidateSelection commits any pending edit before it checks that at least one
 * row exists.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class ucActReplaceInSubj : QuariTo.PolicyPatrol.Email.Administration.Components.ucBaseRuleDialog
	{
		private System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.PictureBox picCategory;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.InsertionRow insertionRow1;
		private Xceed.Grid.InsertionCell cellinsertionRow1NAME;
		private Xceed.Grid.InsertionCell cellinsertionRow1VALUE;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colFind;
		private Xceed.Grid.Column colReplace;
		private Xceed.Grid.Column colCase;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.InsertionCell cellinsertionRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		private BaseAction Action = null;
		/// <summary>
		/// Set by SetData; the Delete-key error handler reads Folder.Component from it.
		/// </summary>
		private PP_Folder Folder = null;
		public ucActReplaceInSubj(BaseAction Action)
		{
			try
			{
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();
				//
				// Update the Resources
				//
				ResourceUtils.UpdateFont(this);
				//
				// Load the control sizes
				//
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				//
				// Update strings
				//
				this.colFind.Title = ResourceUtils.GetString("PP4_RULES_FRMREPLACEINSUBJECT_COLFIND");	
				this.colReplace.Title = ResourceUtils.GetString("PP4_RULES_FRMREPLACEINSUBJECT_COLREPLACE");
				this.colCase.Title = ResourceUtils.GetString("PP4_RULES_FRMREPLACEINSUBJECT_COLCASE");
				this.Action = Action;
			}
			catch(Exception ex)
			{
				frmException fE = new frmException(ex);
				fE.ShowDialog();
			}
		}

		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					//
					// Save the control sizes
					//
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}

				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
				frmException fE = new frmException(ex);
				fE.ShowDialog();
			}
		}
		#region Properties
		public override Image CaptionImage
		{
			get{return this.picCaption.Image;}
		}

		public override Image CategoryImage
		{
			get{return this.picCategory.Image;}
		}
		
		public override Size MinimumSize
		{
			get{return new Size(470, 200);}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Clears the grid and rebuilds it from Data. For example, "a¬b¬T|c¬d¬F" gives two rows,
		/// and only the first of them is case-sensitive.
		/// </summary>
		public override void SetData(PP_Folder Folder, string Data)
		{
			try
			{
				this.Folder = Folder;
				this.gridItems.DataRows.Clear();
				// Removes any checkbox viewer or editor left on the insertion row's CASE cell by
				// an earlier edit.
				this.cellinsertionRow1column1.CellViewer = null;
				this.cellinsertionRow1column1.CellEditor = null;
				if (Data.Length > 0)
				{
					string[] pairs = Data.Split("|".ToCharArray());
					foreach (string pair in pairs)
					{
						if (pair.IndexOf("¬") != -1)
						{
							string[] components = pair.Split("¬".ToCharArray());
							// Pieces without "¬", or without exactly three fields, are skipped
							// silently.
							if (components.Length == 3)
							{
								Xceed.Grid.DataRow dr = this.gridItems.DataRows.AddNew();
								dr.Cells["FIND"].Value = components[0];
								dr.Cells["REPLACE"].Value = components[1];
								// Only the exact text "T" counts as true. Any other value gives
								// false.
								dr.Cells["CASE"].Value = components[2].Equals("T");
								dr.EndEdit();
							}
						}
					}
				}
			}
			catch(Exception ex)
			{
				frmException fE = new frmException(ex);
				fE.ShowDialog();
			}
		}

		/// <summary>
		/// Rebuilds the string that SetData parses. A row with FIND "x", REPLACE "y" and CASE false
		/// gives "x¬y¬F". Description is always left empty.
		/// </summary>
		public override void GetData(out string Data, out string Description)
		{
			Data = "";
			Description = "";
			try
			{
				foreach (Xceed.Grid.DataRow drItem in this.gridItems.DataRows)
				{
					// Rows with a null FIND or REPLACE are left out. EndingEdit fills an empty
					// REPLACE with "", so rows added through the grid pass this check.
					if (drItem.Cells["FIND"].Value != null && drItem.Cells["REPLACE"].Value != null)
					{
						if (Data.Length > 0)
							Data += "|";
						Data += drItem.Cells["FIND"].Value.ToString() + "¬" + drItem.Cells["REPLACE"].Value.ToString() + "¬" + ((bool)drItem.Cells["CASE"].Value?"T":"F");
					}
				}
			}
			catch(Exception ex)
			{
				frmException fE = new frmException(ex);
				fE.ShowDialog();
			}
		}

		/// <summary>
		/// Fails only when the grid has no rows. If an exception occurs, it is reported and the
		/// method returns true.
		/// </summary>
		public override bool ValidateSelection(bool ShowMessage)
		{
			try
			{
				//
				// Complete any outstanding edits on the action grid
				//
				this.insertionRow1.EndEdit();
				if (this.gridItems.DataRows.Count == 0)
				{
					if (ShowMessage)
					{
						System.Windows.Forms.MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_RULES_FRMREPLACEINSUBJECT_VALIDATION_NODATASPECIFIED"), ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					return false;
				}
			}
			catch(Exception ex)
			{
				frmException fE = new frmException(ex);
				fE.ShowDialog();
			}
			return true;
		}
		#endregion

		/// <summary>
		/// Wired to Resize in InitializeComponent but does nothing.
		/// </summary>
		private void ucActPriMove_Resize(object sender, System.EventArgs e)
		{
		}

		#region Event Handlers

		/// <summary>
		/// While a new row is being typed, its CASE cell starts as false and shows a checkbox.
		/// </summary>
		private void insertionRow1_EditBegun(object sender, System.EventArgs e)
		{
			try
			{
				if (sender is Xceed.Grid.InsertionRow)
				{
					Xceed.Grid.InsertionRow ir = (Xceed.Grid.InsertionRow) sender;
					ir.Cells["CASE"].Value = false;
					ir.Cells["CASE"].CellViewer = new Xceed.Grid.Editors.GridCheckBox();
					ir.Cells["CASE"].CellEditor = new Xceed.Grid.Editors.GridCheckBox();
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Cancels adding the row when FIND is null or empty. It also defaults REPLACE to "" and
		/// CASE to false, so the bool cast in GetData has a value.
		/// </summary>
		private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
		{
			try
			{
				if (sender is Xceed.Grid.InsertionRow)
				{
					Xceed.Grid.InsertionRow ir = (Xceed.Grid.InsertionRow) sender;
					if (ir.Cells["FIND"].Value == null)
						e.Cancel = true;
					else if (ir.Cells["FIND"].Value.ToString().Length == 0)
						e.Cancel = true;
					if (ir.Cells["REPLACE"].Value == null)
						ir.Cells["REPLACE"].Value = "";
					if (ir.Cells["CASE"].Value == null)
						ir.Cells["CASE"].Value = false;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Removes the temporary checkbox again once the edit is over. Errors here are ignored.
		/// </summary>
		private void insertionRow1_EditEnded(object sender, System.EventArgs e)
		{
			try
			{
				Xceed.Grid.InsertionRow ir = (Xceed.Grid.InsertionRow)sender;
				ir.Cells["CASE"].CellViewer = null;
				ir.Cells["CASE"].CellEditor = null;
			}
			catch
			{
			}
		}

		private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			try
			{
				// Delete removes only committed, selected rows, and not while the insertion row is
				// being edited. Index 0 is removed each time because every removal shrinks
				// SelectedRows.
				if (e.KeyData == Keys.Delete)
				{
					if (!this.insertionRow1.IsBeingEdited)
					{
						while (this.gridItems.SelectedRows.Count > 0)
						{
							this.gridItems.SelectedRows[0].Remove();
						}
					}
				}
			}
			catch(Exception ex)
			{
				frmException fE = new frmException(ex, Folder.Component);
				fE.ShowDialog();
			}
		}
		#endregion
		#region Designer
        /// <summary>
        /// Rows are sorted ascending on FIND, so they appear in that order whatever order they were
        /// added in. The insertion cells are bound by field name to FIND, REPLACE and CASE.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucActReplaceInSubj));
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.picCategory = new System.Windows.Forms.PictureBox();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colFind = new Xceed.Grid.Column();
            this.colReplace = new Xceed.Grid.Column();
            this.colCase = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.insertionRow1 = new Xceed.Grid.InsertionRow();
            this.cellinsertionRow1NAME = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1VALUE = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
            this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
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
            this.picCaption.Location = new System.Drawing.Point(36, 208);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(20, 20);
            this.picCaption.TabIndex = 13;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // picCategory
            // 
            this.picCategory.Image = ((System.Drawing.Image)(resources.GetObject("picCategory.Image")));
            this.picCategory.Location = new System.Drawing.Point(12, 208);
            this.picCategory.Name = "picCategory";
            this.picCategory.Size = new System.Drawing.Size(20, 24);
            this.picCategory.TabIndex = 17;
            this.picCategory.TabStop = false;
            this.picCategory.Visible = false;
            // 
            // gridItems
            // 
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add(this.colFind);
            this.gridItems.Columns.Add(this.colReplace);
            this.gridItems.Columns.Add(this.colCase);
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
            this.gridItems.Size = new System.Drawing.Size(442, 234);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colFind});
            this.gridItems.TabIndex = 18;
            this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
            this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
            // 
            // colFind
            // 
            this.colFind.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colFind.VisibleIndex = 0;
            this.colFind.Width = 150;
            this.colFind.Initialize("FIND", typeof(string));
            // 
            // colReplace
            // 
            this.colReplace.SortDirection = Xceed.Grid.SortDirection.None;
            this.colReplace.VisibleIndex = 1;
            this.colReplace.Width = 150;
            this.colReplace.Initialize("REPLACE", typeof(string));
            // 
            // colCase
            // 
            this.colCase.VisibleIndex = 2;
            this.colCase.Initialize("CASE", typeof(bool));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.celldataRowTemplate1column1.Initialize("FIND");
            this.celldataRowTemplate1column11.Initialize("REPLACE");
            this.celldataRowTemplate1column12.Initialize("CASE");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Height = 16;
            this.cellcolumnManagerRow1column1.Initialize("FIND");

            this.cellcolumnManagerRow1column11.Initialize("REPLACE");
            this.cellcolumnManagerRow1column12.Initialize("CASE");
            // 
            // insertionRow1
            // 
            this.insertionRow1.BackColor = System.Drawing.Color.White;
            this.insertionRow1.Cells.Add(this.cellinsertionRow1NAME);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1VALUE);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
            this.insertionRow1.EditBegun += new System.EventHandler(this.insertionRow1_EditBegun);
            this.insertionRow1.EditEnded += new System.EventHandler(this.insertionRow1_EditEnded);
            this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
            this.cellinsertionRow1NAME.Initialize("FIND");
            this.cellinsertionRow1VALUE.Initialize("REPLACE");
            this.cellinsertionRow1column1.Initialize("CASE");
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Flat;
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(0, 0);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(444, 236);
            this.winPanel1.TabIndex = 19;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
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
            // checkBoxEditor1.TemplateControl
            // 
            this.checkBoxEditor1.TemplateControl.Checked = false;
            this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.checkBoxEditor1.TemplateControl.Name = "";
            this.checkBoxEditor1.TemplateControl.TabIndex = 0;
            // 
            // ucActReplaceInSubj
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.picCaption);
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.picCategory);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucActReplaceInSubj";
            this.Size = new System.Drawing.Size(444, 236);
            this.Resize += new System.EventHandler(this.ucActPriMove_Resize);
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
