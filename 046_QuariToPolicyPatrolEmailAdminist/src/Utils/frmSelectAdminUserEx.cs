/*
 * Shows a modal picker that lists records from the PP4_USERS table in a read-only grid and returns
 * the rows the user selected. A caller constructs the form for single or multiple selection, calls
 * FillSecurityList to load rows, shows the dialog, and on OK reads SelectedAdminUsers or
 * SelectedPPUsers. Each property filters the selected rows by the hidden TYPE cell and turns each
 * row's Tag, which holds the USER_ID read at load time, back into an int. The form's size is
 * restored on construction and saved on disposal. Many methods show exceptions in a frmException
 * dialog instead of rethrowing them.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Xceed.Grid;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
	public class frmSelectAdminUserEx : System.Windows.Forms.Form
	{
        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.ImageList imagelistUsers;
        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.Panel panelCaption_Sep1;
        private System.Windows.Forms.Panel panelCaption_Sep2;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelSep1;
        private System.Windows.Forms.PictureBox picCaption;
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.DataRow dataRowTemplate1;
        /// <summary>
        /// Values in the IMAGE column are shown as pictures through the ImageViewer that the
        /// constructor builds over imagelistUsers.
        /// </summary>
        private Xceed.Grid.Column colImage;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.Column colUser;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column11;
        private Xceed.Editors.WinPanel panelButtons;
        private Xceed.Editors.WinButton btnOK;
        private System.Windows.Forms.Panel panelButtonsSep1;
        private Xceed.Editors.WinButton btnCancel;
        private Xceed.Editors.WinButton btnHelp;
        private Xceed.Editors.WinPanel panelButtonsTop1;
        private System.Windows.Forms.Panel panelButtonsTop2;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Grid.Viewers.NumericViewer numericViewer1;
        private Xceed.Grid.Editors.NumericEditor numericEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor1;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
        private Xceed.Grid.Group group1;
        private Xceed.Grid.GroupManagerRow groupManagerRow1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
        private Xceed.Grid.DataCell celldataRowTemplate1column12;
        /// <summary>
        /// TYPE and EMAIL are hidden columns, but the selection properties still read their cells,
        /// and group1 groups rows by TYPE.
        /// </summary>
        private Xceed.Grid.Column colType;
        private Xceed.Grid.TextRow textRow1;
        private Xceed.Grid.Column colEmail;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
        private Xceed.Grid.DataCell celldataRowTemplate1column13;

        /// <summary>
        /// Stays null until the first key press in the grid; after that the same instance handles
        /// every later keystroke.
        /// </summary>
        private GridSearch gridSearch = null;

        public frmSelectAdminUserEx(bool MultiSelect)
		{
            try
            {
                //
                // Required for Windows Form Designer support
                //
                InitializeComponent();

                // LoadControlSize here pairs with SaveControlSize in Dispose, so the size a user
                // leaves the dialog at is the size it opens with next time.
                QuariTo.PolicyPatrol.Email.Administration.Resources.ResourceUtils.UpdateFont((Control)this);
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                //resources
                this.Text = ResourceUtils.GetString("FRM_ADDUSER_CAPTION");
                lblTitle.Text = ResourceUtils.GetString("FRM_ADDUSER_TITLE");
                lblTitleDesc.Text = ResourceUtils.GetString("FRM_ADDUSER_TITLEDESC");

                // This has to run after InitializeComponent, because imagelistUsers gets its
                // images there.
                colImage.CellViewer = new ImageViewer(imagelistUsers);
                colUser.Title = ResourceUtils.GetString("FRM_ADDUSER_COLNAME");

                btnOK.Text = ResourceUtils.GetString("BTN_OK");
                btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text = ResourceUtils.GetString("BTN_HELP");

                // With MultiExtended the user can shift- or control-click several rows; the
                // selection properties then return one entry per matching selected row.
                gridItems.SelectionMode = MultiSelect ? SelectionMode.MultiExtended : SelectionMode.One;
            }
            catch (Exception Ex)
            {
                frmException f = new frmException(Ex);
                f.ShowDialog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            try
            {
                if (disposing)
                {
                    // The size is saved before the components and base controls are disposed,
                    // while the form still holds its current bounds.
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);
                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception Ex)
            {
                frmException f = new frmException(Ex);
                f.ShowDialog();
            }
        }

        /// <summary>
        /// Returns the currently selected admin users
        /// </summary>
        public PP_SelectedItems SelectedAdminUsers
        {
            get
            {
                // Only selected rows whose TYPE cell is 0 are taken; the Tag goes in as the id and
                // the IMAGE value as text.
                PP_SelectedItems L = new PP_SelectedItems();
                foreach (DataRow row in gridItems.SelectedRows)
                {
                    if (Convert.ToInt32(row.Cells["TYPE"].Value) == 0)
                    {
                        L.Add(Convert.ToInt32(row.Tag), row.Cells["USER"].Value.ToString(), row.Cells["IMAGE"].Value.ToString());
                    }
                }

                return L;
            }
        }

        /// <summary>
        /// Returns the currently selected PolicyPatrol users
        /// </summary>
        public PP_SelectedUserItems SelectedPPUsers
        {
            get
            {
                PP_SelectedUserItems L = new PP_SelectedUserItems();
                foreach (DataRow row in gridItems.SelectedRows)
                {
                    if (Convert.ToInt32(row.Cells["TYPE"].Value) == 1)
                    {                        
                        // IMAGE doubles as the user kind here: 2 maps to User and any other value
                        // to Other. FillSecurityList stores 2 for a TYPE 0 record and 3 for a
                        // TYPE 1 record, so a TYPE 0 record comes back as User.
                        L.Add(Convert.ToInt32(row.Tag), (Convert.ToInt32(row.Cells["IMAGE"].Value) == 2) ? PP_UserTypeEnum.User : PP_UserTypeEnum.Other, row.Cells["USER"].Value.ToString(), row.Cells["EMAIL"].Value.ToString(), "", "");
                    }
                }

                return L;
            }
        }

        /// <summary>
        /// Fills the users listview with available admin users / pp users
        /// </summary>
        /// <param name="excludelist">A list of users to exclude, pass in empty list if not required</param>
        public void FillSecurityList(CodeBase.Code4 Codebase, ArrayList excludelist)
        {
            try
            {
                gridItems.DataRows.Clear();

                // Opening the table sets Codebase.errorCode on failure; the data error dialog is
                // shown and the grid is left empty, because it was cleared above.
                CodeBase.Data4 Users = new CodeBase.Data4(Codebase, "PP4_USERS");
                if (Codebase.errorCode != 0)
                {
                    frmDataError f = new frmDataError(Codebase);
                    f.ShowDialog();
                    f.Dispose();
                    return;
                }
                CodeBase.Field4 uid_f = new CodeBase.Field4(Users, "USER_ID");
                CodeBase.Field4 type_f = new CodeBase.Field4(Users, "TYPE");
                CodeBase.Field4 name_f = new CodeBase.Field4(Users, "NAME");
                CodeBase.Field4 email_f = new CodeBase.Field4(Users, "EMAIL");

                Users.top();
                // Walks the table from its first record to eof one record at a time. Deleted
                // records and any TYPE other than 0 or 1 are skipped, so a record with TYPE 5
                // never reaches the grid.
                while (Users.eof() == 0)
                {
                    if (Users.deleted() == 0)
                    {
                        string name = name_f.str();
                        if (type_f.getInt() == 0 || type_f.getInt() == 1)
                        {
                            if (!ExistsInExcludeList(name, excludelist))
                            {
                                DataRow newrow = (DataRow)gridItems.DataRows.AddNew();

                                // Every added row gets TYPE 1, and the record's own type is
                                // carried only by IMAGE (2 for 0, 3 for 1).
                                newrow.Cells["IMAGE"].Value = (type_f.getInt() == 0) ? 2 : 3;
                                newrow.Cells["USER"].Value = name;
                                newrow.Cells["EMAIL"].Value = email_f.str();
                                newrow.Cells["TYPE"].Value = 1;
                                // The Tag keeps the USER_ID, so the selection properties can
                                // return ids that never appear in a visible column.
                                newrow.Tag = uid_f.getInt();

                                // EndEdit commits the row that AddNew opened; the cell values are
                                // set before it so they are part of that commit.
                                newrow.EndEdit();
                            }
                        }
                    }

                    Users.skip(1);
                }
                Users.close();

                // Scrolling happens after the loop so it acts on the full, USER-sorted list.
                gridItems.Scroll(ScrollDirection.Bottom);
                gridItems.EndInit();
            }
            catch (Exception e)
            {
                frmException f = new frmException(e);
                f.ShowDialog();                
            }
        }


        /// <summary>
        /// Checks if item exists in the exclude list
        /// </summary>
        private bool ExistsInExcludeList(string item, ArrayList excludelist)
        {
            try
            {
                // The match ignores case, so an exclude entry "Admin" hides a record named
                // "admin". An empty list excludes nothing.
                foreach (string s in excludelist)
                {
                    if (s.ToLower().Equals(item.ToLower()))
                    {
                        return true;
                    }
                }
            }
            catch (Exception e)
            {
                // If the loop throws, for example on an element that is not a string, the dialog
                // is shown and the method falls through to false, so that record is still added.
                frmException f = new frmException(e);
                f.ShowDialog();                
            }
            return false;
        }

		private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Keeps OK usable only while at least one row is selected, for both single and
                // multiple selection.
                btnOK.Enabled = (gridItems.SelectedRows.Count > 0);
            }
            catch (Exception Ex)
            {
                frmException f = new frmException(Ex);
                f.ShowDialog();
            }
		}

        /// <summary>
        /// Wired to both the IMAGE and the USER cells of the row template, so double-clicking
        /// either visible cell accepts the dialog.
        /// </summary>
        private void celldataRowTemplate1column1_DoubleClick(object sender, System.EventArgs e)
        {
            try
            {
                if (gridItems.SelectedRows.Count > 0)
                {
                    this.DialogResult = DialogResult.OK;
                    this.Close();				
                }
            }
            catch (Exception Ex)
            {
                frmException f = new frmException(Ex);
                f.ShowDialog();
            }
        }    
  
        private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (gridSearch == null)
            {
                // The search is tied to the USER column, which matches the column the grid sorts
                // by.
                gridSearch = new GridSearch(gridItems, "USER");
            }
            gridSearch.DoSearch(e.KeyChar);
        }

        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Closing with OK on an empty selection is refused here as well, so an OK result
            // always comes with a selection.
            if (gridItems.SelectedRows.Count == 0)
            {
                return;
            }

            this.DialogResult = DialogResult.OK;
            this.Close();
        }

        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            // Opens the AddUser.htm help topic with this form as the owner.
            HelpUtils.ShowHelp(this, "AddUser.htm");
        }

        /// <summary>
        /// Builds the layout: a caption band at the top, the grid filling the client panel, and a
        /// button bar below it. The grid is sorted by USER in ascending order and grouped by TYPE
        /// with a hidden group header. OK and Cancel are set as the Accept and Cancel buttons, so
        /// Enter and Escape reach them.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectAdminUserEx));
            this.panelClient = new System.Windows.Forms.Panel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colImage = new Xceed.Grid.Column();
            this.colUser = new Xceed.Grid.Column();
            this.colType = new Xceed.Grid.Column();
            this.colEmail = new Xceed.Grid.Column();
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
            this.group1 = new Xceed.Grid.Group();
            this.textRow1 = new Xceed.Grid.TextRow();
            this.groupManagerRow1 = new Xceed.Grid.GroupManagerRow();
            this.panelSep1 = new System.Windows.Forms.Panel();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnOK = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Xceed.Editors.WinButton();
            this.btnHelp = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.panelButtonsTop2 = new System.Windows.Forms.Panel();
            this.imagelistUsers = new System.Windows.Forms.ImageList(this.components);
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
            this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.panelClient.SuspendLayout();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.panelCaption.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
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
            this.panelClient.Location = new System.Drawing.Point(0, 40);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(644, 382);
            this.panelClient.TabIndex = 3;
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Etched;
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(10, 10);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(624, 337);
            this.winPanel1.TabIndex = 0;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2000;
            // 
            // gridItems
            // 
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colUser);
            this.gridItems.Columns.Add(this.colType);
            this.gridItems.Columns.Add(this.colEmail);
            this.gridItems.DataRowTemplate = this.dataRowTemplate1;
            this.gridItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItems.FixedColumnSplitter.Visible = false;
            this.gridItems.FixedHeaderRows.Add(this.columnManagerRow1);
            this.gridItems.GridLineBackColor = System.Drawing.Color.Transparent;
            this.gridItems.GridLineColor = System.Drawing.Color.Transparent;
            this.gridItems.GroupTemplates.Add(this.group1);
            this.gridItems.Location = new System.Drawing.Point(0, 0);
            this.gridItems.Name = "gridItems";
            this.gridItems.ReadOnly = true;
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.ShowFocusRectangle = false;
            this.gridItems.Size = new System.Drawing.Size(622, 335);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colUser});
            this.gridItems.TabIndex = 0;
            this.gridItems.UIStyle = Xceed.UI.UIStyle.Office2000;
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
            // 
            // colImage
            // 
            this.colImage.CanBeSorted = false;
            this.colImage.SortDirection = Xceed.Grid.SortDirection.None;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // colUser
            // 
            this.colUser.SortDirection = Xceed.Grid.SortDirection.Ascending;
            this.colUser.VisibleIndex = 1;
            this.colUser.Width = 230;
            this.colUser.Initialize("USER", typeof(string));
            // 
            // colType
            // 
            this.colType.SortDirection = Xceed.Grid.SortDirection.None;
            this.colType.Visible = false;
            this.colType.VisibleIndex = 2;
            this.colType.Initialize("TYPE", typeof(int));
            // 
            // colEmail
            // 
            this.colEmail.Visible = false;
            this.colEmail.VisibleIndex = 3;
            this.colEmail.Initialize("EMAIL", typeof(string));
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
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            this.celldataRowTemplate1column1.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column1_DoubleClick);
            this.celldataRowTemplate1column11.Initialize("USER");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.Initialize("TYPE");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.Initialize("EMAIL");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
            this.columnManagerRow1.Height = 17;
            // 
            // cellcolumnManagerRow1column1
            // 
            this.cellcolumnManagerRow1column1.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column11
            // 
            this.cellcolumnManagerRow1column11.Initialize("USER");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("TYPE");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("EMAIL");
            // 
            // group1
            // 
            this.group1.FooterRows.Add(this.textRow1);
            this.group1.GroupBy = "TYPE";
            this.group1.GroupByRowTitle = "";
            this.group1.HeaderRows.Add(this.groupManagerRow1);
            this.group1.SideMargin.Visible = false;
            // 
            // textRow1
            // 
            this.textRow1.BackColor = System.Drawing.SystemColors.Control;
            this.textRow1.Height = 2;
            // 
            // groupManagerRow1
            // 
            this.groupManagerRow1.Visible = false;
            // 
            // panelSep1
            // 
            this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSep1.Location = new System.Drawing.Point(10, 347);
            this.panelSep1.Name = "panelSep1";
            this.panelSep1.Size = new System.Drawing.Size(624, 6);
            this.panelSep1.TabIndex = 8;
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
            this.panelButtons.Location = new System.Drawing.Point(10, 353);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(624, 29);
            this.panelButtons.TabIndex = 101;
            this.panelButtons.UIStyle = Xceed.UI.UIStyle.Office2000;
            // 
            // btnOK
            // 
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(436, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // panelButtonsSep1
            // 
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsSep1.Location = new System.Drawing.Point(528, 5);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
            this.panelButtonsSep1.TabIndex = 4;
            // 
            // btnCancel
            // 
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(532, 5);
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
            this.panelButtonsTop1.Size = new System.Drawing.Size(624, 4);
            this.panelButtonsTop1.TabIndex = 0;
            // 
            // panelButtonsTop2
            // 
            this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop2.Name = "panelButtonsTop2";
            this.panelButtonsTop2.Size = new System.Drawing.Size(624, 1);
            this.panelButtonsTop2.TabIndex = 1;
            // 
            // imagelistUsers
            // 
            this.imagelistUsers.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistUsers.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistUsers.ImageStream")));
            this.imagelistUsers.TransparentColor = System.Drawing.Color.Magenta;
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
            this.panelCaption.Size = new System.Drawing.Size(644, 40);
            this.panelCaption.TabIndex = 4;
            // 
            // lblTitleDesc
            // 
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(612, 16);
            this.lblTitleDesc.TabIndex = 10;
            this.lblTitleDesc.Text = "[description]";
            // 
            // lblTitle
            // 
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.White;
            this.lblTitle.Location = new System.Drawing.Point(32, 0);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(612, 20);
            this.lblTitle.TabIndex = 11;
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
            this.panelCaption_Sep1.Size = new System.Drawing.Size(644, 1);
            this.panelCaption_Sep1.TabIndex = 2;
            // 
            // panelCaption_Sep2
            // 
            this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
            this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
            this.panelCaption_Sep2.Name = "panelCaption_Sep2";
            this.panelCaption_Sep2.Size = new System.Drawing.Size(644, 1);
            this.panelCaption_Sep2.TabIndex = 3;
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
            // frmSelectAdminUserEx
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(644, 437);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelCaption);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "frmSelectAdminUserEx";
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
            this.panelCaption.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            this.ResumeLayout(false);

        }
	}
}
