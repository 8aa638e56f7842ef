/*
 * Shows a modal dialog that lists every non-deleted record of the PP4_RULES table as a grid row
 * with a check box, and returns the rule IDs and names that are ticked. A caller fills the grid
 * with FillList, can preset the ticks through the SelectedRules setter, shows the form, and then
 * reads SelectedRules or AllRulesSelected. Each row keeps its rule ID in Tag, its name in the NAME
 * cell and its tick in the CHECK cell. OK will not close the dialog while no row is ticked.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmSelectRulesCheck : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelClient;
		private System.Windows.Forms.Panel panelSep1;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colCheck;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnSelNone;
		private System.Windows.Forms.Panel panel1;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnSelAll;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private Xceed.Editors.WinPanel winPanel1;

		/// <summary>
		/// Created on the first key press in the grid and reused for later key presses.
		/// </summary>
		private GridSearch gridSearch = null;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
		private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
		private System.Windows.Forms.ToolTip toolTip;


		public frmSelectRulesCheck()
		{
			//
			// Required for Windows Form Designer support
			//
				
			try
			{
				InitializeComponent();
				Resources.ResourceUtils.UpdateFont(this);
				LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				
				// These strings replace the placeholder captions that InitializeComponent sets.
				this.Text = Resources.ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTRULESCHECK_CAPTION");
				this.colName.Title = Resources.ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTRULESCHECK_COLRULENAME");
				this.btnOK.Text = Resources.ResourceUtils.GetString("BTN_OK");
				this.btnCancel.Text = Resources.ResourceUtils.GetString("BTN_CANCEL");
				this.btnSelAll.Text = Resources.ResourceUtils.GetString("BTN_SELALL");
				this.toolTip.SetToolTip(this.btnSelAll, Resources.ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTRULESCHECK_TOOLTIP_SELECTALL"));
				this.btnSelNone.Text = Resources.ResourceUtils.GetString("BTN_SELNONE");
				this.toolTip.SetToolTip(this.btnSelNone, Resources.ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTRULESCHECK_TOOLTIP_DESELECTALL"));

			}
			catch (Exception e)
			{
				frmException frm = new frmException (e);
				frm.ShowDialog();
				

			}
		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if (disposing)
				{
					// Runs only when disposing is true, and stores the size that the constructor
					// loaded.
					LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose();
					}
				}
				base.Dispose( disposing );
			}
			catch (Exception e)
			{
				frmException frm = new frmException (e);
				frm.ShowDialog();
				

			}
		}


		public PP_SelectedItems SelectedRules
		{
			get 
			{ 
				// Builds a new collection on each read, with one entry for each ticked row. Every
				// row needs a bool in CHECK, which FillList and the setter always store.
				PP_SelectedItems Selected = new PP_SelectedItems();
				
				foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
				{
					if ((bool)row.Cells["CHECK"].Value)
					{
						Selected.Add(System.Convert.ToInt32(row.Tag), row.Cells["NAME"].Value.ToString(),"");
					}
				}
			
				return Selected;
			}

			set 
			{
				foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
				{
					// An empty collection ticks every row. Otherwise only rows whose ID is found
					// are ticked: for IDs {3, 7} and rows 3, 5 and 7, rows 3 and 7 are ticked and
					// row 5 is cleared. The setter only touches rows that already exist, so call
					// it after FillList.
					if ((value.Count == 0) || (value.GetByID(System.Convert.ToInt32(row.Tag)) != null))
					{
						row.Cells["CHECK"].Value = true;
					}
					else
					{
						row.Cells["CHECK"].Value = false;
					}
				}
			}
		}
		
		public bool AllRulesSelected
		{
			get 
			{
 
				foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
				{
					// Returns false at the first unticked row. An empty grid counts as all
					// selected.
					if (!(bool)row.Cells["CHECK"].Value)
					{
						return false;
					}
				}
				
				return true;
			}
		}





		public void FillList(PP_Folder Folder, bool ShowUsersWithEmailOnly)
		{
			try
			{

				// Clearing first means a repeated call replaces the list instead of adding to it.
				this.gridItems.DataRows.Clear();

				CodeBase.Data4 data = new CodeBase.Data4(Folder.Component.Computer.Codebase,"PP4_RULES");

				// If the table cannot be opened, the error is shown and the method returns with
				// the grid left empty.
				if (Folder.Component.Computer.Codebase.errorCode != 0)
				{

					frmDataError frm = new frmDataError(Folder.Component.Computer.Codebase);
					frm.ShowDialog();
					frm.Dispose();

					return;
				}

				this.gridItems.BeginInit();

				CodeBase.Field4 fRuleID = new CodeBase.Field4(data,"RULE_ID");
				CodeBase.Field4 fRuleType = new CodeBase.Field4(data,"TYPE");
				CodeBase.Field4 fRuleName = new CodeBase.Field4(data,"NAME");

				data.top();

				while (data.eof() == 0)
				{
					// Records marked as deleted are skipped, but skip(1) still moves past them.
					if (data.deleted() == 0)
					{
						Xceed.Grid.DataRow dataRow = this.gridItems.DataRows.AddNew();

						dataRow.Cells["CHECK"].Value = false;
						dataRow.Cells["NAME"].Value = fRuleName.str().Trim();
						// SelectedRules and its setter read this ID back with Convert.ToInt32.
						dataRow.Tag = fRuleID.getInt();

						dataRow.EndEdit();
					}
					
					data.skip(1);
				}

				data.close();

				this.gridItems.SelectedRows.Clear();	
				this.gridItems.Scroll(Xceed.Grid.ScrollDirection.Top);

				this.gridItems.EndInit();
			}
			catch (Exception e)
			{
				frmException frm = new frmException (e);
				frm.ShowDialog();
				
			}

		
		}


		private void btnSelAll_Click(object sender, System.EventArgs e)
		{
			this.gridItems.BeginInit();

			foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
			{
				// Every row is ticked inside BeginInit/EndInit, so the grid updates once for the
				// whole change.
				row.Cells["CHECK"].Value = true;
			}

			this.gridItems.EndInit();
		}

		private void btnSelNone_Click(object sender, System.EventArgs e)
		{
			this.gridItems.BeginInit();

			foreach (Xceed.Grid.DataRow row in this.gridItems.DataRows)
			{
				row.Cells["CHECK"].Value = false;
			}

			this.gridItems.EndInit();
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			// Shows a message and leaves the dialog open. Cancel closes the dialog through the
			// DialogResult set in InitializeComponent.
			if (this.SelectedRules.Count == 0)
			{
				MessageBox.Show(this,Resources.ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTRULESCHECK_ERR_NORULESELECTED"),Resources.ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"),MessageBoxButtons.OK,MessageBoxIcon.Information);
				return;
			}
			
			this.DialogResult = DialogResult.OK;
			this.Close();
				
		}

		private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			if (this.gridSearch == null)
			{
				// Typed characters search the NAME column.
				this.gridSearch = new GridSearch(this.gridItems, "NAME");
			}

			this.gridSearch.DoSearch(e.KeyChar);
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Only the CHECK column is editable, and the rows are sorted by NAME in ascending order,
		/// so the rules appear sorted by name whatever their order in the table.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectRulesCheck));
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colCheck = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnSelNone = new Xceed.Editors.WinButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnSelAll = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
			this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelClient.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelButtons.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.winPanel1);
			this.panelClient.Controls.Add(this.panelSep1);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 0);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(462, 378);
			this.panelClient.TabIndex = 3;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(10, 10);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(442, 333);
			this.winPanel1.TabIndex = 108;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colCheck);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.HideSelection = true;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.SingleClickEdit = true;
			this.gridItems.Size = new System.Drawing.Size(440, 331);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.SynchronizeDetailGrids = false;
			this.gridItems.TabIndex = 0;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 250;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colCheck
			// 
			this.colCheck.ReadOnly = false;
			this.colCheck.Title = "";
			this.colCheck.VisibleIndex = 0;
			this.colCheck.Width = 20;
			this.colCheck.Initialize("CHECK", typeof(bool));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.CanBeCurrent = false;
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("CHECK");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.CanBeCurrent = false;
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("CHECK");
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(10, 343);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(442, 6);
			this.panelSep1.TabIndex = 8;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnSelNone);
			this.panelButtons.Controls.Add(this.panel1);
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnSelAll);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 349);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(442, 29);
			this.panelButtons.TabIndex = 107;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnSelNone
			// 
			this.btnSelNone.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSelNone.Location = new System.Drawing.Point(106, 5);
			this.btnSelNone.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnSelNone.Name = "btnSelNone";
			this.btnSelNone.Size = new System.Drawing.Size(112, 24);
			this.btnSelNone.TabIndex = 6;
			this.btnSelNone.Text = "Select none";
			this.btnSelNone.Image = ((System.Drawing.Image)(resources.GetObject("btnSelNone.Image")));
			this.btnSelNone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelNone.Click += new System.EventHandler(this.btnSelNone_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(102, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 24);
			this.panel1.TabIndex = 5;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(254, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(346, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(350, 5);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(92, 24);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "BTN_CANCEL";
			// 
			// btnSelAll
			// 
			this.btnSelAll.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSelAll.Location = new System.Drawing.Point(0, 5);
			this.btnSelAll.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnSelAll.Name = "btnSelAll";
			this.btnSelAll.Size = new System.Drawing.Size(112, 24);
			this.btnSelAll.TabIndex = 2;
			this.btnSelAll.Text = "Select all";
			this.btnSelAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSelAll.Image")));
			this.btnSelAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
			// 
			// panelButtonsTop1
			// 
			this.panelButtonsTop1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop1.Location = new System.Drawing.Point(0, 1);
			this.panelButtonsTop1.Name = "panelButtonsTop1";
			this.panelButtonsTop1.Size = new System.Drawing.Size(442, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(442, 1);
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
			// checkBoxEditor1
			// 
			this.checkBoxEditor1.TemplateControl.Checked = false;
			this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
			this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.checkBoxEditor1.TemplateControl.Name = "";
			this.checkBoxEditor1.TemplateControl.TabIndex = 0;
			// 
			// frmSelectRulesCheck
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.ClientSize = new System.Drawing.Size(462, 393);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(470, 300);
			this.Name = "frmSelectRulesCheck";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PP30_COMPUTERPAD_FRM_ADDUSER_CAPTION";
			this.panelClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelButtons.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
