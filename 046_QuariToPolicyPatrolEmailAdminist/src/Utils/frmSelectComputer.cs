/*
 * Shows a dialog that lists computer entries from the directory in a read-only, name-sorted,
 * single-selection grid and hands back the chosen name. The caller fills the grid with one of
 * three loaders. Each loader clears the grid, gets a naming context from rootDSE, runs a paged
 * subtree LDAP search and adds one row per matching entry. Accepting through the OK button, the
 * Enter key or a double-click on a cell closes the form with DialogResult.OK only when a row is
 * selected; the caller then reads ComputerName. Typed keys move the grid selection through a
 * GridSearch on the NAME column. The form's size is loaded in the constructor and saved again on
 * dispose.
 */
using System;
using System.Resources;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Reflection;
using System.Windows.Forms;
using System.DirectoryServices;
using Xceed.SmartUI;
using Xceed.SmartUI.Controls;
using Xceed.Utils.Data;
using Xceed.Grid;
using Xceed.Grid.Persistence;
using Xceed.Grid.Editors;
using Xceed.Grid.Viewers;
using Xceed.Editors;
using QuariTo.PolicyPatrol.Email.Administration.Resources;

namespace QuariTo.PolicyPatrol.Email.Administration.Utils
{
    /// <summary>
    /// Dialog that lets the user pick a computer from the directory.
    /// </summary>
    public class frmSelectComputer : System.Windows.Forms.Form
    {
        #region Private Class Members

        private System.Windows.Forms.Panel panelCaption;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Panel panelCaption_Sep1;
        private System.Windows.Forms.Panel panelCaption_Sep2;
        private System.Windows.Forms.Panel panelClient;
        private System.Windows.Forms.Panel panelClientBottom;
        private System.Windows.Forms.ImageList imagelistItems;
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.Column colName;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        private Xceed.Grid.Column colImage;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column11;
        private Xceed.Grid.GridControl gridItems;
        private System.ComponentModel.IContainer components;
        private Xceed.Editors.WinPanel panelButtons;
        private Xceed.Editors.WinButton btnOK;
        private System.Windows.Forms.Panel panelButtonsSep1;
        private Xceed.Editors.WinButton btnCancel;
        private Xceed.Editors.WinButton btnHelp;
        private Xceed.Editors.WinPanel panelButtonsTop1;
        private System.Windows.Forms.Panel panelButtonsTop2;
        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Grid.Editors.TextEditor textEditor1;
        private Xceed.Grid.Viewers.NumericViewer numericViewer1;
        private Xceed.Grid.Editors.NumericEditor numericEditor1;
        private System.Windows.Forms.Label lblTitleDesc;
        private System.Windows.Forms.Label lblTitle;
        /// <summary>
        /// Stays null until the first key press in the grid, then is kept for the life of the form,
        /// so every later key press goes to the same instance.
        /// </summary>
        private GridSearch gridSearch = null;
        #endregion

        #region Constructor - Desctructor

