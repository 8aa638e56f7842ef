/*
 * Implements a wizard step, also used as a properties page, that edits a grid of user entries.
 * Each entry has a visible name and email plus hidden fields. In wizard mode, rows come from the
 * shared ItemDataList "USERS" entry, the insertion row, or an imported delimited text file.
 * ValidateData checks the rows against the PP4_USERS table for duplicates and licence limits,
 * resolves groups, and writes "USERS" and "RESOLVED_GROUPS" back into ItemDataList. GetNextStep
 * then reads "USERS" and appends one PP4_USERS record per row, so validation must run before it.
 * In properties mode, LoadPropertyData fills the grid from records chosen by ID and
 * SavePropertyData rewrites their name, email and type fields.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;

using System.Windows.Forms;
using System.Drawing.Drawing2D;

using System.DirectoryServices;

// Import classes from Xceed products
using Xceed.SmartUI.Controls.ToolBar;
using Xceed.SmartUI;

using Xceed.Editors;
using Xceed.Utils;
using Xceed.Utils.Collections;
using Xceed.UI;

using Xceed.Grid;
using Xceed.Grid.Viewers;
using Xceed.Grid.Editors;
using Xceed.Grid.Collections;

using QuariTo.PolicyPatrol.Email.Administration.Resources;
using QuariTo.PolicyPatrol.Email.Administration.Utils;


namespace QuariTo.PolicyPatrol.Email.Administration.Components
{
    /// <summary>
    /// Summary description for ucImportStep2_Manual.
    /// </summary>
    public class ucImportStep2_Manual : BaseUCWizard
    {
        /// <summary>
        /// Owns the image list and toolbar created with it in InitializeComponent; Dispose releases
        /// it when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Holds one row per user entry; every method here reads and writes cells by field name
        /// (NAME, EMAIL, IMAGE, ID and so on), not by column position.
        /// </summary>
        private Xceed.Grid.GridControl gridItems;
        private Xceed.Grid.Column colName;
        /// <summary>
        /// Template for new data rows; each cell is bound to a column by field name, so a column
        /// added to the grid also needs a matching template cell.
        /// </summary>
        private Xceed.Grid.DataRow dataRowTemplate1;
        private Xceed.Grid.DataCell celldataRowTemplate1column1;
        /// <summary>
        /// Fixed header row with column reordering turned off, so the visible order set by
        /// VisibleIndex stays as configured.
        /// </summary>
        private Xceed.Grid.ColumnManagerRow columnManagerRow1;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column1;
        /// <summary>
        /// Header row where the user types a new entry; its EndingEdit handler rejects an empty
        /// name and fills defaults. Init removes it in properties mode.
        /// </summary>
        private Xceed.Grid.InsertionRow insertionRow1;
        /// <summary>
        /// Insertion cell bound to the NAME field, the only field the EndingEdit handler requires
        /// to be non-empty.
        /// </summary>
        private Xceed.Grid.InsertionCell cellinsertionRow1FILE;
        private Xceed.Grid.Column colEmail;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column11;
        private Xceed.Grid.InsertionCell cellinsertionRow1column1;
        /// <summary>
        /// Hidden integer column holding the PP4_USERS USER_ID; it is 0 for new rows, and
        /// SavePropertyData seeks records by it.
        /// </summary>
        private Xceed.Grid.Column colID;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column15;
        private Xceed.Grid.InsertionCell cellinsertionRow1column14;
        private Xceed.Grid.DataCell celldataRowTemplate1column15;
        private Xceed.Grid.Column colDomainName;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column12;
        private Xceed.Grid.InsertionCell cellinsertionRow1column11;
        private Xceed.Grid.DataCell celldataRowTemplate1column12;
        private Xceed.Grid.Column colPathType;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column13;
        private Xceed.Grid.InsertionCell cellinsertionRow1column12;
        private Xceed.Grid.DataCell celldataRowTemplate1column13;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column14;
        private Xceed.Grid.InsertionCell cellinsertionRow1column13;
        private Xceed.Grid.DataCell celldataRowTemplate1column14;
        private Xceed.Grid.Column colPath;
        /// <summary>
        /// Integer type code for the row, drawn as an icon from imagelistItems and written to the
        /// table's TYPE field.
        /// </summary>
        private Xceed.Grid.Column colImage;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column16;
        private Xceed.Grid.InsertionCell cellinsertionRow1column15;
        private Xceed.Grid.DataCell celldataRowTemplate1column16;
        private Xceed.Grid.Column colType;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column17;
        private Xceed.Grid.InsertionCell cellinsertionRow1column16;
        private Xceed.Grid.DataCell celldataRowTemplate1column17;
        /// <summary>
        /// Boolean that ValidateData reads to decide whether to look up groups for the row through
        /// ADUtils.GetObjectGroups.
        /// </summary>
        private Xceed.Grid.Column colResolve;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column18;
        private Xceed.Grid.InsertionCell cellinsertionRow1column17;
        private Xceed.Grid.DataCell celldataRowTemplate1column18;
        private Xceed.Grid.Column colManName;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column19;
        private Xceed.Grid.InsertionCell cellinsertionRow1column18;
        private Xceed.Grid.DataCell celldataRowTemplate1column19;
        private Xceed.Grid.Column colManEmail;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column110;
        private Xceed.Grid.InsertionCell cellinsertionRow1column19;
        private Xceed.Grid.DataCell celldataRowTemplate1column110;
        private Xceed.Grid.Column colComputer;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column111;
        private Xceed.Grid.InsertionCell cellinsertionRow1column110;
        private Xceed.Grid.DataCell celldataRowTemplate1column111;
        private Xceed.Grid.Column colMbxServer;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column112;
        private Xceed.Grid.InsertionCell cellinsertionRow1column111;
        private Xceed.Grid.DataCell celldataRowTemplate1column112;
        private Xceed.Grid.Column colAccName;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column113;
        private Xceed.Grid.InsertionCell cellinsertionRow1column112;
        private Xceed.Grid.DataCell celldataRowTemplate1column113;
        private Xceed.Grid.Column colMbxPath;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column114;
        private Xceed.Grid.InsertionCell cellinsertionRow1column113;
        private Xceed.Grid.DataCell celldataRowTemplate1column114;
        private Xceed.Grid.Column colJunkEnable;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column115;
        private Xceed.Grid.InsertionCell cellinsertionRow1column114;
        private Xceed.Grid.DataCell celldataRowTemplate1column115;
        private Xceed.Grid.Column colOtherMailbox;
        private Xceed.Grid.ColumnManagerCell cellcolumnManagerRow1column116;
        private Xceed.Grid.InsertionCell cellinsertionRow1column115;

        private Xceed.Editors.WinPanel winPanel1;
        private Xceed.Grid.Editors.TextEditor textEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor2;
        private Xceed.Grid.Viewers.NumericViewer numericViewer1;
        private Xceed.Grid.Editors.NumericEditor numericEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor3;
        private Xceed.Grid.Editors.TextEditor textEditor4;
        private Xceed.Grid.Editors.TextEditor textEditor5;
        private Xceed.Grid.Viewers.NumericViewer numericViewer2;
        private Xceed.Grid.Editors.NumericEditor numericEditor2;
        private Xceed.Grid.Editors.TextEditor textEditor6;
        private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer1;
        private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor1;
        private Xceed.Grid.Editors.TextEditor textEditor7;
        private Xceed.Grid.Editors.TextEditor textEditor8;
        private Xceed.Grid.Editors.TextEditor textEditor9;
        private Xceed.Grid.Editors.TextEditor textEditor10;
        private Xceed.Grid.Editors.TextEditor textEditor11;
        private Xceed.Grid.Editors.TextEditor textEditor12;
        private Xceed.Grid.Viewers.CheckBoxViewer checkBoxViewer2;
        private Xceed.Grid.Editors.CheckBoxEditor checkBoxEditor2;
        private Xceed.Grid.Editors.TextEditor textEditor13;
        /// <summary>
        /// 16x16 images with magenta as the transparent colour; an IMAGE cell value is used as an
        /// index into this list by the ImageViewer set in the constructor.
        /// </summary>
        private System.Windows.Forms.ImageList imagelistItems;
        /// <summary>
        /// Never shown; Init uses only its Image, as the normal wizard image and as the properties
        /// image.
        /// </summary>
        private System.Windows.Forms.PictureBox picCaption;
        /// <summary>
        /// Hosts the import tool; Init hides it in properties mode.
        /// </summary>
        private Xceed.SmartUI.Controls.ToolBar.SmartToolBar tbMain;
        private Xceed.SmartUI.Controls.ToolBar.Tool toolImport;
        /// <summary>
        /// Never shown; its Image becomes the wizard image when CONFIG_WIZARD is set.
        /// </summary>
        private System.Windows.Forms.PictureBox picConfig;
        private Xceed.Grid.DataCell celldataRowTemplate1column116;

        /// <summary>
        /// Builds the controls, restores the saved size and applies localized texts; any failure is
        /// shown in an exception dialog instead of stopping construction.
        /// </summary>
        public ucImportStep2_Manual()
        {
            try
            {
                //
                // Required for Windows.Forms Class Composition Designer support
                //
                InitializeComponent();

                // Read and initialize displayed strings
                ResourceUtils.UpdateFont(this);

                // Restores a size saved earlier for this control; it pairs with the
                // SaveControlSize call in Dispose.
                LayoutUtils.LoadControlSize(Assembly.GetExecutingAssembly(), this);

                toolImport.ToolTipText = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_TOOLIMPORT");

                // Replaces the designer viewer at runtime so the integer IMAGE value is drawn as
                // an icon from imagelistItems.
                colImage.CellViewer = new ImageViewer(imagelistItems);

                // Column titles come from resources, which override any designer titles; the image
                // column keeps its empty title.
                colName.Title = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_COLNAME");
                colEmail.Title = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_COLEMAIL");
            }
            catch (System.Exception ex)
            {
                frmException frmExc = new frmException(ex);
                frmExc.ShowDialog();
            }

        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {

            // Exceptions during disposal are shown to the user rather than thrown out of Dispose.
            try
            {
                if (disposing)
                {
                    // Saves the size only on explicit disposal, while the control still has its
                    // final dimensions; the next constructor reads this saved size.
                    LayoutUtils.SaveControlSize(Assembly.GetExecutingAssembly(), this);

                    if (components != null)
                    {
                        components.Dispose();
                    }
                }
                // Runs inside the try, so a failure in the size save or the container disposal
                // skips the base cleanup and goes to the exception dialog.
                base.Dispose(disposing);
            }
            catch (System.Exception ex)
            {
                frmException frmExc = new frmException(ex, this.Folder.Component);
                frmExc.ShowDialog();
            }

        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ucImportStep2_Manual));
            this.gridItems = new Xceed.Grid.GridControl();
            this.colName = new Xceed.Grid.Column();
            this.colEmail = new Xceed.Grid.Column();
            this.colID = new Xceed.Grid.Column();
            this.colDomainName = new Xceed.Grid.Column();
            this.colPathType = new Xceed.Grid.Column();
            this.colPath = new Xceed.Grid.Column();
            this.colImage = new Xceed.Grid.Column();
            this.colType = new Xceed.Grid.Column();
            this.colResolve = new Xceed.Grid.Column();
            this.colManName = new Xceed.Grid.Column();
            this.colManEmail = new Xceed.Grid.Column();
            this.colComputer = new Xceed.Grid.Column();
            this.colMbxServer = new Xceed.Grid.Column();
            this.colAccName = new Xceed.Grid.Column();
            this.colMbxPath = new Xceed.Grid.Column();
            this.colJunkEnable = new Xceed.Grid.Column();
            this.colOtherMailbox = new Xceed.Grid.Column();
            this.dataRowTemplate1 = new Xceed.Grid.DataRow();
            this.celldataRowTemplate1column1 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column11 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column15 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column12 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column13 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column14 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column16 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column17 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column18 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column19 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column110 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column111 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column112 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column113 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column114 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column115 = new Xceed.Grid.DataCell();
            this.celldataRowTemplate1column116 = new Xceed.Grid.DataCell();
            this.columnManagerRow1 = new Xceed.Grid.ColumnManagerRow();
            this.cellcolumnManagerRow1column1 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column11 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column15 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column12 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column13 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column14 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column16 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column17 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column18 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column19 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column110 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column111 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column112 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column113 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column114 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column115 = new Xceed.Grid.ColumnManagerCell();
            this.cellcolumnManagerRow1column116 = new Xceed.Grid.ColumnManagerCell();
            this.insertionRow1 = new Xceed.Grid.InsertionRow();
            this.cellinsertionRow1FILE = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column1 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column14 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column11 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column12 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column13 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column15 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column16 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column17 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column18 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column19 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column110 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column111 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column112 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column113 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column114 = new Xceed.Grid.InsertionCell();
            this.cellinsertionRow1column115 = new Xceed.Grid.InsertionCell();
            this.winPanel1 = new Xceed.Editors.WinPanel();
            this.textEditor1 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor2 = new Xceed.Grid.Editors.TextEditor();
            this.numericViewer1 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor1 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor3 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor4 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor5 = new Xceed.Grid.Editors.TextEditor();
            this.numericViewer2 = new Xceed.Grid.Viewers.NumericViewer();
            this.numericEditor2 = new Xceed.Grid.Editors.NumericEditor();
            this.textEditor6 = new Xceed.Grid.Editors.TextEditor();
            this.checkBoxViewer1 = new Xceed.Grid.Viewers.CheckBoxViewer();
            this.checkBoxEditor1 = new Xceed.Grid.Editors.CheckBoxEditor();
            this.textEditor7 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor8 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor9 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor10 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor11 = new Xceed.Grid.Editors.TextEditor();
            this.textEditor12 = new Xceed.Grid.Editors.TextEditor();
            this.checkBoxViewer2 = new Xceed.Grid.Viewers.CheckBoxViewer();
            this.checkBoxEditor2 = new Xceed.Grid.Editors.CheckBoxEditor();
            this.textEditor13 = new Xceed.Grid.Editors.TextEditor();
            this.imagelistItems = new System.Windows.Forms.ImageList(this.components);
            this.picCaption = new System.Windows.Forms.PictureBox();
            this.tbMain = new Xceed.SmartUI.Controls.ToolBar.SmartToolBar(this.components);
            this.toolImport = new Xceed.SmartUI.Controls.ToolBar.Tool();
            this.picConfig = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).BeginInit();
            this.winPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor9.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor10.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor11.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor12.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor13.TemplateControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMain)).BeginInit();
            this.SuspendLayout();
            // 
            // gridItems
            // 
            this.gridItems.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.gridItems.Columns.Add(this.colName);
            this.gridItems.Columns.Add(this.colEmail);
            this.gridItems.Columns.Add(this.colID);
            this.gridItems.Columns.Add(this.colDomainName);
            this.gridItems.Columns.Add(this.colPathType);
            this.gridItems.Columns.Add(this.colPath);
            this.gridItems.Columns.Add(this.colImage);
            this.gridItems.Columns.Add(this.colType);
            this.gridItems.Columns.Add(this.colResolve);
            this.gridItems.Columns.Add(this.colManName);
            this.gridItems.Columns.Add(this.colManEmail);
            this.gridItems.Columns.Add(this.colComputer);
            this.gridItems.Columns.Add(this.colMbxServer);
            this.gridItems.Columns.Add(this.colAccName);
            this.gridItems.Columns.Add(this.colMbxPath);
            this.gridItems.Columns.Add(this.colJunkEnable);
            this.gridItems.Columns.Add(this.colOtherMailbox);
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
            this.gridItems.Size = new System.Drawing.Size(778, 368);
            this.gridItems.TabIndex = 1;
            this.gridItems.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridItems_KeyDown);
            // 
            // colName
            // 
            this.colName.SortDirection = Xceed.Grid.SortDirection.None;
            this.colName.VisibleIndex = 2;
            this.colName.Width = 150;
            this.colName.Initialize("NAME", typeof(string));
            // 
            // colEmail
            // 
            this.colEmail.SortDirection = Xceed.Grid.SortDirection.None;
            this.colEmail.VisibleIndex = 3;
            this.colEmail.Width = 150;
            this.colEmail.Initialize("EMAIL", typeof(string));
            // 
            // colID
            // 
            this.colID.Visible = false;
            this.colID.VisibleIndex = 1;
            this.colID.Width = 27;
            this.colID.Initialize("ID", typeof(int));
            // 
            // colDomainName
            // 
            this.colDomainName.Visible = false;
            this.colDomainName.VisibleIndex = 5;
            this.colDomainName.Width = 83;
            this.colDomainName.Initialize("DOMAINNAME", typeof(string));
            // 
            // colPathType
            // 
            this.colPathType.Visible = false;
            this.colPathType.VisibleIndex = 6;
            this.colPathType.Width = 112;
            this.colPathType.Initialize("PATH_TYPE", typeof(string));
            // 
            // colPath
            // 
            this.colPath.Visible = false;
            this.colPath.VisibleIndex = 8;
            this.colPath.Initialize("PATH", typeof(string));
            // 
            // colImage
            // 
            this.colImage.CanBeSorted = false;
            this.colImage.Title = "";
            this.colImage.VisibleIndex = 0;
            this.colImage.Width = 18;
            this.colImage.Initialize("IMAGE", typeof(int));
            // 
            // colType
            // 
            this.colType.Visible = false;
            this.colType.VisibleIndex = 4;
            this.colType.Width = 68;
            this.colType.Initialize("TYPE", typeof(string));
            // 
            // colResolve
            // 
            this.colResolve.Visible = false;
            this.colResolve.VisibleIndex = 9;
            this.colResolve.Initialize("RESOLVE", typeof(bool));
            // 
            // colManName
            // 
            this.colManName.Visible = false;
            this.colManName.VisibleIndex = 10;
            this.colManName.Initialize("MAN_NAME", typeof(string));
            // 
            // colManEmail
            // 
            this.colManEmail.Visible = false;
            this.colManEmail.VisibleIndex = 11;
            this.colManEmail.Initialize("MAN_EMAIL", typeof(string));
            // 
            // colComputer
            // 
            this.colComputer.Visible = false;
            this.colComputer.VisibleIndex = 7;
            this.colComputer.Initialize("COMPUTER", typeof(string));
            // 
            // colMbxServer
            // 
            this.colMbxServer.Visible = false;
            this.colMbxServer.VisibleIndex = 13;
            this.colMbxServer.Initialize("MBX_SERVER", typeof(string));
            // 
            // colAccName
            // 
            this.colAccName.Visible = false;
            this.colAccName.VisibleIndex = 12;
            this.colAccName.Initialize("ACC_NAME", typeof(string));
            // 
            // colMbxPath
            // 
            this.colMbxPath.Visible = false;
            this.colMbxPath.VisibleIndex = 14;
            this.colMbxPath.Initialize("MBX_PATH", typeof(string));
            // 
            // colJunkEnable
            // 
            this.colJunkEnable.Visible = false;
            this.colJunkEnable.VisibleIndex = 15;
            this.colJunkEnable.Initialize("JUNKENABLE", typeof(bool));
            // 
            // colOtherMailbox
            // 
            this.colOtherMailbox.Visible = false;
            this.colOtherMailbox.VisibleIndex = 16;
            this.colOtherMailbox.Initialize("OTHER_MAILBOX", typeof(string));
            // 
            // dataRowTemplate1
            // 
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column1);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column11);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column15);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column12);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column13);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column14);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column16);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column17);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column18);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column19);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column110);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column111);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column112);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column113);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column114);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column115);
            this.dataRowTemplate1.Cells.Add(this.celldataRowTemplate1column116);
            // 
            // celldataRowTemplate1column1
            // 
            this.celldataRowTemplate1column1.Initialize("NAME");
            // 
            // celldataRowTemplate1column11
            // 
            this.celldataRowTemplate1column11.Initialize("EMAIL");
            // 
            // celldataRowTemplate1column15
            // 
            this.celldataRowTemplate1column15.Initialize("ID");
            // 
            // celldataRowTemplate1column12
            // 
            this.celldataRowTemplate1column12.Initialize("DOMAINNAME");
            // 
            // celldataRowTemplate1column13
            // 
            this.celldataRowTemplate1column13.Initialize("PATH_TYPE");
            // 
            // celldataRowTemplate1column14
            // 
            this.celldataRowTemplate1column14.Initialize("PATH");
            // 
            // celldataRowTemplate1column16
            // 
            this.celldataRowTemplate1column16.Initialize("IMAGE");
            // 
            // celldataRowTemplate1column17
            // 
            this.celldataRowTemplate1column17.Initialize("TYPE");
            // 
            // celldataRowTemplate1column18
            // 
            this.celldataRowTemplate1column18.Initialize("RESOLVE");
            // 
            // celldataRowTemplate1column19
            // 
            this.celldataRowTemplate1column19.Initialize("MAN_NAME");
            // 
            // celldataRowTemplate1column110
            // 
            this.celldataRowTemplate1column110.Initialize("MAN_EMAIL");
            // 
            // celldataRowTemplate1column111
            // 
            this.celldataRowTemplate1column111.Initialize("COMPUTER");
            // 
            // celldataRowTemplate1column112
            // 
            this.celldataRowTemplate1column112.Initialize("MBX_SERVER");
            // 
            // celldataRowTemplate1column113
            // 
            this.celldataRowTemplate1column113.Initialize("ACC_NAME");
            // 
            // celldataRowTemplate1column114
            // 
            this.celldataRowTemplate1column114.Initialize("MBX_PATH");
            // 
            // celldataRowTemplate1column115
            // 
            this.celldataRowTemplate1column115.Initialize("JUNKENABLE");
            // 
            // celldataRowTemplate1column116
            // 
            this.celldataRowTemplate1column116.Initialize("OTHER_MAILBOX");
            // 
            // columnManagerRow1
            // 
            this.columnManagerRow1.AllowColumnReorder = false;
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column1);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column11);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column15);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column12);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column13);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column14);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column16);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column17);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column18);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column19);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column110);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column111);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column112);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column113);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column114);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column115);
            this.columnManagerRow1.Cells.Add(this.cellcolumnManagerRow1column116);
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
            // cellcolumnManagerRow1column15
            // 
            this.cellcolumnManagerRow1column15.Initialize("ID");
            // 
            // cellcolumnManagerRow1column12
            // 
            this.cellcolumnManagerRow1column12.Initialize("DOMAINNAME");
            // 
            // cellcolumnManagerRow1column13
            // 
            this.cellcolumnManagerRow1column13.Initialize("PATH_TYPE");
            // 
            // cellcolumnManagerRow1column14
            // 
            this.cellcolumnManagerRow1column14.Initialize("PATH");
            // 
            // cellcolumnManagerRow1column16
            // 
            this.cellcolumnManagerRow1column16.Initialize("IMAGE");
            // 
            // cellcolumnManagerRow1column17
            // 
            this.cellcolumnManagerRow1column17.Initialize("TYPE");
            // 
            // cellcolumnManagerRow1column18
            // 
            this.cellcolumnManagerRow1column18.Initialize("RESOLVE");
            // 
            // cellcolumnManagerRow1column19
            // 
            this.cellcolumnManagerRow1column19.Initialize("MAN_NAME");
            // 
            // cellcolumnManagerRow1column110
            // 
            this.cellcolumnManagerRow1column110.Initialize("MAN_EMAIL");
            // 
            // cellcolumnManagerRow1column111
            // 
            this.cellcolumnManagerRow1column111.Initialize("COMPUTER");
            // 
            // cellcolumnManagerRow1column112
            // 
            this.cellcolumnManagerRow1column112.Initialize("MBX_SERVER");
            // 
            // cellcolumnManagerRow1column113
            // 
            this.cellcolumnManagerRow1column113.Initialize("ACC_NAME");
            // 
            // cellcolumnManagerRow1column114
            // 
            this.cellcolumnManagerRow1column114.Initialize("MBX_PATH");
            // 
            // cellcolumnManagerRow1column115
            // 
            this.cellcolumnManagerRow1column115.Initialize("JUNKENABLE");
            // 
            // cellcolumnManagerRow1column116
            // 
            this.cellcolumnManagerRow1column116.Initialize("OTHER_MAILBOX");
            // 
            // insertionRow1
            // 
            this.insertionRow1.BackColor = System.Drawing.Color.White;
            this.insertionRow1.Cells.Add(this.cellinsertionRow1FILE);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column1);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column14);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column11);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column12);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column13);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column15);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column16);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column17);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column18);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column19);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column110);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column111);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column112);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column113);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column114);
            this.insertionRow1.Cells.Add(this.cellinsertionRow1column115);
            this.insertionRow1.EndingEdit += new System.ComponentModel.CancelEventHandler(this.insertionRow1_EndingEdit);
            // 
            // cellinsertionRow1FILE
            // 
            this.cellinsertionRow1FILE.Initialize("NAME");
            // 
            // cellinsertionRow1column1
            // 
            this.cellinsertionRow1column1.Initialize("EMAIL");
            // 
            // cellinsertionRow1column14
            // 
            this.cellinsertionRow1column14.Initialize("ID");
            // 
            // cellinsertionRow1column11
            // 
            this.cellinsertionRow1column11.Initialize("DOMAINNAME");
            // 
            // cellinsertionRow1column12
            // 
            this.cellinsertionRow1column12.Initialize("PATH_TYPE");
            // 
            // cellinsertionRow1column13
            // 
            this.cellinsertionRow1column13.Initialize("PATH");
            // 
            // cellinsertionRow1column15
            // 
            this.cellinsertionRow1column15.ReadOnly = true;
            this.cellinsertionRow1column15.Visible = false;
            this.cellinsertionRow1column15.Initialize("IMAGE");
            // 
            // cellinsertionRow1column16
            // 
            this.cellinsertionRow1column16.Initialize("TYPE");
            // 
            // cellinsertionRow1column17
            // 
            this.cellinsertionRow1column17.Initialize("RESOLVE");
            // 
            // cellinsertionRow1column18
            // 
            this.cellinsertionRow1column18.Initialize("MAN_NAME");
            // 
            // cellinsertionRow1column19
            // 
            this.cellinsertionRow1column19.Initialize("MAN_EMAIL");
            // 
            // cellinsertionRow1column110
            // 
            this.cellinsertionRow1column110.Initialize("COMPUTER");
            // 
            // cellinsertionRow1column111
            // 
            this.cellinsertionRow1column111.Initialize("MBX_SERVER");
            // 
            // cellinsertionRow1column112
            // 
            this.cellinsertionRow1column112.Initialize("ACC_NAME");
            // 
            // cellinsertionRow1column113
            // 
            this.cellinsertionRow1column113.Initialize("MBX_PATH");
            // 
            // cellinsertionRow1column114
            // 
            this.cellinsertionRow1column114.Initialize("JUNKENABLE");
            // 
            // cellinsertionRow1column115
            // 
            this.cellinsertionRow1column115.Initialize("OTHER_MAILBOX");
            // 
            // winPanel1
            // 
            this.winPanel1.BorderStyle = Xceed.Editors.EnhancedBorderStyle.Inset;
            this.winPanel1.Controls.Add(this.picConfig);
            this.winPanel1.Controls.Add(this.gridItems);
            this.winPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.winPanel1.Location = new System.Drawing.Point(0, 26);
            this.winPanel1.Name = "winPanel1";
            this.winPanel1.Size = new System.Drawing.Size(780, 370);
            this.winPanel1.TabIndex = 13;
            this.winPanel1.UIStyle = Xceed.UI.UIStyle.Office2003;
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
            // textEditor4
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
            // textEditor5
            // 
            this.textEditor5.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor5.TemplateControl.Controls.Add(this.textEditor5.TemplateControl.TextBoxArea);
            this.textEditor5.TemplateControl.DropDownButton = null;
            this.textEditor5.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor5.TemplateControl.Name = "";
            this.textEditor5.TemplateControl.TabIndex = 0;
            this.textEditor5.TemplateControl.TextBoxArea.Name = "";
            this.textEditor5.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor5.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor5.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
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
            // textEditor6
            // 
            this.textEditor6.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor6.TemplateControl.Controls.Add(this.textEditor6.TemplateControl.TextBoxArea);
            this.textEditor6.TemplateControl.DropDownButton = null;
            this.textEditor6.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor6.TemplateControl.Name = "";
            this.textEditor6.TemplateControl.TabIndex = 0;
            this.textEditor6.TemplateControl.TextBoxArea.Name = "";
            this.textEditor6.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor6.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor6.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // checkBoxEditor1
            // 
            this.checkBoxEditor1.TemplateControl.Checked = false;
            this.checkBoxEditor1.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxEditor1.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.checkBoxEditor1.TemplateControl.Name = "";
            this.checkBoxEditor1.TemplateControl.TabIndex = 0;
            // 
            // textEditor7
            // 
            this.textEditor7.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor7.TemplateControl.Controls.Add(this.textEditor7.TemplateControl.TextBoxArea);
            this.textEditor7.TemplateControl.DropDownButton = null;
            this.textEditor7.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor7.TemplateControl.Name = "";
            this.textEditor7.TemplateControl.TabIndex = 0;
            this.textEditor7.TemplateControl.TextBoxArea.Name = "";
            this.textEditor7.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor7.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor7.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // textEditor8
            // 
            this.textEditor8.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor8.TemplateControl.Controls.Add(this.textEditor8.TemplateControl.TextBoxArea);
            this.textEditor8.TemplateControl.DropDownButton = null;
            this.textEditor8.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor8.TemplateControl.Name = "";
            this.textEditor8.TemplateControl.TabIndex = 0;
            this.textEditor8.TemplateControl.TextBoxArea.Name = "";
            this.textEditor8.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor8.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor8.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // textEditor9
            // 
            this.textEditor9.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor9.TemplateControl.Controls.Add(this.textEditor9.TemplateControl.TextBoxArea);
            this.textEditor9.TemplateControl.DropDownButton = null;
            this.textEditor9.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor9.TemplateControl.Name = "";
            this.textEditor9.TemplateControl.TabIndex = 0;
            this.textEditor9.TemplateControl.TextBoxArea.Name = "";
            this.textEditor9.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor9.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor9.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // textEditor10
            // 
            this.textEditor10.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor10.TemplateControl.Controls.Add(this.textEditor10.TemplateControl.TextBoxArea);
            this.textEditor10.TemplateControl.DropDownButton = null;
            this.textEditor10.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor10.TemplateControl.Name = "";
            this.textEditor10.TemplateControl.TabIndex = 0;
            this.textEditor10.TemplateControl.TextBoxArea.Name = "";
            this.textEditor10.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor10.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor10.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // textEditor11
            // 
            this.textEditor11.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor11.TemplateControl.Controls.Add(this.textEditor11.TemplateControl.TextBoxArea);
            this.textEditor11.TemplateControl.DropDownButton = null;
            this.textEditor11.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor11.TemplateControl.Name = "";
            this.textEditor11.TemplateControl.TabIndex = 0;
            this.textEditor11.TemplateControl.TextBoxArea.Name = "";
            this.textEditor11.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor11.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor11.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // textEditor12
            // 
            this.textEditor12.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor12.TemplateControl.Controls.Add(this.textEditor12.TemplateControl.TextBoxArea);
            this.textEditor12.TemplateControl.DropDownButton = null;
            this.textEditor12.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor12.TemplateControl.Name = "";
            this.textEditor12.TemplateControl.TabIndex = 0;
            this.textEditor12.TemplateControl.TextBoxArea.Name = "";
            this.textEditor12.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor12.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor12.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // checkBoxEditor2
            // 
            this.checkBoxEditor2.TemplateControl.Checked = false;
            this.checkBoxEditor2.TemplateControl.CheckState = System.Windows.Forms.CheckState.Unchecked;
            this.checkBoxEditor2.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.checkBoxEditor2.TemplateControl.Name = "";
            this.checkBoxEditor2.TemplateControl.TabIndex = 0;
            // 
            // textEditor13
            // 
            this.textEditor13.TemplateControl.BorderStyle = Xceed.Editors.EnhancedBorderStyle.None;
            this.textEditor13.TemplateControl.Controls.Add(this.textEditor13.TemplateControl.TextBoxArea);
            this.textEditor13.TemplateControl.DropDownButton = null;
            this.textEditor13.TemplateControl.Location = new System.Drawing.Point(0, 0);
            this.textEditor13.TemplateControl.Name = "";
            this.textEditor13.TemplateControl.TabIndex = 0;
            this.textEditor13.TemplateControl.TextBoxArea.Name = "";
            this.textEditor13.TemplateControl.TextBoxArea.SelectOnFocus = true;
            this.textEditor13.TemplateControl.TextBoxArea.TabIndex = 0;
            this.textEditor13.TemplateControl.TextPadding = new Xceed.Editors.Margins(2, 2, 0, 0);
            // 
            // imagelistItems
            // 
            this.imagelistItems.ImageSize = new System.Drawing.Size(16, 16);
            this.imagelistItems.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imagelistItems.ImageStream")));
            this.imagelistItems.TransparentColor = System.Drawing.Color.Magenta;
            // 
            // picCaption
            // 
            this.picCaption.Image = ((System.Drawing.Image)(resources.GetObject("picCaption.Image")));
            this.picCaption.Location = new System.Drawing.Point(692, 72);
            this.picCaption.Name = "picCaption";
            this.picCaption.Size = new System.Drawing.Size(28, 32);
            this.picCaption.TabIndex = 14;
            this.picCaption.TabStop = false;
            this.picCaption.Visible = false;
            // 
            // tbMain
            // 
            this.tbMain.Items.AddRange(new Xceed.SmartUI.SmartItem[] {
            this.toolImport});
            this.tbMain.Location = new System.Drawing.Point(0, 0);
            this.tbMain.Name = "tbMain";
            this.tbMain.Size = new System.Drawing.Size(780, 26);
            this.tbMain.TabIndex = 15;
            // 
            // toolImport
            // 
            this.toolImport.Image = ((System.Drawing.Image)(resources.GetObject("toolImport.Image")));
            this.toolImport.Click += new Xceed.SmartUI.SmartItemClickEventHandler(this.toolImport_Click);
            // 
            // picConfig
            // 
            this.picConfig.Image = ((System.Drawing.Image)(resources.GetObject("picConfig.Image")));
            this.picConfig.Location = new System.Drawing.Point(375, 168);
            this.picConfig.Name = "picConfig";
            this.picConfig.Size = new System.Drawing.Size(28, 32);
            this.picConfig.TabIndex = 15;
            this.picConfig.TabStop = false;
            this.picConfig.Visible = false;
            // 
            // ucImportStep2_Manual
            // 
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.winPanel1);
            this.Controls.Add(this.tbMain);
            this.Controls.Add(this.picCaption);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "ucImportStep2_Manual";
            this.Size = new System.Drawing.Size(780, 396);
            ((System.ComponentModel.ISupportInitialize)(this.gridItems)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataRowTemplate1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.columnManagerRow1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.insertionRow1)).EndInit();
            this.winPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.textEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor1.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor3.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor4.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor5.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericEditor2.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor6.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor7.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor8.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor9.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor10.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor11.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor12.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.textEditor13.TemplateControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMain)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Supplies the wizard host with titles, images, step position and button states, then
        /// fills the grid from earlier data. The out values are assigned before the try block, so
        /// they are always set even when loading rows fails.
        /// </summary>
        public override void Init(out String Title, out String TitleDesc, out string InformationText, out Image WizardImage, out Image PropertiesImage, out int StepIndex, out int StepCount, out bool EnableBack, out bool EnableNext)
        {
            // With CONFIG_WIZARD set, step index -1 and a count of 0 are reported instead of a
            // numbered position; the flag defaults to false when absent.
            if (ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
            {
                StepIndex = -1;
                StepCount = 0;
            }
            else
            {
                // Position 2 of 2 in the normal import wizard.
                StepIndex = 2;
                StepCount = 2;   // StepCount doesn't include PropertiesMode step (ie always supplied in equivalent NON-PropertiesMode)
            }


            // Wizard mode and properties mode use different resource keys for the heading texts.
            if (!PropertiesMode)
            {
                Title = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_TITLE");
                TitleDesc = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_TITLEDESC");
            }
            else
            {
                Title = ResourceUtils.GetString("PP4_USERS_PROPERTIES_LBLNAME");
                TitleDesc = ResourceUtils.GetString("PP4_USERS_PROPERTIES_LBLTITLEDESC");
            }

            // This step supplies no information text.
            InformationText = "";

            if (ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
            {
                WizardImage = picConfig.Image;
            }
            else
            {
                WizardImage = picCaption.Image;
            }

            // The properties image is always the caption picture, whatever the mode.
            PropertiesImage = picCaption.Image;

            // Back is always disabled and Next always enabled from this step.
            EnableBack = false;
            EnableNext = true;

            try
            {
                // Rebuilds grid rows from the USERS list stored by an earlier ValidateData, so
                // returning to this step shows the same entries. In properties mode,
                // LoadPropertyData fills the grid instead.
                if (ItemDataList.ValueExists("USERS") && !PropertiesMode)
                {
                    foreach (DataRow dr in ((DataRowList)(this.ItemDataList.GetItemValue("USERS"))))
                    {
                        // Each stored row becomes a new grid row; its values are copied cell by
                        // cell, so both grids must share the same field names.
                        DataRow gridRow = gridItems.DataRows.AddNew();

                        // Copies cells by FieldName, so the column order in the stored rows does
                        // not matter.
                        foreach (Cell c in ((CellRow)(dr)).Cells)
                        {
                            ((CellRow)(gridRow)).Cells[c.FieldName].Value = c.Value;
                        }

                        ((CellRow)(gridRow)).EndEdit();
                    }

                    gridItems.SelectedRows.Clear();        // Remove row selections before we auto-scroll (maximize row count bug)
                    // Moves the view to the newest rows after restoring the list.
                    gridItems.Scroll(ScrollDirection.Bottom);
                }

                // Properties mode edits existing records only, so the import toolbar and the
                // insertion row are taken away.
                if (PropertiesMode)
                {
                    this.tbMain.Visible = false;
                    this.insertionRow1.Remove();
                }


            }
            catch (System.Exception ex)
            {
                frmException frmExc = new frmException(ex, this.Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Checks the grid before leaving the step and stores the results in ItemDataList. When
        /// ShowMessages is false, the license and limit checks still fail silently, but the name
        /// and email warnings are skipped entirely.
        /// </summary>
        public override bool ValidateData(bool ShowMessages)
        {
            try
            {
                // Commits a half-typed insertion row first, so its entry runs through EndingEdit
                // and is counted below.
                if (insertionRow1.IsBeingEdited)
                {
                    insertionRow1.EndEdit();
                }

                // Database, licence and group checks run only in wizard mode with at least one
                // row; properties mode goes straight to storing USERS.
                if (gridItems.DataRows.Count > 0 && !PropertiesMode)
                {

                    // The progress total equals the row count, and StepStatus advances it once per
                    // row in the duplicate loop.
                    ProgressFormEx frmProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_VALIDATING"), gridItems.DataRows.Count, false);

                    // Collects rows whose email already exists in the table; each entry keeps a
                    // reference to its grid row.
                    PP_SelectedUserItems usrDuplicatedList = new PP_SelectedUserItems();

                    // Opens PP4_USERS through the computer's Codebase connection; the relation set
                    // below runs hash queries against it.
                    CodeBase.Data4 dbPP4_USERS = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                    CodeBase.Relate4set datSelect = new CodeBase.Relate4set(dbPP4_USERS);

                    // Counts existing users before any new rows are added; the licence and system
                    // limit checks below add the grid count to this figure.
                    int currentUserCount = DataUtils.GetLicensedUsersCount(dbPP4_USERS);

                    // Check for duplicates in previously saved users
                    foreach (DataRow dr in gridItems.DataRows)
                    {
                        int imageIndex = Convert.ToInt32(((CellRow)(dr)).Cells["IMAGE"].Value);
                        string nameValue = ((CellRow)(dr)).Cells["NAME"].Value.ToString();
                        string emailValue = ((CellRow)(dr)).Cells["EMAIL"].Value.ToString();
                        int emailHash = ((CellRow)(dr)).Cells["EMAIL"].Value.ToString().ToLower().GetHashCode();

                        // Only rows with an email value are looked up in the table.
                        if (((CellRow)(dr)).Cells["EMAIL"].Value != null)
                        {

                            // Selects records by email hash alone; any non-deleted record with the
                            // same hash marks the row as a duplicate. The stored email text is not
                            // compared.
                            datSelect.querySet("EMAIL_HASH=" + emailHash.ToString());
                            datSelect.top();
                            while (datSelect.eof() == 0)
                            {
                                // Records flagged as deleted are passed over, so a removed user
                                // can be imported again.
                                if (dbPP4_USERS.deleted() == 0)
                                {
                                    // The IMAGE value is passed as the user type and the hash as
                                    // the key of the duplicate entry.
                                    PP_SelectedUserItem usrExists = usrDuplicatedList.Add(emailHash, (PP_UserTypeEnum)imageIndex, nameValue, emailValue, "", "");
                                    // Keeps the grid row on the entry so it can be removed after
                                    // the duplicates dialog.
                                    usrExists.AddParam("DATAROW", dr);

                                    break;    // If record in Table was fond then break off record-selection loop; proceed to next user-check
                                }
                                // Moves to the next record matching the query when the current one
                                // is deleted.
                                datSelect.skip(1);
                            }
                        }
                        // Advances once per grid row, whether or not a lookup ran.
                        frmProgress.StepStatus();
                    }

                    // Releases the query and closes the table before any dialog is shown; later
                    // checks do not use it again.
                    datSelect.free();
                    dbPP4_USERS.close();

                    // When duplicates exist, the progress form is hidden while the dialog is open.
                    // Anything but OK ends validation and leaves the grid unchanged.
                    if (usrDuplicatedList.Count > 0)
                    {
                        frmProgress.Hide();

                        frmDuplicatedUsers frmDup = new frmDuplicatedUsers();
                        frmDup.FillUserList(usrDuplicatedList);

                        if (frmDup.ShowDialog(this.FindForm()) != DialogResult.OK)
                        {
                            frmProgress.CloseIt();
                            return false;
                        }

                        // After OK, the rows referenced by the duplicate list are removed from the
                        // grid, so the limit checks below count only the remaining rows.
                        frmProgress.Show();

                        // Remove all datarows reflected by selected duplicates
                        foreach (PP_SelectedUserItem usr in usrDuplicatedList)
                        {

                            DataRow outDataRow = (usr.GetParam("DATAROW")) as DataRow;
                            outDataRow.Remove();
                        }
                    }

                    // Without a valid licence nothing can be added, so validation stops here.
                    if (!Folder.Component.Computer.HasValidLicense)
                    {
                        frmProgress.CloseIt();
                        if (ShowMessages)
                        {
                            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOVALIDLICENSEFOUND"),
                                ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        return false;
                    }
                    // A licence count of -1 disables this check. Example: 95 existing users, 10
                    // rows and a licence for 100 give 105 > 100, so the check fails; the message
                    // reports 10 requested and 5 still available.
                    if (currentUserCount + gridItems.DataRows.Count > Folder.Component.Computer.LicenseUserCount && Folder.Component.Computer.LicenseUserCount != -1)
                    {
                        frmProgress.CloseIt();
                        if (ShowMessages)
                        {
                            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_TOOMANYUSERS", gridItems.DataRows.Count.ToString(), Convert.ToString(Folder.Component.Computer.LicenseUserCount - currentUserCount)),
                                ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        return false;
                    }

                    // A system-wide cap read from the system parameters, with 10000 passed as the
                    // fallback; it is checked in addition to the licence count.
                    int systemMaxUserCount = DataUtils.GetSystemParameterInt(Folder.Component.Computer.Codebase, "SYS_MAX_USER_COUNT", 10000);
                    // Kept only for the message text; the comparison below recomputes the same
                    // sum.
                    int newUserCount = currentUserCount + gridItems.DataRows.Count;
                    if (currentUserCount + gridItems.DataRows.Count > systemMaxUserCount)
                    {
                        frmProgress.CloseIt();
                        if (ShowMessages)
                        {
                            MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_SYSTEMUSERLIMITEXCEEDED", systemMaxUserCount.ToString(), newUserCount.ToString()),
                                ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }

                        return false;
                    }

                    // User can select a group or a computer -> have to resolve all selected groups and
                    // add all of them to the next input step

                    frmProgress.UpdateMessage(ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_PROGRESS_READING_GROUPS"));
                    // Resets the progress bar for a second pass over all rows.
                    frmProgress.ShowStatus(gridItems.DataRows.Count, false);

                    // Receives the groups found for rows marked RESOLVE; it is stored as
                    // RESOLVED_GROUPS for later steps.
                    Hashtable htOut = new Hashtable();
                    // Maps each lowercased NAME to its PATH and is handed to ADUtils for every
                    // lookup. When two rows share a name, the first row's path is kept.
                    Hashtable htReplace = new Hashtable();

                    // Read all path and computer names into replacement table (to use actual administrator credentials 
                    // instead of current user credentials)
                    foreach (DataRow dr in gridItems.DataRows)
                    {
                        // The ContainsKey test avoids the exception Hashtable.Add throws on a
                        // repeated key.
                        if (!htReplace.ContainsKey(((CellRow)(dr)).Cells["NAME"].Value.ToString().ToLower()))
                        {
                            htReplace.Add(((CellRow)(dr)).Cells["NAME"].Value.ToString().ToLower(), ((CellRow)(dr)).Cells["PATH"].Value.ToString());
                        }
                    }

                    foreach (DataRow dr in gridItems.DataRows)
                    {
                        frmProgress.StepStatus();

                        // Only rows with RESOLVE true are looked up. Rows from import or the
                        // insertion row default it to false; a null value would fail the cast and
                        // end in the catch.
                        if ((bool)(((CellRow)(dr)).Cells["RESOLVE"].Value))
                        {
                            // Passes the row's computer, path and path type; results accumulate in
                            // htOut across all rows.
                            ADUtils.GetObjectGroups(((CellRow)(dr)).Cells["COMPUTER"].Value.ToString(), ((CellRow)(dr)).Cells["PATH"].Value.ToString(), htOut, htReplace, ((CellRow)(dr)).Cells["PATH_TYPE"].Value.ToString());
                        }
                    }

                    // Stores the groups even when none were found, replacing any value from an
                    // earlier pass.
                    ItemDataList.UpdateItem("RESOLVED_GROUPS", htOut, null);

                    frmProgress.CloseIt();
                }

                // Stores the current rows in every mode; GetNextStep reads them from here, not
                // from the grid.
                ItemDataList.UpdateItem("USERS", gridItems.DataRows, null);

                // An empty list blocks the wizard; this check runs after storage, so USERS is
                // still updated to the empty list.
                if (gridItems.DataRows.Count == 0 && !PropertiesMode)
                {
                    if (ShowMessages)
                    {
                        MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_NOUSERSELECTED"),
                            ResourceUtils.GetString("MSGBOX_INFORMATION_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    return false;
                }

                // Each warning type is asked at most once; after the user answers Yes, later rows
                // are not checked for that warning.
                bool bDontAskN = false, bDontAskE = false;
                foreach (DataRow dr in gridItems.DataRows)
                {
                    // A name that is empty or only spaces prompts a Yes/No warning; No cancels
                    // validation.
                    if (((CellRow)(dr)).Cells["NAME"].Value != null && !bDontAskN)
                    {
                        if (((CellRow)(dr)).Cells["NAME"].Value.ToString().Trim().Length == 0)
                        {
                            if (ShowMessages)
                            {
                                if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_INVALIDUSERNAME",
                                    ((CellRow)(dr)).Cells["NAME"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    return false;
                                }

                                bDontAskN = true;
                            }
                        }
                    }

                    if (((CellRow)(dr)).Cells["EMAIL"].Value != null && !bDontAskE)
                    {
                        if (((CellRow)(dr)).Cells["EMAIL"].Value.ToString().Trim().Length > 0 && ((CellRow)(dr)).Cells["EMAIL"].Value.ToString().Trim().IndexOf("@") == -1
                            && ((CellRow)(dr)).Cells["EMAIL"].Value.ToString().Trim().IndexOf("*") == -1 && ((CellRow)(dr)).Cells["EMAIL"].Value.ToString().Trim().IndexOf("?") == -1
                            && !((CellRow)(dr)).Cells["EMAIL"].Value.ToString().Trim().Equals("<>") && !((CellRow)(dr)).Cells["EMAIL"].Value.ToString().Trim().ToUpper().StartsWith("<LDAP://"))
                        {

                            if (ShowMessages)
                            {
                                if (MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_VALIDATION_INVALIDEMAIL",
                                    ((CellRow)(dr)).Cells["EMAIL"].Value.ToString()), ResourceUtils.GetString("MSGBOX_CONFIRM_CAPTION"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                                {
                                    return false;
                                }

                                bDontAskE = true;
                            }
                        }
                    }
                }


            }
            catch (System.Exception ex)
            {
                // Any exception is shown to the user and makes validation fail.
                frmException frmExc = new frmException(ex, this.Folder.Component);
                frmExc.ShowDialog();
                return false;
            }

            // The method returns true only when every check ran to the end without an
            // exception, so the wizard moves on only after complete validation.
            return true;
        }


        /// <summary>
        /// Appends every row of the stored USERS list as a new PP4_USERS record. It then returns
        /// the configured completion step when CONFIG_WIZARD is set, or null otherwise.
        /// </summary>
        public override BaseUCWizard GetNextStep()
        {
            try
            {
                // The progress total comes from the stored USERS list, which must have been set by
                // ValidateData or LoadPropertyData; a missing list fails the cast and lands in the
                // catch.
                ProgressFormEx frmProgress = new ProgressFormEx(this.FindForm(), ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), ((DataRowList)(ItemDataList.GetItemValue("USERS"))).Count, false);

                CodeBase.Data4 dbPP4_USERS = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                // Opening the table reports failure through the connection's errorCode rather than
                // an exception, so it is checked right after construction.
                if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmDataErr = new frmDataError(this.Folder.Component.Computer.Codebase);
                    frmDataErr.ShowDialog();
                    frmDataErr.Dispose();
                    return null;
                }

                // Field handles bound to the open table by column name; assignments below write
                // into the current record buffer.
                CodeBase.Field4 f4_USER_ID = new CodeBase.Field4(dbPP4_USERS, "USER_ID");
                CodeBase.Field4 f4_TYPE = new CodeBase.Field4(dbPP4_USERS, "TYPE");
                CodeBase.Field4 f4_NAME = new CodeBase.Field4(dbPP4_USERS, "NAME");
                CodeBase.Field4 f4_NAME_HASH = new CodeBase.Field4(dbPP4_USERS, "NAME_HASH");
                CodeBase.Field4 f4_NAME_AHASH = new CodeBase.Field4(dbPP4_USERS, "NAME_AHASH");
                CodeBase.Field4 f4_DOM_NAME = new CodeBase.Field4(dbPP4_USERS, "DOM_NAME");
                CodeBase.Field4 f4_GUID = new CodeBase.Field4(dbPP4_USERS, "GUID");
                CodeBase.Field4 f4_GUID_HASH = new CodeBase.Field4(dbPP4_USERS, "GUID_HASH");
                CodeBase.Field4 f4_GUID_AHASH = new CodeBase.Field4(dbPP4_USERS, "GUID_AHASH");
                CodeBase.Field4 f4_EMAIL = new CodeBase.Field4(dbPP4_USERS, "EMAIL");
                CodeBase.Field4 f4_EMAIL_HASH = new CodeBase.Field4(dbPP4_USERS, "EMAIL_HASH");
                CodeBase.Field4 f4_EMAIL_AHSH = new CodeBase.Field4(dbPP4_USERS, "EMAIL_AHSH");
                CodeBase.Field4 f4_HAS_WLDCRD = new CodeBase.Field4(dbPP4_USERS, "HAS_WLDCRD");
                CodeBase.Field4 f4_MAN_NAME = new CodeBase.Field4(dbPP4_USERS, "MAN_NAME");
                CodeBase.Field4 f4_MAN_EMAIL = new CodeBase.Field4(dbPP4_USERS, "MAN_EMAIL");
                CodeBase.Field4 f4_PATH_TYPE = new CodeBase.Field4(dbPP4_USERS, "PATH_TYPE");
                CodeBase.Field4 f4_PATH = new CodeBase.Field4(dbPP4_USERS, "PATH");
                CodeBase.Field4 f4_PATH_HASH = new CodeBase.Field4(dbPP4_USERS, "PATH_HASH");
                CodeBase.Field4 f4_PATH_AHASH = new CodeBase.Field4(dbPP4_USERS, "PATH_AHASH");
                CodeBase.Field4 f4_MBX_ACC = new CodeBase.Field4(dbPP4_USERS, "ACC_NAME");
                CodeBase.Field4 f4_MBX_SERV = new CodeBase.Field4(dbPP4_USERS, "MBX_SERVER");
                CodeBase.Field4 f4_MBX_PATH = new CodeBase.Field4(dbPP4_USERS, "MBX_PATH");
                CodeBase.Field4 f4_JUNK_ENABLE = new CodeBase.Field4(dbPP4_USERS, "JUNKENABLE");
                CodeBase.Field4 f4_FOLDER_ID = new CodeBase.Field4(dbPP4_USERS, "FOLDER_ID");
                CodeBase.Field4 f4_DATE_ADDED = new CodeBase.Field4(dbPP4_USERS, "DATE_ADDED");
                CodeBase.Field4 f4_ADDED_BY = new CodeBase.Field4(dbPP4_USERS, "ADDED_BY");

                // Locks the whole table while IDs are reserved and records appended, so no other
                // writer can take the same IDs; the finally block below releases the lock.
                dbPP4_USERS.lockAll();
                try
                {

                // Gets the first free user ID, passing the row count plus 10. IDs are then given
                // out consecutively, one per row.
                int userID = DataUtils.GetNextUserPK(Folder.Component.Computer.Codebase, dbPP4_USERS, ((DataRowList)(ItemDataList.GetItemValue("USERS"))).Count+10);

                foreach (DataRow dr in ((DataRowList)(ItemDataList.GetItemValue("USERS"))))
                {
                    // Starts a new record and blanks it, so any field not assigned below is stored
                    // empty.
                    dbPP4_USERS.appendStart();
                    dbPP4_USERS.blank();

                    f4_USER_ID.assignInt(userID);
                    // The IMAGE value is stored as TYPE, but the email checks below can overwrite
                    // it.
                    f4_TYPE.assignInt(Convert.ToInt32(((CellRow)(dr)).Cells["IMAGE"].Value));
                    f4_NAME.assignUnicode(((CellRow)(dr)).Cells["NAME"].Value.ToString());
                    // Name hash uses the lowercased text, matching how email hashes are built for
                    // duplicate lookups.
                    f4_NAME_HASH.assignInt(((CellRow)(dr)).Cells["NAME"].Value.ToString().ToLower().GetHashCode());
                    // Strings written with assign get an explicit "\0" appended; assignUnicode
                    // calls do not.
                    f4_NAME_AHASH.assign(MiscUtils.GetAltHashCode(((CellRow)(dr)).Cells["NAME"].Value.ToString().ToLower()) + "\0");
                    f4_DOM_NAME.assign("\0");
                    f4_GUID.assign("\0");
                    f4_GUID_HASH.assignInt(0);
                    f4_GUID_AHASH.assign("\0");
                    // The email is stored lowercased; only an LDAP entry is rewritten below with
                    // its original case.
                    f4_EMAIL.assign(((CellRow)(dr)).Cells["EMAIL"].Value.ToString().ToLower() + "\0");
                    f4_EMAIL_HASH.assignInt(((CellRow)(dr)).Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
                    f4_EMAIL_AHSH.assign(MiscUtils.GetAltHashCode(((CellRow)(dr)).Cells["EMAIL"].Value.ToString().ToLower()) + "\0");

                    if (((CellRow)(dr)).Cells["EMAIL"].Value.ToString().ToUpper().StartsWith("<LDAP://"))
                    {
                        f4_HAS_WLDCRD.assignInt(1);
                        f4_TYPE.assignInt(8);
                        f4_EMAIL.assign(((CellRow)(dr)).Cells["EMAIL"].Value.ToString() + "\0");
                    }
                    else if (((CellRow)(dr)).Cells["EMAIL"].Value.ToString().Equals("<>"))
                    {
                        f4_HAS_WLDCRD.assignInt(0);
                        f4_TYPE.assignInt(7);
                    }
                    else if (((CellRow)(dr)).Cells["EMAIL"].Value.ToString().IndexOf("*") != -1 || ((CellRow)(dr)).Cells["EMAIL"].Value.ToString().IndexOf("?") != -1)
                    {
                        f4_HAS_WLDCRD.assignInt(1);
                        f4_TYPE.assignInt(9);
                    }
                    else
                    {
                        // Plain addresses keep the TYPE taken from IMAGE and have no wildcard
                        // flag.
                        f4_HAS_WLDCRD.assignInt(0);
                    }

                    // Manager name and email come from the grid; the path, mailbox and junk fields
                    // below are reset to empty or zero whatever the row holds.
                    f4_MAN_NAME.assignUnicode(((CellRow)(dr)).Cells["MAN_NAME"].Value.ToString());
                    f4_MAN_EMAIL.assign(((CellRow)(dr)).Cells["MAN_EMAIL"].Value.ToString().ToLower() + "\0");

                    f4_PATH_TYPE.assignInt(0);
                    f4_PATH.assignUnicode("");
                    f4_PATH_HASH.assignInt(0);
                    f4_PATH_AHASH.assign("\0");
                    f4_JUNK_ENABLE.assignInt(0);
                    f4_MBX_ACC.assign("\0");
                    f4_MBX_SERV.assign("\0");
                    f4_MBX_PATH.assignUnicode("");
                    // Every new record belongs to the folder this step was opened from.
                    f4_FOLDER_ID.assignInt(this.Folder.FolderID);
                    // A 14-digit year-to-second local timestamp with a terminating null.
                    f4_DATE_ADDED.assign(DateTime.Now.ToString("yyyyMMddHHmmss") + "\0");
                    f4_ADDED_BY.assignUnicode(this.Folder.Component.Computer.User.Username);

                    // Writes the buffered record; the progress bar and the next ID advance after
                    // each append.
                    dbPP4_USERS.append();

                    frmProgress.StepStatus();
                    userID++;
                }
                }
                finally
                {
                    // Runs even when a row fails, so the table lock is always released and the
                    // table closed.
                    dbPP4_USERS.unlock();
                    dbPP4_USERS.close();
                }

                frmProgress.CloseIt();
                // In the configuration wizard, the next step object is taken from ItemDataList;
                // otherwise null ends the wizard.
                if (ItemDataList.GetItemValueBool("CONFIG_WIZARD", false))
                {
                    return ((BaseUCWizard)(ItemDataList.GetItemValue("CONFIG_COMPLETE_STEP", null)));
                }
                else
                {
                    return null;
                }


            }
            catch (System.Exception ex)
            {
                frmException frmExc = new frmException(ex, this.Folder.Component);
                frmExc.ShowDialog();
            }

            // Also reached after an exception, so the host gets no next step.
            return null;
        }

        /// <summary>
        /// Fills the grid from PP4_USERS records whose IDs are given as a "|"-separated list. The
        /// loaded rows are stored as USERS and the identifier as PKID.
        /// </summary>
        public override Boolean LoadPropertyData(string ItemIdentifier)
        {
            try
            {
                ProgressFormEx frmProgress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_LOADING"), false);

                // Example: "12|15|" splits into "12", "15" and ""; the empty piece is skipped by
                // the length test below.
                string[] ItemIdentifierKeys = ItemIdentifier.Split("|".ToCharArray());

                if (ItemIdentifierKeys.Length > 0)
                {
                    CodeBase.Data4 dbPP4_USERS = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                    if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                    {
                        frmDataError frmDataErr = new frmDataError(this.Folder.Component.Computer.Codebase);
                        frmDataErr.ShowDialog();
                        frmDataErr.Dispose();
                        return false;
                    }

                    CodeBase.Field4 f4_USER_ID = new CodeBase.Field4(dbPP4_USERS, "USER_ID");
                    CodeBase.Field4 f4_TYPE = new CodeBase.Field4(dbPP4_USERS, "TYPE");
                    CodeBase.Field4 f4_NAME = new CodeBase.Field4(dbPP4_USERS, "NAME");
                    CodeBase.Field4 f4_EMAIL = new CodeBase.Field4(dbPP4_USERS, "EMAIL");

                    // Selects the primary key tag, so seek looks up records by USER_ID.
                    CodeBase.Tag4 tag4_PK = new CodeBase.Tag4(dbPP4_USERS, "TAG_PK");
                    dbPP4_USERS.select(tag4_PK);

                    foreach (string key in ItemIdentifierKeys)
                    {
                        // A return of 0 means the ID was found; a missing ID is skipped, and a
                        // non-numeric piece throws and ends in the catch.
                        if (key.Length > 0 && dbPP4_USERS.seek(Convert.ToInt32(key)) == 0)
                        {
                            // Only type, name, email and ID are loaded; the other cells of the row
                            // keep their defaults.
                            DataRow dr = gridItems.DataRows.AddNew();

                            ((CellRow)(dr)).Cells["IMAGE"].Value = f4_TYPE.getInt();
                            ((CellRow)(dr)).Cells["NAME"].Value = f4_NAME.str();
                            ((CellRow)(dr)).Cells["EMAIL"].Value = f4_EMAIL.str();
                            // Locks the email cell when the record has no email, so none can be
                            // entered for it here.
                            if (f4_EMAIL.str().Length == 0)
                            {
                                ((CellRow)(dr)).Cells["EMAIL"].ReadOnly = true; //To prevent user from resolving an email address with no email (HelpDesk issue 13030707195520)
                            }
                            ((CellRow)(dr)).Cells["ID"].Value = f4_USER_ID.getInt();

                            ((GridElement)(dr)).Tag = f4_USER_ID.getInt();

                            ((CellRow)(dr)).EndEdit();
                        }
                    }

                    // Closed only on the success path; an exception goes to the catch without
                    // closing.
                    dbPP4_USERS.close();
                }

                // Stores the identifier string and the loaded rows for the later save and for
                // other steps.
                ItemDataList.UpdateItem("PKID", ItemIdentifier);
                ItemDataList.UpdateItem("USERS", gridItems.DataRows);
                frmProgress.CloseIt();
            }
            catch (System.Exception ex)
            {
                frmException frmExc = new frmException(ex, this.Folder.Component);
                frmExc.ShowDialog();
            }

            // Reports success even after an exception was shown.
            return true;
        }

        /// <summary>
        /// Writes edited names and emails back to the records loaded by LoadPropertyData,
        /// refreshing hashes, the wildcard flag and, for some types, TYPE.
        /// </summary>
        public override Boolean SavePropertyData()
        {
            // Declared outside the try so the catch block can close the form and unlock the table.
            ProgressFormEx frmProgress = null;
            CodeBase.Data4 dbPP4_USERS = null;
            try
            {
                frmProgress = new ProgressFormEx(ResourceUtils.GetString("PROGRESSFORM_DEFAULT_SAVING"), false);

                dbPP4_USERS = new CodeBase.Data4(Folder.Component.Computer.Codebase, "PP4_USERS");
                if (this.Folder.Component.Computer.Codebase.errorCode != 0)
                {
                    frmDataError frmDataErr = new frmDataError(this.Folder.Component.Computer.Codebase);
                    frmDataErr.ShowDialog();
                    frmDataErr.Dispose();
                    return false;
                }

                CodeBase.Field4 f4_TYPE = new CodeBase.Field4(dbPP4_USERS, "TYPE");
                CodeBase.Field4 f4_NAME = new CodeBase.Field4(dbPP4_USERS, "NAME");
                CodeBase.Field4 f4_NAME_HASH = new CodeBase.Field4(dbPP4_USERS, "NAME_HASH");
                CodeBase.Field4 f4_NAME_AHASH = new CodeBase.Field4(dbPP4_USERS, "NAME_AHASH");
                CodeBase.Field4 f4_EMAIL = new CodeBase.Field4(dbPP4_USERS, "EMAIL");
                CodeBase.Field4 f4_EMAIL_HASH = new CodeBase.Field4(dbPP4_USERS, "EMAIL_HASH");
                CodeBase.Field4 f4_EMAIL_AHSH = new CodeBase.Field4(dbPP4_USERS, "EMAIL_AHSH");
                CodeBase.Field4 f4_HAS_WLDCRD = new CodeBase.Field4(dbPP4_USERS, "HAS_WLDCRD");

                CodeBase.Tag4 tag4_PK = new CodeBase.Tag4(dbPP4_USERS, "TAG_PK");
                dbPP4_USERS.select(tag4_PK);

                foreach (DataRow dr in gridItems.DataRows)
                {
                    // Seeks each row by its ID cell; rows without a matching record are left out.
                    if (dbPP4_USERS.seek(Convert.ToInt32(((CellRow)(dr)).Cells["ID"].Value)) == 0)
                    {
                        // Locks per row and unlocks after its fields are assigned.
                        dbPP4_USERS.lockAll();

                        // Name and email hashes are rebuilt the same way as in GetNextStep, so
                        // duplicate checks still find the edited values.
                        f4_NAME.assignUnicode(((CellRow)(dr)).Cells["NAME"].Value.ToString());
                        f4_NAME_HASH.assignInt(((CellRow)(dr)).Cells["NAME"].Value.ToString().ToLower().GetHashCode());
                        f4_NAME_AHASH.assign(MiscUtils.GetAltHashCode(((CellRow)(dr)).Cells["NAME"].Value.ToString().ToLower()) + "\0");
                        f4_EMAIL.assign(((CellRow)(dr)).Cells["EMAIL"].Value.ToString().ToLower() + "\0");
                        f4_EMAIL_HASH.assignInt(((CellRow)(dr)).Cells["EMAIL"].Value.ToString().ToLower().GetHashCode());
                        f4_EMAIL_AHSH.assign(MiscUtils.GetAltHashCode(((CellRow)(dr)).Cells["EMAIL"].Value.ToString().ToLower()) + "\0");
                        // The wildcard flag is cleared first and set again only by the LDAP or
                        // wildcard branches below.
                        f4_HAS_WLDCRD.assignInt(0);

                        // Records with TYPE 1, 2 or 3 keep their type, and their email is not
                        // reclassified. For other types the same order as in GetNextStep applies,
                        // and a TYPE of 7, 8 or 9 stays unchanged when the new email matches none
                        // of the patterns.
                        if (f4_TYPE.getInt() != 1 && f4_TYPE.getInt() != 2 && f4_TYPE.getInt() != 3)
                        {
                            if (((CellRow)(dr)).Cells["EMAIL"].Value.ToString().ToUpper().StartsWith("<LDAP://"))
                            {
                                f4_HAS_WLDCRD.assignInt(1);
                                f4_TYPE.assignInt(8);
                                f4_EMAIL.assign(((CellRow)(dr)).Cells["EMAIL"].Value.ToString() + "\0");
                            }
                            else if (((CellRow)(dr)).Cells["EMAIL"].Value.ToString().Equals("<>"))
                            {
                                f4_TYPE.assignInt(7);
                            }
                            else if (((CellRow)(dr)).Cells["EMAIL"].Value.ToString().IndexOf("*") != -1 || ((CellRow)(dr)).Cells["EMAIL"].Value.ToString().IndexOf("?") != -1)
                            {
                                f4_HAS_WLDCRD.assignInt(1);
                                f4_TYPE.assignInt(9);
                            }
                        }

                        dbPP4_USERS.unlock();
                    }
                }

                // Closing the table ends the save before the progress form is closed.
                dbPP4_USERS.close();
                frmProgress.CloseIt();
            }
            catch (System.Exception ex)
            {
                // On failure, the table is unlocked and closed if it was opened, and the progress
                // form is closed, before the error is shown.
                if (dbPP4_USERS != null)
                {
                    dbPP4_USERS.unlock();
                    dbPP4_USERS.close();
                }
                if (frmProgress != null)
                {
                    frmProgress.CloseIt();
                }
                frmException frmExc = new frmException(ex, this.Folder.Component);
                frmExc.ShowDialog();
                return false;
            }

            return true;
        }

        /// <summary>
        /// Reads a user-chosen text file and adds one grid row per line that yields both a name and
        /// an email. Rows added before a failure stay in the grid.
        /// </summary>
        private void toolImport_Click(object sender, Xceed.SmartUI.SmartItemClickEventArgs e)
        {
            OpenFileDialog ofdOut = new OpenFileDialog();
            // Only an existing file can be picked, and only one at a time.
            ofdOut.CheckFileExists = true;
            ofdOut.CheckPathExists = true;
            ofdOut.Filter = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_IMPORT_FILTER");
            ofdOut.Multiselect = false;
            ofdOut.Title = ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_IMPORT_CAPTION");

            if (ofdOut.ShowDialog(this.FindForm()) == DialogResult.OK)
            {
                try
                {

                    // Opened read-only, and read line by line through a StreamReader.
                    System.IO.FileStream fileInput = new System.IO.FileStream(ofdOut.FileName, System.IO.FileMode.Open, System.IO.FileAccess.Read);
                    System.IO.StreamReader fileInputStream = new System.IO.StreamReader(fileInput);

                    String currentLine = fileInputStream.ReadLine();

                    if (currentLine != null)
                    {
                        // The separator is detected once from the first line and then used for
                        // every line of the file.
                        char separat = MiscUtils.FindImportSeparator(currentLine);

                        while (currentLine != null)
                        {
                            // Columns after the second are ignored.
                            String[] cLine = currentLine.Split(separat);
                            string importName = "";
                            string importEMail = "";

                            if (cLine.Length > 1)
                            {
                                if (cLine[0].IndexOf("@") != -1)
                                {
                                    importEMail = cLine[0];
                                    importName = cLine[1];
                                }
                                else
                                {
                                    importEMail = cLine[1];
                                    importName = cLine[0];
                                }

                                if (importName.Length == 0) // default NAME to EMAIL
                                {
                                    importName = importEMail;
                                }

                            }
                            else if (cLine.Length > 0) // Import CSV has no name -> default NAME to EMAIL
                            {
                                // With one column, the same text is used as both email and name.
                                importEMail = cLine[0];
                                importName = cLine[0];
                            }

                            // Skips lines that give no text; an empty line splits into a single
                            // empty piece and is dropped here.
                            if (importName.Length > 0 && importEMail.Length > 0)
                            {
                                // Defaults match those the insertion row's EndingEdit handler
                                // fills in, so imported rows pass through ValidateData and
                                // GetNextStep the same way.
                                DataRow dr = gridItems.DataRows.AddNew();

                                ((CellRow)(dr)).Cells["IMAGE"].Value = 0;
                                ((CellRow)(dr)).Cells["NAME"].Value = importName;
                                ((CellRow)(dr)).Cells["EMAIL"].Value = importEMail;
                                ((CellRow)(dr)).Cells["ID"].Value = 0;
                                ((CellRow)(dr)).Cells["DOMAINNAME"].Value = "";
                                ((CellRow)(dr)).Cells["PATH_TYPE"].Value = "";
                                ((CellRow)(dr)).Cells["COMPUTER"].Value = "";
                                ((CellRow)(dr)).Cells["PATH"].Value = "";
                                ((CellRow)(dr)).Cells["TYPE"].Value = "user";
                                ((CellRow)(dr)).Cells["RESOLVE"].Value = false;
                                ((CellRow)(dr)).Cells["MAN_NAME"].Value = "";
                                ((CellRow)(dr)).Cells["MAN_EMAIL"].Value = "";
                                ((CellRow)(dr)).Cells["ACC_NAME"].Value = "";
                                ((CellRow)(dr)).Cells["MBX_SERVER"].Value = "";
                                ((CellRow)(dr)).Cells["MBX_PATH"].Value = "";
                                ((CellRow)(dr)).Cells["JUNKENABLE"].Value = false;
                                ((CellRow)(dr)).Cells["OTHER_MAILBOX"].Value = "";
                                ((CellRow)(dr)).EndEdit();
                            }

                            // The loop ends when ReadLine returns null at the end of the file.
                            currentLine = fileInputStream.ReadLine();
                        }
                    }

                    fileInputStream.Close();
                    fileInput.Close();

                }
                catch (System.Exception ex)
                {
                    // Read and parse errors are reported with the exception message, and no rows
                    // are rolled back.
                    MessageBox.Show(this.FindForm(), ResourceUtils.GetString("PP4_USERS_WIZARD_STEP1_IMPORT_ERR", ex.Message),
                        ResourceUtils.GetString("MSGBOX_ERROR_CAPTION"), MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }

            // The dialog is disposed whether or not a file was chosen.
            ofdOut.Dispose();
        }

        /// <summary>
        /// Runs when an insertion row entry is committed. It refuses an empty name and replaces
        /// null cells with defaults, so later ToString and bool casts on these fields do not meet
        /// null.
        /// </summary>
        private void insertionRow1_EndingEdit(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                if (sender is InsertionRow)
                {
                    InsertionRow insRow = (InsertionRow)(sender);

                    // A null name is turned into an empty string first, so the length test below
                    // handles both cases.
                    if (((CellRow)(insRow)).Cells["NAME"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["NAME"].Value = "";
                    }

                    if (((CellRow)(insRow)).Cells["NAME"].Value.ToString().Length == 0)
                    {
                        // Cancelling keeps the insertion row in edit mode, and no grid row is
                        // added.
                        e.Cancel = true;
                        return;
                    }

                    // A new entry defaults to image 0 and ID 0, which GetNextStep replaces with a
                    // real ID.
                    if (((CellRow)(insRow)).Cells["IMAGE"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["IMAGE"].Value = 0;
                    }

                    if (((CellRow)(insRow)).Cells["EMAIL"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["EMAIL"].Value = "";
                    }

                    if (((CellRow)(insRow)).Cells["ID"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["ID"].Value = 0;
                    }

                    if (((CellRow)(insRow)).Cells["DOMAINNAME"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["DOMAINNAME"].Value = "";
                    }

                    if (((CellRow)(insRow)).Cells["PATH_TYPE"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["PATH_TYPE"].Value = "";
                    }

                    if (((CellRow)(insRow)).Cells["COMPUTER"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["COMPUTER"].Value = "";
                    }

                    if (((CellRow)(insRow)).Cells["PATH"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["PATH"].Value = "";
                    }

                    // TYPE defaults to "user" and RESOLVE to false, the same values the file
                    // import uses.
                    if (((CellRow)(insRow)).Cells["TYPE"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["TYPE"].Value = "user";
                    }

                    if (((CellRow)(insRow)).Cells["RESOLVE"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["RESOLVE"].Value = false;
                    }

                    if (((CellRow)(insRow)).Cells["MAN_NAME"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["MAN_NAME"].Value = "";
                    }

                    if (((CellRow)(insRow)).Cells["MAN_EMAIL"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["MAN_EMAIL"].Value = "";
                    }

                    if (((CellRow)(insRow)).Cells["ACC_NAME"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["ACC_NAME"].Value = "";
                    }

                    if (((CellRow)(insRow)).Cells["MBX_SERVER"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["MBX_SERVER"].Value = "";
                    }

                    if (((CellRow)(insRow)).Cells["MBX_PATH"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["MBX_PATH"].Value = "";
                    }

                    if (((CellRow)(insRow)).Cells["JUNKENABLE"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["JUNKENABLE"].Value = false;
                    }

                    if (((CellRow)(insRow)).Cells["OTHER_MAILBOX"].Value == null)
                    {
                        ((CellRow)(insRow)).Cells["OTHER_MAILBOX"].Value = "";
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Errors are shown, and the edit then completes without cancellation.
                frmException frmExc = new frmException(ex, this.Folder.Component);
                frmExc.ShowDialog();
            }
        }

        /// <summary>
        /// Pressing Delete removes every selected row from the grid.
        /// </summary>
        private void gridItems_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            try
            {
                if (e.KeyData == Keys.Delete)
                {
                    // Removes the first selected row repeatedly instead of looping with foreach,
                    // because removing rows changes the collection being walked.
                    while (gridItems.SelectedRows.Count > 0)
                    {
                        gridItems.SelectedRows[0].Remove();
                    }
                }
            }
            catch (System.Exception ex)
            {
                frmException frmExc = new frmException(ex, this.Folder.Component);
                frmExc.ShowDialog();
            }
        }
    }
}
