/*
 * Lists the users of the PP4_USERS table in a read-only, multi-select grid and hands the rows the
 * user picks back to the caller. The caller builds the form with a folder, whose component
 * supplies the database connection and the context for error dialogs. It then calls FillList with
 * the users to leave out, shows the form, and after OK reads SelectedUsers. OK stays disabled
 * until at least one row is selected, and Select All and cell double-clicks lead to the same
 * result. Most methods catch exceptions and show them in frmException.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Text;
using Xceed.Grid;
using Xceed.Grid.Viewers;
using Xceed.Grid.Editors;
using System.Reflection;

using CodeBase;

using QuariTo.PolicyPatrol.Email.Administration.Utils;
using QuariTo.PolicyPatrol.Email.Administration.Resources;
using Xceed.SmartUI;
using Xceed.Editors;

namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
	public class frmRuleSelectUsers : Form
	{
		#region Private Controls

        private System.Windows.Forms.Panel panelClient;
        public System.Windows.Forms.Panel panelUCClient;

		#endregion

		private System.ComponentModel.IContainer components;
        private Panel panelDesc;
        public PictureBox picCaption;

        #region Private Variables
        
        /// <summary>
        /// Set by the constructor; FillList reaches the Codebase through Folder.Component.Computer,
        /// and every catch block passes Folder.Component to frmException.
        /// </summary>
        private PP_Folder Folder = null;
        /// <summary>
        /// Created on the first key press and then kept, so later keystrokes reuse the same search
        /// object bound to the NAME column.
        /// </summary>
        private GridSearch gridSearch = null;

        #endregion

        private Panel panelCaption_sep2;
        private Panel panelCaption_sep1;
        /// <summary>
        /// Holds columns keyed NAME, EMAIL, IMAGE, TYPE and PATH, sorted ascending by NAME, with
        /// multi-extended selection; PATH is hidden but still read back by SelectedUsers.
        /// </summary>
        private GridControl gridItems;
        private Column colName;
        private Column colEmail;
        private Column colImage;
        private DataRow dataRowTemplate1;
        private DataCell celldataRowTemplate1column1;
        private DataCell celldataRowTemplate1column11;
        private DataCell celldataRowTemplate1column13;
        private ColumnManagerRow columnManagerRow1;
        private ColumnManagerCell cellcolumnManagerRow1column1;
        private ColumnManagerCell cellcolumnManagerRow1column11;
        private ColumnManagerCell cellcolumnManagerRow1column13;
        /// <summary>
        /// 16x16 icons with magenta as the transparent colour, drawn in the IMAGE column through
        /// the viewer set in the constructor.
        /// </summary>
        private ImageList imagelistItems;
        private ColumnManagerCell cellcolumnManagerRow1column12;
        private DataCell celldataRowTemplate1column12;
        private Column colType;
        private Column colPath;
        private ColumnManagerCell cellcolumnManagerRow1column14;
        private DataCell celldataRowTemplate1column14;
        private WinPanel panelButtons;
        private WinButton btnOK;
        private Panel panelButtonsSep1;
        private WinButton btnCancel;
        private WinButton btnHelp;
        private WinPanel panelButtonsTop1;
        private Panel panelButtonsTop2;
        private Panel panel1;
        private WinButton btnSelAll;
        private WinPanel winPanel1;
        private TextEditor textEditor1;
        private TextEditor textEditor2;
        private NumericViewer numericViewer1;
        private NumericEditor numericEditor1;
        private TextEditor textEditor3;
        private TextEditor textEditor4;
        private Label lblTitleDesc;
        private Label lblTitle;
        private Panel panelSep1;
		private ToolTip toolTip;
		
		#region Properties

        /// <summary>
        /// Builds a new collection on every read from the grid's current selection, so it must be
        /// read before the form is disposed; with nothing selected it returns an empty collection.
        /// </summary>
        public PP_SelectedUserItems SelectedUsers
        {
            get
            {
				PP_SelectedUserItems l_retVal = new PP_SelectedUserItems();

                // generate output
                foreach (DataRow rowItem in gridItems.SelectedRows)
                {
                    // The ID comes from the row Tag that FillList set, and the user type from the
                    // raw int in the IMAGE cell; a row filled from USER_ID 7 adds an item with ID
                    // 7.
                    l_retVal.Add(Convert.ToInt32(rowItem.Tag), (PP_UserTypeEnum)Convert.ToInt32(rowItem.Cells["IMAGE"].Value),
                        rowItem.Cells["NAME"].Value.ToString(), rowItem.Cells["EMAIL"].Value.ToString(), "", rowItem.Cells["PATH"].Value.ToString());
                }

                return l_retVal;
            }
        }
        
        #endregion

		#region Constructor

        /// <summary>
        /// InitializeComponent must run first because every later line sets properties on the
        /// controls it creates.
        /// </summary>
        public frmRuleSelectUsers(PP_Folder Folder)
		{
			try
			{				
				//
				// Required for Windows Form Designer support
				//
				InitializeComponent();

                ResourceUtils.UpdateFont(this);

                this.Folder = Folder;

                // Restores the form size saved by SaveControlSize in Dispose, so the dialog
                // reopens at the size the user left it.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_CAPTION");
                lblTitle.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_TITLE");
				lblTitleDesc.Text = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_TITLEDESC");

                // Only the visible titles are localized; the PATH column is hidden, so its title
                // is left as the designer set it.
                colName.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_COLNAME");
                colType.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_COLTYPE");
                colEmail.Title = ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_COLEMAIL");
                // Makes the integer in each IMAGE cell show as an icon from imagelistItems instead
                // of a number.
                colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);

                btnOK.Text = ResourceUtils.GetString("BTN_OK");
                btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
				btnSelAll.Text = ResourceUtils.GetString("BTN_SELALL");
				toolTip.SetToolTip(btnSelAll, ResourceUtils.GetString("PP4_RULES_WIZARD_STEP2_FRMSELECTUSERDIALOG_TOOLTIP_SELALL"));
			}
			catch (Exception ex)
			{
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
			}
		}

		#endregion

		#region Dispose
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			try
			{
				if( disposing )
				{
                    // Saves the size only on an explicit dispose, before the components container
                    // is released.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

					if(components != null)
					{
						components.Dispose();
					}
				}

				base.Dispose( disposing );
			}
			catch(Exception ex)
			{
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
			}
		}
		#endregion

		#region Form code
        /// <summary>
        /// Clears and refills the grid, so calling it again replaces the list instead of appending
        /// to it. ExludeUsers must not be null, or the first GetByID call throws, and that
        /// exception is shown through frmException.
        /// </summary>
        public void FillList(PP_SelectedUserItems ExludeUsers)
        {
            try
            {
                gridItems.BeginInit();

                // clear list items
                gridItems.DataRows.Clear();
                
                // Opens the table on the component's shared Codebase; the error code is checked at
                // once, and on failure a data-error dialog is shown and no rows are loaded.
                Data4 tblUser = new Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                if (Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError fdt = new frmDataError(Folder.Component.Computer.Codebase);
                    fdt.ShowDialog();
                    fdt.Dispose();
                    return;
                }
				
				Field4 fldUserID = new Field4(tblUser, "USER_ID");
				Field4 fldName = new Field4(tblUser, "NAME");
				Field4 fldType = new Field4(tblUser, "TYPE");
				Field4 fldEmail = new Field4(tblUser, "EMAIL");
				Field4 fldPath = new Field4(tblUser, "PATH");

                // Walks every record from the first until eof() turns nonzero; skip(1) at the end
                // of each pass advances the cursor.
                tblUser.top();
                while (tblUser.eof() == 0)
                {
                    // Leaves out records marked deleted and users already in ExludeUsers; if
                    // ExludeUsers holds ID 7, the record with USER_ID 7 gets no row.
                    if (tblUser.deleted() == 0 && ExludeUsers.GetByID(fldUserID.getInt()) == null)
                    {

                        DataRow newRow = gridItems.DataRows.AddNew();

                        newRow.Cells["NAME"].Value = fldName.str();
                        newRow.Cells["EMAIL"].Value = fldEmail.str();
                        // IMAGE keeps the raw type number for the icon and for SelectedUsers,
                        // while TYPE below holds only its display text.
                        newRow.Cells["IMAGE"].Value = fldType.getInt();
                        newRow.Cells["PATH"].Value = fldPath.str();
                        newRow.Cells["TYPE"].Value = PP_SelectedUserItem.GetTypeString((PP_UserTypeEnum)fldType.getInt());

                        // Tag is the only place the user ID is kept, since no column holds it.
                        newRow.Tag = fldUserID.getInt();
                        newRow.EndEdit();
                    }

                    tblUser.skip(1);
				}
				
				tblUser.close();
			
				// Clears the selection so the dialog opens with nothing selected.
				gridItems.SelectedRows.Clear();	                

				gridItems.Scroll( ScrollDirection.Top );

                gridItems.EndInit();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
        }        

        /// <summary>
        /// Selects every data row, adding only rows not already selected so that no row goes into
        /// SelectedRows twice.
        /// </summary>
        private void btnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                gridItems.BeginInit();
                foreach (DataRow rowItem in gridItems.DataRows)
                {
                    if (!gridItems.SelectedRows.Contains(rowItem))
                    {
                        gridItems.SelectedRows.Add(rowItem);
                    }
                }
                gridItems.EndInit();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
        }

        #endregion

        private void gridItems_SelectedRowsChanged(object sender, EventArgs e)
        {
            try
            {
                // With 0 selected rows OK is disabled, and with 1 or more it is enabled, which
                // keeps SelectedUsers from being accepted empty through the button.
                btnOK.Enabled = (gridItems.SelectedRows.Count > 0);
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
        }

        /// <summary>
        /// Wired to the NAME, EMAIL, IMAGE and TYPE cells. It checks the selection itself because
        /// btnOK_Click closes the dialog with OK without any check.
        /// </summary>
        private void celldataRowTemplate1column13_DoubleClick(object sender, EventArgs e)
        {
            try
            {
                if (gridItems.SelectedRows.Count > 0)
                {
                    btnOK_Click(sender, e);
                }
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            try
            {
                // Setting DialogResult before Close lets the caller tell OK apart from Cancel,
                // which returns Cancel through btnCancel's DialogResult.
                DialogResult = DialogResult.OK;
                Close();
            }
            catch (Exception ex)
            {
                frmException frm = new frmException(ex, this.Folder.Component);
                frm.ShowDialog();
            }
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // Opens the help topic SelectUsers.htm through HelpUtils.
            HelpUtils.ShowHelp(this, "SelectUsers.htm");
        }

        private void gridItems_KeyPress(object sender, KeyPressEventArgs e)
        {
            // search usage
            // first time
            if (gridSearch == null)
            {
                // NAME is the column the search matches typed characters against; each key press
                // is passed to DoSearch below.
                gridSearch = new GridSearch(gridItems, "NAME");
            }

            // search
            gridSearch.DoSearch(e.KeyChar);
        }

        #region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmRuleSelectUsers));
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
			this.panelSep1 = new System.Windows.Forms.Panel();
			this.panelButtons = new Xceed.Editors.WinPanel();
			this.btnSelAll = new Xceed.Editors.WinButton();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnOK = new Xceed.Editors.WinButton();
			this.panelButtonsSep1 = new System.Windows.Forms.Panel();
			this.btnCancel = new Xceed.Editors.WinButton();
			this.btnHelp = new Xceed.Editors.WinButton();
			this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
			this.panelButtonsTop2 = new System.Windows.Forms.Panel();
			this.panelDesc = new System.Windows.Forms.Panel();
			this.lblTitleDesc = new System.Windows.Forms.Label();
			this.lblTitle = new System.Windows.Forms.Label();
			this.picCaption = new System.Windows.Forms.PictureBox();
			this.panelCaption_sep2 = new System.Windows.Forms.Panel();
			this.panelCaption_sep1 = new System.Windows.Forms.Panel();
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
			this.panelClient.Size = new System.Drawing.Size(592, 268);
			this.panelClient.TabIndex = 5;
			// 
			// panelUCClient
			// 
			this.panelUCClient.Controls.Add(this.winPanel1);
			this.panelUCClient.Controls.Add(this.panelSep1);
			this.panelUCClient.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelUCClient.Location = new System.Drawing.Point(10, 10);
			this.panelUCClient.Name = "panelUCClient";
			this.panelUCClient.Size = new System.Drawing.Size(572, 229);
			this.panelUCClient.TabIndex = 0;
			// 
			// winPanel1
			// 
			this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Flat;
			this.winPanel1.Controls.Add(this.gridItems);
			this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.winPanel1.Location = new System.Drawing.Point(0, 0);
			this.winPanel1.Name = "winPanel1";
			this.winPanel1.Size = new System.Drawing.Size(572, 223);
			this.winPanel1.TabIndex = 55;
			this.winPanel1.UIStyle = Xceed.UI.UIStyle.VisualStudio2005;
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
			this.gridItems.Size = new System.Drawing.Size(570, 221);
			this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
            this.colName});
			this.gridItems.TabIndex = 54;
			this.gridItems.UIStyle = Xceed.UI.UIStyle.VisualStudio2005;
			this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
			this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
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
			this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column13_DoubleClick);
			this.celldataRowTemplate1column1.Initialize("NAME");
			// 
			// celldataRowTemplate1column11
			// 
			this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column13_DoubleClick);
			this.celldataRowTemplate1column11.Initialize("EMAIL");
			// 
			// celldataRowTemplate1column13
			// 
			this.celldataRowTemplate1column13.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column13_DoubleClick);
			this.celldataRowTemplate1column13.Initialize("IMAGE");
			// 
			// celldataRowTemplate1column12
			// 
			this.celldataRowTemplate1column12.DoubleClick += new System.EventHandler(this.celldataRowTemplate1column13_DoubleClick);
			this.celldataRowTemplate1column12.Initialize("TYPE");
			// 
			// celldataRowTemplate1column14
			// 
			this.celldataRowTemplate1column14.Initialize("PATH");
			// 
			// columnManagerRow1
			// 
			this.columnManagerRow1.AllowColumnReorder = false;
			this.columnManagerRow1.AutoHeightMode = Xceed.Grid.AutoHeightMode.Compatible;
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
			// panelSep1
			// 
			this.panelSep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelSep1.Location = new System.Drawing.Point(0, 223);
			this.panelSep1.Name = "panelSep1";
			this.panelSep1.Size = new System.Drawing.Size(572, 6);
			this.panelSep1.TabIndex = 56;
			// 
			// panelButtons
			// 
			this.panelButtons.Controls.Add(this.btnSelAll);
			this.panelButtons.Controls.Add(this.panel1);
			this.panelButtons.Controls.Add(this.btnOK);
			this.panelButtons.Controls.Add(this.panelButtonsSep1);
			this.panelButtons.Controls.Add(this.btnCancel);
			this.panelButtons.Controls.Add(this.btnHelp);
			this.panelButtons.Controls.Add(this.panelButtonsTop1);
			this.panelButtons.Controls.Add(this.panelButtonsTop2);
			this.panelButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtons.Location = new System.Drawing.Point(10, 239);
			this.panelButtons.Name = "panelButtons";
			this.panelButtons.Size = new System.Drawing.Size(572, 29);
			this.panelButtons.TabIndex = 106;
			this.panelButtons.UIStyle = Xceed.UI.UIStyle.VisualStudio2005;
			// 
			// btnSelAll
			// 
			this.btnSelAll.Dock = System.Windows.Forms.DockStyle.Left;
			this.btnSelAll.Image = ((System.Drawing.Image)(resources.GetObject("btnSelAll.Image")));
			this.btnSelAll.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.btnSelAll.Location = new System.Drawing.Point(96, 5);
			this.btnSelAll.Margins = new Xceed.Editors.Margins(3, 0, 0, 0);
			this.btnSelAll.Name = "btnSelAll";
			this.btnSelAll.Size = new System.Drawing.Size(130, 24);
			this.btnSelAll.TabIndex = 6;
			this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
			// 
			// panel1
			// 
			this.panel1.Dock = System.Windows.Forms.DockStyle.Left;
			this.panel1.Location = new System.Drawing.Point(92, 5);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(4, 24);
			this.panel1.TabIndex = 5;
			// 
			// btnOK
			// 
			this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnOK.Enabled = false;
			this.btnOK.Location = new System.Drawing.Point(384, 5);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(92, 24);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "BTN_OK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// panelButtonsSep1
			// 
			this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panelButtonsSep1.Location = new System.Drawing.Point(476, 5);
			this.panelButtonsSep1.Name = "panelButtonsSep1";
			this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
			this.panelButtonsSep1.TabIndex = 4;
			// 
			// btnCancel
			// 
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnCancel.Location = new System.Drawing.Point(480, 5);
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
			this.panelButtonsTop1.Size = new System.Drawing.Size(572, 4);
			this.panelButtonsTop1.TabIndex = 0;
			// 
			// panelButtonsTop2
			// 
			this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
			this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
			this.panelButtonsTop2.Name = "panelButtonsTop2";
			this.panelButtonsTop2.Size = new System.Drawing.Size(572, 1);
			this.panelButtonsTop2.TabIndex = 1;
			// 
			// panelDesc
			// 
			this.panelDesc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(15)))), ((int)(((byte)(48)))), ((int)(((byte)(99)))));
			this.panelDesc.Controls.Add(this.lblTitleDesc);
			this.panelDesc.Controls.Add(this.lblTitle);
			this.panelDesc.Controls.Add(this.picCaption);
			this.panelDesc.Controls.Add(this.panelCaption_sep2);
			this.panelDesc.Controls.Add(this.panelCaption_sep1);
			this.panelDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.panelDesc.Location = new System.Drawing.Point(0, 0);
			this.panelDesc.Name = "panelDesc";
			this.panelDesc.Size = new System.Drawing.Size(592, 40);
			this.panelDesc.TabIndex = 6;
			// 
			// lblTitleDesc
			// 
			this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
			this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
			this.lblTitleDesc.Name = "lblTitleDesc";
			this.lblTitleDesc.Size = new System.Drawing.Size(560, 16);
			this.lblTitleDesc.TabIndex = 12;
			this.lblTitleDesc.Text = "[description]";
			// 
			// lblTitle
			// 
			this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
			this.lblTitle.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.lblTitle.ForeColor = System.Drawing.Color.White;
			this.lblTitle.Location = new System.Drawing.Point(32, 0);
			this.lblTitle.Name = "lblTitle";
			this.lblTitle.Size = new System.Drawing.Size(560, 20);
			this.lblTitle.TabIndex = 13;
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
			this.panelCaption_sep2.Size = new System.Drawing.Size(592, 1);
			this.panelCaption_sep2.TabIndex = 2;
			// 
			// panelCaption_sep1
			// 
			this.panelCaption_sep1.BackColor = System.Drawing.Color.White;
			this.panelCaption_sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelCaption_sep1.Location = new System.Drawing.Point(0, 39);
			this.panelCaption_sep1.Name = "panelCaption_sep1";
			this.panelCaption_sep1.Size = new System.Drawing.Size(592, 1);
			this.panelCaption_sep1.TabIndex = 3;
			// 
			// imagelistItems
			// 
			this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
			this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
			this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
			// 
			// textEditor1
			// 
			this.textEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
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
			this.textEditor2.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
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
			this.numericEditor1.TemplateControl.AllowDropDown = false;
			this.numericEditor1.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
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
			this.textEditor3.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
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
			this.textEditor4.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Sunken;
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
			// frmRuleSelectUsers
			// 
			this.AcceptButton = this.btnOK;
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.BackColor = System.Drawing.SystemColors.Window;
			this.CancelButton = this.btnCancel;
			this.ClientSize = new System.Drawing.Size(592, 323);
			this.ControlBox = false;
			this.Controls.Add(this.panelClient);
			this.Controls.Add(this.panelDesc);
			this.DockPadding.Bottom = 15;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(600, 200);
			this.Name = "frmRuleSelectUsers";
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