        /// <summary>
        /// InitializeComponent has to run first because every later step sets properties on
        /// controls it creates. Any exception is shown in the exception dialog instead of being
        /// thrown, so the form can still be constructed while only partly set up.
        /// </summary>
        public frmSelectComputer()
        {
            try
            {
                // Required for Windows Form Designer support
                InitializeComponent();

                // Set fonts
                ResourceUtils.UpdateFont(this);

                // Size control
                LayoutUtils.LoadControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                // Title
                this.Text = ResourceUtils.GetString("FRMBROWSEFORCOMPUTER_CAPTION");
                lblTitle.Text = ResourceUtils.GetString("FRMBROWSEFORCOMPUTER_TITLE");
                lblTitleDesc.Text = ResourceUtils.GetString("FRMBROWSEFORCOMPUTER_TITLEDESC");

                // Set image columns
                colImage.CellViewer = new Xceed.Grid.ImageViewer(imagelistItems);

                // Set caption and width for item name column
                colName.Title = ResourceUtils.GetString("FRMBROWSEFORCOMPUTER_COLNAME");
                // Sizes the name column to fill the rest of the grid. With the designer values,
                // 290 - (18 + 40) = 232 pixels. This runs only once, so later resizing of the form
                // does not change the width.
                colName.Width = gridItems.Width - (colImage.Width + 40);

                // Set Caption
                btnOK.Text = ResourceUtils.GetString("BTN_OK");
                btnCancel.Text = ResourceUtils.GetString("BTN_CANCEL");
                btnHelp.Text = ResourceUtils.GetString("BTN_HELP");
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The size is saved only when disposing is true, which keeps the finalizer path from
            // touching layout. Exceptions here are shown in the exception dialog instead of being
            // thrown.
            try
            {
                if (disposing)
                {
                    LayoutUtils.SaveControlSize(System.Reflection.Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                base.Dispose(disposing);
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }
        #endregion

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(frmSelectComputer));
            this.panelCaption = new System.Windows.Forms.Panel();
            this.lblTitleDesc = new System.Windows.Forms.Label();
            this.lblTitle = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.panelCaption_Sep1 = new System.Windows.Forms.Panel();
            this.panelCaption_Sep2 = new System.Windows.Forms.Panel();
            this.panelClient = new System.Windows.Forms.Panel();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.gridItems = new Xceed.Grid.GridControl();
            this.colName = new Xceed.Grid.Column();
            this.colImage = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.panelClientBottom = new System.Windows.Forms.Panel();
            this.panelButtons = new Xceed.Editors.WinPanel();
            this.btnOK = new Xceed.Editors.WinButton();
            this.panelButtonsSep1 = new System.Windows.Forms.Panel();
            this.btnCancel = new Xceed.Editors.WinButton();
            this.btnHelp = new Xceed.Editors.WinButton();
            this.panelButtonsTop1 = new Xceed.Editors.WinPanel();
            this.panelButtonsTop2 = new System.Windows.Forms.Panel();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
            this.panelCaption.SuspendLayout();
            this.panelClient.SuspendLayout();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            this.panelButtons.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
            this.SuspendLayout();
            //
            // panelCaption
            //
            this.panelCaption.BackColor = System.Drawing.Color.FromArgb(15, 48, 99);
            this.panelCaption.Controls.Add(this.lblTitleDesc);
            this.panelCaption.Controls.Add(this.lblTitle);
            this.panelCaption.Controls.Add(this.pictureBox1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep1);
            this.panelCaption.Controls.Add(this.panelCaption_Sep2);
            this.panelCaption.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelCaption.Location = new System.Drawing.Point(0, 0);
            this.panelCaption.Name = "panelCaption";
            this.panelCaption.Size = new System.Drawing.Size(312, 40);
            this.panelCaption.TabIndex = 5;
            //
            // lblTitleDesc
            //
            this.lblTitleDesc.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitleDesc.ForeColor = System.Drawing.Color.White;
            this.lblTitleDesc.Location = new System.Drawing.Point(32, 20);
            this.lblTitleDesc.Name = "lblTitleDesc";
            this.lblTitleDesc.Size = new System.Drawing.Size(280, 16);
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
            this.lblTitle.Size = new System.Drawing.Size(280, 20);
            this.lblTitle.TabIndex = 13;
            this.lblTitle.Text = "[PROPERTIES CAPTION]";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblTitle.UseMnemonic = false;
            //
            // pictureBox1
            //
            this.pictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 38);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
            this.pictureBox1.TabIndex = 0;
            this.pictureBox1.TabStop = false;
            //
            // panelCaption_Sep1
            //
            this.panelCaption_Sep1.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelCaption_Sep1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep1.Location = new System.Drawing.Point(0, 38);
            this.panelCaption_Sep1.Name = "panelCaption_Sep1";
            this.panelCaption_Sep1.Size = new System.Drawing.Size(312, 1);
            this.panelCaption_Sep1.TabIndex = 2;
            //
            // panelCaption_Sep2
            //
            this.panelCaption_Sep2.BackColor = System.Drawing.Color.White;
            this.panelCaption_Sep2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelCaption_Sep2.Location = new System.Drawing.Point(0, 39);
            this.panelCaption_Sep2.Name = "panelCaption_Sep2";
            this.panelCaption_Sep2.Size = new System.Drawing.Size(312, 1);
            this.panelCaption_Sep2.TabIndex = 3;
            //
            // panelClient
            //
            this.panelClient.Controls.Add(this.winPanel1);
            this.panelClient.Controls.Add(this.panelClientBottom);
            this.panelClient.Controls.Add(this.panelButtons);
            this.panelClient.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelClient.DockPadding.Left = 10;
            this.panelClient.DockPadding.Right = 10;
            this.panelClient.DockPadding.Top = 10;
            this.panelClient.Location = new System.Drawing.Point(0, 40);
            this.panelClient.Name = "panelClient";
            this.panelClient.Size = new System.Drawing.Size(312, 278);
            this.panelClient.TabIndex = 6;
            //
            // winPanel1
            //
            this.winPanel1.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(3));
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(10, 10);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(292, 235);
            this.winPanel1.TabIndex = 103;
            this.winPanel1.UIStyle = ((Xceed.UI.UIStyle)(2));
            //
            // gridItems
            //
            this.gridItems.AllowCellNavigation = false;
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add(this.colName);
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
            this.gridItems.RowSelectorPane.Visible = false;
            this.gridItems.SelectionMode = System.Windows.Forms.SelectionMode.One;
            this.gridItems.ShowFocusRectangle = false;
            this.gridItems.Size = new System.Drawing.Size(290, 233);
            this.gridItems.SortedColumns.AddRange(new Xceed.Grid.Column[] {
                this.colName});
            this.gridItems.TabIndex = 0;
            this.gridItems.UIStyle = ((Xceed.UI.UIStyle)(2));
            this.gridItems.SelectedRowsChanged += new System.EventHandler(this.gridItems_SelectedRowsChanged);
            this.gridItems.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.gridItems_KeyPress);
            //
            // colName
            //
            this.colName.SortDirection = ((Xceed.Grid.SortDirection)(1));
            this.colName.VisibleIndex = 1;
            this.colName.Width = 200;
            this.colName.Initialize("NAME", typeof(string));
            //
            // colImage
            //
            this.colImage.CanBeSorted = false;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            //
            // dataRowTemplate1
            //
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.celldataRowTemplate1column1.DoubleClick += new System.EventHandler(this.btnOK_Click);
            this.celldataRowTemplate1column1.Initialize("NAME");
            this.celldataRowTemplate1column11.DoubleClick += new System.EventHandler(this.btnOK_Click);
            this.celldataRowTemplate1column11.Initialize("IMAGE");
            //
            // columnManagerRow1
            //
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.cellcolumnManagerRow1column1.Initialize("NAME");
            this.cellcolumnManagerRow1column11.Initialize("IMAGE");
            //
            // panelClientBottom
            //
            this.panelClientBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelClientBottom.Location = new System.Drawing.Point(10, 245);
            this.panelClientBottom.Name = "panelClientBottom";
            this.panelClientBottom.Size = new System.Drawing.Size(292, 4);
            this.panelClientBottom.TabIndex = 52;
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
            this.panelButtons.Location = new System.Drawing.Point(10, 249);
            this.panelButtons.Name = "panelButtons";
            this.panelButtons.Size = new System.Drawing.Size(292, 29);
            this.panelButtons.TabIndex = 102;
            this.panelButtons.UIStyle = ((Xceed.UI.UIStyle)(2));
            //
            // btnOK
            //
            this.btnOK.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnOK.Location = new System.Drawing.Point(104, 5);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(92, 24);
            this.btnOK.TabIndex = 0;
            this.btnOK.Text = "BTN_OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            //
            // panelButtonsSep1
            //
            this.panelButtonsSep1.Dock = System.Windows.Forms.DockStyle.Right;
            this.panelButtonsSep1.Location = new System.Drawing.Point(196, 5);
            this.panelButtonsSep1.Name = "panelButtonsSep1";
            this.panelButtonsSep1.Size = new System.Drawing.Size(4, 24);
            this.panelButtonsSep1.TabIndex = 4;
            //
            // btnCancel
            //
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Dock = System.Windows.Forms.DockStyle.Right;
            this.btnCancel.Location = new System.Drawing.Point(200, 5);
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
            this.panelButtonsTop1.Size = new System.Drawing.Size(292, 4);
            this.panelButtonsTop1.TabIndex = 0;
            //
            // panelButtonsTop2
            //
            this.panelButtonsTop2.BackColor = System.Drawing.SystemColors.ControlDark;
            this.panelButtonsTop2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelButtonsTop2.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelButtonsTop2.Location = new System.Drawing.Point(0, 0);
            this.panelButtonsTop2.Name = "panelButtonsTop2";
            this.panelButtonsTop2.Size = new System.Drawing.Size(292, 1);
            this.panelButtonsTop2.TabIndex = 1;
            //
            // imagelistItems
            //
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            //
            // textEditor1
            //
            this.textEditor1.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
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
            // numericEditor1
            //
            this.numericEditor1.TemplateControl.AllowDropDown = false;
            this.numericEditor1.TemplateControl.BorderStyle = ((Xceed.Editors.EnhancedBorderStyle)(0));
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
            // frmSelectComputer
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.Window;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(312, 333);
            this.ControlBox = false;
            this.Controls.Add(this.panelClient);
            this.Controls.Add(this.panelCaption);
            this.DockPadding.Bottom = 15;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(320, 200);
            this.Name = "frmSelectComputer";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "PP30_UTILS_FRMBROWSEFORCOMPUTER_CAPTION";
            this.panelCaption.ResumeLayout(false);
            this.panelClient.ResumeLayout(false);
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            this.panelButtons.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #region Properties

