/*
 * Shows the users excluded from a rule in a read-only, multi-select grid and lets the operator add
 * or remove entries. A caller passes the folder to the constructor, loads the grid with FillList,
 * shows the dialog, and on OK reads the edited list back through SelectedUsers. The add handler
 * opens frmRuleSelectUsers and, if that dialog returns OK, rebuilds the grid through FillList with
 * the merged result. Handler exceptions go to frmException, built with the folder's Component, and
 * the window size is restored in the constructor and saved on disposal through LayoutUtils.
 */
#region Using

using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Components;

using Xceed.Grid;
using Xceed.Editors;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;

#endregion

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	/// <summary>
	/// Dialog for editing the users excluded from a rule.
	/// </summary>
	public class frmRuleExceptDialog : System.Windows.Forms.Form
	{
		#region Controls

		private System.Windows.Forms.Panel panelClient;
		public System.Windows.Forms.Panel panelUCClient;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Panel panelDesc;
		public System.Windows.Forms.PictureBox picCaption;
		private System.Windows.Forms.Panel panelCaption_sep2;
		private System.Windows.Forms.Panel panelCaption_sep1;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel panelUsers;
		private Xceed.Grid.GridControl gridItems;
		private Xceed.Grid.Column colEmail;
		private Xceed.Grid.Column colImage;
		private Xceed.Grid.Column colType;
		private Xceed.Grid.DataRow dataRowTemplate1;
		private Xceed.Grid.DataCell celldataRowTemplate1column1;
		private Xceed.Grid.DataCell celldataRowTemplate1column11;
		private Xceed.Grid.DataCell celldataRowTemplate1column13;
		private Xceed.Grid.DataCell celldataRowTemplate1column12;
		private Xceed.Grid.ColumnManagerRow columnManagerRow1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
		private Xceed.Grid.Column colName;
		private Xceed.Grid.Column colPath;
		private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
		private Xceed.Grid.DataCell celldataRowTemplate1column14;
		private System.Windows.Forms.ImageList imagelistItems;
		private Xceed.Editors.WinPanel panelButtons;
		private Xceed.Editors.WinButton btnOK;
		private System.Windows.Forms.Panel panelButtonsSep1;
		private Xceed.Editors.WinButton btnCancel;
		private Xceed.Editors.WinButton btnHelp;
		private Xceed.Editors.WinPanel panelButtonsTop1;
		private System.Windows.Forms.Panel panelButtonsTop2;
		private System.Windows.Forms.Panel panelSep1;
		private System.Windows.Forms.Panel panelUsers_Buttons;
		private Xceed.Editors.WinButton btnAddUser;
		private Xceed.Editors.WinPanel winPanel2;
		private Xceed.Editors.WinButton btnRemoveUser;
		private System.Windows.Forms.Panel panelUsers_sep1;
		private Xceed.Editors.WinPanel winPanel1;
		private Xceed.Grid.Editors.TextEditor textEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor2;
		private Xceed.Grid.Viewers.NumericViewer numericViewer1;
		private Xceed.Grid.Editors.NumericEditor numericEditor1;
		private Xceed.Grid.Editors.TextEditor textEditor3;
		private Xceed.Grid.Editors.TextEditor textEditor4;
		private System.Windows.Forms.Label lblTitleDesc;
		private System.Windows.Forms.Label lblTitle;
		private System.Windows.Forms.Panel panel2;
		private Xceed.Editors.WinButton btnSelAll;
		private System.Windows.Forms.ToolTip toolTip;

		#endregion

		#region Declarations

		/// <summary>
		/// Set once by the constructor; its Component is handed to every frmException, and the
		/// folder itself is passed to frmRuleSelectUsers.
		/// </summary>
		PP_Folder Folder = null;
		/// <summary>
		/// Stays null until FillList runs; btnNew_Click merges it with the grid rows to build the
		/// list handed to the picker.
		/// </summary>
		PP_SelectedUserItems RuleSelectedUsers = null;

		#endregion

		#region Constructor

		public frmRuleExceptDialog(PP_Folder Folder) 
		{	
			try
			{
				InitializeComponent ();
				
				// Update Fonts
				ResourceUtils.UpdateFont(this);
				// Runs after InitializeComponent so a stored size replaces the designer size;
				// Dispose writes it back with SaveControlSize.
				LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

				this.Folder = Folder;

				// Set form caption, title, etc.
				this.Text = ResourceUtils.GetString ("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_CAPTION");
				lblTitle.Text = ResourceUtils.GetString ("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString ("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_TITLEDESC");

				// Column Titles
				colImage.CellViewer = new ImageViewer(imagelistItems);
				// The IMAGE column holds the numeric user type, and the ImageViewer set just above
				// draws the icon at that index from imagelistItems.
				colName.Title = ResourceUtils.GetString ("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_COLNAME");
				colType.Title = ResourceUtils.GetString ("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_COLTYPE");
				colEmail.Title = ResourceUtils.GetString ("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_COLEMAIL");

				// Add/Remove buttons
				btnAddUser.Text = ResourceUtils.GetString ("BTN_ADD");
				btnRemoveUser.Text = ResourceUtils.GetString ("BTN_REMOVE");

				// Bottom buttons

				btnOK.Text = ResourceUtils.GetString ("BTN_OK");
				btnCancel.Text = ResourceUtils.GetString ("BTN_CANCEL");
				btnHelp.Text = ResourceUtils.GetString ("BTN_HELP");
				btnSelAll.Text = ResourceUtils.GetString ("BTN_SELALL");

				// ToolTips
				toolTip.SetToolTip(btnSelAll, ResourceUtils.GetString ("PP4_RULES_WIZARD_STEP2_FRMEXCEPTIPDIALOG_TOOLTIP_SELALL"));
			}
			catch (Exception ex) 
			{
				frmException Dialog = new frmException(ex, this.Folder.Component);
				Dialog.ShowDialog ();
			}
		}

		#endregion

		#region Dispose

		protected override void Dispose(bool disposing) 
		{
			try
			{
				// Layout is saved only on explicit disposal (disposing true), not from a finalizer
				// path.
				if (disposing) 
				{
					// Save Form Layout
					LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if (components != null) 
					{
						components.Dispose ();
					}
				}

				base.Dispose (disposing);
			}
			catch (Exception ex) 
			{
				frmException Dialog = new frmException(ex, Folder.Component);
				Dialog.ShowDialog ();
			}
		}

		#endregion

		#region Public Methods

		#region SelectedUsers

		/// <summary>
		/// Builds a new collection from the grid rows on every read, so removals and additions made
		/// in the dialog are included. Tag is converted back to the int ID and the IMAGE cell to
		/// PP_UserTypeEnum; for example a row with Tag 42 and IMAGE 1 becomes Add(42,
		/// (PP_UserTypeEnum)1, name, email, "", path). The TYPE cell is not read. With no rows the
		/// collection is empty. There is no try here, so a conversion exception reaches the caller.
		/// </summary>
		public PP_SelectedUserItems SelectedUsers 
		{
			get 
			{
				PP_SelectedUserItems SelectedUserItems = new PP_SelectedUserItems ();
				foreach (DataRow SelectedUser in this.gridItems.DataRows) 
				{
					SelectedUserItems.Add(Convert.ToInt32(SelectedUser.Tag), (PP_UserTypeEnum)Convert.ToInt32 (SelectedUser.Cells["IMAGE"].Value), SelectedUser.Cells["NAME"].Value.ToString (), SelectedUser.Cells["EMAIL"].Value.ToString (), "", SelectedUser.Cells["PATH"].Value.ToString ());
				}
				return SelectedUserItems;
			}
		}

		#endregion

		#region FillList

		/// <summary>
		/// Replaces every grid row with the given users and stores RuleSelectedUsers for the add
		/// handler. The BeginInit and EndInit calls around the loop batch the changes. Rows display
		/// in ascending NAME order because of the designer's sort, not in insertion order.
		/// </summary>
		public void FillList(PP_SelectedUserItems SelectedUsers, PP_SelectedUserItems RuleSelectedUsers) 
		{
			try
			{
				this.RuleSelectedUsers = RuleSelectedUsers;

				// BeginInit
				gridItems.BeginInit ();

				// Clear Users
				gridItems.DataRows.Clear ();

				foreach (PP_SelectedUserItem SelectedUser in SelectedUsers) 
				{
					// Get New Row 
					DataRow NewRow = gridItems.DataRows.AddNew ();
					// Cast to int because the IMAGE column is initialised as typeof(int).
					NewRow.Cells["IMAGE"].Value = (int)SelectedUser.Type;
					NewRow.Cells["NAME"].Value = SelectedUser.Name;
					NewRow.Cells["TYPE"].Value = SelectedUser.TypeString;
					NewRow.Cells["EMAIL"].Value = SelectedUser.Email;
					NewRow.Cells["PATH"].Value = SelectedUser.Path;
					// Set Tag
					NewRow.Tag = SelectedUser.ID;
					// Update Cells of Row
					NewRow.EndEdit();
				}

				// EndInit
				gridItems.EndInit ();
			}
			catch (Exception ex) 
			{
				frmException Dialog = new frmException(ex, Folder.Component);
				Dialog.ShowDialog ();
			}
		}

		#endregion 

		#endregion

		#region Controlevents

		/// <summary>
		/// Cancel has no handler; btnCancel closes the form through its designer-set
		/// DialogResult.Cancel.
		/// </summary>
		private void btnOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				DialogResult = DialogResult.OK;
				Close ();
			}
			catch (Exception ex) 
			{
				frmException Dialog = new frmException(ex, Folder.Component);
				Dialog.ShowDialog ();
			}
		}

		#endregion

		#region Select All Users

		/// <summary>
		/// Adds each row not already selected; the Contains check avoids adding a row twice. The
		/// button is created with Visible set to false in InitializeComponent.
		/// </summary>
		private void btnSelAll_Click(object sender, System.EventArgs e)
		{
			try
			{
				gridItems.BeginInit ();
				foreach (DataRow row in gridItems.DataRows) 
				{
					if (!gridItems.SelectedRows.Contains (row)) 
					{
						gridItems.SelectedRows.Add(row);
					}
				}
				gridItems.EndInit ();
			}
			catch (Exception ex) 
			{
				frmException Dialog = new frmException(ex, Folder.Component);
				Dialog.ShowDialog ();
			}
		}

		#endregion

		#region Enable/Disable "del" button

		/// <summary>
		/// btnRemoveUser starts disabled in the designer and is enabled only while at least one row
		/// is selected.
		/// </summary>
		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
		{
			btnRemoveUser.Enabled = (gridItems.SelectedRows.Count > 0);
		}

		#endregion

		#region btnNew_Click
		/// <summary>
		/// Opens the picker and adds the users chosen there. The list passed to frm.FillList joins
		/// the rule's own users and the current grid rows, and a progress form stays open while it
		/// fills. On OK, the picker's users are added to a fresh SelectedUsers collection, whose
		/// returned value FillList uses to rebuild the grid. On any other result the grid is left
		/// unchanged.
		/// </summary>
		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Show Select User List
			frmRuleSelectUsers frm = new frmRuleSelectUsers (Folder);

			// Show Loading - Form
			ProgressFormEx pfrmload = new ProgressFormEx(this.FindForm (), ResourceUtils.GetString ("PROGRESSFORM_DEFAULT_LOADING"), false);

			// Calc elements that cannot be selected (prior chosen elements could not be unselected)
			PP_SelectedUserItems SelectedItems = new PP_SelectedUserItems ();
			SelectedItems.Add (this.RuleSelectedUsers);
			SelectedItems.Add (this.SelectedUsers);
			frm.FillList (SelectedItems);

			// Hide Loading - Form
			pfrmload.CloseIt ();

			// Show Select-User Dialog
			if (frm.ShowDialog (this) == DialogResult.OK) 
			{
				// Add Items To Rule
				this.FillList (this.SelectedUsers.Add(frm.SelectedUsers), this.RuleSelectedUsers);
			}
		}
		#endregion

		#region btnDel_Click

		/// <summary>
		/// Always removes the first selected row until none remain, which relies on each Remove
		/// also dropping that row from SelectedRows; this avoids changing the collection while
		/// enumerating it.
		/// </summary>
		private void btnDel_Click(object sender, System.EventArgs e)
		{
			try
			{
				while (gridItems.SelectedRows.Count > 0) 
				{
					gridItems.SelectedRows[0].Remove ();
				}
			}
			catch (Exception ex) 
			{
				frmException Dialog = new frmException(ex, Folder.Component);
				Dialog.ShowDialog ();
			}
		}
		#endregion

		#region Hilfe

		/// <summary>
		/// Opens the help topic for excluding users.
		/// </summary>
		private void btnHelp_Click(object sender, System.EventArgs e)
		{
			#region Show Help

			HelpUtils.ShowHelp (this,"ExcludeUsers.htm");

			#endregion
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary>
		/// The grid's column keys IMAGE, NAME, TYPE, EMAIL and PATH are the cell names FillList and
		/// SelectedUsers use. PATH is hidden but still holds a value for each row. The grid is
		/// read-only, sorted ascending by NAME, and allows extended multi-row selection.
		/// AcceptButton is btnOK and CancelButton is btnCancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleExceptDialog));
			this.panelClient = new System.Windows.Forms.Panel();
			this.panelUCClient = new System.Windows.Forms.Panel();
			this.winPanel1 = new Xceed.Editors.WinPanel();
			this.gridItems = new Xceed.Grid.GridControl();
			this.colName = new Xceed.Grid.Column();
			this.colEmail = new Xceed.Grid.Column();
			this.colImage = new Xceed.Grid.Column();
			this.colType = new Xceed.Grid.Column();
			this.colPath = new Xceed.Grid.Column();
			this.dataRowTemplate1 = new Xceed.Grid.DataRow();
			this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
			this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
			this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
			this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
			this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
			this.panelUsers_Buttons = new System.Windows.Forms.Panel();
			this.btnAddUser = new Xceed.Editors.WinButton();
			this.winPanel2 = new Xceed.Editors.WinPanel();
			this.btnRemoveUser = new Xceed.Editors.WinButton();
			this.panelUsers_sep1 = new System.Windows.Forms.Panel();
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnSelAll = new Xceed.Editors.WinButton();
			this.panel2 = new System.Windows.Forms.Panel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
			this.panelUsers = new System.Windows.Forms.Panel();
			this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
			this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
			this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
			this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
			this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
			this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.panelClient.SuspendLayout();
			this.panelUCClient.SuspendLayout();
			this.winPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
			this.panelUsers_Buttons.SuspendLayout();
			this.panelButtons.SuspendLayout();
			this.panelDesc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
			this.SuspendLayout();
			// 
			// panelClient
			// 
			this.panelClient.Controls.Add(this.panelUCClient);
			this.panelClient.Controls.Add(this.panelButtons);
			this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelClient.DockPadding.Left = 10;
			this.panelClient.DockPadding.Right = 10;
			this.panelClient.DockPadding.Top = 10;
			this.panelClient.Location = new System.Drawing.Point(0, 40);
			this.panelClient.Name = "panelClient";
			this.panelClient.Size = new System.Drawing.Size(476, 286);
			this.panelClient.TabIndex = 5;
			// 
			// panelUCClient
			// 
			this.panelUCClient.Controls.Add(this.winPanel1);
			this.panelUCClient.Controls.Add(this.panelUsers_Buttons);
			this.panelUCClient.Controls.Add(this.panelSep1);
			this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUCClient.Location = new System.Drawing.Point(10, 10);
			this.panelUCClient.Name = "panelUCClient";
			this.panelUCClient.Size = new System.Drawing.Size(456, 247);
			this.panelUCClient.TabIndex = 0;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Flat;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(456, 215);
			this.winPanel1.TabIndex = 59;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// gridItems
			// 
			this.gridItems.AllowCellNavigation = false;
			this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.gridItems.Columns.Add(this.colName);
			this.gridItems.Columns.Add(this.colEmail);
			this.gridItems.Columns.Add(this.colImage);
			this.gridItems.Columns.Add(this.colType);
			this.gridItems.Columns.Add(this.colPath);
			this.gridItems.DataRowTemplate = this.dataRowTemplate1;
			this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridItems.FixedColumnSplitter.Visible = false;
			this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
			this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
			this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
			this.gridItems.Location = new System.Drawing.Point(0, 0);
			this.gridItems.Name = "gridItems";
			this.gridItems.ReadOnly = true;
			this.gridItems.RowSelectorPane.Visible = false;
			this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.MultiExtended;
			this.gridItems.ShowFocusRectangle = false;
			this.gridItems.Size = new System.Drawing.Size(454, 213);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
																			  this.colName});
			this.gridItems.TabIndex = 56;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			// 
			// colName
			// 
			this.colName.CanBeGrouped = false;
			this.colName.SortDirection = Xceed.Grid.SortDirection.Ascending;
			this.colName.Title = "NAME";
			this.colName.VisibleIndex = 1;
			this.colName.Width = 150;
			this.colName.Initialize("NAME", typeof(string));
			// 
			// colEmail
			// 
			this.colEmail.FormatSpecifier = "";
			this.colEmail.SortDirection = Xceed.Grid.SortDirection.None;
			this.colEmail.Title = "EMAIL";
			this.colEmail.VisibleIndex = 3;
			this.colEmail.Width = 200;
			this.colEmail.Initialize("EMAIL", typeof(string));
			// 
			// colImage
			// 
			this.colImage.CanBeSorted = false;
			this.colImage.MaxWidth = 18;
			this.colImage.MinWidth = 18;
			this.colImage.Title = "";
			this.colImage.VisibleIndex = 0;
			this.colImage.Width = 18;
			this.colImage.Initialize("IMAGE", typeof(int));
			// 
			// colType
			// 
			this.colType.VisibleIndex = 2;
			this.colType.Width = 100;
			this.colType.Initialize("TYPE", typeof(string));
			// 
			// colPath
			// 
			this.colPath.Visible = false;
			this.colPath.VisibleIndex = 4;
			this.colPath.Initialize("PATH", typeof(string));
			// 
			// dataRowTemplate1
			// 
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
			this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
			this.dataRowTemplate1.ShowTreeLine = true;
			// 
			// celldataRowTemplate1column1
			// 
			this.celldataRowTemplate1column1.Initialize("NAME");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.Initialize("EMAIL");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.Initialize("TYPE");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("PATH");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.None;
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
			this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
			this.columnManagerRow1.Height = 16;
			// 
			// cellcolumnManagerRow1column1
			// 
			this.cellcolumnManagerRow1column1.Initialize("NAME");
			// 
			// cellcolumnManagerRow1column11
			// 
			this.cellcolumnManagerRow1column11.Initialize("EMAIL");
			// 
			// cellcolumnManagerRow1column13
			// 
			this.cellcolumnManagerRow1column13.Initialize("IMAGE");
			// 
			// cellcolumnManagerRow1column12
			// 
			this.cellcolumnManagerRow1column12.Initialize("TYPE");
			// 
			// cellcolumnManagerRow1column14
			// 
			this.cellcolumnManagerRow1column14.Initialize("PATH");
			// 
			// panelUsers_Buttons
			// 
			this.panelUsers_Buttons.Controls.Add(this.btnAddUser);
			this.panelUsers_Buttons.Controls.Add(this.winPanel2);
			this.panelUsers_Buttons.Controls.Add(this.btnRemoveUser);
			this.panelUsers_Buttons.Controls.Add(this.panelUsers_sep1);
			this.panelUsers_Buttons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelUsers_Buttons.Location = new System.Drawing.Point(0, 215);
			this.panelUsers_Buttons.Name = "panelUsers_Buttons";
			this.panelUsers_Buttons.Size = new System.Drawing.Size(456, 26);
			this.panelUsers_Buttons.TabIndex = 58;
			// 
			// btnAddUser
			// 
			this.btnAddUser.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnAddUser.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnAddUser.Location = new System.Drawing.Point(268, 2);
			this.btnAddUser.Name = "btnAddUser";
			this.btnAddUser.Size = new System.Drawing.Size(92, 24);
			this.btnAddUser.TabIndex = 15;
			this.btnAddUser.Text = "add";
			this.btnAddUser.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnAddUser.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// winPanel2
			// 
			this.winPanel2.Dock = System.Windows.Forms.DockStyle.Right;
			this.winPanel2.Location = new System.Drawing.Point(360, 2);
			this.winPanel2.Name = "winPanel2";
			this.winPanel2.Size = new System.Drawing.Size(4, 24);
			this.winPanel2.TabIndex = 16;
			// 
			// btnRemoveUser
			// 
			this.btnRemoveUser.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnRemoveUser.Enabled = false;
			this.btnRemoveUser.Location = new System.Drawing.Point(364, 2);
			this.btnRemoveUser.Name = "btnRemoveUser";
			this.btnRemoveUser.Size = new System.Drawing.Size(92, 24);
			this.btnRemoveUser.TabIndex = 17;
			this.btnRemoveUser.Text = "remove";
			this.btnRemoveUser.UIStyle = Xceed.UI.UIStyle.Office2003;
			this.btnRemoveUser.Click += new System.EventHandler(this.btnDel_Click);
			// 
			// panelUsers_sep1
			// 
			this.panelUsers_sep1.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelUsers_sep1.Location = new System.Drawing.Point(0, 0);
			this.panelUsers_sep1.Name = "panelUsers_sep1";
			this.panelUsers_sep1.Size = new System.Drawing.Size(456, 2);
			this.panelUsers_sep1.TabIndex = 11;
			// 
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(0, 241);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(456, 6);
			this.panelSep1.TabIndex = 57;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnSelAll);
			this.panelButtons.Controls.Add(this.panel2);
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 257);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(456, 29);
			this.panelButtons.TabIndex = 107;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2003;
			// 
			// btnSelAll
			// 
			this.btnSelAll.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSelAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSelAll.Image")));
			this.btnSelAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelAll.Location = new System.Drawing.Point(96, 5);
			this.btnSelAll.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
			this.btnSelAll.Name = "btnSelAll";
			this.btnSelAll.Size = new System.Drawing.Size(100, 24);
			this.btnSelAll.TabIndex = 7;
			this.btnSelAll.Visible = false;
			this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
			// 
			// panel2
			// 
			this.panel2.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel2.Location = new System.Drawing.Point(92, 5);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(4, 24);
			this.panel2.TabIndex = 6;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Location = new System.Drawing.Point(268, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(360, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(364, 5);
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(456, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(456, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// panel1
			// 
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.TabIndex = 0;
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(15)), ((System.Byte)(48)), ((System.Byte)(99)));
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(476, 40);
			this.panelDesc.TabIndex = 6;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(444, 16);
			this.lblTitleDesc.TabIndex = 6;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(444, 20);
			this.lblTitle.TabIndex = 7;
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
			// panelCaption_sep2
			// 
			this.panelCaption_sep2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelCaption_sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep2.Location = new System.Drawing.Point(0, 38);
			this.panelCaption_sep2.Name = "panelCaption_sep2";
			this.panelCaption_sep2.Size = new System.Drawing.Size(476, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(476, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// panelUsers
			// 
			this.panelUsers.Location = new System.Drawing.Point(0, 0);
			this.panelUsers.Name = "panelUsers";
			this.panelUsers.TabIndex = 0;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// textEditor1
			// 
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
			// textEditor2
			// 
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
			// numericEditor1
			// 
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
			// textEditor3
			// 
			// 
			// textEditor3.TemplateControl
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
			// textEditor4
			// 
			// 
			// textEditor4.TemplateControl
			// 
			this.textEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
			this.textEditor4.TemplateControl.Controls.Add(this.textEditor4.TemplateControl.TextBoxArea);
			this.textEditor4.TemplateControl.DropDownButton = null;
			this.textEditor4.TemplateControl.Location = new System.Drawing.Point(0, 0);
			this.textEditor4.TemplateControl.Name = "";
			this.textEditor4.TemplateControl.TabIndex = 0;
			this.textEditor4.TemplateControl.TextBoxArea.Name = "";
			this.textEditor4.TemplateControl.TextBoxArea.SelectOnFocus = true;
			this.textEditor4.TemplateControl.TextBoxArea.TabIndex = 0;
			this.textEditor4.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
			// 
			// frmRuleExceptDialog
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(476, 341);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 200);
			this.Name = "frmRuleExceptDialog";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "RuleDescriptionForm";
			this.panelClient.ResumeLayout(false);
			this.panelUCClient.ResumeLayout(false);
			this.winPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
			this.panelUsers_Buttons.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);
			this.panelDesc.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
