/*
 * Shows user records from a CodeBase table in a grid with a checkbox column and hands back the
 * checked users. FillList must run before SelectedUsers or AllUsersSelected are used, because
 * those members only walk rows that are already in the grid. FillList reads the PP4_USERS table,
 * skips deleted records, and can also skip users with a blank email address. It stores each user
 * ID in the row's Tag, and the other members read it back from there. The form loads its control
 * size in the constructor and saves it again in Dispose.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CodeBase;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.Editors;
using Xceed.Grid;
using Xceed.Grid.Editors;
using Xceed.UI;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
public class frmSelectUserCheck : System.Windows.Forms.Form
{
	private System.Windows.Forms.Panel panelClient;
	private System.Windows.Forms.Panel panelSep1;
	private System.ComponentModel.IContainer components;
	
	/// <summary>
	/// If an exception is thrown, it is shown in frmException and the form is still created, so
	/// some captions may keep their designer text.
	/// </summary>
	public frmSelectUserCheck()
	{
		try
		{
			InitializeComponent();
			
			// ---- set colors and sizes
			ResourceUtils.UpdateFont(this);
			LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
		
			// ---- load resources
			Text = ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTUSERSCHECK_CAPTION");
			colName.Title = ResourceUtils.GetString("FRM_SELECTUSER_COLNAME");
			colEmail.Title = ResourceUtils.GetString("FRM_SELECTUSER_COLEMAIL");
			btnOK.Text = ResourceUtils.GetString("BTN_OK");
			btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
			btnSelAll.Text = ResourceUtils.GetString("BTN_SELALL");
			toolTip.SetToolTip(btnSelAll, ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTUSERSCHECK_TOOLTIP_SELECTALL"));
			btnSelNone.Text = ResourceUtils.GetString("BTN_SELNONE");
			toolTip.SetToolTip(btnSelNone, ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTUSERSCHECK_TOOLTIP_DESELECTALL"));
		}
		catch(Exception ex)
		{
			frmException ef = new frmException(ex);
			ef.ShowDialog();
		}
	}

	protected override void Dispose(bool disposing)
	{
		try
		{
			if (disposing)
			{
				// The size is saved only when disposing is true. It pairs with LoadControlSize in
				// the constructor.
				LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
				if (components != null)
					components.Dispose();
			}
			base.Dispose(disposing);
		}
		catch(Exception ex)
		{
			frmException ef = new frmException(ex);
			ef.ShowDialog();
		}
	}

	/// <summary>
	/// The getter builds a new collection on each read. Every entry gets the User type and an empty
	/// string as its last argument.
	/// </summary>
	public PP_SelectedUserItems SelectedUsers
	{
		get
		{
			PP_SelectedUserItems SelectedUsers = new PP_SelectedUserItems();
			foreach(Xceed.Grid.DataRow dr in gridItems.DataRows)
			{
				if((bool)dr.Cells["CHECK"].Value)
				{
					SelectedUsers.Add(new PP_SelectedUserItem(Convert.ToInt32(dr.Tag), PP_UserTypeEnum.User, dr.Cells["NAME"].Value.ToString(), dr.Cells["EMAIL"].Value.ToString(), ""));
				}
			}
			return SelectedUsers;
		}
		set
		{
			foreach(Xceed.Grid.DataRow dr in gridItems.DataRows)
			{
				// An empty value checks every row. Otherwise only rows whose Tag ID is found are
				// checked; for IDs {3, 7}, only the rows tagged 3 and 7 are checked. Rows are
				// never unchecked here, so existing checks remain.
				if((value.Count == 0) || (value.GetByID(Convert.ToInt32(dr.Tag)) != null))
				{
					dr.Cells["CHECK"].Value = true;
				}
			}
		}
	}
	
	/// <summary>
	/// Returns true when the grid has no rows, because the loop body never runs.
	/// </summary>
	public bool AllUsersSelected
	{
		get
		{
			foreach(Xceed.Grid.DataRow dr in gridItems.DataRows)
			{
				if(!(bool)dr.Cells["CHECK"].Value)
				{
					return false;
				}
			}
			return true;
		}
	}
	
	/// <summary>
	/// FillList
	/// </summary>
	public void FillList(PP_Folder Folder, bool ShowUsersWithEmailOnly)
	{
		
		try
		{
			// Clearing first keeps repeated calls from adding the same rows twice.
			gridItems.DataRows.Clear();
			
			// ---- open user tables
			Data4 data = new Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
			// On an open error the method shows the error and returns with an empty grid. It does
			// this before BeginInit, so no EndInit is left pending.
			if(Folder.Component.Computer.Codebase.errorCode!=0)
			{
				frmDataError ef = new frmDataError(Folder.Component.Computer.Codebase);
				ef.ShowDialog();
				ef.Dispose();
				return;
			}
			gridItems.BeginInit();
			Field4 f_id = new Field4(data, "USER_ID");
			Field4 f_type = new Field4(data, "TYPE");
			Field4 f_name = new Field4(data, "NAME");
			Field4 f_email = new Field4(data, "EMAIL");
			Field4 f_domname = new Field4(data, "DOM_NAME");
			data.top();
			// skip(1) runs for deleted and filtered records too; without it the loop would never
			// reach eof.
			while(data.eof()==0)
			{
				if(data.deleted()==0)
				{
					// The email filter tests the field after trimming.
					if(!ShowUsersWithEmailOnly || (ShowUsersWithEmailOnly && (f_email.str().Trim().Length>0)))
					{
						Xceed.Grid.DataRow row = gridItems.DataRows.AddNew();
						row.Cells["CHECK"].Value = false;
						row.Cells["NAME"].Value = f_name.str().Trim();
						row.Cells["EMAIL"].Value = f_email.str().Trim();
						// The Tag holds the integer user ID that SelectedUsers converts back with
						// Convert.ToInt32.
						row.Tag = f_id.getInt();
						row.EndEdit();
					}
				}
				data.skip(1);
			}
			data.close();
			gridItems.SelectedRows.Clear();
			gridItems.Scroll(ScrollDirection.Top);
			gridItems.EndInit();
			
		}
		catch(Exception ex)
		{
			frmException ef = new frmException(ex);
			ef.ShowDialog();
		}
	}
	
	private void btnSelAll_Click(object sender, System.EventArgs e)
	{
		// Wrapping the loop in BeginInit and EndInit applies all the checkbox changes as one
		// batch.
		gridItems.BeginInit();
		foreach(Xceed.Grid.DataRow dr in gridItems.DataRows)
		{
			dr.Cells["CHECK"].Value = true;
		}
		gridItems.EndInit();
	}
	
	private void btnSelNone_Click(object sender, System.EventArgs e)
	{
		gridItems.BeginInit();
		foreach(Xceed.Grid.DataRow dr in gridItems.DataRows)
		{
			dr.Cells["CHECK"].Value = false;
		}
		gridItems.EndInit();
	}
	
	private void btnOK_Click(object sender, System.EventArgs e)
	{
		// The check reads a freshly built collection and keeps the dialog open until at least one
		// row is checked. Cancel closes the dialog through the button's DialogResult.
		if (SelectedUsers.Count == 0)
		{
			MessageBox.Show(this, ResourceUtils.GetString("PP_UICOMPONENTS_FRMSELECTUSERSCHECK_ERR_NOUSERSELECTED"), ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
			return;
		}
        this.DialogResult = DialogResult.OK;
        Close();
	}
	
	#region InitializeComponent
	/// <summary>
	/// The grid is read-only apart from colCheck, which is the one column set to ReadOnly false.
	/// Rows are sorted ascending by name, and the check column comes first.
	/// </summary>
	private void InitializeComponent()
	{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectUserCheck));
			this.panelClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colEmail = new Xceed.Grid.Column();
			this.colCheck = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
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
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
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
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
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
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(10, 10);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(442, 333);
			this.winPanel1.TabIndex = 107;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// gridItems
			// 
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.AddRange(new Xceed.Grid.Column[] {
																		this.colName,
																		this.colEmail,
																		this.colCheck});
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.AddRange(new Xceed.Grid.Row[] {
																			 this.columnManagerRow1});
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
			this.gridItems.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// colName
			// 
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.VisibleIndex = 1;
			this.colName.Width = 150;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colEmail
			// 
			this.colEmail.VisibleIndex = 2;
			this.colEmail.Width = 150;
			this.colEmail.Initialize("EMAIL", typeof(string));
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
			this.dataRowTemplate1.Cells.AddRange(new Xceed.Grid.Cell[] {
																		   this.celldataRowTemplate1column11,
																		   this.celldataRowTemplate1column12,
																		   this.celldataRowTemplate1column1});
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.CanBeCurrent = false;
			this.celldataRowTemplate1column11.Initialize("NAME");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.CanBeCurrent = false;
			this.celldataRowTemplate1column12.Initialize("EMAIL");
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("CHECK");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.Cells.AddRange(new Xceed.Grid.Cell[] {
																			this.cellcolumnManagerRow1column11,
																			this.cellcolumnManagerRow1column12,
																			this.cellcolumnManagerRow1column1});
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.CanBeCurrent = false;
			this.cellcolumnManagerRow1column11.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.CanBeCurrent = false;
			this.cellcolumnManagerRow1column12.Initialize("EMAIL");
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
			this.panelButtons.TabIndex = 106;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.System;
			// 
			// btnSelNone
			// 
			this.btnSelNone.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSelNone.Image = ((System.Drawing.Image)(resources.GetObject("btnSelNone.Image")));
			this.btnSelNone.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelNone.Location = new System.Drawing.Point(106, 5);
			this.btnSelNone.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnSelNone.Name = "btnSelNone";
			this.btnSelNone.Size = new System.Drawing.Size(112, 24);
			this.btnSelNone.TabIndex = 6;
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
			this.btnSelAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSelAll.Image")));
			this.btnSelAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelAll.Location = new System.Drawing.Point(0, 5);
			this.btnSelAll.Margins = new Xceed.Editors.Margins(5, 0, 0, 0);
			this.btnSelAll.Name = "btnSelAll";
			this.btnSelAll.Size = new System.Drawing.Size(112, 24);
			this.btnSelAll.TabIndex = 2;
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
			// frmSelectUserCheck
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(462, 393);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(470, 300);
			this.Name = "frmSelectUserCheck";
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
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			this.ResumeLayout(false);

	}
	#endregion
	Xceed.Grid.DataRow dataRowTemplate1;
	Xceed.Grid.DataCell celldataRowTemplate1column11;
	Xceed.Grid.DataCell celldataRowTemplate1column12;
	Xceed.Grid.ColumnManagerRow columnManagerRow1;
	Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
	Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
	Xceed.Grid.Column colName;
	Xceed.Grid.Column colEmail;
	Xceed.Grid.Column colCheck;
	Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
	Xceed.Grid.DataCell celldataRowTemplate1column1;
	Xceed.Editors.WinPanel panelButtons;
	Xceed.Editors.WinButton btnOK;
	private System.Windows.Forms.Panel panelButtonsSep1;
	Xceed.Editors.WinButton btnCancel;
	Xceed.Editors.WinButton btnSelAll;
	Xceed.Editors.WinPanel panelButtonsTop1;
	private System.Windows.Forms.Panel panelButtonsTop2;
	private System.Windows.Forms.Panel panel1;
	Xceed.Editors.WinButton btnSelNone;
	Xceed.Editors.WinPanel winPanel1;
	Xceed.Grid.Editors.TextEditor textEditor1;
	Xceed.Grid.Editors.TextEditor textEditor2;
	Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
	Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
	private System.Windows.Forms.ToolTip toolTip;
	/// <summary>
	/// The CHECK, NAME and EMAIL cells of each grid row, together with its Tag, hold all the
	/// dialog's data.
	/// </summary>
	Xceed.Grid.GridControl gridItems;
}
}