        /// <summary>
        /// Reads the NAME cell of the first selected row; SelectionMode.One allows at most one
        /// selected row. Returns an empty string when nothing is selected. A row can still be
        /// selected after Cancel, so callers should check DialogResult before using the value.
        /// </summary>
        public string ComputerName
        {
            get
            {
                if (gridItems.SelectedRows.Count > 0)
                {
                    return ((gridItems.SelectedRows[0] as Xceed.Grid.DataRow).Cells["NAME"].Value).ToString();
                }
                else
                {
                    return "";
                }
            }
        }
        #endregion

        #region Computer Filling

        /// <summary>
        /// Lists computers from the whole default naming context. The inner bare catch stops any
        /// error raised while searching or adding rows, so the grid keeps the rows added up to that
        /// point. The outer handler therefore only reports exceptions thrown by the cleanup in
        /// finally.
        /// </summary>
        public void FillComputerList()
        {
            string sNamingContext = "";
            try
            {

                System.DirectoryServices.DirectorySearcher search = null;
                System.DirectoryServices.DirectoryEntry dirEntry = null;
                System.DirectoryServices.SearchResultCollection results = null;
                try
                {

                    sNamingContext = frmSelectComputer.GetNamingContext();
                    // The grid is cleared before the null check, so it ends up empty when no
                    // naming context can be read.
                    gridItems.DataRows.Clear();

                    if (sNamingContext == null) return;

                    // bind to the defaultNamingContext we retreived
                    dirEntry = new System.DirectoryServices.DirectoryEntry();
                    dirEntry.Path = @"LDAP://" + sNamingContext;

                    search = new System.DirectoryServices.DirectorySearcher();
                    search.SearchRoot = dirEntry;
                    // A nonzero PageSize makes DirectorySearcher request results in pages, so
                    // result sets larger than a single server response can still be enumerated.
                    search.PageSize = 1000;
                    search.SearchScope = System.DirectoryServices.SearchScope.Subtree;

                    // Only these two attributes are fetched. No Filter is set, so every object
                    // under the root is returned and the loop below picks out the computers.
                    search.PropertiesToLoad.Add("objectClass");
                    search.PropertiesToLoad.Add("cn");

                    results = search.FindAll();
                    // Row additions are wrapped in BeginInit, which is matched by EndInit in the
                    // finally block.
                    gridItems.BeginInit();

                    foreach (System.DirectoryServices.SearchResult result in results)
                    {

                        // Pumps the message queue for each result so the UI keeps repainting
                        // during a long enumeration. This also lets user events run in the middle
                        // of the loop.
                        System.Windows.Forms.Application.DoEvents();
                        // Only the last objectClass value is tested. An entry whose values end
                        // with computer (for example top, person, organizationalPerson, user,
                        // computer) is listed, and one ending with any other class is skipped.
                        // Entries without a cn value are skipped as well.
                        if (result.Properties.Contains("objectClass") && result.Properties.Contains("cn") && result.Properties["objectClass"][result.Properties["objectClass"].Count - 1].ToString() == "computer")
                        {
                            // AddNew opens a new row and EndEdit commits it. IMAGE 0 picks the
                            // first image from the list.
                            Xceed.Grid.DataRow row = gridItems.DataRows.AddNew();
                            row.Cells["IMAGE"].Value = 0;
                            row.Cells["NAME"].Value = result.Properties["cn"][0].ToString();
                            row.EndEdit();
                        }
                    }
                }
                catch { }
                finally
                {
                    if (null != results)
                        results.Dispose();
                    if (null != dirEntry)
                    {
                        dirEntry.Close();
                        dirEntry.Dispose();
                    }
                    if (null != search)
                    {
                        search.Dispose();
                    }
                    gridItems.EndInit();
                }
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Does the same work as FillComputerList but starts at the Domain Controllers OU. Unlike
        /// FillComputerList it has no catch, so search and grid exceptions reach the caller after
        /// the finally block has released the resources. The naming context is read before the try
        /// block.
        /// </summary>
        public void ReadDomainControllerComputerList()
        {
            System.DirectoryServices.DirectorySearcher search = null;
            System.DirectoryServices.DirectoryEntry dirEntry = null;
            System.DirectoryServices.SearchResultCollection results = null;
            string sNamingContext = frmSelectComputer.GetNamingContext();

            try
            {
                gridItems.DataRows.Clear();
                if (sNamingContext == null) return;

                // bind to the domain controllers container of the defaultNamingContext we retreived
                dirEntry = new System.DirectoryServices.DirectoryEntry();
                dirEntry.Path = @"LDAP://OU=Domain Controllers," + sNamingContext;

                search = new System.DirectoryServices.DirectorySearcher();
                search.SearchRoot = dirEntry;
                search.PageSize = 100000;
                search.SearchScope = System.DirectoryServices.SearchScope.Subtree;

                search.PropertiesToLoad.Add("objectClass");
                search.PropertiesToLoad.Add("cn");

                results = search.FindAll();
                gridItems.BeginInit();

                foreach (System.DirectoryServices.SearchResult result in results)
                {

                    System.Windows.Forms.Application.DoEvents();
                    if (result.Properties.Contains("objectClass") && result.Properties.Contains("cn") && result.Properties["objectClass"][result.Properties["objectClass"].Count - 1].ToString() == "computer")
                    {
                        Xceed.Grid.DataRow row = gridItems.DataRows.AddNew();
                        row.Cells["IMAGE"].Value = 0;
                        row.Cells["NAME"].Value = result.Properties["cn"][0].ToString();
                        row.EndEdit();
                    }
                }
            }
            finally
            {
                if (null != results)
                    results.Dispose();
                if (null != dirEntry)
                {
                    dirEntry.Close();
                    dirEntry.Dispose();
                }
                if (null != search)
                {
                    search.Dispose();
                }
                gridItems.EndInit();
            }
        }

        /// <summary>
        /// Lists Exchange servers, searching under the Exchange services container of the
        /// configuration naming context. The server-side filter returns only msExchExchangeServer
        /// objects. The loop then drops any entry whose last objectClass is
        /// msExchExchangeServerPolicy. Exceptions reach the caller, as in
        /// ReadDomainControllerComputerList.
        /// </summary>
        public void ReadExchangeComputerList()
        {
            System.DirectoryServices.DirectorySearcher search = null;
            System.DirectoryServices.DirectoryEntry dirEntry = null;
            System.DirectoryServices.SearchResultCollection results = null;
            string sConfigNamingContext = frmSelectComputer.GetConfigNamingContext();

            try
            {
                gridItems.DataRows.Clear();
                if (sConfigNamingContext == null) return;

                // bind to the Exchange services container of the configurationNamingContext we retreived
                dirEntry = new System.DirectoryServices.DirectoryEntry();
                dirEntry.Path = @"LDAP://CN=Microsoft Exchange,CN=Services," + sConfigNamingContext;

                search = new System.DirectoryServices.DirectorySearcher();
                search.SearchRoot = dirEntry;
                search.PageSize = 100000;
                search.SearchScope = System.DirectoryServices.SearchScope.Subtree;

                // search for: msExchExchangeServer
                search.Filter = "(objectClass=msExchExchangeServer)";
                search.PropertiesToLoad.Add("objectClass");
                search.PropertiesToLoad.Add("cn");

                results = search.FindAll();
                gridItems.BeginInit();

                foreach (System.DirectoryServices.SearchResult result in results)
                {

                    System.Windows.Forms.Application.DoEvents();
                    // Unlike the other loaders, this test excludes one class instead of requiring
                    // one. Equals compares the strings ordinally and case-sensitively.
                    if (result.Properties.Contains("objectClass") && result.Properties.Contains("cn") && !result.Properties["objectClass"][result.Properties["objectClass"].Count - 1].ToString().Equals("msExchExchangeServerPolicy"))
                    {
                        Xceed.Grid.DataRow row = gridItems.DataRows.AddNew();
                        row.Cells["IMAGE"].Value = 0;
                        row.Cells["NAME"].Value = result.Properties["cn"][0].ToString();
                        row.EndEdit();
                        System.Windows.Forms.Application.DoEvents();
                    }
                }
            }
            finally
            {
                if (null != results)
                    results.Dispose();
                if (null != dirEntry)
                {
                    dirEntry.Close();
                    dirEntry.Dispose();
                }
                if (null != search)
                {
                    search.Dispose();
                }
                gridItems.EndInit();
            }
        }

        /// <summary>
        /// Binds to rootDSE on the default server and returns defaultNamingContext, for example
        /// DC=example,DC=com. Any exception while reading the attribute returns null, which the
        /// loaders treat as having nothing to list. An exception elsewhere in the method is shown
        /// in the exception dialog, and the method then returns the initial empty string.
        /// </summary>
        public static string GetNamingContext()
        {
            string sDefaultNamingContext = "";

            try
            {
                using (DirectoryEntry dirEntry = new DirectoryEntry())
                {
                    // bind to the rootDSE entry which is the root of the LDAP tree
                    dirEntry.Path = "LDAP://rootDSE";

                    // retrieve the defaultNamingContext
                    try
                    {
                        sDefaultNamingContext = dirEntry.Properties["defaultNamingContext"][0].ToString();
                    }
                    catch
                    {
                        return null;
                    }

                }
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }

            return sDefaultNamingContext;
        }

        /// <summary>
        /// Works like GetNamingContext but reads configurationNamingContext. It has no outer
        /// handler, so exceptions outside the attribute read reach the caller.
        /// </summary>
        public static string GetConfigNamingContext()
        {
            string sConfigurationNamingContext = "";

            using (DirectoryEntry dirEntry = new DirectoryEntry())
            {

                // bind to the rootDSE entry which is the root of the LDAP tree
                dirEntry.Path = "LDAP://rootDSE";

                // retrieve the configurationNamingContext
                try
                {
                    sConfigurationNamingContext = dirEntry.Properties["configurationNamingContext"][0].ToString();
                }
                catch
                {
                    return null;
                }
            }

            return sConfigurationNamingContext;
        }


        #endregion

        #region Events

        /// <summary>
        /// Keeps the OK button enabled only while a row is selected.
        /// </summary>
        private void gridItems_SelectedRowsChanged(object sender, System.EventArgs e)
        {
            try
            {
                btnOK.Enabled = gridItems.SelectedRows.Count > 0;
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Shared by the OK button, the Enter key (AcceptButton) and double-clicks on either data
        /// cell. The guard stops a call with no selection from closing the dialog. DialogResult is
        /// set before Close so the caller sees OK.
        /// </summary>
        private void btnOK_Click(object sender, System.EventArgs e)
        {
            // Validate value
            try
            {
                if (gridItems.SelectedRows.Count == 0)
                {
                    return;
                }

                this.DialogResult = DialogResult.OK;
                this.Close();
            }
            catch (Exception ex)
            {
                frmException dlg = new frmException(ex);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Every key character, including control characters, is passed to the shared GridSearch
        /// built over the NAME column.
        /// </summary>
        private void gridItems_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            if (gridSearch == null)
            {
                gridSearch = new GridSearch(gridItems, "NAME");
            }
            gridSearch.DoSearch(e.KeyChar);
        }


        /// <summary>
        /// Opens the help topic for this dialog, with the form passed as the parent.
        /// </summary>
        private void btnHelp_Click(object sender, System.EventArgs e)
        {
            HelpUtils.ShowHelp(this, "SelectComputer.htm");
        }


        #endregion
    }
}
